using System.Data;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using ElvoNex.Backend.Basis;

namespace ElvoNex.Datenzugriff.Kasse
{
    /// <summary>
    /// Datenzugriffsklasse für Kundendaten (DSGVO-relevante Daten verschlüsselt gespeichert)
    /// </summary>
    public class KundKasseEncMapper : KundKasseMapper
    {
        /// <summary>
        /// Platzhalter für die Entschlüsselung der Spalte kund_kurz.
        /// </summary>
        private const string _PlatzhalterKundKurz = "CAST(DECRYPTBYKEY(kund_kurz) AS CHAR(12))";
        /// <summary>
        /// Platzhalter für die Entschlüsselung der Spalte kund_memo.
        /// </summary>
        private const string _PlatzhalterKundMemo = "CAST(DECRYPTBYKEY(kund_memo) AS CHAR(8000))";
        /// <summary>
        /// Platzhalter für die Entschlüsselung der Spalte kund_kundenkarte.
        /// </summary>
        private const string _PlatzhalterKundKundenkarte = "CAST(DECRYPTBYKEY(kund_kundenkarte) AS CHAR(21))";
        /// <summary>
        /// Platzhalter für die Entschlüsselung der Spalte kund_USt_Ident.
        /// </summary>
        private const string _PlatzhalterKundUstIdent = "CAST(DECRYPTBYKEY(kund_USt_Ident) AS VARCHAR(16))";
        /// <summary>
        /// Platzhalter des Parameters für die Verschlüsselung der Spalte kund_kurz.
        /// </summary>
        private const string _PlatzhalterParameterKundKurz = "ENCRYPTBYKEY(Key_Guid('KEY_EBG_DSGVO'), @KundKurz)";
        /// <summary>
        /// Platzhalter des Parameters für die Verschlüsselung der Spalte kund_memo.
        /// </summary>
        private const string _PlatzhalterParameterKundMemo = "ENCRYPTBYKEY(Key_Guid('KEY_EBG_DSGVO'), @KundMemo)";
        /// <summary>
        /// Platzhalter des Parameters für die Verschlüsselung der Spalte kund_kundenkarte.
        /// </summary>
        private const string _PlatzhalterParameterKundKundenkarte = "ENCRYPTBYKEY(Key_Guid('KEY_EBG_DSGVO'), @KundKundenkarte)";
        /// <summary>
        /// Platzhalter des Parameters für die Verschlüsselung der Spalte kund_USt_Ident.
        /// </summary>
        private const string _PlatzhalterParameterKundUstIdent = "ENCRYPTBYKEY(Key_Guid('KEY_EBG_DSGVO'), @KundUStIdent)";

        /// <summary>
        /// initialisiert die SQL Statements, die individuell pro Tabelle erzeugt werden.
        /// </summary>
        protected override void _DefiniereZusaetzlicheSqlStatements()
        {
            // The base runs first so its other statements exist. Only the select-all is then
            // overwritten with decrypting column expressions. Reversing the order would restore
            // plaintext column reads.
            base._DefiniereZusaetzlicheSqlStatements();
            _SqlSelectAlle =
                _DefiniereSqlSelectAlleStatement(_PlatzhalterKundKurz, _PlatzhalterKundMemo, _PlatzhalterKundKundenkarte, _PlatzhalterKundUstIdent);
        }

        /// <summary>
        /// initialisiert die SQL Statements, die individuell pro Tabelle erzeugt werden.
        /// </summary>
        protected override void _DefiniereGenerierteSqlStatements()
        {
            // Delete statements are kept from the base because they filter only on unencrypted key
            // and date columns. The select and write statements are overwritten after the base
            // call so the encrypted forms win.
            base._DefiniereGenerierteSqlStatements();
            _SqlSelectEinen =
                _DefiniereSqlSelectEinenStatement(_PlatzhalterKundKurz, _PlatzhalterKundMemo, _PlatzhalterKundKundenkarte, _PlatzhalterKundUstIdent);

            _SqlUpdate =
                _DefiniereSqlUpdateStatement(_PlatzhalterParameterKundKurz, _PlatzhalterParameterKundMemo, _PlatzhalterParameterKundKundenkarte, _PlatzhalterParameterKundUstIdent);

            _SqlInsert =
                _DefiniereSqlInsertStatement(_PlatzhalterParameterKundKurz, _PlatzhalterParameterKundMemo, _PlatzhalterParameterKundKundenkarte, _PlatzhalterParameterKundUstIdent);
        }

