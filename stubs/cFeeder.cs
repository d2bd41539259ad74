using System;
using System.Diagnostics;
using System.IO;

namespace ReportRuby
{
    /// <summary>
    /// Stand-in for the lift dispatch system that writes the "Рубин" log: each line of standard
    /// input "УМС;ПКЛ;address;event text[;yyyy-MM-dd HH:mm]" becomes one entry of source
    /// "ДКСРубин". The time, when given, is set on the entry's file in Mono's local log
    /// (MONO_EVENTLOG_TYPE=local:folder), which Mono reads back as TimeWritten.
    /// </summary>
    public static class cFeeder
    {
        static void Main()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Write(line);
            }
        }

        public static void Write(string line)
        {
            string[] f = line.Split(';');
            if (!EventLog.SourceExists("ДКСРубин"))
            {
                EventLog.CreateEventSource("ДКСРубин", "Рубин");
            }
            EventLog.WriteEntry("ДКСРубин", f[3], EventLogEntryType.Information, int.Parse(f[0]),
                short.Parse(f[1]), System.Text.Encoding.Default.GetBytes(f[2]));
            if (f.Length > 4)
            {
                string dir = Path.Combine(Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE").Substring(6), "Рубин");
                File.SetLastWriteTime(Path.Combine(dir, Directory.GetFiles(dir, "*.log").Length + ".log"),
                    DateTime.ParseExact(f[4], "yyyy-MM-dd HH:mm", null));
            }
        }
    }
}
