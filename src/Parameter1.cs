/*
 * Collects a parameter's ID and the IDs of all its descendants by parentid, level by level over
 * one open OLE DB connection, and returns them joined by commas.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;

/// <summary>
/// 资产参数的下级参数
/// </summary>
public class Parameter1
{
    /// <summary>
    /// 参数及其所有下级参数(按 parentid)的ID
    /// </summary>
    /// <param name="id">参数ID</param>
    /// <returns>逗号分隔的ID，参数不存在时为空字符串</returns>
    public string GetSubParameterId(string id)
    {
        List<string> ids = new List<string>();
        using (OleDbConnection connection = Applications.Examine.helper.GetConnection())
        {
            connection.Open();
            AddIds(connection, "select id from app_assets_parameter where id = ?", id, ids);
            // The list grows while it is walked, so every child found is queried in turn: A with
            // children B and C, where B has child D, gives "A,B,C,D"; an unknown id leaves the
            // list empty.
            for (int i = 0; i < ids.Count; i++)
            {
                AddIds(connection, "select id from app_assets_parameter where parentid = ?", ids[i], ids);
            }
        }
        return string.Join(",", ids.ToArray());
    }

    private static void AddIds(OleDbConnection connection, string sql, string value, List<string> ids)
    {
        // OLE DB binds the ? placeholder by position, so the one unnamed parameter fills it.
        OleDbCommand command = new OleDbCommand(sql, connection);
        DbParameter parameter = command.CreateParameter();
        parameter.Value = value;
        command.Parameters.Add(parameter);
        using (DbDataReader reader = command.ExecuteReader())
        {
            while (reader.Read())
            {
                ids.Add(reader.GetValue(0).ToString());
            }
        }
    }
}
