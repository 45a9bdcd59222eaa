/*
 * Imports a pipe-delimited text file, read as GB2312, into remote dictionary or directory tables
 * line by line while advancing a progress bar. ImportToDictionaryDataDetail first registers each
 * line's category through mis.insertDictionary, then buffers detail rows and sends them through
 * mis.insertDictionaryDataDetail in batches of 50. ImportToDirectory builds one row per line
 * according to the directory type and sends batches of a caller-chosen size through
 * applyDataToIris. Both read the file twice: once to count lines for the bar and the final-batch
 * check, then again as a stream.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DordaVik.Business;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using DordaVik.Helper;
using Sunny.UI;

namespace DordaVik
{
    partial class DataImoport
    {
        /// <summary>
        /// 本地医保字典导入到his医保字典中
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns>导入结果值</returns>
        public JObject ImportToDictionaryDataDetail(string filePath, UIProcessBar ProcessBar)
        {
            // k is the zero-based index of the current line; errorCount counts failed batch sends,
            // not failed rows.
            int errorCount = 0, k = 0;
            string resultValue = "";
            try
            {
                // This first read only supplies the line count used for the bar maximum and for
                // spotting the last line.
                string[] aryLine = File.ReadAllLines(filePath);
                dynamic jarray = new JArray();
                int lineCount = aryLine.Length;
                ProcessBar.Maximum = lineCount;
                using (StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding("gb2312")))
                {
                    Encoding resultEncoding = Encoding.UTF8;    
                    while (!sr.EndOfStream)
                    {
                        //更新Bar显示
                        ProcessBar.Value = k + 1;
                        //读取一行数据，以"\n"为换行标志
                        string Trial = sr.ReadLine();
                        //（1）、更新UI界面
                        Application.DoEvents();
                        byte[] byteArray = resultEncoding.GetBytes(Trial);
                        string finalResult = resultEncoding.GetString(byteArray);
                        string[] Arry = finalResult.Split('|');
                        dynamic jo = new JObject();
                        string getID = "";
                        // Field 0 is the category and field 2 and 3 are read below, so a line with
                        // fewer than four fields throws and ends in the catch result.
                        string category = Arry[0].ToString();
                         
                        JObject jm = new JObject();
                        jm.Add("HospitalDr", Global.inf.hospitalDr);
                        jm.Add("InterfaceDr", Global.inf.interfaceDr);
                        jm.Add("InsuCode", category);

                        // Runs once per line, before any batching; a failure returns at once, but
                        // batches already sent stay sent.
                        JObject queryResult = mis.insertDictionary(jm);
                        if (JsonHelper.parseIrisRtnValue(queryResult, out _) != 0)//同步字典主表
                        {
                            return JsonHelper.setExceptionJson(-1, "insertDictionary", "导入的医保字典类型" + category + "在医保字典主表HB_Dictionary中不存在,插入主表数据失败！");
                        }
                        // The returned HBDictionaryDr links every detail row of this line to its
                        // dictionary master record.
                        getID = JsonHelper.getDestValue(queryResult, "data.HBDictionaryDr");
                        if (getID == "")
                        {
                            return JsonHelper.setExceptionJson(-1, "insertDictionary", "HBDictionaryDr返回值为空");
                        }
                        jo.ID = "";
                        jo.updateUserID = Global.user.ID;
                        jo.HospitalDr = Global.inf.hospitalDr;
                        jo.InterfaceDr = Global.inf.interfaceDr;
                        jo.HBDictionaryDr= getID;
                        jo.Code = Arry[2].ToString();
                        jo.Descripts = Arry[3].ToString();
                        // The pinyin search code is filled with the category from field 0, the
                        // same value sent as InsuCode.
                        jo.PinyinSearchCode = Arry[0].ToString();
                        jarray.Add(jo);
                        // Sends after every 50th line, e.g. for 120 lines at k = 49 and k = 99;
                        // the array is then reset so rows are never sent twice.
                        if ((k+1) % 50 == 0 && k != 0)
                        {
                            JObject resultJo = mis.insertDictionaryDataDetail(jarray);
                            if (resultJo["errorCode"].ToString() != "0")
                            {
                                errorCount++;
                                // Each failure rebuilds the text as a line break, the earlier
                                // text, then the new message.
                                resultValue = "\r\n" + resultValue + resultJo["errorMessage"].ToString();
                            }
                            jarray = new JArray();
                        }
                        // Flushes the leftover partial batch on the last line, e.g. the final 20
                        // rows of 120; when the count is a multiple of 50 the check above already
                        // sent it.
                        if ((k+1) == lineCount && (k+1) % 50 !=0)
                        {
                            JObject resultJo = mis.insertDictionaryDataDetail(jarray);
                            if (resultJo["errorCode"].ToString() != "0")
                            {
                                errorCount++;
                                resultValue = "\r\n" + resultValue + resultJo["errorMessage"].ToString();
                            }
                            jarray = new JArray();
                        }
                        k++;
                    }
                }
                // The code is zero minus the failed batch count, so 0 means every batch succeeded.
                return JsonHelper.setExceptionJson(0 - errorCount, resultValue, null);//导入失败的记录条数

            }
            catch (Exception e)
            {
                // Any exception, including a missing field or an unreadable file, gives code -1
                // with its message.
                return JsonHelper.setExceptionJson(-1, "ImportToDirectory", e.Message);
            }
        }
        /// <summary>
        /// 本地目录导入到his目录中
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="directoryType">目录类型：0-药品、1-医疗服务项目、2-医用材料</param>
        /// <returns>导入结果值</returns>
        public JObject ImportToDirectory(string filePath,int directoryType,int size, UIProcessBar ProcessBar)
        {
            // Same counters as the dictionary import, with batch size set by size.
            int errorCount = 0;int k = 0;
            string resultValue = "";
            try
            {
                string[] aryLine = File.ReadAllLines(filePath);
                dynamic jarray = new JArray();
                int lineCount = aryLine.Length;
                ProcessBar.Maximum = lineCount;
                using (StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding("gb2312")))
                {
                    Encoding resultEncoding = Encoding.UTF8;
                    while (!sr.EndOfStream)
                    {
                        //更新Bar显示
                        ProcessBar.Value = k + 1;
                        //读取一行数据，以"\n"为换行标志
                        string Trial = sr.ReadLine();
                        //（1）、更新UI界面
                        Application.DoEvents();
                        byte[] byteArray = resultEncoding.GetBytes(Trial);
                        string finalResult = resultEncoding.GetString(byteArray);
                        string[] Arry = finalResult.Split('|');
                        // A directoryType other than 0, 1 or 2 adds no row, yet the batch checks
                        // below still fire at the same line counts and may send an empty array.
                        if (directoryType == 0)
                        {
                            jarray.Add(GetDrugsJsonByTxt(Arry));
                        }
                        else if (directoryType == 1)
                        {
                            jarray.Add(GetMedicalServiceJsonByTxt(Arry));
                        }
                        else if (directoryType == 2)
                        {
                            jarray.Add(GetMaterialJsonByTxt(Arry));
                        }
                        string hospitalDr = "09010035"; 
                        if ((k+1) % size == 0 && k != 0)
                        {
                            JObject resultJo = applyDataToIris(hospitalDr, jarray);
                            if (resultJo["errorCode"].ToString() != "0")
                            {
                                errorCount++;
                                resultValue = "\r\n" + resultValue + resultJo["errorMessage"].ToString();
                            }
                            jarray = new JArray();
                        }
                        if ((k+1) == lineCount && (k+1) % size != 0)
                        {
                            JObject resultJo = applyDataToIris(hospitalDr, jarray);
                            if (resultJo["errorCode"].ToString() != "0")
                            {
                                errorCount++;
                                resultValue = "\r\n" + resultValue + resultJo["errorMessage"].ToString();
                            }
                            jarray = new JArray();
                        }
                        k++;
                    }
                }
                // As in the dictionary import, a negative code counts failed batches and the
                // message holds their concatenated errors.
                return JsonHelper.setExceptionJson(0 - errorCount, resultValue, null);

            }
            catch (Exception e)
            {
                return JsonHelper.setExceptionJson(-1, "ImportToDirectory", e.Message);
            }
        }
    }
}
