namespace ElvoNex.Datenzugriff.Kasse
{
    using GlobaleDefinitionen;
    using GlobaleDefinitionen.Kasse;
    using System.Data;

    /// <summary>
    /// Mapper, der eine Verbindung zur Datenbanktabelle kdap herstellt, über den die Ergebnisse einer Abfrage in ein Objekt
    /// vom Typ KdapKasse geschrieben und der Insert, der Update sowie der Delete einer ausgewählten Datenzeile aus der Datenbanktabelle
    /// kdap bewirkt werden.
    /// </summary>
    public class KdapKasseMapper : DatenMapper<KdapKasse>, IKdapKasseMapper
    {
        #region Felder und Eigenschaften

        /// <summary>
        /// Plain column names, used both in the select lists and as reader column names; a subclass
        /// passes SQL expressions into the same slots and aliases them back to these names.
        /// </summary>
        private const string _PlatzhalterKdapName = "kdap_name";
        private const string _PlatzhalterKdapPosition = "kdap_position";
        private const string _PlatzhalterKdapMail = "kdap_mail";
        private const string _PlatzhalterKdapTelefon = "kdap_telefon";

        /// <summary>
        /// Plain parameter names for the four text fields; a subclass wraps the same names in SQL
        /// expressions, so the parameter names sent by ADO.NET stay unchanged.
        /// </summary>
        private const string _PlatzhalterParameterKdapName = "@KdapName";
        private const string _PlatzhalterParameterKdapPosition = "@KdapPosition";
        private const string _PlatzhalterParameterKdapMail = "@KdapMail";
        private const string _PlatzhalterParameterKdapTelefon = "@KdapTelefon";

        #endregion

        #region Methoden

        /// <summary>
        /// Überschreibt die Methode, mit der die zu einer konkreten Fachklasse gehörenden SQL-Statements festgelegt werden
        /// </summary>
        protected override void _DefiniereGenerierteSqlStatements()
        {
            this._SqlDelete = @"DELETE FROM dbo.kdap WHERE kdap_mandant = @KdapMandant   AND kdap_key_kund = @KdapKeyKund   AND kdap_key_kdap = @KdapKeyKdap";

            this._SqlDeleteFuerFilter = @"DELETE FROM dbo.kdap WHERE kdap_mandant = @Mandant";

            // The four text columns are injected through the builder methods so a subclass can
            // replace them with decrypt expressions without rewriting the statements.
            this._SqlSelectAlle = this._DefiniereSqlSelectAlleStatement(KdapKasseMapper._PlatzhalterKdapName, KdapKasseMapper._PlatzhalterKdapPosition, KdapKasseMapper._PlatzhalterKdapMail, KdapKasseMapper._PlatzhalterKdapTelefon);

            this._SqlSelectEinen = this._DefiniereSqlSelectEinenStatement(KdapKasseMapper._PlatzhalterKdapName, KdapKasseMapper._PlatzhalterKdapPosition, KdapKasseMapper._PlatzhalterKdapMail, KdapKasseMapper._PlatzhalterKdapTelefon);

            // Insert and update receive parameter expressions, not column names, for the four text
            // fields.
            this._SqlUpdate = this._DefiniereSqlUpdateStatement(KdapKasseMapper._PlatzhalterParameterKdapName, KdapKasseMapper._PlatzhalterParameterKdapPosition, KdapKasseMapper._PlatzhalterParameterKdapMail, KdapKasseMapper._PlatzhalterParameterKdapTelefon);

            this._SqlInsert = this._DefiniereSqlInsertStatement(KdapKasseMapper._PlatzhalterParameterKdapName, KdapKasseMapper._PlatzhalterParameterKdapPosition, KdapKasseMapper._PlatzhalterParameterKdapMail, KdapKasseMapper._PlatzhalterParameterKdapTelefon);
        }

