// Stand-in for the report manager program (not in this code), which the client starts beside itself
// (ReportLauncher.ReportRunner) with one argument of <sep>-joined fields: the option (ReportDesigner, ROI), then for
// a report the dialog and credential flags and the report file, for ROI settings the client's window handle. It
// records each start: one line in AAReportManager.runs.log beside itself (time, option, the other fields). It opens
// no window, so it reports no window handles back to the client. Exit code 0.
using System;
using System.IO;

namespace AAReportManager
{
    static class Program
    {
        static int Main(string[] args)
        {
            string[] fields = string.Join(" ", args).Split(new[] { "<sep>" }, StringSplitOptions.None);
            string line = string.Format("{0:o}\t{1}", DateTime.UtcNow, string.Join("\t", fields));
            string record = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AAReportManager.runs.log");
            using (FileStream stream = new FileStream(record, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            using (StreamWriter writer = new StreamWriter(stream))
                writer.WriteLine(line);
            return 0;
        }
    }
}
