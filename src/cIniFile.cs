/*
 * Reads and writes string values in one INI file through the kernel32 profile-string functions.
 * The file path is fixed at construction, and any exception from those calls is swallowed.
 */
using System.Text;
using System.Runtime.InteropServices;
namespace ReportRuby
{
    public class cIniFile
    {
        //PRIVATE DECLARATIONS
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,
                string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
                 string key, string def, StringBuilder retVal,
            int size, string filePath);

        private string Path="";
        

        //CONSTRUCTOR -- Specify INI to Use
        
        public  cIniFile(string path) 
        {
            Path = path;
        }
        //Write Data to the INI File
        public  void IniWriteValue(string section,string key, string value)
        {
            try { WritePrivateProfileString(section, key, value, Path); }
            catch { }
        }
        //Read Data Value From the Ini File
        public string IniReadValue(string section,string key,string defaultValue)
        {
            // Values longer than 254 characters come back cut short, since the 255-character
            // buffer includes the terminating null; a missing key yields defaultValue.
            StringBuilder temp=new StringBuilder(255);
            try { GetPrivateProfileString(section, key, defaultValue, temp, 255, Path); }
            catch { }
            return temp.ToString();
        }
     }
}
