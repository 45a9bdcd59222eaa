/*
 * Holds process-wide state in static fields for the other classes to share, along with the logging
 * and file helpers used around interface calls. Every log writer builds its directory from
 * curEvt.path plus \Log and a per-day file name, so curEvt must be assigned before the first log
 * call. The writeLog overloads write to the _YB.Log file and the writeLog_Iris overloads to the
 * _iris.Log file. The single-argument forms add a timestamp banner before the content, and the
 * three-argument forms record a trade name with its input and output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordaVik.Common;
using System.IO;
using System.Reflection;

namespace DordaVik.Variables
{
  public  static class Global
    {
        public static IrisConfigue hisConfig;
        public static IrisConfigue insuConfig;
        public static InterfaceInfo inf;

        public static Patients pat;
        public static Settlements Set;

        public static currentEnvironment curEvt;
        public static User user;

        /// <summary>
        /// Directory of the executing assembly, computed once when the class is first used.
        /// </summary>
        public static string currentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);



        public static string businessType;
        public static void writeLog(string content)
        {
            string path = curEvt.path + @"\Log";
            // One file name per calendar day: the current date as yyyy-MM-dd followed by _YB.Log,
            // so all entries from the same day target the same file.
            string fileName = System.DateTime.Now.ToString("yyyy-MM-dd") + @"_YB.Log";
            Log log = new Log(path, fileName);
            string temContnet = "**********" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + @"***********" + "\r\n";
            log.Write(temContnet + content);
        }

        /// <summary>
        /// Returns true only when funNO exactly matches one of the listed codes. The match is
        /// case-sensitive and untrimmed, so "2101a" or " 2101" give false, and null also gives
        /// false.
        /// </summary>
        public static bool IsNeedEncrypt(string funNO)
        {
            List<string> noList = new List<string>() { "10000", "9001", "9002", "1101", "1201", "2001", "2101", "2101A", "2102", "2102A", "2103", "2201", "2202", "2203", "2203A", "2204", "2205", "2206", "2207", "2208", "2301", "2302", "2303", "2304", "2305", "2401", "2402", "2403", "2404", "2405", "2501", "2501A", "2502", "2503", "2504", "2505", "2506", "2601", "3101", "3102", "5101", "5102", "5201", "5202", "5203", "5204", "5205", "5206", "5301", "5302", "5303", "5304", "5401", "5402","1160","5260","3261" };
            if (noList.Contains(funNO))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static void writeLog(string tradeName, string inParam, string outParam)
        {
            string path = curEvt.path + @"\Log";
            string fileName = System.DateTime.Now.ToString("yyyy-MM-dd") + @"_YB.Log";
            Log log = new Log(path, fileName);
            // The ffff format adds ten-thousandths of a second, so entries written within the same
            // second can still be told apart.
            string temContnet = "****************************交易开始(" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + @")****************************" + "\r\n";
            temContnet = temContnet + "交易名称：" + tradeName + "\r\n";
            temContnet = temContnet + "交易入参：" + inParam + "\r\n";
            temContnet = temContnet + "交易出参：" + outParam + "\r\n";

            log.Write(temContnet);
        }
        public static void writeLog_Iris(string content)
        {
            string path = curEvt.path + @"\Log";
            string fileName = System.DateTime.Now.ToString("yyyy-MM-dd") + @"_iris.Log";
            Log log = new Log(path, fileName);
            string temContnet = "**********" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + @"***********" + "\r\n";
            log.Write(temContnet + content);
        }



        public static void writeLog_Iris(string tradeName, string inParam, string outParam)
        {
            string path = curEvt.path + @"\Log";
            string fileName = System.DateTime.Now.ToString("yyyy-MM-dd") + @"_iris.Log";
            Log log = new Log(path, fileName);
            string temContnet = "****************************交易开始(" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + @")****************************" + "\r\n";
            temContnet = temContnet + "交易名称：" + tradeName + "\r\n";
            temContnet = temContnet + "交易入参：" + inParam + "\r\n";
            temContnet = temContnet + "交易出参：" + outParam + "\r\n";

            log.Write(temContnet);
        }

        /// <summary>
        /// Writes inParam to D:\MLDR\&lt;FileName&gt;.in, deleting any existing file of that name
        /// first so it holds only this content. FileName is trimmed, so surrounding spaces do not
        /// reach the file name.
        /// </summary>
        public static void writeInFile(string FileName, string inParam)
        {
            string path = @"D:\MLDR";
            string fileName = FileName.Trim() + ".in";
            Log log = new Log(path, fileName.Trim());
            log.DeleteFile(path + "\\" + fileName);
            log.Write(inParam);

        }

        /// <summary>
        /// Uses the same directory and .in name as writeInFile but deletes nothing first, and
        /// passes the directory path with the text to WriteLargeText.
        /// </summary>
        public static void writeInFileOfExport(string FileName, string inParam)
        {
            string path = @"D:\MLDR";
            string fileName = FileName.Trim() + ".in";
            Log log = new Log(path, fileName.Trim());
            log.WriteLargeText(path, inParam);

        }



    }
}
