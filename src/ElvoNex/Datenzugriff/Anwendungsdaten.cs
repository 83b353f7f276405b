namespace ElvoNex.Datenzugriff
{
    /// <summary>
    /// Anwendungsweite Einstellungen; DbVerbindung bestimmt, welche Verbindung DatenzugriffFabrik herstellt.
    /// </summary>
    public static class Anwendungsdaten
    {
        public static DatenbankVerbindung DbVerbindung { get; set; }
    }
}
