/*
 * Stores employees in EMPLOYEE and answers the login and presence queries over it. Writes go
 * through SqlHelper.ExecuteNonQuery, and DataSet reads go through DbConn.getData with one
 * parameter. Model reads go through the private readModel, which opens a DbConn reader, copies the
 * first matching row into a new Employee and closes the reader. Both getModel overloads and both
 * loginUserLevel overloads depend on readModel, so a missing row gives an Employee with default
 * fields and a null Level. Presence lives in the state column, set by getOnline and queried by
 * OnLine.
 */
using System;
using System.Data;
using System.Data.OleDb;
using MODEL;

namespace DAL
{
    /// <summary>
    /// Data access for the EMPLOYEE table. Parameter arrays follow placeholder order, because OleDb
    /// binds them by position.
    /// </summary>
    public class DALemployee
    {
        /// <summary>
        /// 插入方法
        /// </summary>
        public void Insert(Employee emp)
        {
            // employeeID is not listed, so the database supplies it; the password is written
            // exactly as the model holds it.
            string sql = "insert into EMPLOYEE(employeeName,pwd,userLevel,state,mobile) values(@employeeName,@pwd,@userLevel,@state,@mobile)";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@employeeName",emp.EmployeeName),
                                 new OleDbParameter("@pwd",emp.Password),
                                 new OleDbParameter("@userLevel",emp.Level),
                                 new OleDbParameter("@state",emp.State),
                                 new OleDbParameter("@mobile",emp.Mobile)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 更新方法
        /// </summary>
        public void Update(Employee emp)
        {
            // All five columns are set from the argument, so a caller changing one field must pass
            // the others as they stand. The row is picked by EmployeeID.
            string sql = "update EMPLOYEE set employeeName=@employeeName,pwd=@pwd,userLevel=@userLevel,state=@state,mobile=@mobile where employeeID=@employeeID";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@employeeName",emp.EmployeeName),
                                 new OleDbParameter("@pwd",emp.Password),
                                 new OleDbParameter("@userLevel",emp.Level),
                                 new OleDbParameter("@state",emp.State),
                                 new OleDbParameter("@mobile",emp.Mobile),
                                 new OleDbParameter("@employeeID",emp.EmployeeID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 删除方法
        /// </summary>
        public void Delete(Employee emp)
        {
            string sql = "delete from EMPLOYEE where employeeID=@employeeID";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@employeeID",emp.EmployeeID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 根据员工名获取员工信息
        /// </summary>
        public DataSet getEmp(string name)
        {
            // The name must match exactly. Several employees sharing the name all come back as
            // rows of the single table.
            return DbConn.getData("select * from EMPLOYEE where employeeName=@name", new OleDbParameter("@name", name));
        }

        /// <summary>
        /// 根据员工id获取员工信息
        /// </summary>
        public DataSet getEmp(int id)
        {
            return DbConn.getData("select * from EMPLOYEE where employeeID=@id", new OleDbParameter("@id", id));
        }

        /// <summary>
        /// 根据id获取员工数据模型
        /// </summary>
        public Employee getModel(int id)
        {
            return readModel("select * from EMPLOYEE where employeeID=@id", new OleDbParameter("@id", id));
        }

        /// <summary>
        /// 根据员工名获取员工数据模型
        /// </summary>
        public Employee getModel(string name)
        {
            return readModel("select * from EMPLOYEE where employeeName=@name", new OleDbParameter("@name", name));
        }

        /// <summary>
        /// 根据用户名查用户权限; null when no employee has that name
        /// </summary>
        public string loginUserLevel(string name)
        {
            // When several employees share the name, the level comes from the first row the reader
            // returns.
            return getModel(name).Level;
        }

        /// <summary>
        /// 根据用户名和密码查用户权限; null when name and password don't both match
        /// </summary>
        public string loginUserLevel(string name, string password)
        {
            // Name and password must match in the same row. A wrong password leaves readModel's
            // default Employee, whose Level is null.
            return readModel("select * from EMPLOYEE where employeeName=@name and pwd=@pwd", new OleDbParameter("@name", name), new OleDbParameter("@pwd", password)).Level;
        }

        /// <summary>
        /// 更新员工在线状态: "1" is online, any other value offline
        /// </summary>
        public void getOnline(string state, string name)
        {
            // Every row with this name gets the new state, because the name, not the id, selects
            // the rows.
            string sql = "update EMPLOYEE set state=@state where employeeName=@name";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@state",state),
                                 new OleDbParameter("@name",name)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 获取在线员工: those whose state is "1", the online value; any other value is offline
        /// </summary>
        public DataSet OnLine()
        {
            // The "1" is bound as a string, the same type that getOnline and the model write into
            // state.
            return DbConn.getData("select * from EMPLOYEE where state=@state", new OleDbParameter("@state", "1"));
        }

        // With no matching row the Employee keeps its default values, so its Level is null.
        private Employee readModel(string sql, params OleDbParameter[] paras)
        {
            Employee emp = new Employee();
            OleDbDataReader reader = DbConn.getReader(sql, paras);
            if (reader.Read())
            {
                // Convert.ToInt32 throws on a NULL employeeID. The string columns below read a
                // NULL as an empty string, because DBNull's ToString gives an empty string.
                emp.EmployeeID = Convert.ToInt32(reader["employeeID"]);
                emp.EmployeeName = reader["employeeName"].ToString();
                emp.Password = reader["pwd"].ToString();
                emp.Level = reader["userLevel"].ToString();
                emp.State = reader["state"].ToString();
                emp.Mobile = reader["mobile"].ToString();
            }
            reader.Close();
            return emp;
        }
    }
}
