/*
 * Business-layer facades that pass every call unchanged to a data-access object. Each class holds
 * one static readonly DAL instance. It is created when the class is first used and is shared by
 * all callers. Each method passes its arguments straight through and returns whatever the DAL
 * returns, with no validation, caching or transaction handling of its own. The check class
 * differs: it creates a fresh DALemployee for every call. No method needs another to be called
 * first, so any ordering, such as running a check method before Insert, is left to the caller.
 */
using System.Data;

namespace BLL
{
    /// <summary>
    /// notice 的摘要说明
    /// </summary>
    public class BLLnotice
    {
        /// <summary>
        /// Shared by every BLLnotice caller for the life of the process. Because it is static
        /// readonly it cannot be replaced, so any state DALnotice keeps is shared by all callers.
        /// </summary>
        public readonly static DAL.DALnotice getNotice = new DAL.DALnotice();

        public static void Insert(MODEL.Notice notice)
        {
            getNotice.Insert(notice);
        }

        public static void Update(MODEL.Notice notice)
        {
            getNotice.Update(notice);
        }

        public static void Delete(MODEL.Notice notice)
        {
            getNotice.Delete(notice);
        }
        /// <summary>
        /// Returns the DAL's result as is, so what comes back for an unknown id is decided by
        /// DALnotice, not here.
        /// </summary>
        public static MODEL.Notice getNoteModel(int id)
        {
            return getNotice.getNoteModel(id);
        }


    }
    /// <summary>
    /// task 的摘要说明
    /// </summary>
    public class BLLtask
    {
        public readonly static DAL.DALtask getTask = new DAL.DALtask();

        public static void Insert(MODEL.Task task)
        {
            getTask.Insert(task);
        }

        public static void Update(MODEL.Task task)
        {
            getTask.Update(task);
        }

        public static void Delete(MODEL.Task task)
        {
            getTask.Delete(task);
        }

        // true -> 不添加
        // false -> 添加
        public static bool checkTask(string name)
        {
            // Nothing here acts on the result, and Insert does not call this. To avoid adding a
            // duplicate name, a caller must call checkTask first and skip Insert when it returns
            // true.
            return getTask.checkTask(name);
        }

    }
    /// <summary>
    /// activeInfo 的摘要说明
    /// </summary>
    public class BLLactiveInfo
    {
        private readonly static DAL.DALactiveInfo getActiveInfo = new DAL.DALactiveInfo();

        /// <summary>
        /// Takes the two ids rather than a model, unlike Update and Delete. They go to the DAL in
        /// actID, empID order, the same order checkActive uses.
        /// </summary>
        public static void Insert(int actID, int empID)
        {
            getActiveInfo.Insert(actID, empID);
        }
        
        public static void Update(MODEL.ActiveInfo activeInfo)
        {
            getActiveInfo.Update(activeInfo);
        }
        public static void Delete(MODEL.ActiveInfo activeInfo)
        {
            getActiveInfo.Delete(activeInfo);
        }

        // true 不添加
        // false 添加
        public static bool checkActive(int actID, int empID)
        {
           // As with checkTask, Insert does not consult this, so the duplicate test only happens
           // if the caller runs it first.
           return  getActiveInfo.checkActive(actID, empID);
        }



    }
    /// <summary>
    /// job 的摘要说明
    /// </summary>
    public class BLLjob
    {
        public readonly static DAL.DALjob getJob = new DAL.DALjob();

        #region CRUD方法
        public static void Insert(MODEL.Job job)
        {
            getJob.Insert(job);
        }
        public static void Update(MODEL.Job job)
        {
            getJob.Update(job);
        }
        public static void Delete(MODEL.Job job)
        {
            getJob.Delete(job);
        }
        #endregion


        /// <summary>
        /// 根据id获取岗位名称
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DataSet getJobName(int id)
        {
            return getJob.getJobName(id);
        }
        /// <summary>
        /// 根据id获取部门岗位数据模型
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static MODEL.Job getJobModel(int id)
        {
            return getJob.getDeptModel(id);
        }

        /// <summary>
        /// 验证岗位名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// true 表示不存在
        /// false 表示存在
        /// <returns></returns>
        public static bool checkJob(string name)
        {
            // The result only informs the caller, because Insert performs no name check of its
            // own.
            return getJob.checkJob(name);
        }


    }
    /// <summary>
    /// dept 的摘要说明
    /// </summary>
    public class BLLdept
    {
        private readonly static DAL.DALdept getDept = new DAL.DALdept();

        #region CRUD方法
        public static void Insert(MODEL.Dept dept)
        {
            getDept.Insert(dept);
        }
        public static void Update(MODEL.Dept dept)
        {
            getDept.Update(dept);
        }
        public static void Delete(MODEL.Dept dept)
        {
            getDept.Delete(dept);
        }
        #endregion

