namespace GlobaleDefinitionen
{
    /// <summary>
    /// Die Nummer eines Fehlers.
    /// </summary>
    public enum FehlerNummer
    {
        KeinFehler
    }
}
