// A caller of the library: makes a fresh database from 002_DAL/schema.sql, then calls the BLL.
using System;
using System.Data;
using BLL;
using MODEL;

class Program
{
    /// <summary>
    /// Reads the first cell of a max(id) query, taken as the id of the row just inserted. On an
    /// empty table the NULL max makes Convert.ToInt32 throw.
    /// </summary>
    static int LastID(string sql)
    {
        return Convert.ToInt32(DAL.DbConn.getData(sql).Tables[0].Rows[0][0]);
    }

    static void Main()
    {
        // System.IO.File is spelled out because System.IO is not imported, and the bare name File
        // here means MODEL.File.
        string schema = System.IO.File.ReadAllText(System.IO.Path.Combine(AppContext.BaseDirectory, "schema.sql"));
        // The whole schema script goes as one command. The empty array is needed because
        // SqlHelper's foreach over the parameters would throw on null.
        DAL.SqlHelper.ExecuteNonQuery(DAL.DbConn.GetConnectionString(), schema, new System.Data.OleDb.OleDbParameter[0]);

        // Prints True on the fresh database, because checkDept answers true when the name is
        // absent; after the insert below it prints False.
        Console.WriteLine("checkDept(研发部): " + BLLdept.checkDept("研发部"));
        BLLdept.Insert(new Dept { DeptName = "研发部", DeptIntroduce = "software" });
        int deptID = LastID("select max(deptID) from DEPT");
        Console.WriteLine("departments: " + BLLdept.Dept().Tables[0].Rows.Count + ", checkDept(研发部): " + BLLdept.checkDept("研发部"));

        BLLjob.Insert(new Job { DeptID = deptID, JobName = "程序员", JobIntroduce = "writes code" });
        // The first job row of this department is the one just inserted, since the database
        // started empty.
        DataRow job = BLLjob.getJobName(deptID).Tables[0].Rows[0];
        Console.WriteLine("job " + job["jobID"] + ": " + BLLjob.getJobModel(Convert.ToInt32(job["jobID"])).JobName);

        BLLemployee.Insert(new Employee { EmployeeName = "张三", Password = "secret", Level = "admin", State = "0", Mobile = "13800000000" });
        int empID = BLLemployee.getMobile("张三").EmployeeID;
        Console.WriteLine("employee " + empID + " mobile: " + BLLemployee.getMobile(empID).Mobile);
        // The wrong password yields null, which ?? prints as the text null.
        Console.WriteLine("login right: " + check.checkUser("张三", "secret") + ", wrong: " + (check.checkUser("张三", "wrong") ?? "null"));
        check.updateOnLine("1", "张三");
        Console.WriteLine("online: " + BLLemployee.OnLine().Tables[0].Rows.Count);

        BLLnotice.Insert(new Notice { EmployeeID = empID, NoteName = "放假", NoteInfo = "holiday", NoteTime = DateTime.Now });
        Console.WriteLine("notice: " + BLLnotice.getNoteModel(LastID("select max(noteID) from NOTICE")).NoteName);

        BLLtask.Insert(new Task { TaskName = "报告", TaskInfo = "report", GetTime = DateTime.Now, TaskState = "new" });
        Console.WriteLine("checkTask(报告): " + BLLtask.checkTask("报告"));

        BLLactive.Insert(new Active { ActiveName = "登山", ActiveInfo = "hiking", ActiveAgreeNum = 0 });
        int actID = LastID("select max(activeID) from ACTIVE");
        BLLactiveInfo.Insert(actID, empID);
        Console.WriteLine("activity " + new DAL.DALactive().getActiveModel(actID).ActiveName + ", joined: " + BLLactiveInfo.checkActive(actID, empID));

        BLLfile.Insert(new File { FileName = "plan.doc", FilePath = "/files/plan.doc" });
        Console.WriteLine("file: " + BLLfile.getFileModel(LastID("select max(fileID) from FILES")).FilePath);
    }
}