        public static DataSet Dept()
        {
            return getDept.getDept();
        }

        /// <summary>
        /// 根据部门id获取部门数据模型
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static MODEL.Dept getDeptModel(int id)
        {
            return getDept.getDeptModel(id);
        }


        /// <summary>
        /// 验证部门名称是否存在
        /// </summary>
        public static bool checkDept(string name)
        {
            // No true/false meaning is documented for this method. The value is whatever
            // DALdept.checkDept returns, so confirm its meaning there before branching on it.
            return getDept.checkDept(name);
        }



    }
    /// <summary>
    /// active 的摘要说明
    /// </summary>
    public class BLLactive
    {
        private readonly static DAL.DALactive getActive = new DAL.DALactive();

        public static void Insert(MODEL.Active active)
        {
            getActive.Insert(active);
        }

        public static void Update(MODEL.Active active)
        {
            getActive.Update(active);
        }

        public static void Delete(MODEL.Active active)
        {
            getActive.Delete(active);
        }


    }

    public class check
    {
        /// <summary>
        /// 根据用户名查用户权限
        /// </summary>
        public static string checkUserName(string userName)
        {
            // Builds a new DALemployee on each call instead of reusing a shared field as
            // BLLemployee does, so no DAL object is kept between login checks.
            DAL.DALemployee getEmployee = new DAL.DALemployee();
            // Looks up the permission level by user name alone, with no password. The string comes
            // straight from the DAL's one-argument overload.
            return getEmployee.loginUserLevel(userName);
        }
        /// <summary>
        /// 根据用户名和密码查用户权限
        /// </summary>
        public static string checkUser(string user, string password)
        {
            DAL.DALemployee getEmployee = new DAL.DALemployee();
            // Uses the two-argument overload and passes user, then password, in that order.
            return getEmployee.loginUserLevel(user, password);
        }

        public static void updateOnLine(string state, string name)
        {
            DAL.DALemployee getEmployee = new DAL.DALemployee();
            // Passes state first and name second, matching updateOnLine's own parameter order.
            // Both are strings, so swapping them at a call site would not be caught by the
            // compiler.
            getEmployee.getOnline(state, name);
        }
    }
    /// <summary>
    /// file 的摘要说明
    /// </summary>
    public class BLLfile
    {
        private readonly static DAL.DALfile getFile = new DAL.DALfile();
        public static void Insert(MODEL.File getfile)
        {
            getFile.Insert(getfile);
        }
        public static void Update(MODEL.File getfile)
        {
            getFile.Update(getfile);
        }
        public static void Delete(MODEL.File getfile)
        {
            getFile.Delete(getfile);
        }
        public static MODEL.File getFileModel(int id)
        {
            return getFile.getFileModel(id);
        }

    }
    /// <summary>
    /// employee 的摘要说明
    /// </summary>
    public class BLLemployee
    {
        private readonly static DAL.DALemployee getEmployee = new DAL.DALemployee();
        public static void Insert(MODEL.Employee emp)
        {
            getEmployee.Insert(emp);
        }
        public static void Update(MODEL.Employee emp)
        {
            getEmployee.Update(emp);
        }
        /// <summary>
        /// Unlike the other members, Delete is an instance method, so it is called through a
        /// BLLemployee object. It still uses the shared static DAL field.
        /// </summary>
        public void Delete(MODEL.Employee emp)
        {
            getEmployee.Delete(emp);
        }

        /// <summary>
        /// 根据员工名获取员工信息
        /// </summary>
        public static DataSet getEmp(string empName)
        {
            return getEmployee.getEmp(empName);
        }
        /// <summary>
        /// 根据员工id获取员工信息
        /// </summary>
        public static DataSet getEmp(int id)
        {
            // The argument type picks the overload: an int goes to this id lookup, a string to the
            // name lookup above.
            return getEmployee.getEmp(id);
        }

        /// <summary>
        /// 获取在线员工
        /// </summary>
        /// <returns></returns>
        public static DataSet OnLine()
        {
            return getEmployee.OnLine();
        }

        /// <summary>
        /// 根据id获取员工数据模型
        /// </summary>
        public static MODEL.Employee getMobile(int id)
        {
            // Returns the MODEL.Employee that the DAL's getModel builds for this id. The string
            // overload below does the same lookup by name.
            return getEmployee.getModel(id);
        }
        /// <summary>
        /// 根据员工名称获取员工数据模型
        /// </summary>
        public static MODEL.Employee getMobile(string name)
        {
            return getEmployee.getModel(name);
        }


    }
}
