/*
 * Builds request bodies for a remote center service from patient, user and institution values held
 * in the shared Global state, and sends them through InvokeHelper. Most methods nest their fields
 * under a "data" key and wrap that with JsonHelper.setCenterInpar using a function number. The
 * resulting input goes to invokeCenterService under the same number. Methods returning JObject
 * hand back the reply, or an error object built by setExceptionJson with code -1. Methods
 * returning int give 0 on success and a negative code otherwise, with a message in an out
 * parameter. signIn is the only method that changes shared state, writing the returned sign number
 * into Global.curEvt.signno.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Management;
using DordaVik.Helper;
using DordaVik.Variables;
using System.IO.Compression;

namespace DordaVik.Business
{
    class CenterBusiness
    {


        /// <summary>
        /// One instance shared by every method except DealFor2001, which creates its own
        /// InvokeHelper.
        /// </summary>
        InvokeHelper invoker = new InvokeHelper();
        /// <summary>
        /// 下载 字典
        /// </summary>
        /// <param name="joData"></param>
        /// <returns></returns>
        public JObject DownDictionay(JObject joData)
        {
            string strLog = "";
            try
            {
                // The caller's object is nested under "data" and sent as function 1901; the reply
                // is returned unchanged.
                dynamic fucInput = new JObject();
                fucInput.data = joData;
                JObject joRtn = invoker.invokeCenterService("1901", JsonHelper.setCenterInpar("1901", fucInput));
                strLog = joRtn.ToString();
                return joRtn;
            }
            catch (Exception ex)
            {
                // Any exception, whether from building the request or from the call, becomes an
                // error JObject with code -1 and the method name prefixed to the message, instead
                // of being rethrown.
                JObject joOut = JsonHelper.setExceptionJson(-1, "DownDictionay:", ex.Message);
                strLog = joOut.ToString();
                return joOut;
            }
        }


        /// <summary>
        /// 下载 目录信息
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="ver"></param>
        /// <returns></returns>
        public JObject DownDirecotry(string funNO, string ver)
        {
            try
            {
                // Only the version is sent, so one body shape serves whatever function number the
                // caller passes; ver "0" yields {"data":{"ver":"0"}} before wrapping.
                dynamic fucInput = new JObject();
                fucInput.ver = ver;
                JObject td = new JObject();
                td.Add("data", fucInput);
                return invoker.invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, td));
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "DownDirecotry:", ex.Message);
            }

        }

        /// <summary>
        /// 保存文件数据
        /// </summary>
        /// <returns></returns>
        public JObject SaveFile(JObject jo)
        {
            try
            {
                // Expects jo to be a reply from an earlier center call, with the file name and
                // query number under "output"; the dotted paths are resolved by
                // JsonHelper.getDestValue.
                string fileName = JsonHelper.getDestValue(jo, "output.filename");

                string fileQuryNo = JsonHelper.getDestValue(jo, "output.file_qury_no");

                string dataCnt = JsonHelper.getDestValue(jo, "output.data_cnt");

                dynamic fucInput = new JObject();
                dynamic saveData = new JObject();
                saveData.filename = fileName;
                saveData.file_qury_no = fileQuryNo;
                // The institution code always comes from Global.inf, not from jo.
                saveData.fixmedins_code = Global.inf.hospitalNO;
                fucInput.fsDownloadIn = saveData;
                // Unlike the other calls, the body sits under "fsDownloadIn", is serialized to a
                // string first, and goes to DownloadCenterFile rather than invokeCenterService;
                // that method's result is returned as is.
                JObject save = invoker.DownloadCenterFile(JsonHelper.setCenterInpar("9102", fucInput.ToString()));
                return save;
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "9102保存文件", ex.Message);
            }
        }


        //========================================================================================================
        // 以下为地区业务函数  
        //========================================================================================================
        public JObject InvokeMedicalInsuranceInquiry(string funNO, JObject joInData)
        {
            try
            {
                dynamic fucInput = new JObject();
                // For function "1201" the input goes under "medinsinfo"; every other number uses
                // "data", like the rest of this class.
                if (funNO == "1201")
                    fucInput.medinsinfo = joInData;
                else
                    fucInput.data = joInData;

                return invoker.invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, fucInput.ToString()));
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "InvokeMedicalInsuranceInquiry:", ex.Message);
            }
        }


        /// <summary>
        /// 调用9001签到
        /// </summary>
        /// <param name="joRtn"></param>
        /// <returns></returns>
        public int signIn(out JObject joRtn)
        {
            // strJoRtn is declared outside the try so the catch block can append whatever reply
            // text was already received to the error message.
            string strJoRtn = "", strInPar = "";
            try
            {
                dynamic signInData = new JObject();
                dynamic fucInput = new JObject();
                // The sign-in body carries the operator ID, MAC and IP taken from Global state,
                // nested under "signin".
                signInData.opter_no = Global.user.ID;
                signInData.mac = Global.curEvt.mac;
                signInData.ip = Global.curEvt.ip;
                fucInput.signin = signInData;
                Global.writeLog(fucInput.ToString());
                strInPar = JsonHelper.setCenterInpar("9001", fucInput.ToString());
                JObject td = invoker.invokeCenterService("9001", strInPar);
                strJoRtn = td.ToString();
                // Parsing the text again gives joRtn a new JObject rather than the one the invoker
                // returned.
                joRtn = JObject.Parse(strJoRtn);
                // An infcode of "0" means success, and sign_no is read from output.signinoutb. Any
                // other code clears signno and returns -1. A missing infcode makes ToString throw
                // on null, which lands in the catch and returns -2.
                if (joRtn["infcode"].ToString() == "0")
                {
                    Global.curEvt.signno = joRtn["output"]["signinoutb"]["sign_no"].ToString();
                    return 0;
                }
                else
                {
                    Global.curEvt.signno = "";
                    return -1;
                }

            }
            catch (Exception ex)
            {
                // Returning -2 separates exceptions (a failed call, a missing infcode, a missing
                // sign_no path) from a refusal by the center (-1). joRtn is rebuilt with infcode
                // -1 and the partial reply text plus the exception message.
                joRtn = new JObject();
                joRtn.Add("infcode", -1);
                joRtn.Add("err_msg", strJoRtn + ex.Message);
                return -2;
            }
        }
        /// <summary>
        /// 获取医保登记所需的参数
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int inPatReg(string inParam, out string outparam)
        {
            outparam = "";
            try
            {
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }

        }

        /// <summary>
        /// 住院取消登记/门诊取消挂号2202
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int cancleRegister(string funNO, out string outparam)
        {
            outparam = "";
            try
            {
                string strOutMsg;
                dynamic fucInput = new JObject();
                // mdtrt_id and psn_no come from Global.pat. Only for 2202 is adm_Dr added as
                // ipt_otp_no, and if adm_Dr is null its ToString throws, ending in the catch.
                fucInput.mdtrt_id = Global.pat.mdtrtID;
                fucInput.psn_no = Global.pat.psn_no;
                if (funNO == "2202")
                {
                    fucInput.ipt_otp_no = Global.pat.adm_Dr.ToString();
                }
                JObject joIn = new JObject();
                joIn.Add("data", fucInput);
                //构造funNO的输入参数
                string t = JsonHelper.setCenterInpar(funNO, joIn);
                //开始调用
                JObject td = invoker.invokeCenterService(funNO, t.ToString());
                // A nonzero result from parseCenterRtnValue marks failure, and outparam then
                // carries its message. On success outparam carries the full reply text instead.
                if (JsonHelper.parseCenterRtnValue(td, out strOutMsg) != 0)
                {
                    outparam = strOutMsg;
                    return -1;
                }
                else
                {
                    outparam = td.ToString();
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // The message includes the function number, so a caller can tell which cancel call
                // failed.
                outparam = "取消登记异常" + funNO + ":" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 费用明细信息删除
        /// </summary>
        /// <returns></returns>
        public int cancleFeeUpload(string funNO, out string errMsg)
        {
            errMsg = "";
            try
            {
                dynamic fucInput = new JObject();
                // For 2205 the body is a single object keyed by chrg_bchno. Any other number keys
                // it by feedetl_sn and, further down, wraps it in a one-element array under
                // "data".
                if (funNO == "2205")
                {
                    fucInput.chrg_bchno = "0000";
                }
                else
                {
                    fucInput.feedetl_sn = "0000";
                }
                fucInput.mdtrt_id = Global.pat.mdtrtID;
                fucInput.psn_no = Global.pat.psn_no;
                JObject joIn = new JObject();
                if (funNO == "2205")
                {
                    joIn.Add("data", fucInput);
                }
                else
                {
                    JArray joArray = new JArray();
                    joArray.Add(fucInput);
                    joIn.Add("data", joArray);
                }

                //构造funNO的输入参数
                var t = JsonHelper.setCenterInpar(funNO, joIn.ToString());
                //开始调用
                JObject td = invoker.invokeCenterService(funNO, t);
                // errMsg is set by parseCenterRtnValue whether or not the call succeeded; only the
                // return value, -1 or 0, tells the two cases apart.
                if (JsonHelper.parseCenterRtnValue(td, out errMsg) != 0)
                {
                    return -1;
                }
                return 0;

            }
            catch (Exception ex)
            {
                // The catch overwrites errMsg, so a message set before the exception is lost.
                errMsg = "cancleFeeUpload异常：" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// 住院取消结算
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int cancleSettlement(string funNO, out string outparam)
        {
            outparam = "";
            try
            {
                string strOutMsg;
                dynamic fucInput = new JObject();
                fucInput.mdtrt_id = Global.pat.mdtrtID;
                fucInput.psn_no = Global.pat.psn_no;
                // The settlement is identified by settlID together with mdtrt_id and psn_no, all
                // read from Global.pat; exp_content is sent as an empty string.
                fucInput.setl_id = Global.pat.settlID;
                fucInput.exp_content = "";
                JObject joIn = new JObject();
                joIn.Add("data", fucInput);
                //构造funNO的输入参数
                string t = JsonHelper.setCenterInpar(funNO, joIn);
                //开始调用
                JObject td = invoker.invokeCenterService(funNO, t.ToString());
                if (JsonHelper.parseCenterRtnValue(td, out strOutMsg) != 0)
                {
                    outparam = strOutMsg;
                    return -1;
                }
                else
                {
                    outparam = td.ToString();
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // Mirrors cancleRegister: the function number is embedded so failures of different
                // cancel calls can be told apart.
                outparam = "取消结算异常" + funNO + ":" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 享受待遇检查2001
        /// </summary>
        /// <returns></returns>
        public int DealFor2001(string funNO,out string errMsg)
        {
            // begntime is the local current time in 24-hour yyyy-MM-dd HH:mm:ss form. End time,
            // surgery, maternity and birth-control fields are sent as empty strings rather than
            // left out.
            JObject joData = new JObject();
            //人员编号
            joData.Add("psn_no", Global.pat.psn_no);
            //险种类型
            joData.Add("insutype", Global.pat.insuType);
            //定点医药机构编号
            joData.Add("fixmedins_code", Global.inf.hospitalNO);
            //就医类型
            joData.Add("med_type", Global.pat.medType);
            //入院/开药/开单/开方时间
            joData.Add("begntime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            //离院 /取药 /检查/检验/用药时间
            joData.Add("endtime", "");
            //疾病编码
            joData.Add("dise_codg", Global.pat.disCode);
            //疾病名称
            joData.Add("dise_name", Global.pat.disName);
            //手术操作代码
            joData.Add("oprn_oprt_code", "");
            //手术操作名称
            joData.Add("oprn_oprt_name", "");
            //生育类型
            joData.Add("matn_type", "");
            //计划生育类型
            joData.Add("birctrl_type", "");
            JObject joIn = new JObject();
            joIn.Add("data", joData);
            InvokeHelper ivv = new InvokeHelper();
            // Function 2001 is called through a fresh InvokeHelper. There is no try block here, so
            // an exception from building or sending the request reaches the caller instead of
            // becoming -1.
            JObject joOut = ivv.invokeCenterService("2001", JsonHelper.setCenterInpar("2001", joIn));
            if (JsonHelper.parseCenterRtnValue(joOut, out errMsg) != 0)
            {
                // On failure the center's message is prefixed with a fixed explanatory text before
                // -1 is returned; on success errMsg keeps whatever parseCenterRtnValue set.
                errMsg = "人员待遇享受检查调用失败，中心返回错误信息：" + errMsg;
                return -1;
            }
            return 0;
        }
    }
}
