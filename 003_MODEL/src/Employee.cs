/*
 * Holds one EMPLOYEE row as plain get/set properties over private fields, with no checks. The DAL
 * fills it from a reader and writes each property back as a parameter.
 */
namespace MODEL
{
	/// <summary>
	/// 实体类Employee 。
	/// </summary>
	public class Employee
	{
		public Employee()
		{}
		#region Model
		private int _employeeid;
		private string _employeename;
		/// <summary>
		/// Stored and compared as given; the login query matches it against the pwd column.
		/// </summary>
		private string _password;
		private string _level;
		/// <summary>
		/// "1" is online; any other value is offline.
		/// </summary>
		private string _state;
		private string _mobile;
		public int EmployeeID
		{
			set{ _employeeid=value;}
			get{return _employeeid;}
		}
		public string EmployeeName
		{
			set{ _employeename=value;}
			get{return _employeename;}
		}
		public string Password
		{
			set{ _password=value;}
			get{return _password;}
		}
		public string Level
		{
			set{ _level=value;}
			get{return _level;}
		}
		public string State
		{
			set{ _state=value;}
			get{return _state;}
		}
		public string Mobile
		{
			set{ _mobile=value;}
			get{return _mobile;}
		}
		#endregion Model

	}
}
