/*
 * Exercises the BLL and DAL against a real database. Each Fact inserts rows, changes and deletes
 * them through the BLL classes, and checks the results by reading them back, relying on ids
 * numbered from 1 in insert order. Later Facts check the edges: missing ids give default models,
 * null parameter arrays run nothing, and failing queries leave DbConn.conn closed. Each check
 * method is asserted in its own sense: checkDept and checkJob are true for an absent name, while
 * checkTask and checkActive are true for a present one.
 */
using System;
using System.Data;
using System.Data.OleDb;
using BLL;
using DAL;
using MODEL;
using Xunit;

// Every test starts from a fresh database made from 002_DAL/schema.sql; they share its file, so
// they run one at a time, in this one class.
public class JobTests
{
    /// <summary>
    /// xUnit makes a new JobTests for each Fact, so this runs before every test. The empty array,
    /// not null, lets SqlHelper's foreach pass.
    /// </summary>
    public JobTests()
    {
        string schema = System.IO.File.ReadAllText(System.IO.Path.Combine(AppContext.BaseDirectory, "schema.sql"));
        SqlHelper.ExecuteNonQuery(DbConn.GetConnectionString(), schema, new OleDbParameter[0]);
    }

    /// <summary>
    /// Returns the first cell of a one-value query, here the largest taskID.
    /// </summary>
    static int ID(string sql)
    {
        return Convert.ToInt32(DbConn.getData(sql).Tables[0].Rows[0][0]);
    }

    [Fact]
    public void Departments()
    {
        Assert.True(BLLdept.checkDept("研发部"));
        BLLdept.Insert(new Dept { DeptName = "研发部", DeptIntroduce = "dev" });
        BLLdept.Insert(new Dept { DeptName = "财务部", DeptIntroduce = "money" });
        Assert.False(BLLdept.checkDept("研发部"));
        Assert.Equal(2, BLLdept.Dept().Tables[0].Rows.Count);
        // Rows[1] is the second row returned, 财务部 in insertion order, which is then renamed 人事部.
        int id = Convert.ToInt32(BLLdept.Dept().Tables[0].Rows[1]["deptID"]);
        BLLdept.Update(new Dept { DeptID = id, DeptName = "人事部", DeptIntroduce = "people" });
        Dept dept = BLLdept.getDeptModel(id);
        Assert.Equal(new[] { "人事部", "people" }, new[] { dept.DeptName, dept.DeptIntroduce });
        BLLdept.Delete(dept);
        // True again because the renamed department is gone, leaving 研发部 as the single row.
        Assert.True(BLLdept.checkDept("人事部"));
        Assert.Single(BLLdept.Dept().Tables[0].Rows);
    }

    [Fact]
    public void Positions()
    {
        Assert.True(BLLjob.checkJob("程序员"));
        BLLjob.Insert(new Job { DeptID = 1, JobName = "程序员", JobIntroduce = "code" });
        BLLjob.Insert(new Job { DeptID = 1, JobName = "测试员", JobIntroduce = "test" });
        BLLjob.Insert(new Job { DeptID = 2, JobName = "会计", JobIntroduce = "books" });
        Assert.False(BLLjob.checkJob("程序员"));
        DataTable jobs = BLLjob.getJobName(1).Tables[0];
        Assert.Equal(2, jobs.Rows.Count);
        // The second job of department 1, 测试员, moves to department 2 and is then deleted, so
        // department 2 keeps only 会计. Department 3 never had jobs and gives an empty table, not an
        // error.
        int id = Convert.ToInt32(jobs.Rows[1]["jobID"]);
        BLLjob.Update(new Job { JobID = id, DeptID = 2, JobName = "测试主管", JobIntroduce = "lead" });
        Job job = BLLjob.getJobModel(id);
        Assert.Equal(new object[] { 2, "测试主管", "lead" }, new object[] { job.DeptID, job.JobName, job.JobIntroduce });
        BLLjob.Delete(job);
        Assert.Single(BLLjob.getJobName(2).Tables[0].Rows);
        Assert.Empty(BLLjob.getJobName(3).Tables[0].Rows);
    }

