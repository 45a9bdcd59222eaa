/*
 * Static helpers used elsewhere: Unix-epoch timestamps in milliseconds or seconds, counting a
 * substring and picking one field from a delimited string, unzipping an archive with a status code
 * instead of an exception, and appending quotes or delimiter characters to build parameter
 * strings. None of the types hold state, so the methods can be called in any order.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace DordaVik.Common
{
    public static class TimeStamp
    {
        /// <summary>
        /// 获取13位时间戳
        /// </summary>
        /// <returns></returns>
        public static long get13()
        {
            // Converting to UTC first keeps the result independent of the machine's time zone, and
            // the subtraction ignores the epoch value's unspecified Kind.
            TimeSpan ts = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1);
            // The cast truncates the fractional milliseconds, which gives a 13-digit value for
            // current dates.
            return (long)ts.TotalMilliseconds;
        }

        /// <summary>
        /// 获取10位时间戳
        /// </summary>
        /// <returns></returns>
        public static long get10()
        {
            TimeSpan ts = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1);
            // Whole seconds, truncated, so this equals get13() divided by 1000 when both are read
            // at the same instant.
            return (long)ts.TotalSeconds;
        }

    }

    public class tools
    {
        public static int CountOccurrences(string str, string subStr)
        {
            int count = 0;
            int index = -1;
            // Each search resumes at the end of the last match. For "a|b|c" and "|", matches at 1
            // and 3 are found, and the next search from 4 ends the loop with 2.
            while ((index = str.IndexOf(subStr, index + 1)) != -1)
            {
                count++;
                index += Math.Max(subStr.Length - 1, 0);
            }
            return count;
        }


        public static string getDestPosStrBySpliter(string source,int pos,string spliter = "|")
        {
            // StringSplitOptions.None keeps empty fields, so "a||c" with pos 2 yields an empty
            // string.
            string[] sArray = source.Split(new[] { spliter }, StringSplitOptions.None);
            // pos is 1-based, so "a|b|c" with pos 2 returns "b". A pos below 1 or above the field
            // count throws IndexOutOfRangeException.
            return sArray[pos-1];
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="sourcePath">原始路劲</param>
        /// <param name="destPath">目标路劲</param>
        /// <param name="error">出错提示信息</param>
        /// <returns></returns>
        public static int ExtractFile(string sourcePath,string destPath,out string error) {
            // Returns 0 on success and -1 on failure, and error is non-empty only on failure.
            error = "";
            try
            {
                if (!File.Exists(sourcePath))
                {
                    error = "原始文件不存在";
                    return -1;
                }

                //解压操作
                ZipFile.ExtractToDirectory(sourcePath, destPath);
                return 0;
            }
            catch (Exception ex) {
                // Any exception from extraction, such as a file that already exists in destPath or
                // a damaged archive, becomes -1 and a message instead of propagating.
                error ="提取文件异常：" + ex.Message;
                return -1;
            }
        }
    }

    class FileHandle
    {
        /// <summary>
        /// 文本双引号处理
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string quotedStr( string str)
        {
           // The text is wrapped as it is, and a null str gives just two quotes, since
           // concatenation treats null as empty.
           return "\"" + str + "\"";

        }

        public string SetParamsAHS(string sParam, int iIndex)
        {
            // 0 appends '^', 1 appends '|' and 2 appends '$'. Any other index falls back to '^',
            // so "abc" with 5 gives "abc^".
            switch (iIndex)
            {
                case 0:
                    return sParam + '^';
                case 1:
                    return sParam + '|';
                case 2:
                    return sParam + '$';

                default:
                    return sParam + '^';
            }
        }
    }
}
