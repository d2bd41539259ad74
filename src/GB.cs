using System.IO;
using System.Windows.Forms;

namespace ReportRuby
{
    /// <summary>
    /// Settings shared by the forms and Report: one INI file in the program's folder.
    /// </summary>
    static class GB
    {
        public static cIniFile INI = new cIniFile(Path.Combine(Application.StartupPath, "ReportRuby.ini"));
    }
}