    [Fact]
    public void Employees()
    {
        BLLemployee.Insert(new Employee { EmployeeName = "张三", Password = "a", Level = "1", State = "0", Mobile = "111" });
        BLLemployee.Insert(new Employee { EmployeeName = "李四", Password = "b", Level = "2", State = "0", Mobile = "222" });
        Employee emp = BLLemployee.getMobile("李四");
        Assert.Equal("222", emp.Mobile);
        // Id 1 is 张三 because it was inserted first into the fresh table.
        Assert.Equal("张三", BLLemployee.getEmp(1).Tables[0].Rows[0]["employeeName"]);
        BLLemployee.Update(new Employee { EmployeeID = emp.EmployeeID, EmployeeName = "王五", Password = "c", Level = "3", State = "1", Mobile = "333" });
        emp = BLLemployee.getMobile(emp.EmployeeID);
        Assert.Equal(new[] { "王五", "c", "3", "1", "333" }, new[] { emp.EmployeeName, emp.Password, emp.Level, emp.State, emp.Mobile });
        Assert.Single(BLLemployee.getEmp("王五").Tables[0].Rows);
        // Delete is an instance method, unlike the static calls around it. Removing 王五 leaves 张三.
        new BLLemployee().Delete(emp);
        Assert.Empty(BLLemployee.getEmp("王五").Tables[0].Rows);
        Assert.Single(BLLemployee.getEmp("张三").Tables[0].Rows);
    }

    [Fact]
    public void Login()
    {
        // checkUserName needs only the name, while checkUser needs the name and the matching
        // password. A wrong password or an unknown name gives null, the Level of an empty model.
        BLLemployee.Insert(new Employee { EmployeeName = "张三", Password = "secret", Level = "admin" });
        Assert.Equal("admin", check.checkUserName("张三"));
        Assert.Equal("admin", check.checkUser("张三", "secret"));
        Assert.Null(check.checkUser("张三", "wrong"));
        Assert.Null(check.checkUserName("李四"));
    }

    [Fact]
    public void OnlinePresence()
    {
        BLLemployee.Insert(new Employee { EmployeeName = "张三", State = "0" });
        BLLemployee.Insert(new Employee { EmployeeName = "李四", State = "0" });
        // Marking 李四 online with "1" leaves 张三 at "0", so exactly one row comes back; setting "0"
        // empties the list again.
        check.updateOnLine("1", "李四");
        DataTable online = BLLemployee.OnLine().Tables[0];
        Assert.Equal("李四", ((DataRow)Assert.Single(online.Rows))["employeeName"]);
        check.updateOnLine("0", "李四");
        Assert.Empty(BLLemployee.OnLine().Tables[0].Rows);
    }

    [Fact]
    public void Notices()
    {
        // A fixed time, not DateTime.Now, so the stored value can be compared for equality after
        // the round trip.
        DateTime time = new DateTime(2026, 1, 2, 3, 4, 5);
        BLLnotice.Insert(new Notice { EmployeeID = 1, NoteName = "放假", NoteInfo = "holiday", NoteTime = time });
        BLLnotice.Insert(new Notice { EmployeeID = 1, NoteName = "开会", NoteInfo = "meeting", NoteTime = time });
        // NoteID 2 is the second insert, 开会. The update rewrites every column, including the
        // employee, while notice 1 stays 放假.
        BLLnotice.Update(new Notice { NoteID = 2, EmployeeID = 7, NoteName = "加班", NoteInfo = "overtime", NoteTime = time.AddDays(1) });
        Notice note = BLLnotice.getNoteModel(2);
        Assert.Equal(new object[] { 7, "加班", "overtime", time.AddDays(1) }, new object[] { note.EmployeeID, note.NoteName, note.NoteInfo, note.NoteTime });
        Assert.Equal("放假", BLLnotice.getNoteModel(1).NoteName);
        BLLnotice.Delete(note);
        // A deleted id reads back as a default Notice, whose NoteName is null.
        Assert.Null(BLLnotice.getNoteModel(2).NoteName);
    }

