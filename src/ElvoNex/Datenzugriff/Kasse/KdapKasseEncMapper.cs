namespace ElvoNex.Datenzugriff.Kasse
{
    using ElvoNex.Backend.Basis;
    using GlobaleDefinitionen;
    using GlobaleDefinitionen.Kasse;
    using System;
    using System.Data;

    /// <summary>
    /// Mapper, der eine Verbindung zur Datenbanktabelle kdap herstellt, über den die Ergebnisse einer Abfrage in ein Objekt
    /// vom Typ KdapKasse geschrieben und der Insert, der Update sowie der Delete einer ausgewählten Datenzeile aus der Datenbanktabelle
    /// kdap bewirkt werden.
    /// Diese Variante ist fähig, auf Felder zuzugreifen, die per Datenbankmodul ver- und an diesen Stellen auch entschlüsselt werden
    /// </summary>
    public class KdapKasseEncMapper : KdapKasseMapper
    {
        #region Felder und Eigenschaften

        /// <summary>
        /// Decrypted bytes are cast to nvarchar with the column's width, giving the same alias
        /// names as the base class; if the key is not open, DECRYPTBYKEY yields NULL and the fields
        /// read as null.
        /// </summary>
        private const string _PlatzhalterKdapName = "CAST(DECRYPTBYKEY(kdap_name) AS nvarchar(120))";
        private const string _PlatzhalterKdapPosition = "CAST(DECRYPTBYKEY(kdap_position) AS nvarchar(50))";
        private const string _PlatzhalterKdapMail = "CAST(DECRYPTBYKEY(kdap_mail) AS nvarchar(80))";
        private const string _PlatzhalterKdapTelefon = "CAST(DECRYPTBYKEY(kdap_telefon) AS nvarchar(16))";

        /// <summary>
        /// Encrypts the parameter value in the database with the symmetric key KEY_EBG_DSGVO; that
        /// key must be open in the same session, or ENCRYPTBYKEY returns NULL and NULL is stored.
        /// </summary>
        private const string _PlatzhalterParameterKdapName = @"ENCRYPTBYKEY(Key_Guid('KEY_EBG_DSGVO'), @KdapName)";
        private const string _PlatzhalterParameterKdapPosition = @"ENCRYPTBYKEY(Key_Guid('KEY_EBG_DSGVO'), @KdapPosition)";
        private const string _PlatzhalterParameterKdapMail = @"ENCRYPTBYKEY(Key_Guid('KEY_EBG_DSGVO'), @KdapMail)";
        private const string _PlatzhalterParameterKdapTelefon = @"ENCRYPTBYKEY(Key_Guid('KEY_EBG_DSGVO'), @KdapTelefon)";

        #endregion

        #region Methoden

        /// <summary>
        /// Überschreibt die Methode, mit der die zu einer konkreten Fachklasse gehörenden SQL-Statements festgelegt werden
        /// </summary>
        protected override void _DefiniereGenerierteSqlStatements()
        {
            // The base call sets delete statements that need no decryption; the four assignments
            // below then overwrite the select, insert and update statements.
            base._DefiniereGenerierteSqlStatements();

            this._SqlSelectAlle = this._DefiniereSqlSelectAlleStatement(KdapKasseEncMapper._PlatzhalterKdapName, 
                KdapKasseEncMapper._PlatzhalterKdapPosition, KdapKasseEncMapper._PlatzhalterKdapMail, 
                KdapKasseEncMapper._PlatzhalterKdapTelefon);

            this._SqlSelectEinen = this._DefiniereSqlSelectEinenStatement(KdapKasseEncMapper._PlatzhalterKdapName, 
                KdapKasseEncMapper._PlatzhalterKdapPosition, KdapKasseEncMapper._PlatzhalterKdapMail, 
                KdapKasseEncMapper._PlatzhalterKdapTelefon);

            this._SqlUpdate = this._DefiniereSqlUpdateStatement(KdapKasseEncMapper._PlatzhalterParameterKdapName, 
                KdapKasseEncMapper._PlatzhalterParameterKdapPosition, KdapKasseEncMapper._PlatzhalterParameterKdapMail, 
                KdapKasseEncMapper._PlatzhalterParameterKdapTelefon);

            this._SqlInsert = this._DefiniereSqlInsertStatement(KdapKasseEncMapper._PlatzhalterParameterKdapName, 
                KdapKasseEncMapper._PlatzhalterParameterKdapPosition, KdapKasseEncMapper._PlatzhalterParameterKdapMail, 
                KdapKasseEncMapper._PlatzhalterParameterKdapTelefon);
        }

        /// <summary>
        /// initialisiert den zu diesem Mapper gehörenden Listen-Verarbeiter
        /// </summary>
        /// <param name="dbZugriff">DB-Zugriffs-Objekt, das vom Mapper gehalten wird</param>
        public override void InitialisiereMapper(IDbZugriff dbZugriff)
        {
            // The list processing is replaced with one that opens and closes the symmetric key
            // around its work; this has to be assigned before base.InitialisiereMapper, which may
            // use it.
            this._ErzeugeListenVerarbeitung = () =>
            {
                return new DatenEncMapperListenVerarbeitung<KdapKasse>()
                {
                    Abfrage = Abfragen,
                    HoleAlleFuerFilter = _HoleAlleFuerFilter,
                    SqlKeyOpen = EncryptionMapperHelper.SqlKeyOpen,
                    SqlKeyClose = EncryptionMapperHelper.SqlKeyClose
                };
            };

            base.InitialisiereMapper(dbZugriff);
        }

        /// <summary>
        /// Passt das zu nutzende statement so an, dass am Beginn und am Ende des gelieferten Statements die Befehle
        /// OPEN SYMMETRIC KEY und CLOSE SYMMETRIC KEY eingefügt werden, so dass verschlüsselte Felder entschlüsselt werden
        /// können
        /// </summary>
        /// <param name="statement">anzupassendes Statement</param>
        /// <returns>korrigiertes Statement</returns>
        protected override string _PasseStatementAn(string statement)
        {
            // The base adjustment runs first, then the key commands are wrapped around the result
            // so the whole statement runs with the key open.
            return EncryptionMapperHelper.PasseStatementAn(base._PasseStatementAn(statement));
        }

        /// <summary>
        /// Prüft, ob die Felder, die zu dem ggf. aus mehreren Feldern bestehenden Schlüssel für die Tabelle
        /// gehören (die in Wern ungleich null sein müssen), belegt sind
        /// </summary>
        /// <param name="element">zu prüfendes Element</param>
        protected override void _PruefeSchluesselFelder(KdapKasse element)
        {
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
            // Reads by the alias names that the decrypting select assigns to the four text fields.
            return new KdapKasse()
            {
                kdap_mandant = this._ErmittleWert<byte>(datensatz, "kdap_mandant"),
                kdap_key_kund = this._ErmittleWert<int>(datensatz, "kdap_key_kund"),
                kdap_key_kdap = this._ErmittleWert<int>(datensatz, "kdap_key_kdap"),
                kdap_name = this._ErmittleWert<string>(datensatz, "kdap_name"),
                kdap_position = this._ErmittleWert<string>(datensatz, "kdap_position"),
                kdap_mail = this._ErmittleWert<string>(datensatz, "kdap_mail"),
                kdap_telefon = this._ErmittleWert<string>(datensatz, "kdap_telefon"),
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
            // Text values are sent as String (nvarchar) with fixed lengths 120, 50, 80 and 16,
            // matching the nvarchar casts used when decrypting.
            return new IDataParameter[]
            {
                this.Abfragen.ErzeugeParameter("@KdapMandant", element.kdap_mandant),
                this.Abfragen.ErzeugeParameter("@KdapKeyKund", element.kdap_key_kund),
                this.Abfragen.ErzeugeParameter("@KdapKeyKdap", element.kdap_key_kdap),
                this.Abfragen.ErzeugeStringParameter("@KdapName", element.kdap_name, System.Data.DbType.String, 120),
                this.Abfragen.ErzeugeStringParameter("@KdapPosition", element.kdap_position, System.Data.DbType.String, 50),
                this.Abfragen.ErzeugeStringParameter("@KdapMail", element.kdap_mail, System.Data.DbType.String, 80),
                this.Abfragen.ErzeugeStringParameter("@KdapTelefon", element.kdap_telefon, System.Data.DbType.String, 16),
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
            // Deletion needs no key access, so the three key parameters are passed unencrypted.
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
