// Stand-in for OLE DB (System.Data.OleDb), compiled into EIISApplication.dll in place of Mono's, which only throws:
// an OLE DB connection to a SQL Server Compact database, through the SQL Server Compact stand-in (stubs/SqlServerCe).
using System.Data.SqlServerCe;

namespace System.Data.OleDb
{
    public class OleDbConnection : SqlCeConnection
    {
        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
            : base(connectionString)
        {
        }
    }

    public class OleDbCommand : SqlCeCommand
    {
        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
            : base(cmdText, connection)
        {
        }
    }
}
