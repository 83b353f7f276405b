namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Vergleich eines Filterkriteriums; SelectIn nimmt eine mit Komma getrennte Werteliste wie "0,12".
    /// </summary>
    public enum Operator
    {
        Gleich,
        IstNull,
        SelectIn
    }
}
