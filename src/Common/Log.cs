/*
 * Appends text to files under a directory, creating the directory first. Backslashes in every
 * directory or path argument are turned into the local separator before use, and the file name
 * given to the constructor is the target of both write methods.
 */
using System.IO;
using System.Text;

namespace DordaVik.Common
{
    /// <summary>
    /// 日志与交换文件：写入 目录\文件名，目录不存在时创建
    /// </summary>
    public class Log
    {
        private string path;
        private string fileName;

        public Log(string path, string fileName)
        {
            this.path = Local(path);
            this.fileName = fileName;
        }

        //追加写入一段文本（日志为UTF-8；.in交换文件按医保客户端的GB2312）
        public void Write(string content)
        {
            Directory.CreateDirectory(path);
            // A name ending in ".in" is written as GB2312 and any other name as UTF-8 without a
            // byte-order mark; each entry gets a trailing CRLF.
            File.AppendAllText(Path.Combine(path, fileName), content + "\r\n", fileName.EndsWith(".in") ? Encoding.GetEncoding("gb2312") : new UTF8Encoding(false));
        }

        //追加写入一行（导出文件用，dir为文件所在目录，按医保客户端的GB2312）
        public void WriteLargeText(string dir, string content)
        {
            dir = Local(dir);
            Directory.CreateDirectory(dir);
            using (StreamWriter sw = new StreamWriter(Path.Combine(dir, fileName), true, Encoding.GetEncoding("gb2312")))
            {
                sw.WriteLine(content);
            }
        }

        public void DeleteFile(string fullPath)
        {
            fullPath = Local(fullPath);
            if (File.Exists(fullPath)) File.Delete(fullPath);
        }

        //路径中的\按本机目录分隔符（Mono下建目录、判断文件存在时不映射反斜杠）
        private static string Local(string p)
        {
            return p.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
