// Stand-in for SQL Server Compact's System.Data.SqlServerCe (not served by any registry here):
// the connection string builder and the connection that DBSettings' ConnectionManager builds.
// There is no Compact engine behind it: opening a connection throws NotSupportedException.
using System.Data;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string DataSource
        {
            get { return ContainsKey("Data Source") ? (string)this["Data Source"] : ""; }
            set { this["Data Source"] = value; }
        }
    }

    public sealed class SqlCeConnection : DbConnection
    {
        private ConnectionState _state = ConnectionState.Closed;

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }

        public override string Database { get { return ""; } }

        public override string DataSource
        {
            get { return new SqlCeConnectionStringBuilder { ConnectionString = ConnectionString ?? "" }.DataSource; }
        }

        public override string ServerVersion { get { return ""; } }

        public override ConnectionState State { get { return _state; } }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("SQL Server Compact is not available.");
        }

        public override void Close()
        {
            _state = ConnectionState.Closed;
        }

        public override void Open()
        {
            throw new NotSupportedException("SQL Server Compact is not available.");
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException("SQL Server Compact is not available.");
        }

        /// <summary>
        /// This stub throws, whereas the real SqlCeConnection returns a SqlCeCommand bound to the
        /// connection, even before Open.
        /// </summary>
        protected override DbCommand CreateDbCommand()
        {
            throw new NotSupportedException("SQL Server Compact is not available.");
        }
    }
}
