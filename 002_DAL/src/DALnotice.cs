/*
 * Keeps notices in NOTICE, each tied to an employee id and carrying a title, a body and a time.
 * Writes go through SqlHelper.ExecuteNonQuery with DbConn's connection string. getNoteModel reads
 * one row through a DbConn reader into a new Notice. Unlike the other model readers, it closes its
 * reader in a finally block, so the reader is closed even when a conversion throws.
 */
using System;
using System.Data.OleDb;
using MODEL;

namespace DAL
{
    /// <summary>
    /// Data access for the NOTICE table. Parameter arrays follow placeholder order, because OleDb
    /// binds them by position.
    /// </summary>
    public class DALnotice
    {
        /// <summary>
        /// 插入方法
        /// </summary>
        public void Insert(Notice notice)
        {
            // NoteTime goes in as a DateTime parameter, and noteID is left for the database to
            // supply.
            string sql = "insert into NOTICE(employeeID,noteName,noteInfo,noteTime) values(@employeeID,@noteName,@noteInfo,@noteTime)";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@employeeID",notice.EmployeeID),
                                 new OleDbParameter("@noteName",notice.NoteName),
                                 new OleDbParameter("@noteInfo",notice.NoteInfo),
                                 new OleDbParameter("@noteTime",notice.NoteTime)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 更新方法
        /// </summary>
        public void Update(Notice notice)
        {
            // employeeID is rewritten too, so an update can hand a notice to another employee. The
            // row is found by NoteID.
            string sql = "update NOTICE set employeeID=@employeeID,noteName=@noteName,noteInfo=@noteInfo,noteTime=@noteTime where noteID=@noteID";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@employeeID",notice.EmployeeID),
                                 new OleDbParameter("@noteName",notice.NoteName),
                                 new OleDbParameter("@noteInfo",notice.NoteInfo),
                                 new OleDbParameter("@noteTime",notice.NoteTime),
                                 new OleDbParameter("@noteID",notice.NoteID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 删除方法
        /// </summary>
        public void Delete(Notice notice)
        {
            string sql = "delete from NOTICE where noteID=@noteID";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@noteID",notice.NoteID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 查找公告模块; with no matching row the Notice keeps its default values
        /// </summary>
        public Notice getNoteModel(int id)
        {
            string sql = "select * from NOTICE where noteID=@id";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@id",id)
                             };
            Notice notice = new Notice();
            OleDbDataReader reader = DbConn.getReader(sql, paras);
            try
            {
                if (reader.Read())
                {
                    notice.NoteID = id;
                    // Convert.ToInt32 and Convert.ToDateTime throw on a NULL employeeID or
                    // noteTime, since DBNull converts to neither; the finally below still closes
                    // the reader.
                    notice.EmployeeID = Convert.ToInt32(reader["employeeID"]);
                    notice.NoteName = reader["noteName"].ToString();
                    notice.NoteInfo = reader["noteInfo"].ToString();
                    notice.NoteTime = Convert.ToDateTime(reader["noteTime"]);
                }
            }
            finally
            {
                reader.Close();
            }
            // With no matching row, NoteTime stays DateTime.MinValue and the strings stay null.
            return notice;
        }
    }
}
