/*
 * Serves as the entry point for insurance business calls from HIS. Every public method takes one
 * JSON string, logs it, and answers with a JSON string that its finally block logs again. Most of
 * them first run parseInparam, which fills the shared fields such as joInParam, joParam and
 * businessType, then init, which runs Init's environment setup and sign-in check. They then switch
 * on businessType and run a chain of hBus, mIS and hIS calls that usually stops at the first
 * failing step. Patient, settlement and interface data passes between these calls through the
 * Global object rather than through parameters. In outpatient settlement a card-reader object is
 * opened into ComType and ComInstance, and rcl.Close releases it on each of that branch's error
 * returns and again before its reply.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Common;
using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace DordaVik
{
    /// <summary>
    /// Implements IInsuBusiness. The parsed input lives in instance fields, so each call's
    /// parseInparam overwrites whatever the previous call on the same instance stored.
    /// </summary>
    public class InsuBusiness : IInsuBusiness
    {

        private CenterBusiness cBus = new CenterBusiness();
        /// <summary>
        /// These helpers are created once with the instance and reused by every call. The error
        /// texts around the calls show the split: hIS steps save to or read from HIS, mIS steps
        /// save, query or cancel records on the insurance platform, and hBus runs card reading,
        /// forms and center transactions.
        /// </summary>
        private HisIrisServices hIS = new HisIrisServices();
        private MIIrisServices mIS = new MIIrisServices();
        private HisMainBusiness hBus = new HisMainBusiness();
        /// <summary>
        /// Used for the raw service calls: invokeInsuService in the order-sharing query and
        /// invokeCenterService in PlatformDirectConnect. Both hand back the reply as a JObject.
        /// </summary>
        private InvokeHelper invoker = new InvokeHelper();

       
        private Patients patient;//患者数据解析
        private Fees fee;//费用数据解析
        private Settlements settlement;//结算数据解析

        /// <summary>
        /// Filled by parseInparam. GetPatientInfo declares a local with the same name, so it
        /// neither reads nor updates this field.
        /// </summary>
        private JObject joInParam = null;   //HIS传来的完整入参
        /// <summary>
        /// jaSession is also copied to Global.curEvt.jaSession. The background print path of
        /// AgentFun reads the group and user name from the first element of that copy.
        /// </summary>
        private JArray jaSession = null, jaParams = null;
        /// <summary>
        /// joParam is the first element of the params array. Settlement cancellation and Z5 pass it
        /// to HIS, Download reads funNO and data from it, and PlatformDirectConnect forwards it
        /// whole to the center.
        /// </summary>
        private JObject joParam = null,joInterface=null;
        private CardReader_HN CardRead = new CardReader_HN();
        /// <summary>
        /// Only its Close method is used here, always with ComType and ComInstance, to release the
        /// reader before returning.
        /// </summary>
        private ReadCardClass rcl = new ReadCardClass();
        /// <summary>
        /// These start as null and are set only by readCardSettle in the M5 branch. That same pair
        /// then goes to pre-settlement, settlement and bill printing. Other branches that call
        /// rcl.Close pass whatever values these fields hold at that moment.
        /// </summary>
        System.Type ComType = null; //A3接口类对象标识
        object ComInstance = null;     //A3接口类对象的实例
        /// <summary>
        /// parseInparam sets businessType and operationType from the top level of the input, not
        /// from params.
        /// </summary>
        string businessType, operationType, partialFlag;

        /// <summary>
        /// Records the directory of the running assembly and this machine's MAC and IP in
        /// Global.curEvt, and clears the patient's insured-area code. Because Global is shared,
        /// constructing a second instance clears that code again.
        /// </summary>
        public InsuBusiness()
        {
            Global.curEvt.path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            ComputerInfo ComputerInfo = new ComputerInfo();
            Global.curEvt.mac = ComputerInfo.GetMAC();
            Global.curEvt.ip = ComputerInfo.GetIP();
            Global.pat.insuplc_admdvs = "";
        }

        /// <summary>
        /// 拼接SQL时转义单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string escapeSql(string value)
        {
            // Doubles each single quote so the value can sit between quotes in a SQL literal; for
            // example ab'c becomes ab''c, and null becomes an empty string. The two queries below
            // pass the text values they quote through it.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 解析入参
        /// </summary>
        /// <param name="inParam"></param>
        /// <returns></returns>
        private int parseInparam(string inParam, out string errMsg)
        {
            // Any failure is caught and returned as -1 with the exception message. That covers
            // input that is not JSON, a key whose value does not parse, and an empty params array,
            // where jaParams[0] throws. Callers wrap that message in error JSON.
            errMsg = "";
            try
            {
                joInParam = JObject.Parse(inParam);
                jaSession = JArray.Parse(JsonHelper.getDestValue(joInParam, "session"));
             
                // The session is stored globally before params is parsed, so it stays in Global
                // even if a later step of this method fails.
                Global.curEvt.jaSession = jaSession;
                jaParams = JArray.Parse(JsonHelper.getDestValue(joInParam, "params"));
                joParam = JObject.FromObject(jaParams[0]);
                // interfaceinfo must also parse as a JSON object; otherwise the method returns -1.
                joInterface = JObject.Parse(JsonHelper.getDestValue(joInParam, ("interfaceinfo")));
                
                businessType = JsonHelper.getDestValue(joInParam, "businessType");
                operationType = JsonHelper.getDestValue(joInParam, "operationType");
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = "parseInparam 解析入参异常：" + ex.Message;
                return -1;
            }
        }



        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="InParam"></param>
        /// <returns></returns>
        public string Init(string InParam)
        {
            string errMsg = "";
            string rtnResult = "";
            JObject joRt = new JObject();
            try
            {

                // Environment setup must succeed first. On failure the reply carries code -100 and
                // the sign-in check is skipped.
                if (hBus.initEnvironment(InParam, out errMsg) != 0)
                    return JsonHelper.setExceptionJson(-100, "initEnvironment 失败", errMsg).ToString();

                // isSigned receives the current sign number by ref. When it reports no sign-in, a
                // new sign number is built from the local time as a 14-digit yyyyMMddHHmmss string
                // and saved as the sign record.
                if (mIS.isSigned(ref Global.curEvt.signno) == false)
                {
                    Global.curEvt.signno = DateTime.Now.ToString("yyyyMMddHHmmss");
                    // Both outcomes answer with code 0, so callers such as init treat the call as
                    // successful. Only the message tells whether saving the sign record failed.
                    if (mIS.saveSignRecord(Global.curEvt.signno, out errMsg) != 0)//plc_admdvs需要从插入表里读取
                        rtnResult = JsonHelper.setIrisReturnValue(0, "北京首信医保无签到接口,HIS签到成功但插入签到表失败:" + errMsg, null).ToString();
                    else
                        rtnResult = JsonHelper.setIrisReturnValue(0, "北京首信医保无签到接口,HIS签到成功", joRt).ToString();
                }
                else
                    rtnResult = JsonHelper.setIrisReturnValue(0, "初始化成功！", null).ToString();
                return rtnResult;
            }
            catch (Exception ex)
            {
                rtnResult = JsonHelper.setExceptionJson(-100, "Init 异常", ex.Message).ToString();
                return rtnResult;
            }
            finally
            {
                // Runs on every path, including the early return, so each Init result is logged
                // once.
                Global.writeLog("初始化结果：" + rtnResult);
            }
        }

        #region 初始化，普通患者基本信息获取

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        int init(string inParam, out string outParam)
        {
            outParam = "";
            try
            {
                string errMsg;
                // Init answers with a JSON string, so it is parsed again to read its return code.
                // Any non-zero code becomes -1 here, and the public methods return the error JSON
                // in outParam unchanged.
                JObject joRt = JObject.Parse(Init(inParam));
                if (JsonHelper.parseIrisRtnValue(joRt, out errMsg) != 0)//初始化失败
                {
                    outParam = JsonHelper.setExceptionJson(-100, "init(HIS医保环境初始化)", errMsg).ToString();
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                outParam = JsonHelper.setExceptionJson(-100, "init(HIS医保环境初始化)异常", ex.Message).ToString();
                return -1;
            }
        }
        #endregion
        #region 获取患者信息
        /// <summary>
        /// 医保患者信息获取
        /// </summary>
        /// <param name="InParam"></param>
        /// <returns></returns>
        public string GetPatientInfo(string InParam)
        {
            Global.writeLog("GetPatientInfo入参:" + JsonHelper.Compress(InParam));
            string errMsg = "";
            string bussinessType = "";
            string result;
            JObject joRt = new JObject();  //用于返回HIS的结果
            // init runs before anything else, and its failure JSON is returned as is.
            if (init(InParam, out result) != 0)//初始化失败
            {
                errMsg = result;
                return errMsg;
            }

            JObject joInParam = JObject.Parse(InParam);
            bussinessType = JsonHelper.getDestValue(joInParam, "businessType");//业务申请类型
            // A non-empty admID means the call binds the card to an existing admission. In that
            // case it is also stored as the integer adm_Dr.
            Global.pat.admID = JsonHelper.getDestValue(joInParam, "params[0].admID");
            if (!string.IsNullOrEmpty(Global.pat.admID))//如果是绑定登记业务
            {
                Global.pat.adm_Dr = Int32.Parse(Global.pat.admID);
            }

            try
            {
                // M1 and Z1 run the same steps. They read the card, turn its XML into a JObject,
                // show the patient panel, copy the card data into Global.pat and joRt, check the
                // name when binding, and save the current insurance data on the platform. joRt
                // becomes the data of the success reply.
                switch (bussinessType)
                {
                    case "M1":
                        if (hBus.readCard(out result) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "读卡失败！", result).ToString();
                            break;
                        }
                        string cardResult = result;
                        JObject joCardResult = hBus.ConvertXMLToObject(result);
                        // When the panel reports failure, its text is shown in a message box and
                        // returned without being wrapped in error JSON.
                        if (hBus.showPatInfo(joCardResult, out result) != 0)
                        {
                            errMsg = result;
                            MessageBox.Show(errMsg);
                            break;
                        }
                        hBus.setGlobalPatAfaterShowPatInfo(joCardResult, out joRt, out errMsg);

                        // The name check runs only when binding to an admission. A mismatch
                        // returns at once, so the insurance data is not saved.
                        if (!string.IsNullOrEmpty(Global.pat.admID))//如果是绑定登记业务
                        {
                            //校验姓名是否一致，排除同一病人刷其他人医保卡问题
                            if (hBus.checkName(Global.pat.name, out errMsg) != 0)
                            {
                                errMsg = JsonHelper.setExceptionJson(-1, "校验HIS与医保姓名是否一致", errMsg).ToString();
                                return errMsg;
                            }
                        }
                        //云平台保存参保信息
                        if (mIS.insertPatCurInsuInfo(joCardResult, out result) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "插入患者参保信息失败，请联系管理员！", result).ToString();
                            break;
                        }
                        errMsg = JsonHelper.setIrisReturnValue(0, "", joRt).ToString();
                        break;
                    // Same sequence as M1, step for step.
                    case "Z1":
                        if (hBus.readCard(out result) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "读卡失败！", result).ToString();
                            break;
                        }
                        string readResult = result;
                        JObject joReadResult = hBus.ConvertXMLToObject(result);
                        if (hBus.showPatInfo(joReadResult, out result) != 0)
                        {
                            errMsg = result;
                            MessageBox.Show(errMsg);
                            break;
                        }
                        hBus.setGlobalPatAfaterShowPatInfo(joReadResult, out joRt, out errMsg);

                        if (!string.IsNullOrEmpty(Global.pat.admID))//如果是绑定登记业务
                        {
                            //校验姓名是否一致，排除同一病人刷其他人医保卡问题
                            if (hBus.checkName(Global.pat.name, out errMsg) != 0)
                            {
                                errMsg = JsonHelper.setExceptionJson(-1, "校验HIS与医保姓名是否一致", errMsg).ToString();
                                return errMsg;
                            }
                        }
                        //云平台保存参保信息
                        if (mIS.insertPatCurInsuInfo(joReadResult, out result) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "插入患者参保信息失败，请联系管理员！", result).ToString();
                            break;
                        }
                        errMsg = JsonHelper.setIrisReturnValue(0, "", joRt).ToString();
                        break;
                    // Order sharing takes its patient, interface and user data from the input
                    // instead of from a card, and stores them in Global before any call below.
                    case "MedicalOrderSharing":
                        //医嘱共享
                        string closeMsg;
                        string shareType = JsonHelper.getDestValue(joInParam, "params[0].type");
                        Global.pat.psn_no = JsonHelper.getDestValue(joInParam, "params[0].psn_No");
                        // interfaceID and admID must be integer text. A Parse failure is caught
                        // and answered with code -1.
                        Global.inf.interfaceDr = Int32.Parse(JsonHelper.getDestValue(joInParam, "interfaceID"));
                        Global.pat.adm_Dr = Int32.Parse(JsonHelper.getDestValue(joInParam, "params[0].admID"));
                        Global.pat.name = JsonHelper.getDestValue(joInParam, "params[0].PatientName");
                        Global.pat.certNO = JsonHelper.getDestValue(joInParam, "params[0].certNO");
                        Global.user.ID = JsonHelper.getDestValue(joInParam, "session[0].userID");
                        // The interface record supplies the hospital id. Together with the
                        // interface id and the person number, it selects the patient's saved
                        // insurance row.
                        JObject joInterfaceInfo = mIS.getInterface_TY(Global.inf.interfaceDr.ToString(), "");
                        Global.inf.hospitalDr = Int32.Parse(JsonHelper.getDestValue(joInterfaceInfo, "HospitalDr"));
                        string sqlStr = " SELECT TOP 1 * FROM BS_MIPatCurrentInsuInfo  WHERE Interface_Dr=" + Global.inf.interfaceDr.ToString()
                            + " AND Hospital_Dr=" + Global.inf.hospitalDr.ToString() + " And PersonalNO='" + escapeSql(Global.pat.psn_no) + "'";
                        // The query goes to the insurance service in the shape {params:[{sqlStr}],
                        // code}.
                        JObject joSqlParam = new JObject();
                        joSqlParam.Add("sqlStr", sqlStr);
                        JArray jaSqlParams = new JArray();
                        jaSqlParams.Add(joSqlParam);
                        JObject joQuery = new JObject();
                        joQuery.Add("params", jaSqlParams);
                        joQuery.Add("code", "09010082");
                        JObject joQueryResult = invoker.invokeInsuService(joQuery.ToString(), "查询医保平台患者参保信息");
                        // naty is read from the first returned row. Any value other than "0" ends
                        // the call with code 0, so the caller gets a non-error reply saying remote
                        // patients skip order sharing.
                        string naty = JsonHelper.getDestValue(joQueryResult, "result.rows[0].naty");
                        if (naty != "0")
                        {
                            errMsg = JsonHelper.setExceptionJson(0, "insertMedOrderShareInfo-03：", "异地患者不需要调用医嘱共享业务接口").ToString();
                            return errMsg;
                        }
                        JObject joShare = new JObject();
                        // Sharing runs in two rounds, "00" then "01". Each round calls the share
                        // interface and then saves its reply. The first failure closes the reader
                        // and returns -101 for a call or -102 for a save, so round "01" runs only
                        // after round "00" was saved.
                        if (hBus.MedInsuOrderShareInfo("00", out joShare, out result) != 0)
                        {
                            // Nothing in this branch sets ComType or ComInstance, so the reader is
                            // closed with the values the fields already hold.
                            rcl.Close(ComType, ComInstance, out closeMsg);
                            errMsg = JsonHelper.setExceptionJson(-101, "MedInsuOrderShareInfo-00：", result).ToString();
                            return errMsg;
                        }
                        //保存医嘱共享返回信息
                        if (mIS.insertMedOrderShareInfo("00", joShare, out result) != 0)
                        {
                            rcl.Close(ComType, ComInstance, out closeMsg);
                            errMsg = JsonHelper.setExceptionJson(-102, "insertMedOrderShareInfo-00：", result).ToString();
                            return errMsg;
                        }
                        if (hBus.MedInsuOrderShareInfo("01", out joShare, out result) != 0)
                        {
                            rcl.Close(ComType, ComInstance, out closeMsg);
                            errMsg = JsonHelper.setExceptionJson(-101, "MedInsuOrderShareInfo-01：", result).ToString();
                            return errMsg;
                        }
                        //保存医嘱共享返回信息
                        if (mIS.insertMedOrderShareInfo("01", joShare, out result) != 0)
                        {
                            rcl.Close(ComType, ComInstance, out closeMsg);
                            errMsg = JsonHelper.setExceptionJson(-102, "insertMedOrderShareInfo-01：", result).ToString();
                            return errMsg;
                        }
                        // Success is still built with setExceptionJson, but with code 0 and the
                        // text of the last save's result.
                        errMsg = JsonHelper.setExceptionJson(0, "insertMedOrderShareInfo-01：", result).ToString();
                        return errMsg;
                    default:
                        break;
                }

                // M1 and Z1 reach this return with their reply. An unknown businessType leaves
                // errMsg empty, so the caller gets an empty string.
                return errMsg;
            }
            catch (Exception ex)
            {
                // Exceptions inside the try become a code -1 reply that carries the exception
                // message.
                errMsg = JsonHelper.setIrisReturnValue(-1, "GetPatientInfo发生异常;" + ex.Message, null).ToString();
                return errMsg;
            }
            finally
            {
                Global.writeLog("GetPatientInfo出参:" + JsonHelper.Compress(errMsg));
            }
        }
        #endregion

        #region 门诊登记
        /// <summary>
        /// 门诊登记
        /// </summary>
        /// <param name="InParam"></param>
        /// <returns></returns>
        public string Register(string InParam)
        {
            Global.writeLog("Register 入参:" + JsonHelper.Compress(InParam));
            string errMsg = "";
            try
            {
                
                // The input is parsed before init so that businessType and joInParam are ready for
                // the dispatch below. A parse error returns -1 without initializing.
                if (parseInparam(InParam, out errMsg) != 0)
                {
                    errMsg = JsonHelper.setExceptionJson(-1, "", errMsg).ToString();
                    return errMsg;
                }

                string result;
                if (init(InParam, out result) != 0)//初始化失败
                {
                    errMsg = result;
                    return errMsg;
                }

                // Global.pat is replaced through the out parameter. Every later step therefore
                // reads the patient fields that GetRegPatInfo produces for this businessType.
                hBus.GetRegPatInfo(businessType, joInParam, out Global.pat);
                switch (businessType)
                {
                    // M2, M2C and Z0 do nothing here and reach the final return, which answers
                    // with an empty string.
                    case "M2":
                        break;
                    case "M2C":
                        break;
                    case "Z0":
                        break;
                    case "Z2":
                        string readResult = "", rslt = "";
                        // Z2 is an inpatient registration, marked by admType 2 and RYorCY "1". Its
                        // visit number is a fixed prefix followed by a 12-digit yyMMddHHmmss
                        // timestamp.
                        Global.pat.admType = 2;
                        Global.pat.RYorCY = "1";
                        Global.pat.mdtrtID = "05155009" + DateTime.Now.ToString("yyMMddHHmmss");
                        if (Global.pat.mdtrtID == "")
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "住院登记流水号不能为空!", result).ToString();
                            return errMsg;
                        }
                        // On success the form's text is wrapped as center input under the code
                        // "2401". It is saved on the platform first and then returned to HIS, so
                        // if the HIS step fails, the platform record has already been written.
                        if (hBus.GetInPatRegisterFormNew(out readResult) == 0)//获取住院信息,目前没有获取到 入院病区 入院床位 入院医生  入院日期 发病日期
                        {
                            //改为只读入参，由HIS传
                            JObject jobRead = JObject.Parse(JsonHelper.setCenterInpar_plain("2401", readResult));
                            if (mIS.saveInpatRegisterInfoNew(jobRead, Global.pat.mdtrtID, out result) != 0)
                            {
                                errMsg = JsonHelper.setExceptionJson(-1, "云平台保存登记信息", result).ToString();
                                return errMsg;
                            }

                            if (hIS.returnRegisterInfoNew(jobRead, Global.pat.mdtrtID, out result) != 0)
                            {
                                errMsg = JsonHelper.setExceptionJson(-1, "HIS平台保存登记信息", result).ToString();
                                return errMsg;
                            }
                            errMsg = JsonHelper.setIrisReturnValue(0, "登记成功", null).ToString();
                            return errMsg;
                        }
                        else
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "获取住院登记信息", readResult).ToString();
                            return errMsg;
                        }
                    case "Z2C":
                        // Cancellation runs on the platform (type 1) and then in HIS, stopping at
                        // the first failure. The fee deletion that follows is not checked and does
                        // not change the reply.
                        if (mIS.cancleRegister(1, out result) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "中心取消登记成功，但云医保平台取消失败，", result).ToString();
                            return errMsg;
                        }
                        if (hIS.cancleRegister(out result) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "中心和云医保平台取消登记成功，但HIS取消失败，", result).ToString();
                            return errMsg;
                        }
                        mIS.deleteFee(out rslt);
                        errMsg = JsonHelper.setIrisReturnValue(0, "取消医保登记成功", null).ToString();
                        return errMsg;
                    // Discharge registration and its cancellation only answer with success;
                    // nothing else is called.
                    case "Z6":
                        errMsg = JsonHelper.setIrisReturnValue(0, "出院登记成功", null).ToString();
                        return errMsg;
                    case "Z6C":
                        errMsg = JsonHelper.setIrisReturnValue(0, "取消出院登记成功", null).ToString();
                        return errMsg;
                    default:
                        errMsg = JsonHelper.setExceptionJson(-1, "Register 交易", "传入的业务编码不对！").ToString();
                        return errMsg;
                }
                return "";
            }
            catch (Exception ex)
            {
                errMsg = JsonHelper.setIrisReturnValue(-1, "Register 发生异常;" + ex.Message, null).ToString();
                return errMsg;
            }
            finally
            {
                Global.writeLog("Register 出参:" + JsonHelper.Compress(errMsg));
            }

        }
        #endregion

        #region 住院费用上传
        public string FeeUpload(string InParam)
        {
            Global.writeLog("FeeUpload 入参:" + JsonHelper.Compress(InParam));
            string errMsg = "";
            try
            {
                if (parseInparam(InParam, out errMsg) != 0)
                {
                    errMsg = JsonHelper.setExceptionJson(-1, "", errMsg).ToString();
                    return errMsg;
                }
                string result;
                if (init(InParam, out result) != 0)//初始化失败
                {
                    errMsg = result;
                    return errMsg;
                }
                // Global.pat is replaced with the patient data that GetFeeHisInfo builds from the
                // input.
                hBus.GetFeeHisInfo(businessType, joInParam, out Global.pat);

                switch (businessType)
                {
                    // M3 and M3C return errMsg, which parseInparam left empty, so the caller gets
                    // an empty string.
                    case "M3":
                        return errMsg;
                    case "M3C":
                        return errMsg;
                    case "Z3":
                        Global.pat.admType = 2;//住院
                        // Only Z3 leaves the switch. Its registration query reply stays in result
                        // and is parsed right after the switch.
                        if (mIS.queryRegisterInfo(1, out result) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "查询患者云平台登记信息", result).ToString();
                            return errMsg;
                        }
                        break;
                    case "Z3C":
                        errMsg = JsonHelper.setIrisReturnValue(0, "住院费用上传取消成功", null).ToString();
                        return errMsg;
                    default:
                        errMsg = JsonHelper.setExceptionJson(-1, "FeeUpload 交易", "传入的业务编码不对！").ToString();
                        return errMsg;
                }
                //北京首信医保与中心之间交互参数，住院生产写文件 ，后续升级到平台 v1.3上传费用更新
                JObject joRegResult = JObject.Parse(result);
                // Medical type, insurance type and gender come from the platform registration. An
                // empty gender defaults to "1" before the HIS fees are read.
                Global.pat.medType = JsonHelper.getDestValue(joRegResult, "data.MedicalType");
                Global.pat.insuType = JsonHelper.getDestValue(joRegResult, "data.InsuType");
                Global.pat.gend = JsonHelper.getDestValue(joRegResult, "data.Gend");
                if (Global.pat.gend == "") Global.pat.gend = "1";
                if (hIS.getHisFee(Global.pat, out result) != 0)//获取HIS费用
                {
                    errMsg = JsonHelper.setExceptionJson(-1, "获取HIS费用", result).ToString();
                    return errMsg;
                }
                JObject joFee = JObject.Parse(result);
                // HIS fee items are mapped to insurance codes. The data array of the mapped reply
                // becomes the fee rows written below.
                if (mIS.convertHisFeeWithInsuCode(joFee, out result) != 0)//医保项目转HIS项目
                {
                    errMsg = JsonHelper.setExceptionJson(-1, "转换HIS费用", result).ToString();
                    return errMsg;
                }

                JArray jsSubParam = JArray.Parse(JsonHelper.getDestValue(JObject.Parse(result), "data"));

                // The diagnosis text goes to writeInFile before the fee text is built. If fee
                // building fails, zyjd<adm> has already been written without its zyfy<adm>
                // partner. For example, adm_Dr 1024 gives the names zyjd1024 and zyfy1024.
                if (hBus.writeDisToFile(out result) != 0)
                {
                    errMsg = JsonHelper.setExceptionJson(-1, "组织zyjd出院诊断和手术入参", result).ToString();
                    return errMsg;
                }
                Global.writeInFile("zyjd" + Global.pat.adm_Dr.ToString(), result);
                if (hBus.writeFeeToFile(jsSubParam, out result) != 0)
                {
                    errMsg = JsonHelper.setExceptionJson(-1, "组织zyfy出院费用入参", result).ToString();
                    return errMsg;
                }
                Global.writeInFile("zyfy" + Global.pat.adm_Dr.ToString(), result);
                errMsg = JsonHelper.setIrisReturnValue(0, "住院费用【zyfy" + Global.pat.adm_Dr.ToString() + ".in】导出成功", null).ToString();
                return errMsg;
            }
            catch (Exception ex)
            {
                errMsg = JsonHelper.setExceptionJson(-1, "FeeUpload 交易", ex.Message).ToString();
                return errMsg;
            }
            finally
            {
                Global.writeLog("FeeUpload 出参：" + JsonHelper.Compress(errMsg));
            }
        }
        #endregion

        #region 门诊结算
        /// <summary>
        /// 门诊结算
        /// </summary>
        /// <param name="InParam"></param>
        /// <returns></returns>
        public string Settlement(string InParam)
        {
            Global.writeLog("Settlement 入参：" + JsonHelper.Compress(InParam));
            string errMsg = "";
            try
            {
                if (parseInparam(InParam, out errMsg) != 0)
                {
                    errMsg = JsonHelper.setExceptionJson(-1, "", errMsg).ToString();
                    return errMsg;
                }
                string result;
                if (init(InParam, out result) != 0)//初始化失败
                {
                    errMsg = result;
                    return errMsg;
                }
                // Global.pat is replaced with GetSettlementHisInfo's output before the dispatch.
                hBus.GetSettlementHisInfo(businessType, joInParam, out Global.pat);
                switch (businessType)
                {
                    // M4 only shows the outpatient registration form. OK sets a plain-text reply
                    // rather than JSON, and any other result leaves errMsg empty.
                    case "M4"://普通门诊
                        OutpatientRegistrationRegisterOP frmOutpatientRegistration = new OutpatientRegistrationRegisterOP();
                        if (frmOutpatientRegistration.ShowDialog() == DialogResult.OK)
                        {
                            errMsg = "调用结束";
                        }
                        break;
                    case "M4C":
                        break;
                    case "M5":
                        string rslt = "", ip = "";
                        JObject patInfo = new JObject();
                        JObject joRt = new JObject();
                        // Opens the card reader and stores its type and instance in the fields.
                        // From here on, each failure return closes the reader through rcl.Close
                        // first.
                        if (hBus.readCardSettle(out ComType, out ComInstance, out result) != 0)
                        {
                            rcl.Close(ComType, ComInstance, out ip);
                            errMsg = JsonHelper.setExceptionJson(-100, "readCard：", result).ToString();
                            return errMsg;
                        }
                        rslt = result;
                        patInfo = hBus.ConvertXMLToObject(result);
                        // A failure to fill Global.pat from the card data stops settlement here.
                        if (hBus.setGlobalPatAfaterShowPatInfo(patInfo, out joRt, out errMsg) != 0)
                        {
                            rcl.Close(ComType, ComInstance, out ip);
                            errMsg = JsonHelper.setExceptionJson(-1, "取参保返回值赋值全局变量setGlobalPatAfaterShowPatInfo", errMsg).ToString();
                            return errMsg;
                        }
                        //如果是门急诊统一平台配置医嘱共享业务，异地调用医嘱共享业务
                        if (Global.inf.operationType == "RegisterOP" && Global.pat.bMedInsuShare)
                        {
                            JObject jo = new JObject();
                            if (hBus.MedInsuOrderShareInfo("00", out jo, out result) != 0)
                            {
                                rcl.Close(ComType, ComInstance, out ip);
                                errMsg = JsonHelper.setExceptionJson(-100, "MedInsuOrderShareInfo-00：", result).ToString();
                                return errMsg;
                            }
                            //保存医嘱共享返回信息
                            if (mIS.insertMedOrderShareInfo("00", jo, out result) != 0)
                            {
                                rcl.Close(ComType, ComInstance, out ip);
                                errMsg = JsonHelper.setExceptionJson(-100, "insertMedOrderShareInfo-00：", result).ToString();
                                return errMsg;
                            }
                            if (hBus.MedInsuOrderShareInfo("01", out jo, out result) != 0)
                            {
                                rcl.Close(ComType, ComInstance, out ip);
                                errMsg = JsonHelper.setExceptionJson(-100, "MedInsuOrderShareInfo-01：", result).ToString();
                                return errMsg;
                            }
                            //保存医嘱共享返回信息
                            if (mIS.insertMedOrderShareInfo("01", jo, out result) != 0)
                            {
                                rcl.Close(ComType, ComInstance, out ip);
                                errMsg = JsonHelper.setExceptionJson(-100, "insertMedOrderShareInfo-01：", result).ToString();
                                return errMsg;
                            }
                        }


                        //20200803  v1.3.0.8:增加读卡获取姓名及His传病人姓名校验
                        if (hBus.checkName(Global.pat.name, out errMsg) != 0)
                        {
                            rcl.Close(ComType, ComInstance, out ip);
                            errMsg = JsonHelper.setExceptionJson(-1, "校验HIS与医保姓名是否一致", errMsg).ToString();
                            return errMsg;
                        }

                        //门诊登记
                        Global.pat.mdtrtID = "HIS05155009" + DateTime.Now.ToString("yyMMddHHmmss");
                        //云平台保存参保信息
                        if (mIS.insertPatCurInsuInfo(patInfo, out result) != 0)
                        {
                            if (DialogResult.Yes != MessageBox.Show(result, " 是否继续？ ", MessageBoxButtons.YesNo))
                            {
                                rcl.Close(ComType, ComInstance, out ip);
                                errMsg = JsonHelper.setExceptionJson(-1, "插入患者本次就诊用的参保信息，请联系管理员！是否继续？", result).ToString();
                                return errMsg;
                            }
                        }
                        // The form's first output is its JSON, and the second lands in ip. Close
                        // reuses ip only on the failure returns, so on success ip still holds the
                        // form's second output when it becomes settleStr below.
                        if (hBus.showOutPatRegisterFormNew(patInfo, out result,out ip) != 0)
                        {
                            rcl.Close(ComType, ComInstance, out ip);
                            errMsg = JsonHelper.setExceptionJson(-1, "显示门诊登记面板", result).ToString();
                            return errMsg;
                        }

                        // The data part of the form JSON is saved as the registration record. Its
                        // mdtrtinfo object and diseinfo array are saved with it, repackaged under
                        // those names.
                        JObject joRegPar = JObject.Parse(result);//回传登记面板参数，提供支付方式代码与费用费用类型代码对应加字段依据
                        JObject joReg = JObject.Parse(JsonHelper.getDestProperty(joRegPar, "data"));
                        //门诊登记返回参数处理，封装为调用格式
                        JObject joRegNew = new JObject();
                        joRegNew.Add("mdtrtinfo", JObject.Parse(JsonHelper.getDestValue(joRegPar, "mdtrtinfo")));
                        joRegNew.Add("diseinfo", JArray.Parse(JsonHelper.getDestValue(joRegPar, "diseinfo")));
                        if (mIS.saveOutpatRegisterInfo(joReg, joRegNew, out errMsg) != 0)
                        {
                            rcl.Close(ComType, ComInstance, out ip);
                            errMsg = JsonHelper.setExceptionJson(-1, "门诊登记医保平台保存失败，请联系管理员！", errMsg).ToString();
                            return errMsg;
                        }
                        if (hBus.setFeeInParam(out result) != 0)
                        {
                            rcl.Close(ComType, ComInstance, out ip);
                            errMsg = JsonHelper.setExceptionJson(-1, "组织费用明细参数异常", result).ToString();
                            return errMsg;
                        }
                        string feeStr = result, settleStr = ip;
                        // Pre-settlement and settlement get the same reader object, settlement
                        // text and fee text. Settlement is attempted only after pre-settlement
                        // succeeds.
                        if (hBus.preSettlementOutPatOP(ComType, ComInstance, settleStr, feeStr, out result) != 0)
                        {
                            rcl.Close(ComType, ComInstance, out ip);
                            errMsg = JsonHelper.setExceptionJson(-1, "门诊医保预结算信息", result).ToString();
                            return errMsg;
                        }
                        if (hBus.SettlementOPOutPat(ComType, ComInstance, settleStr, feeStr, out result) != 0)
                        {
                            rcl.Close(ComType, ComInstance, out ip);
                            errMsg = JsonHelper.setExceptionJson(-1, "门诊医保正式结算信息", result).ToString();
                            return errMsg;
                        }

                        // Outside RegisterOP, the fee details in Global.Set.SettleStr are shown
                        // first. The platform save and the HIS return that follow use the same
                        // string.
                        if (Global.inf.operationType != "RegisterOP")
                        {
                            if (hBus.showMedInsuFeeOP(Global.Set.SettleStr, out result) != 0)
                            {
                                rcl.Close(ComType, ComInstance, out ip);
                                errMsg = JsonHelper.setExceptionJson(-1, "展示门诊结算返回费用明细信息错误", result).ToString();
                                return errMsg;
                            }
                        }
                        // The platform save comes before the HIS return, so if HIS fails, the
                        // platform already holds the settlement.
                        if (mIS.saveSettlementOP(Global.Set.SettleStr, Global.pat.iOtherProvLocal, out errMsg) != 0)
                        {
                            rcl.Close(ComType, ComInstance, out ip);
                            errMsg = JsonHelper.setExceptionJson(-1, "结算成功，但云医保平台保存失败", errMsg).ToString();
                            return errMsg;
                        }

                        if (hIS.returnOutpatSettlementInfoOP(Global.Set.SettleStr, Global.pat.iOtherProvLocal, out result) != 0)
                        {
                            rcl.Close(ComType, ComInstance, out ip);
                            errMsg = JsonHelper.setExceptionJson(-1, "返回门诊结算信息给HIS", result).ToString();
                            return errMsg;
                        }
                        rcl.Close(ComType, ComInstance, out ip);
                        //返回前段
                        JObject joResult = JObject.Parse(result);
                        // The HIS reply is turned into the front-end data that both replies below
                        // carry.
                        hBus.returnToFrontEndAfterSettlementOP(Global.Set.SettleStr, Global.pat.iOtherProvLocal, joResult, out result);
                        string SettlementID = "";
                        // A failed bill print still answers with code 0 and puts the settlement id
                        // in the message. A message box tells the operator to reprint from the
                        // settlement query menu.
                        if (hBus.printBill(ComType, ComInstance, out SettlementID) != 0)
                        {
                            rcl.Close(ComType, ComInstance, out ip);
                            MessageBox.Show("收据打印异常,请在【医保结算查询打印】菜单重新打印：" + SettlementID);
                            errMsg = JsonHelper.setIrisReturnValue(0, "结算成功,收据打印失败" + SettlementID, JObject.Parse(result)).ToString();
                        }
                        else
                        {
                            rcl.Close(ComType, ComInstance, out ip);
                            errMsg = JsonHelper.setIrisReturnValue(0, "结算成功", JObject.Parse(result)).ToString();
                        }

                        return errMsg;
                    case "M5C":
                        //取消平台结算，中心，HIS
                        string ci = "";
                        // Cancellation starts with the center, whose reply is the settlement id
                        // used for the platform cancel. Only a center or HIS failure returns
                        // early.
                        if (hBus.cancelSettleMentRecord(out result) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "中心取消结算失败，", result).ToString();
                            rcl.Close(ComType, ComInstance, out ci);
                            return errMsg;
                        }
                        string pSettlementId = result;
                        if (mIS.cancleSettlement(pSettlementId, out result) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "取消平台结算信息", result).ToString();
                        }
                        // The platform registration is cancelled as type 3, or as type 7 for
                        // RegisterOP. As with the settlement cancel, a failure only sets errMsg,
                        // and the HIS cancel still runs.
                        int type = 3;
                        if (Global.inf.operationType == "RegisterOP") type = 7;
                        if (mIS.cancleRegister(type, out result) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "中心取消登记成功，但云医保平台取消失败，", result).ToString();
                        }
                        if (hIS.cancleSettlementInfo(joParam, out result) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "取消HIS结算信息", result).ToString();
                            return errMsg;
                        }
                        // errMsg is still empty only if both platform steps succeeded; otherwise
                        // their -1 error JSON is the reply even though HIS was cancelled. For
                        // example, a failed platform settlement cancel followed by a successful
                        // register cancel and HIS cancel returns the settlement-cancel error.
                        if (errMsg == "") errMsg = JsonHelper.setIrisReturnValue(0, "取消结算成功", null).ToString();
                        return errMsg;
                    case "Z4":
                        // Z4 sets RYorCY and admType on Global.pat before refusing, so those two
                        // fields change even though the call fails.
                        Global.pat.RYorCY = "2";
                        Global.pat.admType = 2;//住院
                        errMsg = JsonHelper.setExceptionJson(-100, "该接口不支持预结算！", null).ToString();
                        return errMsg;
                    case "Z4C":
                        errMsg = JsonHelper.setExceptionJson(-100, "该接口不支持预结算取消！", null).ToString();
                        return errMsg;
                    case "Z5":
                        // Z5 starts with a prepayment of 0.00 and a settlement id made of a fixed
                        // prefix and a 12-digit timestamp. It then asks for the insurance fund
                        // amount against hisSumAmt.
                        Global.pat.hisPrePayment = "0.00";//住院医保统筹基金建议值传入参数0   
                        Global.Set.settlID = "HIS05155009" + DateTime.Now.ToString("yyMMddHHmmss");//结算流水号     
                        if (hBus.InputInsuAmt(Global.pat.hisSumAmt, Global.pat.hisPrePayment, out result) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "获取医保基金支付金额", result).ToString();
                            return errMsg;
                        }
                        // The platform registration supplies medical type, insurance type,
                        // certificate and main diagnosis, which are stored in Global.pat before
                        // the settlement is saved.
                        if (mIS.queryRegisterInfo(1, out result) != 0)//该平台"0109032 查询登记信息"交易
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "查询患者云平台登记信息", result).ToString();
                            return errMsg;
                        }
                        JObject joQueryResult = JObject.Parse(result);
                        Global.pat.medType = JsonHelper.getDestValue(joQueryResult, "data.MedicalType");
                        Global.pat.insuType = JsonHelper.getDestValue(joQueryResult, "data.InsuType");
                        Global.pat.mdtrtcertType = JsonHelper.getDestValue(joQueryResult, "data.CertificateType");
                        Global.pat.mdtrtcertNO = JsonHelper.getDestValue(joQueryResult, "data.CertificateNO");
                        Global.pat.DiseasecCode = JsonHelper.getDestValue(joQueryResult, "data.MainDiagCode");
                        Global.pat.DiseasecName = JsonHelper.getDestValue(joQueryResult, "data.MainDiagName");
                        if (mIS.saveSettlementNewIP(out errMsg) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "医保结算成功,但云医保平台保存失败", errMsg).ToString();
                            return errMsg;
                        }

                        // HIS gets joParam, the first params element. Its reply becomes the
                        // front-end data of the success reply.
                        if (hIS.returnOutpatSettlementInfoNewIP(joParam, out result) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "返回住院结算信息给HIS", result).ToString();
                            return errMsg;
                        }
                        JObject joResultn = JObject.Parse(result);
                        hBus.returnToFrontEndAfterSettlementNewIP(joResultn, out result);

                        errMsg = JsonHelper.setIrisReturnValue(0, "结算成功", JObject.Parse(result)).ToString();
                        return errMsg;
                    case "Z5C":
                        //增加接口09010059,确保医保平台存在此次结算id
                        string qrySettlSql = " SELECT Top 1 * FROM  BS_MedInsuSettlement  WHERE billType = 1 and ValidFlag=1 and Hospital_Dr=" + Global.inf.hospitalDr.ToString()
                            + " and Adm_Dr='" + Global.pat.adm_Dr.ToString() + "' and MdtrtID='" + escapeSql(Global.pat.mdtrtID) + "' And SettlementID='" + escapeSql(Global.pat.settlID) + "' Order By ID DESC ";
                        JObject paramIn = new JObject();
                        paramIn.Add("sqlStr", qrySettlSql);
                        JObject jo059 = mIS.QuerySettlementInfo(paramIn);
                        // No first data row means no platform record, so nothing is cancelled.
                        if (JsonHelper.getDestValue(jo059, "result.data[0]") == "")
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "09010059查询医保平台结算记录表返回", "未查询到医保平台结算记录").ToString();
                            return errMsg;
                        }
                        //医保平台取消结算
                        if (mIS.cancleSettlement(Global.pat.settlID, out errMsg) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "中心结算取消成功，医保平台结算信息取消失败！", errMsg).ToString();
                            return errMsg;
                        }

                        //取消HIS结算信息
                        if (hIS.cancleSettlementInfo(joParam, out result) != 0)
                        {
                            errMsg = JsonHelper.setExceptionJson(-1, "中心跟医保平台结算取消成功， 取消HIS结算信息失败！", result).ToString();
                            return errMsg;
                        }
                        errMsg = JsonHelper.setIrisReturnValue(0, "取消结算成功", null).ToString();
                        return errMsg;
                    default:
                        errMsg = JsonHelper.setExceptionJson(-1, "Settlement 交易", "传入的业务编码不对！").ToString();
                        return errMsg;
                }
                return errMsg;
            }
            catch (Exception ex)
            {
                errMsg = JsonHelper.setExceptionJson(-1, "Settlement 交易", ex.Message).ToString();
                return errMsg;
            }
            finally
            {
                Global.writeLog("Settlement 出参：" + JsonHelper.Compress(errMsg));
            }
        }
        #endregion

        #region 辅助应用
        /// <summary>
       /// 辅助应用
       /// </summary>
       /// <param name="InParam"></param>
       /// <returns></returns>
        public string AgentFun(string InParam)
        {
            Global.writeLog("AgentFun 入参:" + JsonHelper.Compress(InParam));
            string errMsg = "";
            try
            {
                if (parseInparam(InParam, out errMsg) != 0)
                {
                    errMsg = JsonHelper.setExceptionJson(-1, "", errMsg).ToString();
                    return errMsg;
                }
                string result;
                if (init(InParam, out result) != 0)//初始化失败
                {
                    errMsg = result;
                    return errMsg;
                }
                // Each tool opens a form. Closing it with anything but OK returns -100 with an
                // exit message, while OK breaks out to a reply of the empty errMsg.
                switch (businessType)//不可能为空，重复处理
                {
                    case "BasicData":
                       // 字典下载&查询
                        BasicData bd = new BasicData();
                        if (bd.ShowDialog() != DialogResult.OK)
                        {
                            errMsg = JsonHelper.setExceptionJson(-100, "", "已退出基础数据维护界面").ToString();
                            return errMsg;
                        }
                        break;
                    case "Exception":
                        HandleException he = new HandleException();
                        if (he.ShowDialog() != DialogResult.OK)
                        {
                            errMsg = JsonHelper.setExceptionJson(-100, "", "已退出异常处理界面").ToString();
                            return errMsg;
                        }
                        break;
                    case "CheckAndClearing": //对账清算
                        Clearing cd = new Clearing();

                        if (cd.ShowDialog() != DialogResult.OK)
                        {
                            errMsg = JsonHelper.setExceptionJson(-100, "", "已退出对账清算界面").ToString();
                            return errMsg;
                        }
                        break;
                    case "Print"://打印界面
                        SettlementBillPrint print;
                        string insuAdmObj = JsonHelper.getDestValue(joInParam, "insuAdmObj");
                        // Without insuAdmObj the print form is shown. Otherwise the form is built
                        // from that object and prints without being shown.
                        if (insuAdmObj == "")//兼容老版本、前端调用法
                        {
                            print = new SettlementBillPrint();
                            if (print.ShowDialog() != DialogResult.OK)
                            {
                                errMsg = JsonHelper.setExceptionJson(-100, "", "已退出打印界面界面").ToString();
                                return errMsg;
                            }
                        }
                        else//屏蔽页面，后台调用打印后台业务！与医疗无关！！
                        {
                            JObject userObj = JObject.Parse(insuAdmObj);
                            print = new SettlementBillPrint(userObj);

                            // The session element that parseInparam stored in Global supplies the
                            // group and user name.
                            string gpID = JsonHelper.getDestValue((JObject)Global.curEvt.jaSession[0], "groupID");
                            string userName = JsonHelper.getDestValue((JObject)Global.curEvt.jaSession[0], "userName");

                            // The print source is the current row of the grid's DataTable. With no
                            // current row, CurrentRow is null, and the resulting exception becomes
                            // the catch's error reply.
                            DataTable dt = (DataTable)print.dgvSettlRecord.DataSource;
                            int Row = print.dgvSettlRecord.CurrentRow.Index;
                            string AdmID = dt.Rows[Row]["AdmID"].ToString();
                            string PersonnelNO = dt.Rows[Row]["PersonnelNO"].ToString();
                            string MdtrtID = dt.Rows[Row]["MdtrtID"].ToString();
                            string SettlementID = dt.Rows[Row]["SettlementID"].ToString();

                            // AdmID must be numeric text. It becomes Global.pat.adm_Dr before the
                            // print button handler runs.
                            Global.pat.adm_Dr = Convert.ToInt32(AdmID);
                            //pdf 打印
                            print.btnPrint_Click(null, null);
                        }

                        // Both print paths end with a code 0 reply once the dialog was accepted or
                        // the background print returned.
                        return JsonHelper.setIrisReturnValue(0, "", null).ToString();
                    // Log and RecordUpload only show the business type, then reply with an empty
                    // string.
                    case "Log":
                        MessageBox.Show(businessType);
                        break;
                    case "RecordUpload":
                        MessageBox.Show(businessType);
                        break;
                    case "HospitalRegister":
                        //关联登记
                        ToRecordChoose trc = new ToRecordChoose();
                        // The dialog result is not checked, so this branch replies with an empty
                        // string once the dialog closes.
                        trc.ShowDialog();
                        break;
                    case "PrescribeCirculation":
                        //门诊外配处方医院方接收交易
                        PrescriptionCirculation pc = new PrescriptionCirculation("0000833734");
                        if (pc.ShowDialog() != DialogResult.OK)
                        {
                            errMsg = JsonHelper.setExceptionJson(-100, "", "已退出提交外配处方信息界面").ToString();
                            return errMsg;
                        }
                        break;
                    case "ElectronicSettlementCertificate":
                        //医保电子票据上传，旧模块，已废弃
                        frmEcSettlCertUpload ec = new frmEcSettlCertUpload();
                        if (ec.ShowDialog() != DialogResult.OK)
                        {
                            errMsg = JsonHelper.setExceptionJson(-100, "", "已退出医保电子票据信息上传界面").ToString();
                            return errMsg;
                        }
                        break;
                    default:
                        errMsg = JsonHelper.setExceptionJson(-1, "AgentFun 交易", "传入的业务编码不对！").ToString();
                        return errMsg;
                }
                return errMsg;
            }
            catch (Exception ex)
            {
                errMsg = JsonHelper.setExceptionJson(-1, "AgentFun 交易", ex.Message).ToString();
                return errMsg;
            }
            finally
            {
                Global.writeLog("AgentFun 出参：" + JsonHelper.Compress(errMsg));
            }
        }
        #endregion

        #region 文件下载
        /// <summary>
        /// 文件下载
        /// </summary>
        /// <param name="InParam"></param>
        /// <returns></returns>
        public string Download(string InParam)
        {
            Global.writeLog("Download 入参:" + JsonHelper.Compress(InParam));
            string errMsg = "";
            try
            {
                if (parseInparam(InParam, out errMsg) != 0)
                {
                    errMsg = JsonHelper.setExceptionJson(-1, "", errMsg).ToString();
                    return errMsg;
                }
                string result;
                if (init(InParam, out result) != 0)//初始化失败
                {
                    errMsg = result;
                    return errMsg;
                }

                // pms carries only the data part of params[0]. funNO is also read from params[0],
                // unlike PlatformDirectConnect, which reads it from the top level.
                dynamic pms = new JObject();
                pms.data = joParam["data"];
                string funNO = (string)joParam["funNO"];
                switch (businessType)
                {
                    case "DirectoryDownload":
                        // The directory download takes its version from data.ver, and its result
                        // becomes the reply through ToString.
                        string cpm = JsonHelper.getDestValue(joParam, "data.ver");
                        errMsg = hBus.DownloadDirectory(funNO, cpm).ToString();
                        break;
                    case "DictionayDownload"://字典交互不处理数据解析
                        // Dictionary download wraps pms as center input and returns hBus's reply
                        // text unchanged.
                        string cpdm = JsonHelper.setCenterInpar(funNO, pms.ToString());
                        errMsg = hBus.downDictionary(cpdm);
                        break;
                    // Any other businessType replies with an empty string.
                    default:
                        break;
                }
                return errMsg;
            }
            catch (Exception ex)
            {
                errMsg = JsonHelper.setExceptionJson(-100, "Download", ex.Message).ToString();
                return errMsg;
            }
            finally
            {
                // This log line is written without compression, unlike the other methods.
                Global.writeLog("Download 出参：" + errMsg);
            }
        }
        #endregion

        #region 平台直连
        /// <summary>
        /// 平台直连
        /// </summary>
        /// <param name="InParam"></param>
        /// <returns></returns>
        public string PlatformDirectConnect(string InParam)
        {
            string errMsg = "";
            try
            {
                Global.writeLog("PlatformDirectConnect 入参:" + JsonHelper.Compress(InParam));
                if (parseInparam(InParam, out errMsg) != 0)
                {
                    errMsg = JsonHelper.setExceptionJson(-1, "", errMsg).ToString();
                    return errMsg;
                }
                // The business type is stored globally before init runs.
                Global.businessType = businessType;
                string result;
                string funNO = JsonHelper.getDestValue(joInParam, "funNO");
                if (init(InParam, out result) != 0)//初始化失败
                {
                    errMsg = result;
                    return errMsg;
                }
                // The whole params[0] object is wrapped as center input under funNO and sent. A
                // non-zero center return code becomes -1 error JSON with the parsed message;
                // otherwise the full center reply becomes the reply's data.
                JObject joRt = invoker.invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, joParam));
                if (JsonHelper.parseCenterRtnValue(joRt, out errMsg) != 0)
                {
                    //work log 接口异常
                    errMsg = JsonHelper.setExceptionJson(-1, "平台直连错误", errMsg).ToString();
                    return errMsg;
                }
                errMsg = JsonHelper.setIrisReturnValue(0, "", joRt).ToString();
                return errMsg;
            }
            catch (Exception ex)
            {
                errMsg = JsonHelper.setExceptionJson(-1, "PlatformDirectConnect 交易", ex.Message).ToString();
                return errMsg;
            }
            finally
            {
                Global.writeLog("PlatformDirectConnect 出参：" + JsonHelper.Compress(errMsg));
            }
        }


        #endregion

    }
}
