/*
 * Maps Active objects to rows of the ACTIVE table. Insert, Update and Delete each build an OleDb
 * parameter array and pass it, with the configured connection string, to
 * SqlHelper.ExecuteNonQuery. getActiveModel reads a single row through a DbConn reader. The class
 * keeps no state between calls, so its methods need no particular call order.
 */
using System;
using System.Linq;
using MODEL;
using System.Data.OleDb;

namespace DAL
{
    public class DALactive
    {
        /// <summary>
        /// 插入方法
        /// </summary>
        /// <param name="active"></param>
        public void Insert(Active active)
        {
            // activeID is not written here, and the object's ActiveID is not set from the insert.
            string sql = "insert into ACTIVE(activeName,activeInfo,activeAgreeNum) values(@activeName,@activeInfo,@activeAgreeNum)";
            // OleDb binds parameters by position, not by name, so the array order must follow the
            // order of the placeholders in the SQL text.
            OleDbParameter[] paras ={
                                 new OleDbParameter("@activeName",active.ActiveName),
                                 new OleDbParameter("@activeInfo",active.ActiveInfo),
                                 new OleDbParameter("@activeAgreeNum",active.ActiveAgreeNum)
                             };

            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);

        }


        /// <summary>
        /// 更新方法
        /// </summary>
        /// <param name="active"></param>
        public void Update(Active active)
        {
            string sql = "update ACTIVE set activeName=@activeName,activeInfo=@activeInfo,activeAgreeNum=@activeAgreeNum where activeID=@activeID";
            // activeID is added last because its placeholder, in the WHERE clause, comes after the
            // three SET placeholders.
            OleDbParameter[] paras ={
                                 new OleDbParameter("@activeName",active.ActiveName),
                                 new OleDbParameter("@activeInfo",active.ActiveInfo),
                                 new OleDbParameter("@activeAgreeNum",active.ActiveAgreeNum),
                                 new OleDbParameter("@activeID",active.ActiveID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);

        }



        /// <summary>
        /// 删除方法
        /// </summary>
        /// <param name="active"></param>
        public void Delete(Active active)
        {
            // Only ActiveID is read from the argument; the object's other fields are ignored.
            string sql = "delete from ACTIVE where activeID=@activeID";
            OleDbParameter[] paras ={ 
                                 new OleDbParameter("@activeID",active.ActiveID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);

        }



        /// <summary>
        /// 查找活动模块
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Active getActiveModel(int id)
        {
            //根据id查找对应的活动
            string sql = "select * from ACTIVE where activeID=@id";
            OleDbParameter[] paras ={ 
                                 new OleDbParameter("@id",id)
                             };
            // When no row has this id, this new, unfilled object is returned rather than null.
            Active active = new Active();
            OleDbDataReader reader = DbConn.getReader(sql, paras);
            try
            {
                if (reader.Read())
                {
                    active.ActiveAgreeNum = Convert.ToInt32(reader["activeAgreeNum"]);
                    // The id comes from the argument rather than the row, because the WHERE clause
                    // already makes the two equal.
                    active.ActiveID = id;
                    active.ActiveInfo = reader["activeInfo"].ToString();
                    active.ActiveName = reader["activeName"].ToString();
                }
            }
            finally
            {
                // Closing the reader also closes its connection, because DbConn.getReader runs the
                // command with CommandBehavior.CloseConnection.
                reader.Close();
            }
            return active;
        }

    }
}
