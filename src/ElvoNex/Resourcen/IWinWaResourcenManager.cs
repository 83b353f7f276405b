namespace ElvoNex.Resourcen
{
    /// <summary>
    /// Die Texte der Anwendung, nach Schlüssel.
    /// </summary>
    public interface IWinWaResourcenManager
    {
        string this[string schluessel] { get; }
    }
}
