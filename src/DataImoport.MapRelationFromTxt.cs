/*
 * Maps HIS dictionary rows to insurance catalogue entries from a '|'-separated GB2312 text file.
 * For each line, every dtHis row whose itemCode equals the line's first field triggers a catalogue
 * lookup by the line's insurance code and then one insert-or-update request to 09010040. A line
 * matching several rows therefore sends several requests, and a line matching none sends nothing.
 * Failures are counted and returned negated, and any exception, such as a line with fewer than
 * four fields, ends the import with -1.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DordaVik
{
    partial class DataImoport
    {
        /// <summary>
        /// Catalogue query service that turns an insurance code into its directory ID.
        /// </summary>
        MIIrisServices mis = new MIIrisServices();

        public JObject ImportToMapRelationFromTxt(string filePath, int directoryType, DataTable dtHis, UIProcessBar ProcessBar)
        {
            int executeErrorNumber = 0;
            int executeNumber = 0;
            string errMsg = "";

            string directoryTypeName = "";
            try
            {
                // Read once only to set the bar's maximum; the line count matches the GB2312 pass
                // below because line breaks are plain ASCII bytes in both.
                string[] lines = System.IO.File.ReadAllLines(@filePath);
                int totalNumber = lines.Length;
                ProcessBar.Maximum = totalNumber;

                // Only 0, 1 and 2 get a type name; other values send an empty HisTypeName.
                if (directoryType == 0)
                    directoryTypeName = "药品";
                else if (directoryType == 1)
                    directoryTypeName = "诊疗";
                else if (directoryType == 2)
                    directoryTypeName = "材料";

                // This second pass decodes as GB2312, unlike the counting pass above.
                using (StreamReader sr = new StreamReader(@filePath, Encoding.GetEncoding("gb2312")))
                {
                    Encoding e = Encoding.UTF8;
                    while (!sr.EndOfStream)
                    {
                        ProcessBar.Value = executeNumber + 1;
                        string line = sr.ReadLine();
                        Application.DoEvents();
                        Byte[] bytes = e.GetBytes(line);
                        string line2 = e.GetString(bytes);
                        string[] list = line2.Split('|');
                        // Field 0 is the HIS code compared with itemCode, and fields 2 and 3 are
                        // the insurance code and name, so each line needs at least four fields.
                        string hishospidalcode = list[0];
                        string medhospidalcode = list[2];
                        string medhospidaldesc = list[3];

                        //先遍历hiscontrastdicINC表，通过当前的行的数据和hiscontrastdicINC表的数据进行匹配找出对照关系
                        foreach (DataRow drH in dtHis.Rows)
                        {
                            #region 遍历

                            string hishospidalcode2 = drH["itemCode"].ToString();//项目编码
                            string hishospidaldesc2 = drH["itemDesc"].ToString();//项目名称
                            string mapID = drH["MapID"].ToString();//对照ID  
                            string DicID = drH["ID"].ToString();//字典ID

                            if (hishospidalcode == hishospidalcode2)
                            {
                                JObject directoryJson = new JObject();
                                directoryJson.Add("currentPage", "1");
                                directoryJson.Add("pageSize", "50"); //pagesize为50
                                directoryJson.Add("serviceCode", "09010042");
                                directoryJson.Add("directoryType", directoryType + 1);//0药品 1诊疗 2材料   医保接口传递+1
                                directoryJson.Add("directoryCode", medhospidalcode);//医保码
                                directoryJson.Add("directoryDr", Global.inf.interfaceDr);
                                // Looks up the catalogue entry for this insurance code and type,
                                // e.g. directoryType 0 is sent as 1.
                                JObject directoryList = mis.getMIDirectoryByPagination(directoryJson);
                                // Only the first returned row is used, so when several entries
                                // match, the mapping points at row 0.
                                string directoryID = JsonHelper.getDestValue(directoryList, "result.rows[0].medInsuDirectoryID");//获得目录ID

                                JArray jarr = new JArray();
                                dynamic RSRobj = new JObject();

                                //新增
                                if (mapID == "0")
                                {
                                    RSRobj.ID = "";
                                }
                                //修改
                                else
                                {
                                    RSRobj.ID = mapID;
                                }

                                RSRobj.HospitalDr = Global.inf.hospitalDr;
                                RSRobj.updateUserID = Global.user.ID;
                                RSRobj.InterfaceDr = Global.inf.interfaceDr;
                                RSRobj.HISCode = hishospidalcode2;//医院码
                                RSRobj.HISName = hishospidaldesc2;//医院码名称
                                RSRobj.ChargeItemDr = DicID; //字典内码!
                                RSRobj.DiretoryDr = directoryID; //目录内码
                                RSRobj.State = 1; // 1['有效'] 2['无效'] 业务指定数值！！必填
                                RSRobj.HisType = directoryType + 1;//0药品 1诊疗 2材料   医保接口传递+1
                                RSRobj.HisTypeName = directoryTypeName;
                                RSRobj.InsuCode = medhospidalcode;//医保码
                                RSRobj.InsuName = medhospidaldesc;//医保码名称
                                RSRobj.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");//字符串格式：2019-07-30 21:50:06

                                jarr.Add(RSRobj);

                                // Each mapping goes in its own request holding a one-element
                                // params array.
                                JObject request = new JObject();
                                request.Add("params", jarr);
                                request.Add("code", "09010040");

                                JObject resultJson = invoker.invokeInsuService(request.ToString(), "插入对照信息");
                                
                                // Failures are counted and their messages joined as in the table
                                // import, each one putting another CRLF in front.
                                if (resultJson["errorCode"].ToString()!="0")
                                {
                                    executeErrorNumber++;
                                    errMsg = "\r\n" + errMsg + resultJson["errorMessage"].ToString();
                                }
                            }
                            #endregion
                        }

                        //进度更新
                        executeNumber++;
                    }
                }

                return JsonHelper.setExceptionJson(0 - executeErrorNumber, errMsg, null);
            }
            catch (Exception e)
            {
                return JsonHelper.setExceptionJson(-1, "ImportToMapRelation", e.Message);
            }
        }

    }
}
