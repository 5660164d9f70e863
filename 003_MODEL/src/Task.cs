/*
 * Plain data holder for one Task record; each property stores and returns its field unchanged,
 * with no checks.
 */
using System;
namespace MODEL
{
	/// <summary>
	/// 实体类Task 。
	/// </summary>
	public class Task
	{
		public Task()
		{}
		#region Model
		private int _taskid;
		private string _taskname;
		private string _taskinfo;
		private DateTime _gettime;
		/// <summary>
		/// A free string with no set of allowed values enforced here, and it is null until
		/// assigned.
		/// </summary>
		private string _taskstate;
		public int TaskID
		{
			set{ _taskid=value;}
			get{return _taskid;}
		}
		public string TaskName
		{
			set{ _taskname=value;}
			get{return _taskname;}
		}
		public string TaskInfo
		{
			set{ _taskinfo=value;}
			get{return _taskinfo;}
		}
		public DateTime GetTime
		{
			set{ _gettime=value;}
			get{return _gettime;}
		}
		public string TaskState
		{
			set{ _taskstate=value;}
			get{return _taskstate;}
		}
		#endregion Model

	}
}
