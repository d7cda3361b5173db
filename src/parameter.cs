/*
 * Builds SQL text for inserting, updating and deleting app_assets_parameter rows and runs it
 * through Conn.ExecuteSql. Text values pass through EscapeSql and id strings through SqlId or
 * SqlIdList before they are concatenated into the statement.
 */
using System;
using System.Data.OleDb;

public class parameter
{
    public parameter()
    { 
    }

    private static string EscapeSql(string value)
    {
        // Doubles each single quote so the value fits inside a quoted literal: O'Neil becomes
        // O''Neil. A null value yields an empty literal once concatenated.
        return value == null ? null : value.Replace("'", "''");
    }

    private static string SqlId(string value)
    {
        long number;
        // Writes the parsed number back, so 12 stays 12 while abc becomes NULL, and id=NULL then
        // matches no row.
        return long.TryParse(value, out number) ? number.ToString() : "NULL";
    }

    private static string SqlIdList(string values)
    {
        if (string.IsNullOrEmpty(values))
        {
            return values;
        }
        // Each comma-separated entry is trimmed and normalized, so "3, 5,x" becomes 3,5,NULL. Null
        // or empty input is returned unchanged.
        return string.Join(",", Array.ConvertAll(values.Split(','), v => SqlId(v.Trim())));
    }

    public int AddNew(string ParameterName,int ParameterType,string ParameterUnit,int VarcharLength,string EnumValue,long ParentId,int SelectFlag)
    {
        int stat; 
        string TSql;
        TSql="insert into app_assets_parameter(parametername,parametertype,parameterunit,varcharlength,enumeratevalues,parentid,selectflag) values('"+EscapeSql(ParameterName)+"',"+ParameterType+",'"+EscapeSql(ParameterUnit)+"',"+VarcharLength+",'"+EscapeSql(EnumValue)+"',"+ParentId+","+SelectFlag+")";
        // Any failure yields -1 instead of an exception, unlike Delete and Modiyf, which let
        // exceptions through.
        try
       {
             stat=Conn.ExecuteSql(TSql);
       }

       catch(Exception) {stat=-1;} 
			return stat; 
			}

    public int Delete(string id)
    {
        Parameter1 Para = new Parameter1();
        string SubId;
        SubId = Para.GetSubParameterId(id);
        string TSql;
        // Deletes every id in the list that GetSubParameterId returns for the given id.
        TSql = "delete app_assets_parameter where id in(" + SqlIdList(SubId) + ")";
        return Conn.ExecuteSql(TSql);
    }

    public int Modiyf(string ParameterName, int ParameterType, string ParameterUnit, int VarcharLength, string EnumValue, int SelectFlag, string id)
    {
        string sql;
        // parentid is not changed here. An id that is not a number turns into NULL, so the update
        // affects no row.
        sql = "update app_assets_parameter set parametername='" + EscapeSql(ParameterName) + "',parametertype=" + ParameterType.ToString() + ",parameterunit='" + EscapeSql(ParameterUnit) + "',varcharlength=" + VarcharLength.ToString() + ",enumeratevalues='" + EscapeSql(EnumValue) + "',selectflag=" + SelectFlag.ToString() + " where id=" + SqlId(id);
        return Conn.ExecuteSql(sql);
    }
}
