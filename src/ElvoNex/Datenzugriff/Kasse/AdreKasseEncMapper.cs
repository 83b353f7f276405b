/*
 * Maps the cash-register address records onto an encrypted table. It reuses the AdreKasseMapper
 * logic but swaps the SQL statements for versions that read twenty personal text columns through
 * DECRYPTBYKEY and write them through ENCRYPTBYKEY. InitialisiereMapper installs a list-processing
 * factory that carries the key open and close statements, then runs the base initialisation.
 * _DefiniereZusaetzlicheSqlStatements first lets the base define its statements and then
 * overwrites them with versions built from the placeholder constants. _PasseStatementAn runs the
 * base adjustment on a statement and hands the result to EncryptionMapperHelper.
 */
#region Using
using System.ServiceModel;

using GD = GlobaleDefinitionen;
using ElvoNex.Backend.Basis;
using GlobaleDefinitionen;
using GD_K = GlobaleDefinitionen.Kasse;
using GlobaleDefinitionen.Kasse;
using ElvoNex.Datenzugriff.Kasse;
#endregion

namespace ElvoNex.Datenzugriff.Kasse
{
    public class AdreKasseEncMapper : AdreKasseMapper
    {
        #region Konstanten
        /// <summary>
        /// Read expressions: DECRYPTBYKEY returns varbinary, so each column is cast back to a text
        /// type and length. A char target pads with spaces, so an adre_ort of 'Bonn' comes back as
        /// 'Bonn' followed by 26 blanks in char(30). DECRYPTBYKEY yields NULL when the key is not
        /// open in the session.
        /// </summary>
        private const string _PlatzhalterAdreMemo = "CAST(DECRYPTBYKEY(adre_memo) AS varchar(8000))";
        private const string _PlatzhalterAdreName1 = "CAST(DECRYPTBYKEY(adre_name1) AS varchar(60))";
        private const string _PlatzhalterAdreName2 = "CAST(DECRYPTBYKEY(adre_name2) AS varchar(60))";
        private const string _PlatzhalterAdreStrasse = "CAST(DECRYPTBYKEY(adre_strasse) AS char(30))";
        private const string _PlatzhalterAdrePofa = "CAST(DECRYPTBYKEY(adre_pofa) AS char(20))";
        private const string _PlatzhalterAdrePlz = "CAST(DECRYPTBYKEY(adre_plz) AS char(8))";
        private const string _PlatzhalterAdrePlzPofa = "CAST(DECRYPTBYKEY(adre_plzpofa) AS char(8))";
        private const string _PlatzhalterAdreOrt = "CAST(DECRYPTBYKEY(adre_ort) AS char(30))";
        private const string _PlatzhalterAdreTelefon = "CAST(DECRYPTBYKEY(adre_telefon) AS char(16))";
        private const string _PlatzhalterAdreTelefax = "CAST(DECRYPTBYKEY(adre_telefax) AS char(16))";
        private const string _PlatzhalterAdreInternet = "CAST(DECRYPTBYKEY(adre_internet) AS char(40))";
        private const string _PlatzhalterAdreEmail = "CAST(DECRYPTBYKEY(adre_email) AS char(80))";
        private const string _PlatzhalterAdreTitel = "CAST(DECRYPTBYKEY(adre_Titel) AS varchar(20))";
        private const string _PlatzhalterAdreInfix = "CAST(DECRYPTBYKEY(adre_infix) AS varchar(15))";
        private const string _PLatzhalterAdrePofaOrt = "CAST(DECRYPTBYKEY(adre_pofa_ort) AS char(30))";
        private const string _PlatzhalterAdreHausnummer = "CAST(DECRYPTBYKEY(adre_Hausnummer) AS varchar(15))";
        private const string _PlatzhalterAdreMobilTel = "CAST(DECRYPTBYKEY(adre_Mobiltel) AS varchar(16))";
        private const string _PlatzhalterAdreInitials = "CAST(DECRYPTBYKEY(adre_Initials) AS varchar(15))";
        private const string _PlatzhalterAdreFirma = "CAST(DECRYPTBYKEY(adre_firma) AS varchar(60))";
        private const string _PlatzhalterAdreFirma2 = "CAST(DECRYPTBYKEY(adre_firma2) AS varchar(60))";
        private const string _PlatzhalterUpdateAdreMemo = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreMemo)";
        private const string _PlatzhalterUpdateAdreName1 = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreName1)";
        private const string _PlatzhalterUpdateAdreName2 = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreName2)";
        private const string _PlatzhalterUpdateAdreStrasse = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreStrasse)";
        private const string _PlatzhalterUpdateAdrePofa = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdrePofa)";
        private const string _PlatzhalterUpdateAdrePlz = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdrePlz)";
        private const string _PlatzhalterUpdateAdrePlzPofa = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdrePlzpofa)";
        private const string _PlatzhalterUpdateAdreOrt = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreOrt)";
        private const string _PlatzhalterUpdateAdreTelefon = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreTelefon)";
        private const string _PlatzhalterUpdateAdreTelefax = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreTelefax)";
        private const string _PlatzhalterUpdateAdreInternet = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreInternet)";
        private const string _PlatzhalterUpdateAdreEmail = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreEmail)";
        private const string _PlatzhalterUpdateAdreTitel = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreTitel)";
        private const string _PlatzhalterUpdateAdreInfix = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreInfix)";
        private const string _PlatzhalterUpdateAdrePofaOrt = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdrePofaOrt)";
        private const string _PlatzhalterUpdateAdreHausnummer = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreHausnummer)";
        private const string _PlatzhalterUpdateAdreMobilTel = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreMobiltel)";
        private const string _PlatzhalterUpdateAdreInitials = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreInitials)";
        private const string _PlatzhalterUpdateAdreFirma = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreFirma)";
        private const string _PlatzhalterUpdateAdreFirma2 = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @AdreFirma2)";
        /// <summary>
        /// The table name is passed to every statement builder below, for reads, writes and deletes
        /// alike.
        /// </summary>
        private const string _PlatzhalterTabelleAdre = "adrek";
        #endregion

        #region Methoden

        /// <summary>
        /// Stores the encrypted list-processing factory before the base initialisation runs; the
        /// delegate is only assigned here, not invoked.
        /// </summary>
        public override void InitialisiereMapper(IDbZugriff dbZugriff)
        {
            _ErzeugeListenVerarbeitung = _ErzeugeListenMapperVerarbeitung;
            base.InitialisiereMapper(dbZugriff);
        }

        /// <summary>
        /// The base adjustment runs first and its result goes to EncryptionMapperHelper, so the
        /// helper always receives the already adjusted text.
        /// </summary>
        protected override string _PasseStatementAn(string statement)
        {
            return EncryptionMapperHelper.PasseStatementAn(base._PasseStatementAn(statement));
        }

        protected override void _DefiniereZusaetzlicheSqlStatements()
        {
            // The base call must come first because every assignment after it overwrites a
            // statement field; moving it below would let whatever the base assigns replace the
            // encrypted statements.
            base._DefiniereZusaetzlicheSqlStatements();

            // The short list reads no encrypted column, so it needs only the table name.
            _SqlSelectKurzliste = _DefiniereSqlSelectKurzListeStatement(_PlatzhalterTabelleAdre);

            // The twenty read expressions are passed positionally and followed by the table name,
            // and _SqlSelectEinen uses the same order; swapping two would put one column's
            // expression in another column's slot.
            _SqlSelectAlle = _DefiniereSqlSelectAlleStatement(
                _PlatzhalterAdreMemo,
                _PlatzhalterAdreName1,
                _PlatzhalterAdreName2,
                _PlatzhalterAdreStrasse,
                _PlatzhalterAdrePofa,
                _PlatzhalterAdrePlz,
                _PlatzhalterAdrePlzPofa,
                _PlatzhalterAdreOrt,
                _PlatzhalterAdreTelefon,
                _PlatzhalterAdreTelefax,
                _PlatzhalterAdreInternet,
                _PlatzhalterAdreEmail,
                _PlatzhalterAdreTitel,
                _PlatzhalterAdreInfix,
                _PLatzhalterAdrePofaOrt,
                _PlatzhalterAdreHausnummer,
                _PlatzhalterAdreMobilTel,
                _PlatzhalterAdreInitials,
                _PlatzhalterAdreFirma,
                _PlatzhalterAdreFirma2,
                _PlatzhalterTabelleAdre);

            _SqlSelectEinen = _DefiniereSqlSelectEinenStatement(
                _PlatzhalterAdreMemo,
                _PlatzhalterAdreName1,
                _PlatzhalterAdreName2,
                _PlatzhalterAdreStrasse,
                _PlatzhalterAdrePofa,
                _PlatzhalterAdrePlz,
                _PlatzhalterAdrePlzPofa,
                _PlatzhalterAdreOrt,
                _PlatzhalterAdreTelefon,
                _PlatzhalterAdreTelefax,
                _PlatzhalterAdreInternet,
                _PlatzhalterAdreEmail,
                _PlatzhalterAdreTitel,
                _PlatzhalterAdreInfix,
                _PLatzhalterAdrePofaOrt,
                _PlatzhalterAdreHausnummer,
                _PlatzhalterAdreMobilTel,
                _PlatzhalterAdreInitials,
                _PlatzhalterAdreFirma,
                _PlatzhalterAdreFirma2,
                _PlatzhalterTabelleAdre);

            // The write builders take the table name first and then the twenty encrypting
            // expressions, in the same column order as the reads.
            _SqlUpdate = _DefiniereSqlUpdateStatement(
                _PlatzhalterTabelleAdre,
                _PlatzhalterUpdateAdreMemo,
                _PlatzhalterUpdateAdreName1,
                _PlatzhalterUpdateAdreName2,
                _PlatzhalterUpdateAdreStrasse,
                _PlatzhalterUpdateAdrePofa,
                _PlatzhalterUpdateAdrePlz,
                _PlatzhalterUpdateAdrePlzPofa,
                _PlatzhalterUpdateAdreOrt,
                _PlatzhalterUpdateAdreTelefon,
                _PlatzhalterUpdateAdreTelefax,
                _PlatzhalterUpdateAdreInternet,
                _PlatzhalterUpdateAdreEmail,
                _PlatzhalterUpdateAdreTitel,
                _PlatzhalterUpdateAdreInfix,
                _PlatzhalterUpdateAdrePofaOrt,
                _PlatzhalterUpdateAdreHausnummer,
                _PlatzhalterUpdateAdreMobilTel,
                _PlatzhalterUpdateAdreInitials,
                _PlatzhalterUpdateAdreFirma,
                _PlatzhalterUpdateAdreFirma2);

            // Insert reuses the same encrypting expressions as update, so a new row is stored
            // encrypted just as a changed one is.
            _SqlInsert = _DefiniereSqlInsertStatement(
                _PlatzhalterTabelleAdre,
                _PlatzhalterUpdateAdreMemo,
                _PlatzhalterUpdateAdreName1,
                _PlatzhalterUpdateAdreName2,
                _PlatzhalterUpdateAdreStrasse,
                _PlatzhalterUpdateAdrePofa,
                _PlatzhalterUpdateAdrePlz,
                _PlatzhalterUpdateAdrePlzPofa,
                _PlatzhalterUpdateAdreOrt,
                _PlatzhalterUpdateAdreTelefon,
                _PlatzhalterUpdateAdreTelefax,
                _PlatzhalterUpdateAdreInternet,
                _PlatzhalterUpdateAdreEmail,
                _PlatzhalterUpdateAdreTitel,
                _PlatzhalterUpdateAdreInfix,
                _PlatzhalterUpdateAdrePofaOrt,
                _PlatzhalterUpdateAdreHausnummer,
                _PlatzhalterUpdateAdreMobilTel,
                _PlatzhalterUpdateAdreInitials,
                _PlatzhalterUpdateAdreFirma,
                _PlatzhalterUpdateAdreFirma2);

            // Deletes need no encryption expressions; only the table name differs from the plain
            // mapper.
            _SqlDelete = _DefiniereSqlDeleteStatement(_PlatzhalterTabelleAdre);
            _SqlDeleteFuerFilter = _DefiniereSqlDeleteFuerFilterStatement(_PlatzhalterTabelleAdre);
        }
        #endregion

        #region Privates
        /// <summary>
        /// Builds a fresh DatenEncMapperListenVerarbeitung on each call. It wires in the query
        /// object, the filter read and the SQL that opens and closes the key, since DECRYPTBYKEY
        /// and ENCRYPTBYKEY only work while the key is open in the session.
        /// </summary>
        private IDatenMapperListenVerarbeitung<GD.Kasse.AdreKasse> _ErzeugeListenMapperVerarbeitung()
        {
            return new DatenEncMapperListenVerarbeitung<AdreKasse>
            {
                Abfrage = Abfragen,
                HoleAlleFuerFilter = _HoleAlleFuerFilter,
                SqlKeyOpen = EncryptionMapperHelper.SqlKeyOpen,
                SqlKeyClose = EncryptionMapperHelper.SqlKeyClose
            };
        }
        #endregion

    }
}
