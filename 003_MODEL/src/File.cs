/*
 * Holds one FILES row, an id, a name and a path, as plain properties with no checks.
 */
namespace MODEL
{
	/// <summary>
	/// 实体类File 。
	/// </summary>
	public class File
	{
		public File()
		{}
		#region Model
		private int _fileid;
		private string _filename;
		private string _filepath;
		/// <summary>
		/// Zero until set; a missing row leaves it at 0.
		/// </summary>
		public int FileID
		{
			set{ _fileid=value;}
			get{return _fileid;}
		}
		public string FileName
		{
			set{ _filename=value;}
			get{return _filename;}
		}
		public string FilePath
		{
			set{ _filepath=value;}
			get{return _filepath;}
		}
		#endregion Model

	}
}
