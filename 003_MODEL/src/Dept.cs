/*
 * Plain data holder for one Dept record, an int ID and two strings, each property storing and
 * returning its field unchanged.
 */
namespace MODEL
{
	/// <summary>
	/// 实体类Dept 。
	/// </summary>
	public class Dept
	{
		public Dept()
		{}
		#region Model
		private int _deptid;
		private string _deptname;
		private string _deptintroduce;
		public int DeptID
		{
			set{ _deptid=value;}
			get{return _deptid;}
		}
		public string DeptName
		{
			set{ _deptname=value;}
			get{return _deptname;}
		}
		public string DeptIntroduce
		{
			set{ _deptintroduce=value;}
			get{return _deptintroduce;}
		}
		#endregion Model

	}
}
