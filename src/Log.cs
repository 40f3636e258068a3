using System;
using System.IO;

namespace MacMBoxExport
{
	/// <summary>
	/// Error log of the product, kept in ErrorLog.txt under the user's local application data.
	/// </summary>
	public class Log
	{
		/// <summary>
		/// Appends one time-stamped line with the message, creating the log's folder.
		/// </summary>
		public static void WriteErrorLog(string strMessage)
		{
			string strDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Constants.PRODUCTROOTDIR, Constants.PRODUCTNAMEDIR);
			Directory.CreateDirectory(strDir);
			File.AppendAllText(Path.Combine(strDir, "ErrorLog.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + strMessage + Environment.NewLine);
		}
	}
}
