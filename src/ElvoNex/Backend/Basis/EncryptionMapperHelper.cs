namespace ElvoNex.Backend.Basis
{
    /// <summary>
    /// Die Befehle, die die symmetrischen Schlüssel der verschlüsselten Spalten (KEY_EBG_DSGVO und KEY_FENNEBEX_DSGVO)
    /// öffnen und schließen, und das Einfassen eines Statements in sie.
    /// </summary>
    public static class EncryptionMapperHelper
    {
        public const string SqlKeyOpen = "OPEN SYMMETRIC KEY KEY_EBG_DSGVO DECRYPTION BY CERTIFICATE CERT_EBG_DSGVO;\r\n"
            + "OPEN SYMMETRIC KEY KEY_FENNEBEX_DSGVO DECRYPTION BY CERTIFICATE CERT_FENNEBEX_DSGVO;";

        public const string SqlKeyClose = "CLOSE SYMMETRIC KEY KEY_EBG_DSGVO;\r\nCLOSE SYMMETRIC KEY KEY_FENNEBEX_DSGVO;";

        /// <summary>
        /// Öffnet die Schlüssel vor dem Statement und schließt sie danach.
        /// </summary>
        public static string PasseStatementAn(string statement)
        {
            return SqlKeyOpen + "\r\n" + statement + ";\r\n" + SqlKeyClose;
        }
    }
}
