/*
 * Plain data for XML serialization: a task name, an application path and a log-off-or-lock code.
 */
namespace TALRETRA.Player
{
	public class AutologinControl
	{
		public string TaskName;

		public string ApplicationPath;

		public int LogOfforLock;
	}
}
