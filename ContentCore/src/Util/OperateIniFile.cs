using System;
using System.IO;

namespace ContentCore.Util
{
    /// <summary>
    /// The program's own settings: config.ini beside the program.
    /// </summary>
    public static class OperateIniFile
    {
        private static readonly IniFiles ini = new IniFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini"));

        /// <summary>
        /// The value of key in section; "" when it is not set.
        /// </summary>
        public static string ReadInIPara(string section, string key)
        {
            return ini.IniReadValue(section, key);
        }

        public static void WriteIniPara(string section, string key, string value)
        {
            ini.IniWriteValue(section, key, value);
        }
    }
}
