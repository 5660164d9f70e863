/*
 * Stores file records, each a name and a path, in FILES. Insert, Update and Delete send SQL with
 * positional parameters through SqlHelper.ExecuteNonQuery on DbConn's connection string.
 * getFileModel reads one row through a DbConn reader into a new File and closes the reader. Only
 * the two strings are kept; no file contents are read or written.
 */
using System.Data.OleDb;
using MODEL;

namespace DAL
{
    /// <summary>
    /// Data access for the FILES table. Parameter arrays follow placeholder order, because OleDb
    /// binds them by position.
    /// </summary>
    public class DALfile
    {
        /// <summary>
        /// 插入方法
        /// </summary>
        public void Insert(File file)
        {
            string sql = "insert into FILES(fileName,filePath) values(@fileName,@filePath)";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@fileName",file.FileName),
                                 new OleDbParameter("@filePath",file.FilePath)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 更新方法
        /// </summary>
        public void Update(File file)
        {
            // The row is found by FileID. An id with no row makes the update change nothing,
            // without an error.
            string sql = "update FILES set fileName=@fileName,filePath=@filePath where fileID=@fileID";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@fileName",file.FileName),
                                 new OleDbParameter("@filePath",file.FilePath),
                                 new OleDbParameter("@fileID",file.FileID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 删除方法
        /// </summary>
        public void Delete(File file)
        {
            string sql = "delete from FILES where fileID=@fileID";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@fileID",file.FileID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 查找文件模块; with no matching row the File keeps its default values
        /// </summary>
        public File getFileModel(int id)
        {
            string sql = "select * from FILES where fileID=@id";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@id",id)
                             };
            File file = new File();
            OleDbDataReader reader = DbConn.getReader(sql, paras);
            if (reader.Read())
            {
                // FileID is taken from the argument, which equals the row's id because the query
                // filtered on it. A NULL fileName or filePath reads back as an empty string.
                file.FileID = id;
                file.FileName = reader["fileName"].ToString();
                file.FilePath = reader["filePath"].ToString();
            }
            reader.Close();
            return file;
        }
    }
}
