// Stand-in for SQL Server Compact's command: runs on SQLite, rewriting the three T-SQL forms that SQLite lacks.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand : DbCommand
    {
        private static readonly Regex Top = new Regex(@"\bSELECT\s+TOP\s*\(\s*(\d+|@\w+)\s*\)", RegexOptions.IgnoreCase);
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
        /// SELECT TOP (n) ... becomes SELECT ... LIMIT n (also in subqueries), CONVERT(Int,@@IDENTITY)
        /// last_insert_rowid(), and DELETE table DELETE FROM table.
        /// </summary>
        private void Rewrite()
        {
            // SQL Server Compact runs the T-SQL as written, but here each execute rewrites it for
            // SQLite while CommandText keeps the original: SELECT TOP (2) a FROM t becomes SELECT
            // a FROM t LIMIT 2.
            string sql = CommandText ?? string.Empty;
            MatchCollection tops = Top.Matches(sql);
            // Matches are rewritten last to first so that changing a later one leaves earlier
            // match indexes valid; LIMIT goes where EndOfSelect finds the subquery's closing
            // parenthesis.
            for (int i = tops.Count - 1; i >= 0; i--)
            {
                Match top = tops[i];
                int end = EndOfSelect(sql, top.Index + top.Length);
                sql = sql.Substring(0, top.Index) + "SELECT" + sql.Substring(top.Index + top.Length, end - top.Index - top.Length)
                    + " LIMIT " + top.Groups[1].Value + sql.Substring(end);
            }
            sql = Identity.Replace(sql, "last_insert_rowid()");
            inner.CommandText = DeleteWithoutFrom.Replace(sql, "DELETE FROM ");
        }

        /// <summary>
        /// Where the SELECT that goes on at start ends: at the parenthesis that closes its subquery, or at the end.
        /// </summary>
        private static int EndOfSelect(string sql, int start)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = start; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    quoted = !quoted;
                }
                else if (!quoted && c == '(')
                {
                    depth++;
                }
                else if (!quoted && c == ')' && depth-- == 0)
                {
                    return i;
                }
            }
            return sql.Length;
        }
    }
}