        /// <summary>
        /// Liefert das SQL-Statement, mit dem der INSERT vollzogen wird
        /// </summary>
        /// <param name="parameterKdapName">Platzhalter für das Feld kdap_name im Statement</param>
        /// <param name="parameterKdapPosition">Platzhalter für das Feld kdap_position im Statement</param>
        /// <param name="parameterKdapMail">Platzhalter für das Feld kdap_mail im Statement</param>
        /// <param name="parameterKdapTelefon">Platzhalter für das Feld kdap_telefon im Statement</param>
        /// <returns>SQL-Statement</returns>
        protected string _DefiniereSqlInsertStatement(string parameterKdapName, string parameterKdapPosition, string parameterKdapMail, string parameterKdapTelefon)
        {
            // string.Format places the four arguments verbatim into the SQL text, so they must be
            // fixed SQL fragments and never user input; values still travel as parameters.
            return string.Format(
                @"
INSERT dbo.kdap (kdap_mandant, kdap_key_kund, kdap_key_kdap, kdap_name, 
                 kdap_position, kdap_mail, kdap_telefon, kdap_hauptansprechpartner, 
                 kdap_editor, kdap_editdat, kdap_deleditor, kdap_deldat)
 VALUES (@KdapMandant, 
         @KdapKeyKund, 
         @KdapKeyKdap, 
         {0}, 
         {1},
         {2}, 
         {3}, 
         @KdapHauptansprechpartner, 
         @KdapEditor, 
         @KdapEditdat, 
         @KdapDeleditor, 
         @KdapDeldat)",
                parameterKdapName, parameterKdapPosition, parameterKdapMail, parameterKdapTelefon);
        }

        /// <summary>
        /// Liefert das SQL-Statement, mit dem der Update vollzogen wird
        /// </summary>
        /// <param name="parameterKdapName">Platzhalter für das Feld kdap_name im Statement</param>
        /// <param name="parameterKdapPosition">Platzhalter für das Feld kdap_position im Statement</param>
        /// <param name="parameterKdapMail">Platzhalter für das Feld kdap_mail im Statement</param>
        /// <param name="parameterKdapTelefon">Platzhalter für das Feld kdap_telefon im Statement</param>
        /// <returns>SQL-Statement</returns>
        protected string _DefiniereSqlUpdateStatement(string parameterKdapName, string parameterKdapPosition, string parameterKdapMail, string parameterKdapTelefon)
        {
            // Key columns kdap_mandant, kdap_key_kund and kdap_key_kdap only appear in the WHERE
            // clause and are never changed.
            return string.Format(
                @"
UPDATE dbo.kdap
   SET kdap_name = {0},
       kdap_position = {1},
       kdap_mail = {2},
       kdap_telefon = {3},
       kdap_hauptansprechpartner = @KdapHauptansprechpartner,
       kdap_editor = @KdapEditor,
       kdap_editdat = @KdapEditdat,
       kdap_deleditor = @KdapDeleditor,
       kdap_deldat = @KdapDeldat
 WHERE kdap_mandant = @KdapMandant
   AND kdap_key_kund = @KdapKeyKund
   AND kdap_key_kdap = @KdapKeyKdap",
                parameterKdapName, parameterKdapPosition, parameterKdapMail, parameterKdapTelefon);
        }

