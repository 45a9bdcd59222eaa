/*
 * Reads a '|'-separated text file, turns each line into a catalogue record of the chosen type and
 * submits the records through applyDataToIris in batches of size lines, moving the progress bar
 * once per line. Failed batches are counted and their messages collected, and the result carries
 * minus that count. Any exception ends the import with -1, and this includes the modulo when size
 * is 0.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using Sunny.UI;

namespace DordaVik
{
    partial class DataImoport
    {


        /// <summary>
        /// 批量添加医保字典（依目录类型）
        /// </summary>
        /// <returns></returns>
        public JObject ImportToDirectoryNew(string filePath, int directoryType, int size, UIProcessBar ProcessBar)
        {
            int number = 0;
            string message = "";
            try
            {
                string[] lines = File.ReadAllLines(filePath);
                dynamic list = new JArray() { };
                int i = lines.Length;
                ProcessBar.Maximum = i;
                #region save by sheet index number
                for (int t = 0; t < i; t++)
                {
                    ProcessBar.Value = t + 1;
                    // Pumps pending window messages so the bar repaints during this synchronous
                    // loop.
                    System.Windows.Forms.Application.DoEvents();
                    string[] fields = lines[t].Split('|');
                    string serviceCode = string.Empty;
                    if (directoryType == 0)
                    {
                        list.Add(GetDrugsJsonByTxt(fields));
                        serviceCode = "09010035";
                    }
                    else if (directoryType == 1)
                    {
                        list.Add(GetMedicalServiceJsonByTxt(fields));
                        serviceCode = "09010035";
                    }
                    else if (directoryType == 2)
                    {
                        list.Add(GetMaterialJsonByTxt(fields));
                        serviceCode = "09010035";
                    }
                    else
                    {
                        // Any other directoryType adds no record, but batches are still submitted
                        // at the same line counts.
                        serviceCode = "09010035";
                    }
                    int n = t + 1;
                    if (n % size == 0 && t != 0)
                    {
                        JObject result = applyDataToIris(serviceCode, list);
                        if (result["errorCode"].ToString() != "0")
                        {
                            number++;
                            message = "\r\n" + message + result["errorMessage"].ToString();
                        }
                        list = new JArray() { };
                    }
                    if (n == i && n % size != 0)
                    {
                        JObject result = applyDataToIris(serviceCode, list);
                        if (result["errorCode"].ToString() != "0")
                        {
                            number++;
                            message = "\r\n" + message + result["errorMessage"].ToString();
                        }
                        list = new JArray() { };
                    }
                }
                #endregion
                return JsonHelper.setExceptionJson(0 - number, message, null);
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "ImportToDirectory", ex.Message);
            }
        }
    }
}