    [Fact]
    public void Tasks()
    {
        Assert.False(BLLtask.checkTask("报告"));
        BLLtask.Insert(new Task { TaskName = "报告", TaskInfo = "report", GetTime = DateTime.Now, TaskState = "new" });
        BLLtask.Insert(new Task { TaskName = "预算", TaskInfo = "budget", GetTime = DateTime.Now, TaskState = "new" });
        Assert.True(BLLtask.checkTask("报告"));
        // The largest taskID is 预算's row, which the update renames 决算, so 预算 no longer exists.
        int id = ID("select max(taskID) from TASK");
        BLLtask.Update(new Task { TaskID = id, TaskName = "决算", TaskInfo = "accounts", GetTime = DateTime.Now, TaskState = "done" });
        // taskState is read straight through DbConn.getData with one positional parameter.
        Assert.Equal("done", DbConn.getData("select taskState from TASK where taskID=@id", new OleDbParameter("@id", id)).Tables[0].Rows[0][0]);
        Assert.False(BLLtask.checkTask("预算"));
        BLLtask.Delete(new Task { TaskID = id });
        Assert.False(BLLtask.checkTask("决算"));
        Assert.True(BLLtask.checkTask("报告"));
    }

    [Fact]
    public void Activities()
    {
        BLLactive.Insert(new Active { ActiveName = "登山", ActiveInfo = "hiking", ActiveAgreeNum = 3 });
        BLLactive.Insert(new Active { ActiveName = "聚餐", ActiveInfo = "dinner", ActiveAgreeNum = 5 });
        // ActiveID 1 is 登山, the first insert; the update makes it 游泳 with 4 agreements.
        BLLactive.Update(new Active { ActiveID = 1, ActiveName = "游泳", ActiveInfo = "swim", ActiveAgreeNum = 4 });
        Active active = new DALactive().getActiveModel(1);
        Assert.Equal(new object[] { 1, "游泳", "swim", 4 }, new object[] { active.ActiveID, active.ActiveName, active.ActiveInfo, active.ActiveAgreeNum });
        BLLactive.Delete(active);
        Assert.Null(new DALactive().getActiveModel(1).ActiveName);
        Assert.Equal("聚餐", new DALactive().getActiveModel(2).ActiveName);
    }

    [Fact]
    public void ActivitySignUps()
    {
        Assert.False(BLLactiveInfo.checkActive(1, 1));
        BLLactiveInfo.Insert(1, 1);
        BLLactiveInfo.Insert(1, 2);
        Assert.True(BLLactiveInfo.checkActive(1, 1));
        Assert.False(BLLactiveInfo.checkActive(2, 1));
        // Row ID 1 held the pair (1, 1); the update turns it into (2, 3). Deleting row ID 2 then
        // removes the pair (1, 2).
        BLLactiveInfo.Update(new ActiveInfo { ID = 1, ActiveID = 2, EmployeeID = 3 });
        Assert.True(BLLactiveInfo.checkActive(2, 3));
        Assert.False(BLLactiveInfo.checkActive(1, 1));
        BLLactiveInfo.Delete(new ActiveInfo { ID = 2 });
        Assert.False(BLLactiveInfo.checkActive(1, 2));
    }

    [Fact]
    public void Files()
    {
        BLLfile.Insert(new File { FileName = "a.doc", FilePath = "/f/a.doc" });
        BLLfile.Insert(new File { FileName = "b.doc", FilePath = "/f/b.doc" });
        // FileID 2 is b.doc, which is renamed c.doc, moved and then deleted, while a.doc stays.
        BLLfile.Update(new File { FileID = 2, FileName = "c.doc", FilePath = "/g/c.doc" });
        File file = BLLfile.getFileModel(2);
        Assert.Equal(new[] { "c.doc", "/g/c.doc" }, new[] { file.FileName, file.FilePath });
        BLLfile.Delete(file);
        Assert.Null(BLLfile.getFileModel(2).FileName);
        Assert.Equal("a.doc", BLLfile.getFileModel(1).FileName);
    }

