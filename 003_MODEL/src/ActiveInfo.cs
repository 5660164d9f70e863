/*
 * Plain data holder of three int values, each stored and returned unchanged; ActiveID has the same
 * name and type as the Active class's property.
 */
namespace MODEL
{
	/// <summary>
	/// 实体类ActiveInfo 。
	/// </summary>
	public class ActiveInfo
	{
		public ActiveInfo()
		{}
		#region Model
		private int _id;
		private int _activeid;
		private int _employeeid;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int ActiveID
		{
			set{ _activeid=value;}
			get{return _activeid;}
		}
		public int EmployeeID
		{
			set{ _employeeid=value;}
			get{return _employeeid;}
		}
		#endregion Model

	}
}
