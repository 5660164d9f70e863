/*
 * Plain data holder for one Notice record, whose properties store and return their fields
 * unchanged; System is imported for DateTime.
 */
using System;
namespace MODEL
{
	/// <summary>
	/// 实体类Notice 。
	/// </summary>
	public class Notice
	{
		public Notice()
		{}
		#region Model
		private int _noteid;
		private int _employeeid;
		private string _notename;
		private string _noteinfo;
		/// <summary>
		/// Holds DateTime.MinValue until set, and no time zone or kind is applied here.
		/// </summary>
		private DateTime _notetime;
		public int NoteID
		{
			set{ _noteid=value;}
			get{return _noteid;}
		}
		public int EmployeeID
		{
			set{ _employeeid=value;}
			get{return _employeeid;}
		}
		public string NoteName
		{
			set{ _notename=value;}
			get{return _notename;}
		}
		public string NoteInfo
		{
			set{ _noteinfo=value;}
			get{return _noteinfo;}
		}
		public DateTime NoteTime
		{
			set{ _notetime=value;}
			get{return _notetime;}
		}
		#endregion Model
	}
}
