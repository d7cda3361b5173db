// Stand-in for OLE DB's data adapter and command builder (see OleDbConnection.cs): the builder makes the INSERT,
// UPDATE and DELETE statements when the adapter raises RowUpdating to it.
using System.Data.Common;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
            : this(new OleDbCommand(selectCommandText, selectConnection))
        {
        }

        public event EventHandler<RowUpdatingEventArgs> RowUpdating;

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            EventHandler<RowUpdatingEventArgs> handler = RowUpdating;
            if (handler != null)
            {
                handler(this, value);
            }
        }
    }

    public class OleDbCommandBuilder : DbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            DataAdapter = adapter;
        }

        /// <summary>
        /// Empty in this stub; the OLE DB builder sets each parameter's type, precision and scale
        /// from the schema row.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
        }

        protected override string GetParameterName(int parameterOrdinal)
        {
            return "@p" + parameterOrdinal;
        }

        protected override string GetParameterName(string parameterName)
        {
            return "@" + parameterName;
        }

        protected override string GetParameterPlaceholder(int parameterOrdinal)
        {
            return "@p" + parameterOrdinal;
        }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            OleDbDataAdapter oleDbAdapter = (OleDbDataAdapter)adapter;
            if (adapter == DataAdapter)
            {
                oleDbAdapter.RowUpdating -= OnRowUpdating;
            }
            else
            {
                oleDbAdapter.RowUpdating += OnRowUpdating;
            }
        }

        private void OnRowUpdating(object sender, RowUpdatingEventArgs e)
        {
            RowUpdatingHandler(e);
        }
    }
}
