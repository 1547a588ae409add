/*
 * Reads and writes key-value pairs in a Windows INI file through the kernel32 private-profile
 * functions. The constructor resolves the path once, defaulting to sciAudio.ini in the current
 * directory, and every method uses sciAudio as the section when none is given. Deleting passes
 * null values to Write, which the API treats as removing the key or the whole section.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace NSISPublisher
{
    class IniFile
    {
        public static string prog = "sciAudio";
        //Imports
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern long WritePrivateProfileString(string Section, string Key, string Value, string FilePath);
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        string path;
        public IniFile(string IniPath = null)
        {
            path = new FileInfo(IniPath ?? prog + ".ini").FullName;
        }
        //Read value
        public string Read(string Key, string Section = null)
        {
            StringBuilder RetVal = new StringBuilder(255);
            // The 255-character buffer caps returned values at 254 characters, and a missing key
            // yields the empty default.
            GetPrivateProfileString(Section ?? prog, Key, "", RetVal, 255, path);
            return RetVal.ToString();
        }
        //Write value
        public void Write(string Key, string Value, string Section = null)
        {
            WritePrivateProfileString(Section ?? prog, Key, Value, path);
        }

        public void DeleteKey(string Key, string Section = null)
        {
            Write(Key, null, Section ?? prog);
        }

        public void DeleteSection(string Section = null)
        {
            Write(null, null, Section ?? prog);
        }

        public bool KeyExists(string Key, string Section = null)
        {
            // A key stored with an empty value also reports false.
            return Read(Key, Section).Length > 0;
        }
    }
}
