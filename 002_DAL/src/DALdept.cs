/*
 * Keeps departments in DEPT. Insert, Update and Delete go through SqlHelper.ExecuteNonQuery with
 * DbConn's connection string. getDept reads through DbConn.getData and getDeptModel through
 * DbConn.getReader; getDeptModel copies one row into a new Dept and closes the reader before
 * returning it. checkDept answers in the opposite sense to checkTask and checkActive, so callers
 * must not treat the check methods alike.
 */
using System;
using System.Data;
using System.Data.OleDb;
using MODEL;

namespace DAL
{
    /// <summary>
    /// Data access for the DEPT table. OleDb binds parameters by position, so each array lists its
    /// values in the order of their placeholders.
    /// </summary>
    public class DALdept
    {
        /// <summary>
        /// 插入方法
        /// </summary>
        public void Insert(Dept dept)
        {
            // The model's DeptIntroduce maps to the deptText column, here and in Update and
            // getDeptModel.
            string sql = "insert into DEPT(deptName,deptText) values(@deptName,@deptText)";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@deptName",dept.DeptName),
                                 new OleDbParameter("@deptText",dept.DeptIntroduce)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 更新方法
        /// </summary>
        public void Update(Dept dept)
        {
            string sql = "update DEPT set deptName=@deptName,deptText=@deptText where deptID=@deptID";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@deptName",dept.DeptName),
                                 new OleDbParameter("@deptText",dept.DeptIntroduce),
                                 new OleDbParameter("@deptID",dept.DeptID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 删除方法
        /// </summary>
        public void Delete(Dept dept)
        {
            // Only DeptID is read from the argument, so a Dept holding just its id is enough to
            // delete that row.
            string sql = "delete from DEPT where deptID=@deptID";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@deptID",dept.DeptID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);
        }

        /// <summary>
        /// 获取所有部门
        /// </summary>
        public DataSet getDept()
        {
            // The DataSet holds one table with every department as a row, in whatever order the
            // database returns them.
            return DbConn.getData("select * from DEPT");
        }

        /// <summary>
        /// 查找部门模块; with no matching row the Dept keeps its default values
        /// </summary>
        public Dept getDeptModel(int id)
        {
            string sql = "select * from DEPT where deptID=@id";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@id",id)
                             };
            Dept dept = new Dept();
            OleDbDataReader reader = DbConn.getReader(sql, paras);
            if (reader.Read())
            {
                // DeptID is taken from the argument rather than the row; both hold the same value
                // because the query filtered on it.
                dept.DeptID = id;
                dept.DeptName = reader["deptName"].ToString();
                dept.DeptIntroduce = reader["deptText"].ToString();
            }
            reader.Close();
            return dept;
        }

        /// <summary>
        /// 查询部门是否已经存在: true 表示不存在, false 表示存在
        /// </summary>
        public bool checkDept(string name)
        {
            string sql = "select count(*) from DEPT where deptName=@name";
            OleDbParameter[] paras ={
                                 new OleDbParameter("@name",name)
                             };
            // Example: with 研发部 stored once the count is 1, so checkDept("研发部") is false; an
            // unknown name counts 0 and gives true.
            return SqlHelper.ExecuteQuery(DbConn.GetConnectionString(), sql, paras) == 0;
        }
    }
}
