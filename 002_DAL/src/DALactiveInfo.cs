/*
 * Records which employee joined which activity in ACTIVEINFO. Insert, Update and Delete build SQL
 * with positional parameters and send it through SqlHelper.ExecuteNonQuery, which opens a new
 * connection from DbConn's connection string. checkActive counts matching rows through
 * SqlHelper.ExecuteQuery. No method keeps state between calls, and Insert does not refuse a pair
 * that is already stored; checkActive is the query a caller can run first.
 */
using System.Data.OleDb;
using MODEL;

namespace DAL
{
    /// <summary>
    /// Data access for the ACTIVEINFO table, one row an employee who joined an activity. Parameter
    /// arrays follow placeholder order, because OleDb binds them by position.
    /// </summary>
    public class DALactiveInfo
    {
        /// <summary>
        /// 插入方法
        /// </summary>
        public void Insert(int actID, int empID)
        {
            // The ID column is not listed, so the database supplies the row id that Update and
            // Delete later select by.
            string sql = "insert into ACTIVEINFO(activeID,employeeID) values(@activeID,@employeeID)";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@activeID",actID),
                                 new OleDbParameter("@employeeID",empID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 更新方法
        /// </summary>
        public void Update(ActiveInfo activeInfo)
        {
            // The row is chosen by its own ID, so one call can move a sign-up to another activity
            // and another employee at once. An ID that matches no row changes nothing and raises
            // no error.
            string sql = "update ACTIVEINFO set activeID=@activeID,employeeID=@employeeID where ID=@ID";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@activeID",activeInfo.ActiveID),
                                 new OleDbParameter("@employeeID",activeInfo.EmployeeID),
                                 new OleDbParameter("@ID",activeInfo.ID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 删除方法
        /// </summary>
        public void Delete(ActiveInfo activeInfo)
        {
            string sql = "delete from ACTIVEINFO where ID=@ID";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@ID",activeInfo.ID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 查询员工是否已参加该活动: true 表示已参加(不添加), false 表示未参加(添加)
        /// </summary>
        public bool checkActive(int actID, int empID)
        {
            string sql = "select count(*) from ACTIVEINFO where activeID=@activeID and employeeID=@employeeID";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@activeID",actID),
                                 new OleDbParameter("@employeeID",empID)
                             };
            // count(*) always yields exactly one value, so the scalar converts cleanly. Example:
            // with the pair (1, 1) stored twice the count is 2, and the result is still true.
            return SqlHelper.ExecuteQuery(DbConn.GetConnectionString(), sql, paras) > 0;
        }
    }
}
