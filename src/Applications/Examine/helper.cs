using System.Configuration;
using System.Data.OleDb;

namespace Applications.Examine
{
    /// <summary>
    /// 数据库连接
    /// </summary>
    public static class helper
    {
        /// <summary>
        /// 按配置的连接字符串 EIISApplicationOleDbConnectionString 新建一个(未打开的)OLE DB 连接
        /// </summary>
        public static OleDbConnection GetConnection()
        {
            return new OleDbConnection(ConfigurationManager.ConnectionStrings["EIISApplicationOleDbConnectionString"].ConnectionString);
        }
    }
}
