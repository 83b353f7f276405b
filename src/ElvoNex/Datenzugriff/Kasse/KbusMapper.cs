namespace ElvoNex.Datenzugriff.Kasse
{
    using GlobaleDefinitionen;
    using GlobaleDefinitionen.Kasse;
    using ElvoNex.Kasse.Basis;
    using System.Data;

    /// <summary>
    /// Mapper, der eine Verbindung zur Datenbanktabelle kbus herstellt, über den die Ergebnisse einer Abfrage 
    /// in ein Objekt vom Typ Kbus geschrieben und der Insert, der Update sowie der Delete einer ausgewählten Datenzeile 
    /// aus der Datenbanktabelle kbus bewirkt werden.
    /// </summary>
    public class KbusMapper : DatenMapper<Kbus>, IKbusMapper
    {
        #region Felder und Eigenschaften

        private string _SqlUpdateStatus;

        #endregion

        #region Methoden

        /// <summary>
        /// Überschreibt die Methode, mit der die zu einer konkreten Fachklasse gehörenden SQL-Statements festgelegt werden
        /// </summary>
        protected override void _DefiniereZusaetzlicheSqlStatements()
        {
            // Short-list query without a tenant filter, so every row of kbus is returned
            // regardless of kbus_mandant.
            this._SqlSelectKurzliste = "SELECT * FROM dbo.kbus";

            // The <<PlatzhalterWhere>> token must survive here for a caller to substitute a WHERE
            // clause; if this method runs after _DefiniereGenerierteSqlStatements, this assignment
            // replaces the tenant-filtered select defined there.
            this._SqlSelectAlle = @"
SELECT * FROM dbo.kbus 
 <<PlatzhalterWhere>>";

            // Changes only status, editor and edit time; message and creation date stay untouched.
            // GETDATE() stamps the database server's clock, not the client's.
            this._SqlUpdateStatus = @" 
UPDATE dbo.kbus
   SET kbus_status = @Status,
       kbus_editor = @Editor,
       kbus_editdat = GETDATE()
WHERE kbus_mandant = @Mandant
  AND kbus_key_fili = @KeyFili
  AND kbus_kasse = @Kasse
  AND kbus_key_kast = @KeyKast
  AND kbus_bonnr = @BonNr
  AND kbus_kennzeichen = @Kennzeichen";
        }

        /// <summary>
        /// Aktualisiert den Status für die zum Kassenbon gespeicherte Meldung
        /// </summary>
        /// <param name="serverParameter">Server-Parameter</param>
        /// <param name="kassenbon">Kassenbon</param>
        /// <param name="status">neuer Status der Meldung</param>
        /// <returns>Fehlerobjekt, sofern ein Fehler aufgetreten ist, ansonsten ein leeres Fehlerobjekt</returns>
        public FehlerObjekt AktualisiereStatusFuer(ServerParameter serverParameter, Kassenbon kassenbon, int status)
        {
            // The row key is taken from the receipt head plus the receipt's Kennzeichen; all six
            // values must match the stored row, otherwise the update affects zero rows and nothing
            // signals that here.
            IDataParameter[] parameterListe = new IDataParameter[]
            {
                this.Abfragen.ErzeugeParameter("@Mandant", kassenbon.Kopf.kabk_mandant),
                this.Abfragen.ErzeugeParameter("@KeyFili", kassenbon.Kopf.kabk_key_fili),
                this.Abfragen.ErzeugeParameter("@Kasse", kassenbon.Kopf.kabk_kasse),
                this.Abfragen.ErzeugeParameter("@KeyKast", kassenbon.Kopf.kabk_key_kast),
                this.Abfragen.ErzeugeParameter("@BonNr", kassenbon.Kopf.kabk_bonnr),
                this.Abfragen.ErzeugeParameter("@Kennzeichen", kassenbon.Kennzeichen),
                this.Abfragen.ErzeugeParameter("@Status", status),
                this.Abfragen.ErzeugeParameter("@Editor", kassenbon.Kopf.kabk_editor)
            };

            // The result of the statement is not inspected; any error is expected to surface
            // through AktuelleFehlermeldungen.
            this._FuehreSqlStatementAus(serverParameter, parameterListe, this._SqlUpdateStatus);

            // Returns an empty FehlerObjekt rather than null when no messages are set, so callers
            // can always read the result without a null check.
            return this.AktuelleFehlermeldungen ?? new FehlerObjekt();
        }

        /// <summary>
        /// Prüft, ob die Felder, die zu dem ggf. aus mehreren Feldern bestehenden Schlüssel für die Tabelle
        /// gehören (die in Wern ungleich null sein müssen), belegt sind
        /// </summary>
        /// <param name="element">zu prüfendes Element</param>
        protected override void _PruefeSchluesselFelder(GlobaleDefinitionen.Kasse.Kbus element)
        {
            // Only the string part of the key is checked here, because the numeric key parts are
            // value types and can never be null.
            if (element.kbus_kennzeichen == null)
            {
                throw new System.ArgumentException();
            }
        }

        /// <summary>
        /// Definiert die generierten SQL-Statements
        /// </summary>
        protected override void _DefiniereGenerierteSqlStatements()
        {
            // Tenant-scoped select of all rows; expects a single @Mandant parameter rather than
            // the @Kbus... key parameters.
            this._SqlSelectAlle = @"SELECT * FROM dbo.kbus WHERE kbus_mandant = @Mandant";

            // The six key columns tenant, branch, till, till key, receipt number and Kennzeichen
            // together identify one row; the parameter names must match those produced in
            // _ErstelleParameterListeFuerLoeschung.
            this._SqlSelectEinen = @"SELECT * FROM kbus WHERE kbus_mandant = @KbusMandant   AND kbus_key_fili = @KbusKeyFili   AND kbus_kasse = @KbusKasse   AND kbus_key_kast = @KbusKeyKast   AND kbus_bonnr = @KbusBonnr   AND kbus_kennzeichen = @KbusKennzeichen";

            this._SqlDelete = @"DELETE FROM kbus WHERE kbus_mandant = @KbusMandant   AND kbus_key_fili = @KbusKeyFili   AND kbus_kasse = @KbusKasse   AND kbus_key_kast = @KbusKeyKast   AND kbus_bonnr = @KbusBonnr   AND kbus_kennzeichen = @KbusKennzeichen";

            // Key columns are not in the SET list, so an update cannot move a row to another key;
            // unlike the status update, the edit date comes from the element, not from the server
            // clock.
            this._SqlUpdate = @" UPDATE kbus    SET kbus_status = @KbusStatus,        kbus_meldung = @KbusMeldung,        kbus_editor = @KbusEditor,        kbus_editdat = @KbusEditdat,        kbus_anlagedatum = @KbusAnlagedatum WHERE kbus_mandant = @KbusMandant   AND kbus_key_fili = @KbusKeyFili   AND kbus_kasse = @KbusKasse   AND kbus_key_kast = @KbusKeyKast   AND kbus_bonnr = @KbusBonnr   AND kbus_kennzeichen = @KbusKennzeichen";

            // Column order and parameter names must stay in step with
            // _ErstelleParameterListeFuerSpeicherung, which supplies all eleven values.
            this._SqlInsert = @"INSERT kbus (kbus_mandant, kbus_key_fili, kbus_kasse, kbus_key_kast,   kbus_bonnr, kbus_kennzeichen, kbus_status, kbus_meldung,   kbus_editor, kbus_editdat, kbus_anlagedatum) VALUES (@KbusMandant, @KbusKeyFili, @KbusKasse, @KbusKeyKast,   @KbusBonnr, @KbusKennzeichen, @KbusStatus, @KbusMeldung,   @KbusEditor, @KbusEditdat, @KbusAnlagedatum)";

            // Removes every notification of one tenant; the filter expects only @Mandant.
            this._SqlDeleteFuerFilter = @"DELETE FROM kbus WHERE kbus_mandant = @Mandant";
        }

        /// <summary>
        /// Erzeugt ein Datentransferobjekt, das mit den Daten aus dem angegebenen Datensatz gefüllt wird
        /// </summary>
        /// <param name="datensatz">Datensatz, aus dem ein Datentransferobjekt erzeugt werden soll</param>
        /// <returns>Datentransferobjekt</returns>
        public override GlobaleDefinitionen.Kasse.Kbus ErzeugeDatenObjektAus(System.Data.IDataRecord datensatz)
        {
            // Each column name must match the select list, and the generic type must match the
            // column's database type (for example byte for kbus_mandant and kbus_status).
            return new GlobaleDefinitionen.Kasse.Kbus()
            {
                kbus_mandant = this._ErmittleWert<byte>(datensatz, "kbus_mandant"),
                kbus_key_fili = this._ErmittleWert<int>(datensatz, "kbus_key_fili"),
                kbus_kasse = this._ErmittleWert<int>(datensatz, "kbus_kasse"),
                kbus_key_kast = this._ErmittleWert<int>(datensatz, "kbus_key_kast"),
                kbus_bonnr = this._ErmittleWert<int>(datensatz, "kbus_bonnr"),
                kbus_kennzeichen = this._ErmittleWert<string>(datensatz, "kbus_kennzeichen"),
                kbus_status = this._ErmittleWert<byte>(datensatz, "kbus_status"),
                kbus_meldung = this._ErmittleWert<string>(datensatz, "kbus_meldung"),
                kbus_editor = this._ErmittleWert<short>(datensatz, "kbus_editor"),
                kbus_editdat = this._ErmittleWert<System.DateTime>(datensatz, "kbus_editdat"),
                kbus_anlagedatum = this._ErmittleWert<System.DateTime>(datensatz, "kbus_anlagedatum"),
                
                Status = ElementStatus.Unveraendert
            };
        }

        /// <summary>
        /// Erstellt die Parameterliste für die Speicherung mit Insert oder mit Update
        /// </summary>
        /// <param name="element">zu speicherndes Element</param>
        /// <returns>Parameterliste</returns>
        protected override IDataParameter[] _ErstelleParameterListeFuerSpeicherung(GlobaleDefinitionen.Kasse.Kbus element)
        {
            // One list serves both insert and update, so it holds every parameter either statement
            // references.
            return new IDataParameter[]
            {
                this.Abfragen.ErzeugeParameter("@KbusMandant", element.kbus_mandant),
                this.Abfragen.ErzeugeParameter("@KbusKeyFili", element.kbus_key_fili),
                this.Abfragen.ErzeugeParameter("@KbusKasse", element.kbus_kasse),
                this.Abfragen.ErzeugeParameter("@KbusKeyKast", element.kbus_key_kast),
                this.Abfragen.ErzeugeParameter("@KbusBonnr", element.kbus_bonnr),
                this.Abfragen.ErzeugeParameter("@KbusKennzeichen", element.kbus_kennzeichen),
                this.Abfragen.ErzeugeParameter("@KbusStatus", element.kbus_status),
                this.Abfragen.ErzeugeParameter("@KbusMeldung", element.kbus_meldung),
                this.Abfragen.ErzeugeParameter("@KbusEditor", element.kbus_editor),
                this.Abfragen.ErzeugeParameter("@KbusEditdat", element.kbus_editdat),
                this.Abfragen.ErzeugeParameter("@KbusAnlagedatum", element.kbus_anlagedatum)
            };
        }

        /// <summary>
        /// Erstellt die Parameterliste für das Löschen
        /// </summary>
        /// <param name="element">zu löschendes Element</param>
        /// <returns>Parameterliste</returns>
        protected override IDataParameter[] _ErstelleParameterListeFuerLoeschung(GlobaleDefinitionen.Kasse.Kbus element)
        {
            // Exactly the six key parameters used by _SqlSelectEinen and _SqlDelete.
            return new IDataParameter[]
            {
                this.Abfragen.ErzeugeParameter("@KbusMandant", element.kbus_mandant),
                this.Abfragen.ErzeugeParameter("@KbusKeyFili", element.kbus_key_fili),
                this.Abfragen.ErzeugeParameter("@KbusKasse", element.kbus_kasse),
                this.Abfragen.ErzeugeParameter("@KbusKeyKast", element.kbus_key_kast),
                this.Abfragen.ErzeugeParameter("@KbusBonnr", element.kbus_bonnr),
                this.Abfragen.ErzeugeParameter("@KbusKennzeichen", element.kbus_kennzeichen)
            };
        }

        /// <summary>
        /// Prüft die fachlichen Bedingungen für das gelieferte Element und gibt die ggf. entstandenen Fehlermeldungen zurück.
        /// </summary>
        /// <param name="element">zu prüfendes Element</param>
        protected override void _SetzeAktuelleFehlermeldungenFuer(GlobaleDefinitionen.Kasse.Kbus element)
        {
            // Validation result replaces any earlier messages; a later statement run starts with
            // none.
            AktuelleFehlermeldungen = new KbusPruefung().Pruefe(element);
        }

        #endregion
    }
}
