using System.Data.OleDb;

/// <summary>
/// 执行SQL语句
/// </summary>
public class Conn
{
    /// <summary>
    /// 在配置的数据库连接上执行SQL语句
    /// </summary>
    /// <param name="sql">SQL语句</param>
    /// <returns>受影响的行数</returns>
    public static int ExecuteSql(string sql)
    {
        using (OleDbConnection connection = Applications.Examine.helper.GetConnection())
        {
            connection.Open();
            return new OleDbCommand(sql, connection).ExecuteNonQuery();
        }
    }
}
