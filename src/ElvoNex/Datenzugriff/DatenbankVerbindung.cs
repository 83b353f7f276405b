namespace ElvoNex.Datenzugriff
{
    /// <summary>
    /// Die Art der Datenbankverbindung; ihr Name ist der Name des Connection-Strings in der Konfiguration des Programms.
    /// </summary>
    public enum DatenbankVerbindung
    {
        SqlServer,
        Oracle
    }
}
