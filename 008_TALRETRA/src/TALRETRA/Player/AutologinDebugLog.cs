/*
 * Appends one line of text to a fixed file path, and any failure is silently swallowed.
 */
using System.IO;

namespace TALRETRA.Player
{
	public class AutologinDebugLog
	{
		private const string LogFilePath = "E:\\AutologinLogFile.txt";

		public static void AddToFile(string contents)
		{
			try
			{
				FileStream stream = new FileStream("E:\\AutologinLogFile.txt", FileMode.OpenOrCreate, FileAccess.Write);
				StreamWriter streamWriter = new StreamWriter(stream);
				// OpenOrCreate starts writing at offset zero, so this seek is what makes each call
				// append instead of overwrite.
				streamWriter.BaseStream.Seek(0L, SeekOrigin.End);
				streamWriter.WriteLine(contents);
				streamWriter.Flush();
				streamWriter.Close();
			}
			catch
			{
			}
		}
	}
}
