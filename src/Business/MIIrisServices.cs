/*
 * Wraps calls to an insurance platform service: each method builds a JSON request, wraps it with
 * JsonHelper.setIrisInpar under a fixed function code, sends it through
 * InvokeHelper.invokeInsuService, and reads the reply. The getInterface variants fetch interface
 * settings. isSigned and saveSignRecord query and then record the operator's sign-in for the
 * current day. saveInpatRegisterInfo copies an inpatient registration request and the insurer's
 * reply into a record for the platform. Hospital, interface, operator, terminal and patient values
 * come from the shared Global state, and saveInpatRegisterInfo also writes to that state.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// 获取接口信息
        /// </summary>
        /// <returns></returns>
        public JObject getInterface()
        {
            // Declared dynamic so that assigning joLogin.HospitalDr adds a JSON property of that
            // name to the JObject.
            dynamic joLogin = new JObject();

            joLogin.HospitalDr = Global.inf.hospitalDr;
            joLogin.InterfaceID = "";

            // All three getInterface variants send the same function code and differ only in where
            // HospitalDr and InterfaceID come from.
            JObject joIn = JsonHelper.setIrisInpar("09010003", joLogin);
            InvokeHelper invoker = new InvokeHelper();
            JObject joOut = invoker.invokeInsuService(joIn.ToString(), "获取接口信息");

            // Unlike the overloads below, this one returns the whole service reply without
            // extracting a record or adding operator fields.
            return joOut;
        }
        /// <summary>
        /// 获取接口信息
        /// </summary>
        /// <returns></returns>
        public JObject getInterface(string interfaceID)
        {
            dynamic joLogin = new JObject();

            joLogin.HospitalDr = Global.inf.hospitalDr;
            joLogin.InterfaceID = interfaceID;

            JObject joIn = JsonHelper.setIrisInpar("09010003", joLogin);
            InvokeHelper invoker = new InvokeHelper();
            JObject joOut = invoker.invokeInsuService(joIn.ToString(), "获取接口信息");

            // Only the first element of result.data is kept; any further records in the reply are
            // ignored.
            JObject joInfo = JObject.Parse(JsonHelper.getDestValue(joOut, "result.data[0]"));

            // JObject.Add throws if the key already exists, so a reply record that already carries
            // operatorNO or operatorName makes this method throw.
            joInfo.Add("operatorNO", "0");//操作员编号
            joInfo.Add("operatorName", "管理员");//操作员名称
            return joInfo;
        }


        /// <summary>
        /// 获取接口信息
        /// </summary>
        /// <param name="interfaceID"></param>
        /// <param name="hospitalDr"></param>
        /// <returns></returns>
        public JObject getInterface_TY(string interfaceID,string hospitalDr)
        {
            dynamic joLogin = new JObject();

            // Same as getInterface(string) but takes the hospital from the caller instead of
            // Global.inf, so it can be used before that global is set.
            joLogin.HospitalDr = hospitalDr;
            joLogin.InterfaceID = interfaceID;

            JObject joIn = JsonHelper.setIrisInpar("09010003", joLogin);
            InvokeHelper invoker = new InvokeHelper();
            JObject joOut = invoker.invokeInsuService(joIn.ToString(), "获取接口信息");

            JObject joInfo = JObject.Parse(JsonHelper.getDestValue(joOut, "result.data[0]"));

            joInfo.Add("operatorNO", "0");//操作员编号
            joInfo.Add("operatorName", "管理员");//操作员名称
            return joInfo;
        }

        /// <summary>
        /// 查询医保签到信息
        /// </summary>
        /// <param name="signno"></param>
        /// <returns></returns>
        public bool isSigned(ref string signno)
        {
            JObject joIn = new JObject();

            // The operator ID is upper-cased before it is sent in this query.
            joIn.Add("operatorNO", Global.user.ID.ToUpper());
            joIn.Add("operatorName", Global.user.name);
            joIn.Add("mac", Global.curEvt.mac);
            joIn.Add("ip", Global.curEvt.ip);
            joIn.Add("hospitalDr", Global.inf.hospitalDr);
            joIn.Add("interfaceDr", Global.inf.interfaceDr);
            // Only the local calendar date is sent. A check at 23:59 and one at 00:01 therefore
            // ask about two different days.
            joIn.Add("date", DateTime.Now.ToString("yyyy-MM-dd"));

            string joInpar = JsonHelper.setIrisInpar("09010064", joIn).ToString();

            JObject joOut = invoker.invokeInsuService(joInpar, "查询签到信息");
            string errMsg = "";
            int errNo = JsonHelper.parseIrisRtnValue(joOut, out errMsg);
            // Any non-zero code, whatever its cause, gives false with an empty signno. Callers
            // cannot tell a failed call from a day with no sign-in, and the error message is
            // discarded.
            if (errNo != 0)
            {
                signno = "";
                return false;
            }
            else
            {
                // On success, the sign number comes from result.SignNo and is passed back through
                // the ref parameter.
                signno = JsonHelper.getDestValue(joOut, "result.SignNo");
                return true;
            }
        }

        /// <summary>
        /// 保存医保签到信息
        /// </summary>
        /// <param name="signno"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public int saveSignRecord(string signno, out string errMsg)
        {
            // Only the empty string is rejected here. A null signno passes this check and is sent
            // to the service.
            if (signno == "")
            {

                errMsg = "signno不能为空！";
                return -1;
            }
            errMsg = "";
            JObject joIn = new JObject();

            joIn.Add("operatorNO", Global.user.ID);
            joIn.Add("operatorName", Global.user.name);
            joIn.Add("mac", Global.curEvt.mac);
            joIn.Add("ip", Global.curEvt.ip);
            joIn.Add("hospitalDr", Global.inf.hospitalDr);
            joIn.Add("interfaceDr", Global.inf.interfaceDr);
            // The request carries both the day of sign-in and a full createTime timestamp. Both
            // come from separate DateTime.Now reads.
            joIn.Add("date", DateTime.Now.ToString("yyyy-MM-dd"));
            joIn.Add("signNo", signno);
            joIn.Add("createTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            joIn.Add("division", Global.inf.areaCode);            

            string joInpar = JsonHelper.setIrisInpar("09010065", joIn).ToString();

            JObject joOut = invoker.invokeInsuService(joInpar, "插入签到信息");
            
            // errMsg is overwritten with the service's message, so on failure the caller receives
            // the insurer-side text together with -1.
            int errNo = JsonHelper.parseIrisRtnValue(joOut, out errMsg);
            if (errNo != 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 保存住院登记信息
        /// </summary>
        /// <param name="joRegIn"></param>
        /// <param name="joRegOut"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int saveInpatRegisterInfo(JObject joRegIn, JObject joRegOut, out string outParam)
        {
            JObject joIn = new JObject();
            String errMsg = "";
            try
            {
                // Fills Global.pat's certificate fields before the record is built; they are read
                // back when CertificateType and CertificateNO are added, and they stay set after
                // the call returns.
                Global.pat.mdtrtcertType = JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.mdtrt_cert_type");
                // A registration input whose mdtrt_cert_type is "01" is stored as type "02" with
                // the patient's certNO as the number. Any other type, such as "03", is stored with
                // the number from mdtrt_cert_no.
                if (Global.pat.mdtrtcertType == "01")
                {
                    Global.pat.mdtrtcertType = "02";
                    Global.pat.mdtrtcertNO = Global.pat.certNO;
                }
                else
                {
                    Global.pat.mdtrtcertType = JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.mdtrt_cert_type");
                    Global.pat.mdtrtcertNO = JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.mdtrt_cert_no");
                }
                joIn.Add("HospitalDr", Global.inf.hospitalDr);//医院代码
                joIn.Add("InterfaceDr", Global.inf.interfaceDr);//接口代码
                joIn.Add("AdmDr", Global.pat.adm_Dr);//就诊号
                joIn.Add("PatientName", Global.pat.name);//姓名
                joIn.Add("PersonalNO", Global.pat.psn_no);//个人编号
                // The registration ID comes from the insurer's reply, not from the request. A
                // reply without output.result.mdtrt_id therefore yields a record without that ID.
                joIn.Add("InsuRegID", JsonHelper.getDestValue(joRegOut, "output.result.mdtrt_id"));//医保登记号
                joIn.Add("RegDate", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.begntime"));//登记时间
                joIn.Add("InsuType", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.insutype"));//险种类型 
                joIn.Add("CertificateType", Global.pat.mdtrtcertType);//证件类型
                joIn.Add("CertificateNO", Global.pat.mdtrtcertNO);//证件号码
                joIn.Add("MedicalType", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.med_type"));//医疗类别
                joIn.Add("AttendDoctorNO", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.atddr_no"));//经治医生编码
                joIn.Add("ChiefPhyDocName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.chfpdr_name"));//主治医生姓名
                joIn.Add("AdmInDiagDesc", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.adm_diag_dscr"));//入院诊断
                joIn.Add("AdmInDepCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.adm_dept_codg"));//入院科室编码
                joIn.Add("AdmInDepName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.adm_dept_name"));//入院科室名称
                joIn.Add("AdmBed", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.adm_bed"));//入院科室床位
                joIn.Add("MainDiagCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dscg_maindiag_code"));//出院主诊断编号
                joIn.Add("MainDiagName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dscg_maindiag_name"));//出院主诊断名称
                joIn.Add("MainConditionDesc", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.main_cond_dscr"));//主要病情记述
                joIn.Add("DiseasecCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dise_codg"));//病种编码
                joIn.Add("DiseasecName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dise_name"));//病种名称
                joIn.Add("OperationCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.oprn_oprt_code"));//手术编码
                joIn.Add("OperationName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.oprn_oprt_name"));//手术名称
                joIn.Add("DiseasecTypeCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dise_type_code"));//病种类型编码
                joIn.Add("InsuranceAreaCode", Global.pat.insuplc_admdvs);//参保地代码
                joIn.Add("TreatmentAreaCode", Global.pat.mdtrtarea_admvs);//就医地代码
                // RegState, ValidFlag and Type are read from top-level keys of joRegOut, not from
                // its output.result section.
                joIn.Add("RegState", JsonHelper.getDestValue(joRegOut, "regstate"));//登记状态
                joIn.Add("ValidFlag", JsonHelper.getDestValue(joRegOut, "validflag"));//有效标志
                joIn.Add("Type", JsonHelper.getDestValue(joRegOut, "type"));//对象类型
                joIn.Add("updateUserID", Global.user.ID);//医院创建人
                joIn.Add("MSGID", Global.curEvt.msgid);//报文ID
                joIn.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//医院业务时间
                joIn.Add("ConerName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.coner_name"));//联系人姓名
                joIn.Add("Tel", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.tel"));//联系人电话

                string pcOrAPI = "09010044";
                string joInpar = JsonHelper.setIrisInpar(pcOrAPI, joIn).ToString();

                JObject joOut = invoker.invokeInsuService(joInpar, "新增住院登记信息");

                // Both outcomes return the full service reply as JSON text in outParam; only the
                // return code, -1 or 0, tells them apart.
                int errNo = JsonHelper.parseIrisRtnValue(joOut, out errMsg);
                if (errNo != 0)
                {
                    outParam = joOut.ToString();
                    return -1;
                }
                outParam = joOut.ToString();
                return 0;

            }
            catch (Exception ex)
            {
                // Any exception while building or sending the record, including one from the
                // Global state, returns -1. In that case outParam holds a plain message instead of
                // JSON, so callers should check the code before parsing it.
                outParam = "保存住院登记信息异常：" + ex.Message;
                return -1;
            }
        }


    }
}
