using System.Configuration;
using System.Data.OleDb;
using System.Data;
namespace DAL
{
   /// <summary>
   /// Static helpers for opening OleDb connections and running queries. The connection string is
   /// read once from the "conn" entry, when the class is first used, so a missing entry makes every
   /// member fail with a type initialization error.
   /// </summary>
   public class DbConn
    {
       public static OleDbConnection conn = null;

       /// <summary>
       /// 创建访问数据库连接
       /// </summary>
       /// <returns></returns>
       public static OleDbConnection getConn()
       {
           // Each call builds a new connection, and the shared field keeps only the last one made.
           return conn = new OleDbConnection(connectString);
       }

       /// <summary>
       /// 从配置文件获取数据库连接的字符串
       /// </summary>
       public static string connectString = ConfigurationManager.ConnectionStrings["conn"].ToString();


       public static string GetConnectionString()
       {
           return connectString;
       }


       /// <summary>
       /// 通过SQL语句访问数据(返回到DataSet中)
       /// 不需要参数时，用此方法
       /// </summary>
       /// <param name="sqlString">sql语句</param>
       /// <returns></returns>
       public static DataSet getData(string sqlString)
       {
           OleDbConnection conn = DbConn.getConn();
           conn.Open();
           OleDbDataAdapter da = new OleDbDataAdapter(sqlString,conn);
           DataSet ds = new DataSet();
           try
           {
               da.Fill(ds);
           }
           finally
           {
               conn.Close();
           }
           return ds;
       }



       /// <summary>
       /// 通过SQL语句访问数据(返回到DataSet中)
       ///  需要参数时，用此方法
       /// </summary>
       /// <param name="sqlString">sql语句</param>
       /// <param name="SqlParams">语句参数</param>
       /// <returns></returns>
       public static DataSet getData(string sqlString,params OleDbParameter[] SqlParams)
       {
           OleDbConnection conn = DbConn.getConn();
           conn.Open();
           OleDbDataAdapter da = new OleDbDataAdapter(sqlString,conn);
           DataSet ds = new DataSet();
           // When SqlParams is null the query is never run and an empty DataSet is returned.
           try
           {
               if (SqlParams != null)
               {
                   foreach (OleDbParameter param in SqlParams)
                   {
                       da.SelectCommand.Parameters.Add(param);
                   }
                   da.Fill(ds);

               }
           }
           finally
           {
               conn.Close();
           }
           return ds;
       }


       /// <summary>
       /// 返回SqlDataReader结果集
       /// 不需要参数时，用此方法
       /// sqlDataReader读取数据后，需要关闭
       /// </summary>
       /// <param name="sqlString">SQL语句</param>
       /// <returns></returns>
       public static OleDbDataReader getReader(string sqlString)
       {
           OleDbConnection conn = DbConn.getConn();
           conn.Open();
           OleDbCommand cmd = new OleDbCommand(sqlString,conn);
           // CloseConnection ties the connection to the reader, so the caller must close the
           // reader to release the connection; if no reader is made, the connection is closed here.
           OleDbDataReader reader = null;
           try
           {
               reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
           }
           finally
           {
               if (reader == null) conn.Close();
           }
        
           return reader;

       }


       /// <summary>
       /// 返回SqlDataReader结果集
       /// 需要参数时，用此方法
       /// sqlDataReader读取数据后，需要关闭
       /// </summary>
       /// <param name="sqlString">SQL语句</param>
       /// <param name="SqlParams">语句参数</param>
       /// <returns></returns>
       public static OleDbDataReader getReader(string sqlString,params OleDbParameter[] SqlParams)
       {
           OleDbConnection conn = DbConn.getConn();
           conn.Open();
           OleDbCommand cmd = new OleDbCommand(sqlString, conn);
           OleDbDataReader reader = null;
           // When SqlParams is null nothing is executed, the connection is closed and null is
           // returned, so callers must check the reader before using it.
           try
           {
               if (SqlParams != null)
               {
                   foreach (OleDbParameter param in SqlParams)
                   {
                       cmd.Parameters.Add(param);
                   }
                   reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

               }
           }
           finally
           {
               if (reader == null) conn.Close();
           }
           return reader;
       }


    }
}