        /// <summary>
        /// Liefert das SQL-Statement für den Select einer Datenzeile
        /// </summary>
        /// <param name="kdapName">Statement für die Ermittlung des Wertes aus dem Feld kdap_name</param>
        /// <param name="kdapPosition">Statement für die Ermittlung des Wertes aus dem Feld kdap_position</param>
        /// <param name="kdapMail">Statement für die Ermittlung des Wertes aus dem Feld kdap_mail</param>
        /// <param name="kdapTelefon">Statement für die Ermittlung des Wertes aus dem Feld kdap_telefon</param>
        /// <returns>SQL-Select-Statement</returns>
        protected string _DefiniereSqlSelectEinenStatement(string kdapName, string kdapPosition, string kdapMail, 
            string kdapTelefon)
        {
            // Each injected expression is aliased back to its column name, so
            // ErzeugeDatenObjektAus can read by the plain names whether or not the value is
            // decrypted.
            return string.Format(
                @"
SELECT kdap_mandant
      ,kdap_key_kund
      ,kdap_key_kdap
      ,{0} AS kdap_name
      ,{1} AS kdap_position
      ,{2} AS kdap_mail
      ,{3} AS kdap_telefon
      ,kdap_hauptansprechpartner
      ,kdap_editor
      ,kdap_editdat
      ,kdap_deleditor
      ,kdap_deldat
  FROM dbo.kdap
 WHERE kdap_mandant = @KdapMandant
   AND kdap_key_kund = @KdapKeyKund
   AND kdap_key_kdap = @KdapKeyKdap", kdapName, kdapPosition, kdapMail, kdapTelefon);
        }

        /// <summary>
        /// Liefert das SQL-Statement für den Select aller Datenzeilen
        /// </summary>
        /// <param name="kdapName">Statement für die Ermittlung des Wertes aus dem Feld kdap_name</param>
        /// <param name="kdapPosition">Statement für die Ermittlung des Wertes aus dem Feld kdap_position</param>
        /// <param name="kdapMail">Statement für die Ermittlung des Wertes aus dem Feld kdap_mail</param>
        /// <param name="kdapTelefon">Statement für die Ermittlung des Wertes aus dem Feld kdap_telefon</param>
        /// <returns>SQL-Select-Statement</returns>
        protected string _DefiniereSqlSelectAlleStatement(string kdapName, string kdapPosition, string kdapMail, 
            string kdapTelefon)
        {
            // Filters only by tenant; rows with kdap_deldat set are returned as well.
            return string.Format(
                @"
SELECT kdap_mandant
      ,kdap_key_kund
      ,kdap_key_kdap
      ,{0} AS kdap_name
      ,{1} AS kdap_position
      ,{2} AS kdap_mail
      ,{3} AS kdap_telefon
      ,kdap_hauptansprechpartner
      ,kdap_editor
      ,kdap_editdat
      ,kdap_deleditor
      ,kdap_deldat
 FROM dbo.kdap WHERE kdap_mandant = @Mandant", kdapName, kdapPosition, kdapMail, kdapTelefon);
        }

        /// <summary>
        /// Prüft, ob die Felder, die zu dem ggf. aus mehreren Feldern bestehenden Schlüssel für die Tabelle
        /// gehören (die in Wern ungleich null sein müssen), belegt sind
        /// </summary>
        /// <param name="element">zu prüfendes Element</param>
        protected override void _PruefeSchluesselFelder(KdapKasse element)
        {
            // Only the tenant is checked; since kdap_mandant is a byte, this rejects just the
            // value 0.
            if (element.kdap_mandant <= 0)
            {
                throw new System.ArgumentException();
            }
        }

        /// <summary>
        /// Erzeugt ein Datentransferobjekt, das mit den Daten aus dem angegebenen Datensatz gefüllt wird
        /// </summary>
        /// <param name="datensatz">Datensatz, aus dem ein Datentransferobjekt erzeugt werden soll</param>
        /// <returns>Datentransferobjekt</returns>
        public override KdapKasse ErzeugeDatenObjektAus(System.Data.IDataRecord datensatz)
        {
            // The four text fields are read by the alias names from the select list.
            return new KdapKasse()
            {
                kdap_mandant = this._ErmittleWert<byte>(datensatz, "kdap_mandant"),
                kdap_key_kund = this._ErmittleWert<int>(datensatz, "kdap_key_kund"),
                kdap_key_kdap = this._ErmittleWert<int>(datensatz, "kdap_key_kdap"),
                kdap_name = this._ErmittleWert<string>(datensatz, KdapKasseMapper._PlatzhalterKdapName),
                kdap_position = this._ErmittleWert<string>(datensatz, KdapKasseMapper._PlatzhalterKdapPosition),
                kdap_mail = this._ErmittleWert<string>(datensatz, KdapKasseMapper._PlatzhalterKdapMail),
                kdap_telefon = this._ErmittleWert<string>(datensatz, KdapKasseMapper._PlatzhalterKdapTelefon),
                kdap_hauptansprechpartner = this._ErmittleWert<bool>(datensatz, "kdap_hauptansprechpartner"),
                kdap_editor = this._ErmittleWert<short>(datensatz, "kdap_editor"),
                kdap_editdat = this._ErmittleWert<System.DateTime>(datensatz, "kdap_editdat"),
                kdap_deleditor = this._ErmittleWert<short?>(datensatz, "kdap_deleditor"),
                kdap_deldat = this._ErmittleWert<System.DateTime?>(datensatz, "kdap_deldat"),
                
                Status = ElementStatus.Unveraendert
            };
        }

        /// <summary>
        /// Erstellt die Parameterliste für die Speicherung mit Insert oder mit Update
        /// </summary>
        /// <param name="element">zu speicherndes Element</param>
        /// <returns>Parameterliste</returns>
        protected override IDataParameter[] _ErstelleParameterListeFuerSpeicherung(KdapKasse element)
        {
            // Parameter names for the text fields come from the constants, so they match the names
            // inside the injected placeholders.
            return new IDataParameter[]
            {
                this.Abfragen.ErzeugeParameter("@KdapMandant", element.kdap_mandant),
                this.Abfragen.ErzeugeParameter("@KdapKeyKund", element.kdap_key_kund),
                this.Abfragen.ErzeugeParameter("@KdapKeyKdap", element.kdap_key_kdap),
                this.Abfragen.ErzeugeParameter(KdapKasseMapper._PlatzhalterParameterKdapName, element.kdap_name),
                this.Abfragen.ErzeugeParameter(KdapKasseMapper._PlatzhalterParameterKdapPosition, element.kdap_position),
                this.Abfragen.ErzeugeParameter(KdapKasseMapper._PlatzhalterParameterKdapMail, element.kdap_mail),
                this.Abfragen.ErzeugeParameter(KdapKasseMapper._PlatzhalterParameterKdapTelefon, element.kdap_telefon),
                this.Abfragen.ErzeugeParameter("@KdapHauptansprechpartner", element.kdap_hauptansprechpartner),
                this.Abfragen.ErzeugeParameter("@KdapEditor", element.kdap_editor),
                this.Abfragen.ErzeugeParameter("@KdapEditdat", element.kdap_editdat),
                this.Abfragen.ErzeugeParameter("@KdapDeleditor", element.kdap_deleditor),
                this.Abfragen.ErzeugeParameter("@KdapDeldat", element.kdap_deldat)
            };
        }

        /// <summary>
        /// Erstellt die Parameterliste für das Löschen
        /// </summary>
        /// <param name="element">zu löschendes Element</param>
        /// <returns>Parameterliste</returns>
        protected override IDataParameter[] _ErstelleParameterListeFuerLoeschung(KdapKasse element)
        {
            // Exactly the three key parameters used by _SqlDelete.
            return new IDataParameter[]
            {
                this.Abfragen.ErzeugeParameter("@KdapMandant", element.kdap_mandant),
                this.Abfragen.ErzeugeParameter("@KdapKeyKund", element.kdap_key_kund),
                this.Abfragen.ErzeugeParameter("@KdapKeyKdap", element.kdap_key_kdap)
            };
        }

        /// <summary>
        /// Prüft die fachlichen Bedingungen für das gelieferte Element und gibt die ggf. entstandenen Fehlermeldungen zurück.
        /// </summary>
        /// <param name="element">zu prüfendes Element</param>
        protected override void _SetzeAktuelleFehlermeldungenFuer(KdapKasse element)
        {
            AktuelleFehlermeldungen = new KdapKassePruefung().Pruefe(element);
        }

        #endregion
    }
}
