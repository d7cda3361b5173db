// Stand-in for SQL Server Compact's provider factory, registered in Web.config for System.Data.SqlServerCe.3.5.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlCeConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new SqlCeCommand();
        }

        /// <summary>
        /// Returns a SqliteParameter, where SQL Server Compact's factory gives a SqlCeParameter.
        /// </summary>
        public override DbParameter CreateParameter()
        {
            return new SqliteParameter();
        }
    }
}
