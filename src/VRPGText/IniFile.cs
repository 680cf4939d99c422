/*
 * Reads and writes keys in the one INI file named by path, through the Windows
 * WritePrivateProfileString and GetPrivateProfileString calls.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace VRPGText
{
	public class IniFile   
	{
		public string path;

		[DllImport("kernel32")]
		private static extern long WritePrivateProfileString(string section, string key,	string val,	string filePath); 
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString
			( string section, string key, string def, StringBuilder retVal,
			int size, string filePath);

		public IniFile (string INIPath)
		{
			path = INIPath;
		}

		public void IniWriteValue (string Section, string Key, string Value) 
		{
			WritePrivateProfileString(Section, Key, Value, this.path);
		}

		/// <summary>
		/// A missing key returns the "" default, and a value that does not fit the 255-character
		/// buffer comes back cut short.
		/// </summary>
		public string IniReadValue (string Section, string Key)
		{
			StringBuilder temp = new StringBuilder(255);
			int i = GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
			return temp.ToString(); 
		}
	}
}