        /// <summary>
        /// Initialisiert den Mapper mit dem Datenbankzugriff und setzt die
        /// Listenverarbeitung auf DatenEncMapperListenVerarbeitung.
        /// </summary>
        /// <param name="dbZugriff">der zu verwendende Datenbankzugriff</param>
        public override void InitialisiereMapper(IDbZugriff dbZugriff)
        {
            // The factory is assigned before base.InitialisiereMapper runs, so it is already in
            // place whenever the base uses it. It hands the list processing the statements that
            // open and close the key.
            _ErzeugeListenVerarbeitung = () =>
            {
                return new DatenEncMapperListenVerarbeitung<KundKasse>
                {
                    Abfrage = Abfragen,
                    HoleAlleFuerFilter = _HoleAlleFuerFilter,
                    SqlKeyOpen = ElvoNex.Backend.Basis.EncryptionMapperHelper.SqlKeyOpen,
                    SqlKeyClose = ElvoNex.Backend.Basis.EncryptionMapperHelper.SqlKeyClose
                };
            };

            base.InitialisiereMapper(dbZugriff);
        }

        /// <summary>
        /// den SQL-Statement für das Mapping anpassen.
        /// </summary>
        /// <param name="statement">der SQL-Statement</param>
        /// <returns>
        /// das angepasste SQL-Statement
        /// </returns>
        protected override string _PasseStatementAn(string statement)
        {
            // The base adjustment is applied first, and the encryption helper then works on that
            // result.
            return ElvoNex.Backend.Basis.EncryptionMapperHelper.PasseStatementAn(base._PasseStatementAn(statement));
        }

        /// <summary>
        /// erstellt die Parameter-Liste für die Änderung oder das Speichern.
        /// </summary>
        protected override IDataParameter[] _ErstelleParameterListeFuerSpeicherung(KundKasse element)
        {
            // The encrypted columns are bound as AnsiString with fixed sizes. ENCRYPTBYKEY
            // encrypts the bytes of the input type, and the decrypting selects cast back to
            // CHAR/VARCHAR, which matches single-byte text. Sizes 12, 21 and 16 correspond to the
            // lengths in those casts.
            return new IDataParameter[]
                {
                    Abfragen.ErzeugeParameter("@KundMandant", element.kund_mandant),
                    Abfragen.ErzeugeParameter("@KundKeyKund", element.kund_key_kund),
                    Abfragen.ErzeugeParameter("@KundSpr", element.kund_spr),
                    Abfragen.ErzeugeParameter("@KundKund", element.kund_kund),
                    Abfragen.ErzeugeStringParameter("@KundKurz", element.kund_kurz, DbType.AnsiString, 12),
                    Abfragen.ErzeugeStringParameter("@KundMemo", element.kund_memo, DbType.AnsiString, 8000),
                    Abfragen.ErzeugeParameter("@KundLimit", element.kund_limit),
                    Abfragen.ErzeugeParameter("@KundGeb", element.kund_geb),
                    Abfragen.ErzeugeParameter("@KundKunkarte", element.kund_kunkarte),
                    Abfragen.ErzeugeParameter("@KundZahlungsart", element.kund_zahlungsart),
                    Abfragen.ErzeugeStringParameter("@KundKundenkarte", element.kund_kundenkarte, DbType.AnsiString, 21),
                    Abfragen.ErzeugeParameter("@KundRabattsatz", element.kund_rabattsatz),
                    Abfragen.ErzeugeParameter("@KundRabatt", element.kund_rabatt),
                    Abfragen.ErzeugeParameter("@KundVerbundnr", element.kund_verbundnr),
                    Abfragen.ErzeugeParameter("@KundEditor", element.kund_editor),
                    Abfragen.ErzeugeParameter("@KundEditdat", element.kund_editdat),
                    Abfragen.ErzeugeParameter("@KundEigenschaft1", element.kund_eigenschaft1),
                    Abfragen.ErzeugeParameter("@KundEigenschaft2", element.kund_eigenschaft2),
                    Abfragen.ErzeugeParameter("@KundEigenschaft3", element.kund_eigenschaft3),
                    Abfragen.ErzeugeParameter("@KundEigenschaft4", element.kund_eigenschaft4),
                    Abfragen.ErzeugeParameter("@KundEigenschaft5", element.kund_eigenschaft5),
                    Abfragen.ErzeugeParameter("@KundAnlagedatum", element.kund_anlagedatum),
                    Abfragen.ErzeugeParameter("@KundDeleditor", element.kund_deleditor),
                    Abfragen.ErzeugeParameter("@KundDeldat", element.kund_deldat),
                    Abfragen.ErzeugeParameter("@KundPraemie", element.kund_praemie),
                    Abfragen.ErzeugeParameter("@KundPraedat", element.kund_praedat),
                    Abfragen.ErzeugeParameter("@KundKonzernnr", element.kund_konzernnr),
                    Abfragen.ErzeugeParameter("@KundDatErstkauf", element.kund_dat_erstkauf),
                    Abfragen.ErzeugeParameter("@KundTotalMenge", element.kund_total_menge),
                    Abfragen.ErzeugeParameter("@KundTotalUmsatz", element.kund_total_umsatz),
                    Abfragen.ErzeugeStringParameter("@KundUStIdent", element.kund_ust_ident, DbType.AnsiString, 16),
                    Abfragen.ErzeugeParameter("@KundNoMailing", element.kund_no_mailing),
                    Abfragen.ErzeugeParameter("@KundKeyFili", element.kund_key_fili)
                };
        }
    }
}
