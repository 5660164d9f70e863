/*
 * Reads and writes rows of the JOB table for Job objects; each job is tied to a department through
 * deptID. Insert, Update, Delete and checkJob send parameterized SQL, with the configured
 * connection string, through SqlHelper. getJobName loads one department's jobs into a DataSet via
 * DbConn.getData, and getDeptModel fills a single Job from a DbConn reader. The Job property
 * JobIntroduce is stored in the jobText column.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using MODEL;

namespace DAL
{
    public class DALjob
    {
        /// <summary>
        /// 插入方法
        /// </summary>
        /// <param name="job"></param>
        public void Insert(Job job)
        {
            //添加职位的SQL语句
            string sql = "insert into JOB(deptID,jobName,jobText) values(@deptID,@jobName,@jobText)";
            // OleDb binds parameters by position, so this array must keep the same order as the
            // deptID, jobName, jobText placeholders.
            OleDbParameter[] paras ={
                                 new OleDbParameter("@deptID",job.DeptID),
                                 new OleDbParameter("@jobName",job.JobName),
                                 new OleDbParameter("@jobText",job.JobIntroduce)
                             };

            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);

        }



        /// <summary>
        /// 更新方法
        /// </summary>
        /// <param name="job"></param>
        public void Update(Job job)
        {
            string sql = "update JOB set deptID=@deptID,jobName=@jobName,jobText=@jobText where jobID=@jobID";
            // jobID goes last to match its WHERE placeholder, which follows the three SET
            // placeholders.
            OleDbParameter[] paras ={
                                 new OleDbParameter("@deptID",job.DeptID),
                                 new OleDbParameter("@jobName",job.JobName),
                                 new OleDbParameter("@jobText",job.JobIntroduce),
                                 new OleDbParameter("@jobID",job.JobID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);

        }



        /// <summary>
        /// 删除方法
        /// </summary>
        /// <param name="job"></param>
        public void Delete(Job job)
        {
            // Only JobID is read from the argument; the object's other fields are ignored.
            string sql = "delete from JOB where jobID=@jobID";
            OleDbParameter[] paras ={ 
                                 new OleDbParameter("@jobID",job.JobID)
                             };
            SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), sql, paras);

        }



        /// <summary>
        /// 获取职位名称和Id   执行修改操作时使用
        /// </summary>
        /// <param name="id">职位所在部门的ID</param>
        /// <returns></returns>
        public DataSet getJobName(int id)
        {
            //根据部门id查找该部门下的所有职位
            string sql = "select jobID,jobName from JOB where deptID=" + id;
            // The int id is written straight into the SQL text, so the parameterless getData
            // overload is used. The result holds one table with a jobID and jobName row for each
            // job in that department, or no rows if the department has none.
            return DbConn.getData(sql);
        }


        /// <summary>
        /// 查找职位模块
        /// </summary>
        /// <param name="id">该职位的id</param>
        /// <returns></returns>
        public Job getDeptModel(int id)
        {
            //根据id查找对应的职位
            string sql = "select * from JOB where jobID=@id";
            OleDbParameter[] paras ={ 
                                 new OleDbParameter("@id",id)
                             };
            // When no row has this id, this unfilled Job is returned rather than null.
            Job job = new Job();
            OleDbDataReader reader = DbConn.getReader(sql, paras);
            try
            {
                if (reader.Read())
                {
                    job.JobID = id;
                    // Convert.ToInt32 throws if deptID is NULL in the row.
                    job.DeptID = Convert.ToInt32(reader["deptID"]);
                    job.JobName = reader["jobName"].ToString();
                    job.JobIntroduce = reader["jobText"].ToString();
                }
            }
            finally
            {
                // Closing the reader also releases the connection that getReader opened for it.
                reader.Close();
            }
            return job;
        }

        /// <summary>
        /// 查询职位是否已经存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool checkJob(string name)
        {
            string sql = "select count(*) from JOB where jobName=@name";
            OleDbParameter[] paras ={ 
                                 new OleDbParameter("@name",name)
                             };
            // The whole jobName is matched across all departments, so a job with the same name in
            // a different department also counts.
            int count = SqlHelper.ExecuteQuery(DbConn.GetConnectionString(), sql, paras);
            // The result means the name is free: a count of 0 returns true, and any count of 1 or
            // more returns false.
            if (count > 0)
            {
                //存在
                return false;
            }
            else
            {
                //不存在
                return true;
            }
        }



    }
}
