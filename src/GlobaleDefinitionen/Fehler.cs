namespace GlobaleDefinitionen
{
    /// <summary>
    /// Eine Fehlermeldung mit ihrem Schlüssel, ihrer Nummer und der Implementation, die sie gemeldet hat.
    /// </summary>
    public class Fehler
    {
        public string Schluessel { get; set; }

        public string Fehlermeldung { get; set; }

        public FehlerNummer FehlerNummer { get; set; }

        public string ImplementationsTyp { get; set; }
    }
}
