// Stand-in for SQL Server Compact's connection: opens the .sdf file named by Data Source (|DataDirectory|
// expanded) as a SQLite database attached as schema dbo, so that [dbo].[Table] and plain Table both resolve.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : DbConnection
    {
        private const string DataDirectory = "|DataDirectory|";
        /// <summary>
        /// Each connection owns a private in-memory SQLite database and reaches the file only
        /// through the dbo schema that Open attaches, whereas SQL Server Compact opens the file
        /// itself.
        /// </summary>
        private readonly SqliteConnection inner = new SqliteConnection("Data Source=:memory:;BinaryGUID=False");
        private string connectionString = string.Empty;

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection Inner
        {
            get { return inner; }
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? string.Empty; }
        }

        public override string Database
        {
            get { return "dbo"; }
        }

        /// <summary>
        /// The database file: the connection string's Data Source with |DataDirectory| expanded.
        /// </summary>
        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object source;
                string file = builder.TryGetValue("Data Source", out source) ? Convert.ToString(source) : string.Empty;
                if (file.StartsWith(DataDirectory, StringComparison.OrdinalIgnoreCase))
                {
                    file = Path.Combine(Convert.ToString(AppDomain.CurrentDomain.GetData("DataDirectory")), file.Substring(DataDirectory.Length));
                }
                return file;
            }
        }

        /// <summary>
        /// A fixed string here, whereas SQL Server Compact reports the version of the engine it
        /// loaded.
        /// </summary>
        public override string ServerVersion
        {
            get { return "3.5"; }
        }

        public override ConnectionState State
        {
            get { return inner.State; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public override void Open()
        {
            string file = DataSource;
            if (!File.Exists(file))
            {
                throw new SqlCeException("The database file cannot be found: " + file);
            }
            inner.Open();
            using (SqliteCommand attach = new SqliteCommand("ATTACH DATABASE @file AS dbo", inner))
            {
                attach.Parameters.AddWithValue("@file", file);
                attach.ExecuteNonQuery();
            }
        }

        public override void Close()
        {
            inner.Close();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class SqlCeException : DbException
    {
        public SqlCeException(string message)
            : base(message)
        {
        }
    }
}
