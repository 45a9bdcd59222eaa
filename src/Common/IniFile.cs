/*
 * Reads one value from an INI-style file by scanning it line by line. The constructor only stores
 * the path, and every lookup rereads the whole file with the system default encoding.
 */
using System.IO;
using System.Text;

namespace DordaVik.Common
{
    /// <summary>
    /// INI配置文件读取（INSUConfigure.ini）
    /// </summary>
    class IniFile
    {
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        //读取[section]下key的值，找不到时返回空串
        public string ReadValue(string section, string key)
        {
            string curSection = "";
            foreach (string line in File.ReadAllLines(path, Encoding.Default))
            {
                string s = line.Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    curSection = s.Substring(1, s.Length - 2).Trim();
                    continue;
                }
                int i = s.IndexOf('=');
                // Section and key compare case-insensitively and the first match wins; a line with
                // no '=' or a leading '=' is skipped, and lines before any header belong to
                // section "".
                if (i > 0 && curSection.Equals(section, System.StringComparison.OrdinalIgnoreCase)
                    && s.Substring(0, i).Trim().Equals(key, System.StringComparison.OrdinalIgnoreCase))
                {
                    return s.Substring(i + 1).Trim();
                }
            }
            return "";
        }
    }
}
