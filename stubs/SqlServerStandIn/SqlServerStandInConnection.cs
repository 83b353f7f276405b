// Part of the SQL Server stand-in: DbConnection over MySqlConnection. Takes SQL Server-style
// connection strings (passed on to MySqlConnector) or ODBC-style "DSN=name;", resolved through
// the appSettings entry "SqlServerStandIn.DSN.<name>" of the calling program's App.config.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SqlServerStandIn
{
    public sealed class SqlServerStandInConnection : DbConnection
    {
        private string _connectionString = "";

        public SqlServerStandInConnection()
        {
            Inner.StateChange += (sender, e) => OnStateChange(e);
        }

        internal MySqlConnection Inner { get; } = new MySqlConnection();

        public override string ConnectionString
        {
            get => _connectionString;
            set
            {
                _connectionString = value ?? "";
                Inner.ConnectionString = ToMySqlConnectionString(_connectionString);
            }
        }

        public override int ConnectionTimeout => Inner.ConnectionTimeout;
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;

        protected override DbProviderFactory DbProviderFactory => SqlServerStandInFactory.Instance;

        public override void Open() => Inner.Open();

        public override void Close() => Inner.Close();

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

        /// <summary>
        /// Unlike SqlConnection, which starts a transaction, this stub throws NotSupportedException
        /// for every isolation level.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) =>
            throw new NotSupportedException("The project uses no transactions.");

        protected override DbCommand CreateDbCommand() => new SqlServerStandInCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }

        internal static string ToMySqlConnectionString(string connectionString)
        {
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                return "";
            }
            var parts = new DbConnectionStringBuilder { ConnectionString = connectionString };
            // A DSN keyword is resolved through appSettings here, whereas SqlConnection itself
            // rejects DSN as an unsupported keyword.
            if (parts.TryGetValue("DSN", out object dsn))
            {
                string setting = "SqlServerStandIn.DSN." + dsn;
                connectionString = ConfigurationManager.AppSettings[setting]
                    ?? throw new InvalidOperationException(
                        $"SQL Server stand-in: DSN '{dsn}' is not configured (appSettings key '{setting}' missing).");
            }
            // ConnectionReset (MySqlConnector's default) makes a pooled session forget its open keys.
            return new MySqlConnectionStringBuilder(connectionString) { ConnectionReset = true }.ConnectionString;
        }
    }
}
