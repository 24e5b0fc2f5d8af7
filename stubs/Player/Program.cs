// Stand-in for the task player program (not in this code). It takes the task file it is given
// ("<task file>" /source:<PlayerSource> ["/info:<text>"]) and records that it ran it: one line in
// Player.runs.log beside the player. Exit code 0 when the task file exists, 1 when it does not.
using System;
using System.IO;

namespace Automation.Player
{
    static class Program
    {
        static int Main(string[] args)
        {
            string task = args.Length > 0 ? args[0] : string.Empty;
            bool found = File.Exists(task);
            string line = string.Format("{0:o}\t{1}\t{2}\t{3}", DateTime.UtcNow, found ? "ran" : "missing", task,
                string.Join(" ", args, Math.Min(1, args.Length), Math.Max(0, args.Length - 1)));
            string record = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Player.runs.log");
            // Runs that start together take turns: Mono neither appends atomically nor keeps FileShare between processes,
            // so each run locks the file (a lock held elsewhere fails: try again) and writes at its end.
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    using (FileStream stream = new FileStream(record, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        stream.Lock(0, long.MaxValue);
                        stream.Seek(0, SeekOrigin.End);
                        writer.WriteLine(line);
                    }
                    break;
                }
                catch (IOException) when (attempt < 100)
                {
                    System.Threading.Thread.Sleep(50);
                }
            }
            return found ? 0 : 1;
        }
    }
}
