/*
 * Keeps tasks in TASK, each with a name, a description, a time and a state string. Insert, Update
 * and Delete pass SQL and positional parameters to SqlHelper.ExecuteNonQuery with DbConn's
 * connection string. checkTask counts rows with a given name through SqlHelper.ExecuteQuery. It
 * answers true when the name is taken, the reverse of DALdept.checkDept.
 */
using System.Data.OleDb;
using MODEL;

namespace DAL
{
    /// <summary>
    /// Data access for the TASK table. Parameter arrays follow placeholder order, because OleDb
    /// binds them by position.
    /// </summary>
    public class DALtask
    {
        /// <summary>
        /// 插入方法
        /// </summary>
        public void Insert(Task task)
        {
            // Insert itself does not consult checkTask, so a duplicate name is stored unless the
            // caller checks first.
            string sql = "insert into TASK(taskName,taskInfo,getTime,taskState) values(@taskName,@taskInfo,@getTime,@taskState)";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@taskName",task.TaskName),
                                 new OleDbParameter("@taskInfo",task.TaskInfo),
                                 new OleDbParameter("@getTime",task.GetTime),
                                 new OleDbParameter("@taskState",task.TaskState)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 更新方法
        /// </summary>
        public void Update(Task task)
        {
            string sql = "update TASK set taskName=@taskName,taskInfo=@taskInfo,getTime=@getTime,taskState=@taskState where taskID=@taskID";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@taskName",task.TaskName),
                                 new OleDbParameter("@taskInfo",task.TaskInfo),
                                 new OleDbParameter("@getTime",task.GetTime),
                                 new OleDbParameter("@taskState",task.TaskState),
                                 new OleDbParameter("@taskID",task.TaskID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 删除方法
        /// </summary>
        public void Delete(Task task)
        {
            // Only TaskID is read from the argument, so a Task holding just its id deletes that
            // row.
            string sql = "delete from TASK where taskID=@taskID";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@taskID",task.TaskID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 查询任务是否已经存在: true 表示存在(不添加), false 表示不存在(添加)
        /// </summary>
        public bool checkTask(string name)
        {
            string sql = "select count(*) from TASK where taskName=@name";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@name",name)
                             };
            // Example: two tasks named 报告 count 2 and give true; a name with no row counts 0 and
            // gives false.
            return SqlHelper.ExecuteQuery(DbConn.GetConnectionString(), sql, paras) > 0;
        }
    }
}