    [Fact]
    public void OwnQuery()
    {
        BLLdept.Insert(new Dept { DeptName = "研发部" });
        BLLdept.Insert(new Dept { DeptName = "财务部" });
        Assert.Equal(2, DbConn.getData("select * from DEPT").Tables[0].Rows.Count);
        Assert.Equal("财务部", DbConn.getData("select deptName from DEPT where deptID=@id", new OleDbParameter("@id", 2)).Tables[0].Rows[0][0]);
        // order by deptID puts 研发部, the first insert, first. The reader is closed before the next
        // one opens.
        OleDbDataReader reader = DbConn.getReader("select deptName from DEPT order by deptID");
        Assert.True(reader.Read());
        Assert.Equal("研发部", reader["deptName"]);
        reader.Close();
        reader = DbConn.getReader("select deptName from DEPT where deptName=@name", new OleDbParameter("@name", "财务部"));
        Assert.True(reader.Read());
        // Only one department has this name, so a second Read finds nothing.
        Assert.False(reader.Read());
        reader.Close();
    }

    [Fact]
    public void MissingRowsGiveDefaults()
    {
        // No row has id 9 in the fresh tables, so each model keeps its defaults: 0 ids, null
        // strings and DateTime.MinValue. The DataSet read gives an empty table instead.
        Assert.Equal(new object[] { 0, null }, new object[] { BLLdept.getDeptModel(9).DeptID, BLLdept.getDeptModel(9).DeptName });
        Assert.Equal(new object[] { 0, null }, new object[] { BLLjob.getJobModel(9).JobID, BLLjob.getJobModel(9).JobName });
        Assert.Equal(DateTime.MinValue, BLLnotice.getNoteModel(9).NoteTime);
        Assert.Equal(0, BLLfile.getFileModel(9).FileID);
        Assert.Equal(0, new DALactive().getActiveModel(9).ActiveID);
        Assert.Null(BLLemployee.getMobile(9).EmployeeName);
        Assert.Empty(BLLemployee.getEmp(9).Tables[0].Rows);
    }

    [Fact]
    public void NullParametersRunNothing()
    {
        // The test expects a null parameter array to make getData return a DataSet with no tables
        // and getReader return null, leaving DbConn.conn closed.
        Assert.Equal(0, DbConn.getData("select * from DEPT", null).Tables.Count);
        Assert.Null(DbConn.getReader("select * from DEPT", null));
        Assert.Equal(ConnectionState.Closed, DbConn.conn.State);
    }

    [Fact]
    public void FailedQueriesCloseTheirConnection()
    {
        // A missing table must throw from both getData and getReader, with and without parameters,
        // and each failure must leave DbConn.conn closed.
        Assert.ThrowsAny<Exception>(() => DbConn.getData("select * from NOSUCH"));
        Assert.Equal(ConnectionState.Closed, DbConn.conn.State);
        Assert.ThrowsAny<Exception>(() => DbConn.getData("select * from NOSUCH where id=@id", new OleDbParameter("@id", 1)));
        Assert.Equal(ConnectionState.Closed, DbConn.conn.State);
        Assert.ThrowsAny<Exception>(() => DbConn.getReader("select * from NOSUCH"));
        Assert.Equal(ConnectionState.Closed, DbConn.conn.State);
        Assert.ThrowsAny<Exception>(() => DbConn.getReader("select * from NOSUCH where id=@id", new OleDbParameter("@id", 1)));
        Assert.Equal(ConnectionState.Closed, DbConn.conn.State);
    }
}
