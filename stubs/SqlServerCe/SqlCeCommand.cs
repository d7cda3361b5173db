// Stand-in for SQL Server Compact's command: runs on SQLite, rewriting the three T-SQL forms that SQLite lacks.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand : DbCommand
    {
        private static readonly Regex Top = new Regex(@"^\s*SELECT\s+TOP\s*\(?\s*(\d+|@\w+)\s*\)?\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Identity = new Regex(@"CONVERT\s*\(\s*Int\s*,\s*@@IDENTITY\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex DeleteWithoutFrom = new Regex(@"^\s*DELETE\s+(?!FROM\b)", RegexOptions.IgnoreCase);

        private readonly SqliteCommand inner = new SqliteCommand();
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;

        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get; set; }

        public override int CommandTimeout
        {
            get { return inner.CommandTimeout; }
            set { inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return inner.CommandType; }
            set { inner.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return inner.UpdatedRowSource; }
            set { inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (SqlCeConnection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return inner.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set
            {
                transaction = (SqlCeTransaction)value;
                inner.Transaction = transaction == null ? null : transaction.Inner;
            }
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return inner.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            Rewrite();
            return new SqlCeDataReader(inner.ExecuteReader(behavior));
        }

        public override int ExecuteNonQuery()
        {
            Rewrite();
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            Rewrite();
            return inner.ExecuteScalar();
        }

        /// <summary>
        /// SELECT TOP (n) ... becomes ... LIMIT n, CONVERT(Int,@@IDENTITY) last_insert_rowid(), and DELETE table
        /// DELETE FROM table.
        /// </summary>
        private void Rewrite()
        {
            string sql = Top.Replace(CommandText ?? string.Empty, "SELECT $2 LIMIT $1");
            sql = Identity.Replace(sql, "last_insert_rowid()");
            inner.CommandText = DeleteWithoutFrom.Replace(sql, "DELETE FROM ");
        }
    }
}
