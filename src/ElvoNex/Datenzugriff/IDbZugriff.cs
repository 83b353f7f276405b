using System.Data.Common;

namespace ElvoNex.Datenzugriff
{
    /// <summary>
    /// Der Zugang zu einer Datenbank: der Provider und der Connection-String, mit dem er Verbindungen öffnet.
    /// </summary>
    public interface IDbZugriff
    {
        string StandardConnectionString { get; set; }

        DbProviderFactory Fabrik { get; }
    }
}
