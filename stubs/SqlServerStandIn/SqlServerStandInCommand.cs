// Part of the SQL Server stand-in: DbCommand over MySqlCommand. CommandText stays as the caller
// wrote it (SQL Server SQL); it is translated for MariaDB each time the command executes.
// Parameters are MySqlParameters in the MySqlCommand's collection; MySqlConnector matches
// parameter names without regard to case, as SQL Server does.
using System;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SqlServerStandIn
{
    public sealed class SqlServerStandInCommand : DbCommand
    {
        private readonly MySqlCommand _inner = new MySqlCommand();
        private SqlServerStandInConnection _connection;
        private string _commandText = "";

        public override string CommandText
        {
            get => _commandText;
            set => _commandText = value ?? "";
        }

        public override int CommandTimeout
        {
            get => _inner.CommandTimeout;
            set => _inner.CommandTimeout = value;
        }

        public override CommandType CommandType
        {
            get => _inner.CommandType;
            set => _inner.CommandType = value;
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get => _inner.UpdatedRowSource;
            set => _inner.UpdatedRowSource = value;
        }

        protected override DbConnection DbConnection
        {
            get => _connection;
            set
            {
                _connection = (SqlServerStandInConnection)value;
                _inner.Connection = _connection?.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection => _inner.Parameters;

        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel() => _inner.Cancel();

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter() => new MySqlParameter();

        public override int ExecuteNonQuery() => Execute(() => _inner.ExecuteNonQuery());

        public override object ExecuteScalar() => Execute(() => _inner.ExecuteScalar());

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) =>
            Execute(() => _inner.ExecuteReader(behavior));

        // MySqlConnector runs a multi-statement text as one batch: the reader is positioned on
        // the first result that has columns (the SELECT between OPEN and CLOSE), ExecuteScalar
        // reads that result, ExecuteNonQuery adds up the rows affected (the key CALLs add 0).
        private T Execute<T>(Func<T> execute)
        {
            _inner.CommandText = CommandType == CommandType.Text ? SqlTranslator.Translate(_commandText, _inner.Parameters) : _commandText;
            return execute();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
