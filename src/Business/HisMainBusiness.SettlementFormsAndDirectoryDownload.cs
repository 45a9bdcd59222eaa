/*
 * Turns host-system requests into the state that settlement, directory download and
 * settlement-display steps need. GetSettlementHisInfo fills a new Patients object from the request
 * JSON according to a business-type code. Along the way it writes shared values into Global.pat,
 * Global.inf and Global.Set, which later steps read. DownloadDirectory chains a download, a file
 * save and a zip extraction, and stops at the first step that fails. The settlement-display
 * methods open a SettlementInfo dialog and map the button the cashier pressed to 0 or -1.
 * preSettlement_OutPat runs five steps in a fixed order (centre call 2206, HIS hand-off, code
 * conversion, sum check, display) and returns -1 at the first failure.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Common;
using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Windows.Forms;
using System.Xml;

namespace DordaVik.Business
{
    partial class HisMainBusiness
    {
        //按业务流水号设置流程参数
        public void GetSettlementHisInfo( string businessType, JObject joInparam,out Patients pat)
        {
            // pat is always a fresh Patients object, so a caller never sees values left over from
            // an earlier call through this out parameter; the Global objects written below do keep
            // values between calls.
            pat = new Patients();
            // A business type that matches no case leaves pat with only its default values and
            // touches no Global state.
            switch (businessType)
            {
                // M4 and M4C read nothing from the request, so the caller gets a default Patients
                // object back.
                case "M4"://门诊预结算
                    {
                        break;
                    }
                case "M4C"://门诊预结算撤销
                    {
                        break;
                    }
                case "M5"://门诊结算
                    {
                        // Outpatient settlement sets admType to 1; the inpatient Z4, Z4C, Z5 and
                        // Z5C cases set 2, and M5C leaves it at its default.
                        pat.admType = 1;
                        // partialFlag and operationType go into the shared Global.pat and
                        // Global.inf rather than into the returned pat, so code that reads Global
                        // sees them after this call returns.
                        DordaVik.Variables.Global.pat.partialFlag = JsonHelper.getDestValue(joInparam, "partialFlag");
                        DordaVik.Variables.Global.inf.operationType = JsonHelper.getDestValue(joInparam, "operationType");
                        // int.Parse throws if admID is empty or not numeric, and nothing in this
                        // method catches it, so the exception reaches the caller.
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));

                        pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                        
                        // This clears the region code on the shared Global.pat, not on the
                        // returned pat, so a value left there by an earlier visit does not carry
                        // over into this outpatient settlement.
                        DordaVik.Variables.Global.pat.insuplc_admdvs = "";
                        // A missing or empty inDays becomes 0, but a non-numeric value such as
                        // "3d" makes int.Parse throw; inTimes below follows the same rule.
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays")))
                        {
                            Global.Set.hospitalizationsDays = 0;
                        }
                        else
                        {
                            Global.Set.hospitalizationsDays = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays"));
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes")))
                        {
                            Global.Set.hospitalizationsTimes = 0;
                        }
                        else
                        {
                            Global.Set.hospitalizationsTimes = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes"));
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")))
                        {
                            Global.Set.hisAdmTime = "";
                        }
                        else
                        {
                            // Convert.ToDateTime parses with the current culture, and the result
                            // is rewritten in 24-hour yyyy-MM-dd HH:mm:ss form; text it cannot
                            // parse throws, while a missing value leaves an empty string.
                            Global.Set.hisAdmTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")))
                        {
                            Global.Set.hisDischargeTime = "";
                        }
                        else
                        {
                            Global.Set.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        // Four separate log entries are written without labels, in the order days,
                        // times, admission time, discharge time, so reading the log depends on
                        // that order.
                        Global.writeLog(DordaVik.Variables.Global.Set.hospitalizationsDays.ToString());
                        Global.writeLog(DordaVik.Variables.Global.Set.hospitalizationsTimes.ToString());
                        Global.writeLog(DordaVik.Variables.Global.Set.hisAdmTime.ToString());
                        Global.writeLog(DordaVik.Variables.Global.Set.hisDischargeTime.ToString());
                        break;
                    }
                case "M5C"://门诊结算撤销
                    {
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.settlID = JsonHelper.getDestValue(joInparam, "insuAdmObj.setl_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        // The admission ID comes from params[0].admID and falls back to
                        // insuAdmObj.admID only when the first is exactly empty; either value is
                        // parsed with int.Parse and throws if it is not numeric.
                        if (JsonHelper.getDestValue(joInparam, "params[0].admID") == "")
                            pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                        else
                            pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                        pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                        // Like M5, the cancel path writes operationType and partialFlag to the
                        // shared Global objects, but it puts the region code on pat instead of
                        // clearing Global.pat.insuplc_admdvs.
                        DordaVik.Variables.Global.inf.operationType = JsonHelper.getDestValue(joInparam, "operationType");
                        DordaVik.Variables.Global.pat.partialFlag = JsonHelper.getDestValue(joInparam, "partialFlag");
                      break;
                    }
                case "Z4"://住院预结算
                    {
                        // Inpatient pre-settlement takes the admission ID from insuAdmObj rather
                        // than from params[0], unlike the outpatient cases.
                        pat.admType = 2;
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays")))
                        {
                            Global.Set.hospitalizationsDays = 0;
                        }
                        else
                        {
                            Global.Set.hospitalizationsDays = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays"));
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes")))
                        {
                            Global.Set.hospitalizationsTimes = 0;
                        }
                        else
                        {
                            Global.Set.hospitalizationsTimes = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes"));
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")))
                        {
                            Global.Set.hisAdmTime = "";
                        }
                        else
                        {
                            Global.Set.hisAdmTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")))
                        {
                            Global.Set.hisDischargeTime = "";
                        }
                        else
                        {
                            Global.Set.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        Global.writeLog(DordaVik.Variables.Global.Set.hospitalizationsDays.ToString());
                        Global.writeLog(DordaVik.Variables.Global.Set.hospitalizationsTimes.ToString());
                        Global.writeLog(DordaVik.Variables.Global.Set.hisAdmTime.ToString());
                        Global.writeLog(DordaVik.Variables.Global.Set.hisDischargeTime.ToString());
                        break;
                    }
                case "Z4C"://住院预结算撤销
                    {
                        // Cancelling an inpatient pre-settlement reads the admission ID from
                        // params[0] and carries setl_id into settlID.
                        pat.admType = 2;
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.settlID = JsonHelper.getDestValue(joInparam, "insuAdmObj.setl_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                        pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                        break;
                    }
                case "Z5"://住院结算
                    {
                        // Both inpatient settlement and its cancellation set RYorCY to "2"
                        // together with admType 2.
                        pat.RYorCY = "2";
                        pat.admType = 2;
                        // The HIS total and deposit are kept as the strings from the request and
                        // are not parsed here, so a malformed amount only shows up where they are
                        // later used.
                        pat.hisSumAmt = JsonHelper.getDestValue(joInparam, "insuAdmObj.totalAmt");
                        pat.hisPrePayment = JsonHelper.getDestValue(joInparam, "insuAdmObj.deposit");
                        // In Z5, int.Parse on insuAdmObj.admID is the only conversion that comes
                        // before the date and day fields, so a bad admission ID stops the case
                        // before any Global.Set value changes.
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                        pat.certNO = JsonHelper.getDestValue(joInparam, "insuAdmObj.idNo");
                        pat.billID= JsonHelper.getDestValue(joInparam, "params[0].billID");
                        if (JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime") != "") DordaVik.Variables.Global.Set.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss");

                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays")))
                        {
                            Global.Set.hospitalizationsDays = 0;
                        }
                        else
                        {
                            Global.Set.hospitalizationsDays = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays"));
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes")))
                        {
                            Global.Set.hospitalizationsTimes = 0;
                        }
                        else
                        {
                            Global.Set.hospitalizationsTimes = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes"));
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")))
                        {
                            Global.Set.hisAdmTime = "";
                        }
                        else
                        {
                            Global.Set.hisAdmTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")))
                        {
                            Global.Set.hisDischargeTime = "";
                        }
                        else
                        {
                            Global.Set.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        Global.writeLog(DordaVik.Variables.Global.Set.hospitalizationsDays.ToString());
                        Global.writeLog(DordaVik.Variables.Global.Set.hospitalizationsTimes.ToString());
                        Global.writeLog(DordaVik.Variables.Global.Set.hisAdmTime.ToString());
                        Global.writeLog(DordaVik.Variables.Global.Set.hisDischargeTime.ToString());
                        break;
                    }
                case "Z5C"://住院结算撤销
                    {
                        pat.RYorCY = "2";
                        pat.admType = 2;
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                        pat.settlID = JsonHelper.getDestValue(joInparam, "insuAdmObj.setl_id");
                        // SettID_HISJSB receives the same setl_id as settlID, so both fields name
                        // the settlement being cancelled.
                        pat.SettID_HISJSB = pat.settlID;
                        break;
                    }
            }

        }

        /// <summary>
        /// 从医保中心下载目录
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="inParam"></param>
        /// <returns></returns>
        public JObject DownloadDirectory(string funNO, string inParam)
        {
            // CenterRtnVal is reused as the error text for each step, and the catch block reports
            // whatever it last held instead of the exception message.
            string CenterRtnVal = "";
            string HisRtnVal = "";
            JObject joRtn = new JObject();
            try
            {
                // Step one asks the centre for the directory file; its reply is checked with
                // parseCenterRtnValue, while the save reply below uses parseIrisRtnValue.
                JObject downRet = cBus.DownDirecotry(funNO, inParam);
                if ((JsonHelper.parseCenterRtnValue(downRet, out CenterRtnVal)) != 0)
                {
                    joRtn = JsonHelper.setExceptionJson(-100, "下载异常", CenterRtnVal);
                    return joRtn;
                }
                // The file name is read from the download reply before saving because it is needed
                // later to name the extracted folder.
                string filenamePath = JsonHelper.getDestValue(downRet, "output.filename");
                JObject saveJO = cBus.SaveFile(downRet);
                if ((JsonHelper.parseIrisRtnValue(saveJO, out CenterRtnVal)) != 0)
                {
                    joRtn = JsonHelper.setExceptionJson(-100, "保存文件异常", CenterRtnVal);
                    return joRtn;
                }
                // If the save reply has no filePath, the indexer returns null and ToString throws,
                // which lands in the catch block with code -100.
                string filePath = saveJO["filePath"].ToString();//全路径文件 ../Download/xxx.zip
                // The extraction folder is built from the current working directory, not from the
                // executable's location, so it moves if the working directory changes.
                string unZipPath = System.Environment.CurrentDirectory + @"\Download";
                // The last four characters of the file name are dropped, so "abc.zip" gives
                // Download\abc; a name shorter than four characters makes Substring throw, and the
                // catch turns that into -100.
                string unTargetFilePath = unZipPath + @"\" + filenamePath.Substring(0, filenamePath.Length - 4);
                if ((tools.ExtractFile(filePath, unZipPath, out CenterRtnVal)) != 0)
                {
                    joRtn = JsonHelper.setExceptionJson(-100, "提取文件", CenterRtnVal);
                    return joRtn;
                }
                // The save reply is deep-cloned, so saveJO is not changed, and the caller gets all
                // of its fields with only filePath replaced by the extracted folder path.
                joRtn = (JObject)saveJO.DeepClone();
                joRtn["filePath"] = unTargetFilePath;
                return joRtn;
            }
            catch (Exception e)
            {
                // Any exception from the download, save, extraction or path steps ends here with
                // code -100.
                joRtn = JsonHelper.setExceptionJson(-100, "下载中心目录", CenterRtnVal);
                return joRtn;
            }
            finally
            {
                // The finally block logs the input and the reply on every path, including the
                // early returns above, because joRtn is assigned before each return.
                Global.writeLog("HisMainBusiness.DownloadDirectory", inParam, joRtn.ToString());
            }
        }

        public string downDictionary( string inParam)
        {
            // The parameter text is sent as service 1901 without being checked, and the centre's
            // reply is returned as text without its status being read.
            JObject joRtn = invoker.invokeCenterService("1901", inParam);
            return joRtn.ToString();
        }

       /// <summary>
       /// 兼容国家平台
       /// </summary>
       /// <param name="joRtn"></param>
       /// <param name="outParam"></param>
       /// <returns></returns>
        public int showSettlementFormOP(JObject joRtn, out string outParam)
        {
            outParam = "";
            try
            {
                // The dialog is built from the centre reply and the shared
                // Global.pat.iOtherProvLocal flag, so that flag must already be set for the
                // current patient.
                SettlementInfo sf = new SettlementInfo(joRtn,Global.pat.iOtherProvLocal);
                // Only DialogResult.OK counts as success; closing the dialog any other way is
                // reported as a cashier cancellation with -1.
                if (sf.ShowDialog() == DialogResult.OK)
                    return 0;
                else
                {
                    outParam = "收款员取消";
                    return -1;
                }
            }
            catch (Exception e)
            {
                outParam = "showSettlementFormNew 异常：" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// The XML variant keeps the same contract: 0 on OK, -1 with a reason on any other result
        /// or on an exception.
        /// </summary>
        public int showSettlementFormOPNew(System.Xml.XmlDocument xmlDoc, out string outParam)
        {
            outParam = "";
            try
            {
                SettlementInfo sf = new SettlementInfo(xmlDoc);
                if (sf.ShowDialog() == DialogResult.OK)
                    return 0;
                else
                {
                    outParam = "收款员取消";
                    return -1;
                }
            }
            catch (Exception e)
            {
                outParam = "showSettlementFormNew 异常：" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 展示结算窗口
        /// </summary>
        /// <param name="joSettlement"></param>
        /// <returns></returns>
        public int showSettlementForm(JObject joSettlement, out string outParam)
        {
            outParam = "";
            try
            {
                // This dialog is built with no arguments.
                SettlementInfo sf = new SettlementInfo();
                if (sf.ShowDialog() == DialogResult.OK)
                    return 0;
                else
                {
                    outParam = "收款员取消";
                    return -1;
                }
            }
            catch (Exception e)
            {
                outParam = "showSettlementForm 异常：" + e.Message;
                return -1;
            }
        }


        /// <summary>
        /// 总体逻辑：调用中心层 进行预结算
        /// 
        /// </summary>
        /// <param name="joSettlement">Json格式的结算参数集合</param>
        /// <returns></returns>
        public int preSettlement_OutPat(JObject joSettlement, out string outParam)
        {
            outParam = "";
            // The settlement parameters are wrapped under a "data" key before setCenterInpar
            // builds the 2206 request from them.
            JObject int_data = new JObject();
            int_data.Add("data", joSettlement);
            JObject retCenter = invoker.invokeCenterService("2206", JsonHelper.setCenterInpar("2206", int_data));
            // Each failing step below replaces outParam with exception JSON text carrying code -1
            // and a label for the step that failed.
            if (JsonHelper.parseCenterRtnValue(retCenter, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "出院预结算", outParam).ToString();
                return -1;
            }
            //发送全量的结算信息给His
            JObject setlinfo = JObject.Parse(JsonHelper.getDestValue(retCenter, "output.setlinfo"));
            // setlinfo is parsed from the centre reply with no try block, so a reply missing
            // output.setlinfo throws to the caller instead of returning -1.
            if (hIS.preSettlement(joSettlement, setlinfo, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "返回结算信息给HIS", outParam).ToString();
                return -1;
            }
            // On success, the converted settlement JSON this step writes into outParam is what the
            // display step parses below, so no step may overwrite outParam in between.
            if (mIS.convertSettlementWithInsuCode(retCenter, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "结算信息转换", outParam).ToString();
                return -1;
            }         
            JObject joSum = new JObject();
            string errMsg = "";
            // The sum check writes to its own out variables, which keeps outParam intact, and its
            // failure message is plain text rather than exception JSON like the other steps.
            if (hIS.sumInsuRtnSettlInfo(JObject.Parse(JsonHelper.getDestValue(retCenter, "output.setlinfo"))
                , out joSum, out errMsg) != 0)
            {
                outParam = ("勾稽关系不符合标准，请联系管理员！" + errMsg);
                return -1;
            }
            // This parses the conversion output left in outParam by the earlier conversion step;
            // if that text is not valid JSON, the parse throws to the caller.
            JObject joRtn = JObject.Parse(outParam);
            if (showSettlementForm(joRtn, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "结算信息展示", outParam).ToString();
                return -1;
            }
            // 0 is returned only after the centre call, the HIS hand-off, the conversion, the sum
            // check and the display have all succeeded.
            return 0;
        }


    }
}
