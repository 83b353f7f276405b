using GlobaleDefinitionen.Kasse;
using ElvoNex.Backend.Basis;

namespace ElvoNex.Datenzugriff.Kasse
{
    /// <summary>
    /// Die Klasse ermöglicht den Zugriff auf die Datenbanktabelle kabz mit Encryption Funktionen.
    /// </summary>
    public class KabzEncMapper : KabzMapper
    {
        #region Properties

        /// <summary>
        /// Der Platzhalter für den Encrypt/Decrypt-Code für kabz_dt_satzc1.
        /// </summary>
        private const string _PlatzhalterKabzDtSatzC1 = "CAST(DECRYPTBYKEY(kabz_dt_satzc1) AS char(128))";

        /// <summary>
        /// Der Platzhalter für den Encrypt/Decrypt-Code für kabz_dt_satzc2.
        /// </summary>
        private const string _PlatzhalterKabzDtSatzC2 = "CAST(DECRYPTBYKEY(kabz_dt_satzc2) AS char(128))";

        /// <summary>
        /// Der Platzhalter für den Encrypt-Code für kabz_dt_satzc1 in der INSERT- / UPDATE-Anweisung.
        /// </summary>
        private const string _PlatzhalterParameterKabzDtSatzC1
            = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @KabzDtSatzc1)";

        /// <summary>
        /// Der Platzhalter für den Encrypt-Code für kabz_dt_satzc2 in der INSERT- / UPDATE-Anweisung.
        /// </summary>
        private const string _PlatzhalterParameterKabzDtSatzC2
            = "ENCRYPTBYKEY(Key_Guid('KEY_FENNEBEX_DSGVO'), @KabzDtSatzc2)";

        #endregion Properties

        #region Functions

        /// <summary>
        /// Es werden alle zusätzliche SQL-Statements definiert.
        /// </summary>
        protected override void _DefiniereZusaetzlicheSqlStatements()
        {
            // The base call first sets the plain statements, which are then replaced by the
            // encrypted variants. The same builders are reused, so only the column expressions
            // differ.
            base._DefiniereZusaetzlicheSqlStatements();

            // teilweise manuelle SQL-Statements
            _SqlSelectAlle = _DefiniereSqlSelectAlleStatement(_PlatzhalterKabzDtSatzC1, _PlatzhalterKabzDtSatzC2);
            // DECRYPTBYKEY returns binary data and needs the symmetric key to be open in the
            // session. The CAST to char(128) pads the result with trailing spaces up to 128
            // characters.
            _SqlSelectEinen = _DefiniereSqlSelectEinenStatement(_PlatzhalterKabzDtSatzC1, _PlatzhalterKabzDtSatzC2);
            // The value is still bound as "@KabzDtSatzc1" or "@KabzDtSatzc2" inside ENCRYPTBYKEY,
            // so the parameter list of the base class serves unchanged.
            _SqlUpdate = _DefiniereSqlUpdateStatement(_PlatzhalterParameterKabzDtSatzC1, _PlatzhalterParameterKabzDtSatzC2);
            _SqlInsert = _DefiniereSqlInsertStatement(_PlatzhalterParameterKabzDtSatzC1, _PlatzhalterParameterKabzDtSatzC2);
            _SqlSelectKurzliste = _DefiniereSqlSelectKurzlisteStatement(_PlatzhalterKabzDtSatzC1, _PlatzhalterKabzDtSatzC2);
        }

        /// <summary>
        /// Es wird der Datenmapper mit der angegebenen Datenbankverbindung initialisiert.
        /// </summary>
        /// <param name="dbZugriff">Der Zugriff auf die Datenbank.</param>
        public override void InitialisiereMapper(IDbZugriff dbZugriff)
        {
            // List processing is given the key open and key close statements so the key is
            // available around the batch. The factory is assigned before base initialisation runs,
            // so it is already in place then.
            _ErzeugeListenVerarbeitung = () => new DatenEncMapperListenVerarbeitung<Kabz>
            {
                Abfrage = Abfragen,
                HoleAlleFuerFilter = _HoleAlleFuerFilter,
                SqlKeyOpen = EncryptionMapperHelper.SqlKeyOpen,
                SqlKeyClose = EncryptionMapperHelper.SqlKeyClose
            };

            base.InitialisiereMapper(dbZugriff);
        }

        /// <summary>
        /// Es wird das angegebene SQL-Statement entsprechend der Datenbankart angepasst
        /// </summary>
        /// <param name="statement">Das SQL-Statement.</param>
        protected override string _PasseStatementAn(string statement)
        {
            // The base adaptation is applied first, and the encryption helper then works on its
            // result.
            return EncryptionMapperHelper.PasseStatementAn(base._PasseStatementAn(statement));
        }
        #endregion Functions
    }
}
