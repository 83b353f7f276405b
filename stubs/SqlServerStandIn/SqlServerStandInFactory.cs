// Part of the SQL Server stand-in: provider factory, registered in App.config under the
// invariant name "SqlServerStandIn" (see stubs/README.md).
using System.Data.Common;
using MySqlConnector;

namespace SqlServerStandIn
{
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        private SqlServerStandInFactory()
        {
        }

        public override DbConnection CreateConnection() => new SqlServerStandInConnection();

        public override DbCommand CreateCommand() => new SqlServerStandInCommand();

        public override DbParameter CreateParameter() => new MySqlParameter();
    }
}
