/*
 * Holds the provider factory and connection string that Abfrage uses to open connections.
 */
using System.Data.Common;

namespace ElvoNex.Datenzugriff
{
    public class DbZugriff : IDbZugriff
    {
        public string StandardConnectionString { get; set; }

        public DbProviderFactory Fabrik { get; set; }
    }
}
