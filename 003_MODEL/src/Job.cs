/*
 * Plain data holder for one Job record, with no validation in any setter.
 */
namespace MODEL
{
	/// <summary>
	/// 实体类Job 。
	/// </summary>
	public class Job
	{
		public Job()
		{}
		#region Model
		private int _jobid;
		/// <summary>
		/// Same name and type as Dept.DeptID, but nothing here checks that such a Dept exists.
		/// </summary>
		private int _deptid;
		private string _jobname;
		private string _jobintroduce;
		public int JobID
		{
			set{ _jobid=value;}
			get{return _jobid;}
		}
		public int DeptID
		{
			set{ _deptid=value;}
			get{return _deptid;}
		}
		public string JobName
		{
			set{ _jobname=value;}
			get{return _jobname;}
		}
		public string JobIntroduce
		{
			set{ _jobintroduce=value;}
			get{return _jobintroduce;}
		}
		#endregion Model

	}
}
