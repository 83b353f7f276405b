using System;
using System.Configuration;
using System.Data.Common;

namespace ElvoNex.Datenzugriff
{
    /// <summary>
    /// Erzeugt den Datenbankzugriff aus der Konfiguration des aufrufenden Programms: der Connection-String mit dem
    /// Namen von Anwendungsdaten.DbVerbindung nennt Provider und Verbindung.
    /// </summary>
    public static class DatenzugriffFabrik
    {
        public static T Erzeuge<T>() where T : class
        {
            if (typeof(T) != typeof(IDbZugriff))
            {
                throw new NotSupportedException(typeof(T).ToString());
            }

            var verbindung = ConfigurationManager.ConnectionStrings[Anwendungsdaten.DbVerbindung.ToString()];
            return (T)(object)new DbZugriff
            {
                Fabrik = DbProviderFactories.GetFactory(verbindung.ProviderName),
                StandardConnectionString = verbindung.ConnectionString
            };
        }
    }
}
