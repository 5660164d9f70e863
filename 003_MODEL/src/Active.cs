/*
 * Plain data holder for one Active record: four fields, each exposed through a property that
 * stores and returns the value unchanged, with no checks.
 */
namespace MODEL
{
	/// <summary>
	/// 实体类Active 。
	/// </summary>
	public class Active
	{
		public Active()
		{}
		#region Model
		private int _activeid;
		private string _activename;
		private string _activeinfo;
		/// <summary>
		/// Starts at 0, and nothing here counts, bounds or caps it.
		/// </summary>
		private int _activeagreenum;
		public int ActiveID
		{
			set{ _activeid=value;}
			get{return _activeid;}
		}
		public string ActiveName
		{
			set{ _activename=value;}
			get{return _activename;}
		}
		public string ActiveInfo
		{
			set{ _activeinfo=value;}
			get{return _activeinfo;}
		}
		public int ActiveAgreeNum
		{
			set{ _activeagreenum=value;}
			get{return _activeagreenum;}
		}
		#endregion Model

	}
}
