/*
 * Saves registration records for the current patient to the platform: one inpatient save and two
 * outpatient overloads. Each copies fields from Global.inf, Global.pat, Global.user and
 * Global.curEvt, together with the caller's JObjects, into one flat request. It wraps the request
 * with JsonHelper.setIrisInpar under interface code 09010044 and sends it through
 * invoker.invokeInsuService; cancleRegister uses that same code but sends ValidFlag -1 where these
 * send 1 or a copied value. Each returns 0 when JsonHelper.parseIrisRtnValue returns 0 and -1
 * otherwise. When the call completes, outParam holds the whole reply as JSON text whether it
 * succeeded or failed; only an exception puts a message there.
 */
using System;
using System.Windows.Forms;
using DordaVik.Variables;
using DordaVik.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using System.Security.Policy;

namespace DordaVik.Business
{
    internal partial class MIIrisServices
    {
        /// <summary>
        /// HIS住院登记信息保存方法
        /// </summary>
        /// <param name="joRegIn">
        /// 住院登记入参
        /// {"input":{"mdtrtinfo":{"mdtrt_cert_type":"03","mdtrt_cert_no":"560000",
        /// "med_type":"1","medfee_sumamt":"1.00","psn_setlway":"01",
        /// "begntime":"2019-08-26 12:01:29.0","endtime":"",
        /// "atddr_no":"599999999","chfpdr_name":"test","adm_diag_dscr":"/",
        /// "adm_dept_codg":"50","adm_dept_name":"产科","adm_bed":"test",
        /// "dscg_maindiag_code":"产科","dscg_maindiag_name":"产科综合征",
        /// "main_cond_dscr":"产科","dise_codg":"产科","oprn_oprt_code":"",
        /// "oprn_oprt_name":"","dise_type_code":"01",
        /// "tel":"","opter_name":""}}}
        /// </param>
        /// <param name="MdtrtID">就诊登记号</param>
        /// <param name="outParam">保存结果</param>
        /// <returns></returns>
        public int saveInpatRegisterInfoNew(JObject joRegIn, string MdtrtID, out string outParam)
        {
            // mipar collects the flat request; JObject.Add throws on a repeated property name, so
            // each key below may appear only once or the catch returns -1.
            JObject mipar = new JObject();
            string sMsg = "";

            try
            {
                // These two writes change shared patient state before anything is sent, so
                // Global.pat keeps the certificate type and number from joRegIn even if the save
                // later fails. The CertificateType and CertificateNO fields below read them back
                // from Global.pat.
                Global.pat.mdtrtcertType = JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.mdtrt_cert_type");
                Global.pat.mdtrtcertNO = JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.mdtrt_cert_no");
                
                mipar.Add("HospitalDr", Global.inf.hospitalDr);
                mipar.Add("InterfaceDr", Global.inf.interfaceDr);
                mipar.Add("AdmDr", Global.pat.adm_Dr);
                mipar.Add("PatientName", Global.pat.name);
                mipar.Add("PersonalNO", Global.pat.psn_no);
                // The registration id comes from the MdtrtID argument, not from Global.pat.mdtrtID
                // as in the two-argument outpatient overload, so the caller decides which id is
                // saved.
                mipar.Add("InsuRegID", MdtrtID);                                                       //就诊登记号id
                // Every input.mdtrtinfo path is resolved by JsonHelper.getDestValue against
                // joRegIn. The sample in the summary has no insutype or dise_name, so for such
                // input those fields carry whatever getDestValue returns for a missing path.
                mipar.Add("RegDate", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.begntime"));       //开始时间
                mipar.Add("InsuType", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.insutype"));     //交易类型
                mipar.Add("CertificateType", Global.pat.mdtrtcertType);                                 //人员证件类型
                mipar.Add("CertificateNO", Global.pat.mdtrtcertNO);                                     //人员证件号
                mipar.Add("MedicalType", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.med_type"));   //就医类型
                mipar.Add("AttendDoctorNO", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.atddr_no"));//主治医生编号
                mipar.Add("ChiefPhyDocName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.chfpdr_name"));  //主诊医生
                mipar.Add("AdmInDiagDesc", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.adm_diag_dscr"));    //入院诊断
                mipar.Add("AdmInDepCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.adm_dept_codg"));     //科室编码
                mipar.Add("AdmInDepName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.adm_dept_name"));     //科室名称
                mipar.Add("AdmBed", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.adm_bed"));                 //床号
                mipar.Add("MainDiagCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dscg_maindiag_code"));//主诊断编码
                mipar.Add("MainDiagName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dscg_maindiag_name"));//主诊断名称
                mipar.Add("MainConditionDesc", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.main_cond_dscr"));//病情描述
                mipar.Add("DiseasecCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dise_codg"));    //疾病编码
                mipar.Add("DiseasecName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dise_name"));    //疾病名称
                mipar.Add("OperationCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.oprn_oprt_code"));//手术操作代码
                mipar.Add("OperationName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.oprn_oprt_name"));//手术操作名称
                mipar.Add("DiseasecTypeCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dise_type_code"));//病种编码
                mipar.Add("InsuranceAreaCode", Global.pat.insuplc_admdvs);                          //参保地
                mipar.Add("TreatmentAreaCode", Global.pat.mdtrtarea_admvs);                         //就医地
                // RegState, ValidFlag and Type are fixed strings here, while the two-argument
                // outpatient overload sends the numbers 1, 1 and 3 or 7.
                mipar.Add("RegState", "1");     //登记状态
                mipar.Add("ValidFlag", "1");    //有效标志
                mipar.Add("Type", "1");         //类型：1住院病人
                mipar.Add("updateUserID", Global.user.ID);//用户ID
                // MSGID ties the record to the current event, and OccurTime is the local clock at
                // the moment of saving, formatted with 24-hour hours.
                mipar.Add("MSGID", Global.curEvt.msgid);//消息id
                mipar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));


                //自助机传来的字段（若前端没传则为空字符串）
                mipar.Add("ConerName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.coner_name"));    //联系人姓名
                mipar.Add("Tel", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.tel"));          //联系人手机号

                string code = "09010044";
                string spar = JsonHelper.setIrisInpar(code, mipar).ToString();

                JObject jo = invoker.invokeInsuService(spar, "新增住院登记信息");

                // On failure the whole reply, not the parsed message that lands in sMsg, is
                // returned in outParam, so a caller that shows outParam displays raw JSON.
                if (JsonHelper.parseIrisRtnValue(jo, out sMsg) != 0)
                {
                    outParam = jo.ToString();
                    return -1;
                }

                outParam = jo.ToString();

                return 0;
            }
            catch (Exception ex)
            {
                outParam = "保存住院登记信息异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// HIS门诊登记信息保存方法
        /// </summary>
        /// <param name="jo2201Inpar"></param>
        /// <param name="jo2203Inpar"></param>
        /// <param name="outParam"></param>
        /// <returns>存储状态</returns>
        public int saveOutpatRegisterInfo(JObject jo2201Inpar, JObject jo2203Inpar, out string outParam)
        {
            JObject mipar = new JObject();
            string sMsg = "";

            // mdtype is chosen before the try, so Global.inf must not be null here or the
            // exception leaves the method instead of becoming -1. An operationType of RegisterOP
            // gives 7; any other value, including null, keeps 3.
            int mdtype = 3;//挂号（2.门慰留观；3.挂号(门诊) ；4.急诊留观）
            if (Global.inf.operationType == "RegisterOP")
                mdtype = 7;//二次挂号

            try
            {
                mipar.Add("HospitalDr", Global.inf.hospitalDr);
                mipar.Add("InterfaceDr", Global.inf.interfaceDr);
                mipar.Add("AdmDr", Global.pat.adm_Dr);
                mipar.Add("PatientName", Global.pat.name);
                mipar.Add("PersonalNO", Global.pat.psn_no);
                // This overload takes the registration id from Global.pat.mdtrtID, so that must
                // already hold the id for this visit.
                mipar.Add("InsuRegID", Global.pat.mdtrtID);
                // jo2201Inpar is read under data. and jo2203Inpar under mdtrtinfo., with no input.
                // prefix; this is where it differs from the four-argument overload.
                mipar.Add("RegDate", JsonHelper.getDestValue(jo2201Inpar, "data.begntime"));
                mipar.Add("InsuType", JsonHelper.getDestValue(jo2201Inpar, "data.insutype"));//医保交易类型
                mipar.Add("CertificateType", JsonHelper.getDestValue(jo2201Inpar, "data.mdtrt_cert_type"));//人员证件类型
                mipar.Add("CertificateNO", JsonHelper.getDestValue(jo2201Inpar, "data.mdtrt_cert_no"));
                mipar.Add("MedicalType", JsonHelper.getDestValue(jo2203Inpar, "mdtrtinfo.med_type"));
                mipar.Add("AttendDoctorNO", JsonHelper.getDestValue(jo2201Inpar, "data.atddr_no"));
                mipar.Add("ChiefPhyDocName", JsonHelper.getDestValue(jo2201Inpar, "data.dr_name"));
                mipar.Add("AdmInDiagDesc", JsonHelper.getDestValue(jo2203Inpar, "mdtrtinfo.main_cond_dscr"));
                mipar.Add("AdmInDepCode", JsonHelper.getDestValue(jo2201Inpar, "data.dept_code"));
                mipar.Add("AdmInDepName", JsonHelper.getDestValue(jo2201Inpar, "data.dept_name"));
                // AdmBed is filled from Global.pat.iOtherProvLocal rather than from either
                // argument; the four-argument overload sends an empty string here.
                mipar.Add("AdmBed", Global.pat.iOtherProvLocal);
                // MainDiagCode and MainDiagName go out as a single space, while OperationCode,
                // OperationName and DiseasecTypeCode below are empty strings.
                mipar.Add("MainDiagCode", " ");
                mipar.Add("MainDiagName", " ");
                mipar.Add("MainConditionDesc", JsonHelper.getDestValue(jo2203Inpar, "mdtrtinfo.main_cond_dscr"));
                mipar.Add("DiseasecCode", JsonHelper.getDestValue(jo2203Inpar, "mdtrtinfo.dise_codg"));
                mipar.Add("DiseasecName", JsonHelper.getDestValue(jo2203Inpar, "mdtrtinfo.dise_name"));
                mipar.Add("OperationCode", "");
                mipar.Add("OperationName", "");
                mipar.Add("DiseasecTypeCode", "");
                mipar.Add("InsuranceAreaCode", Global.pat.insuplc_admdvs);
                mipar.Add("TreatmentAreaCode", Global.pat.mdtrtarea_admvs);
                // RegState and ValidFlag are numeric 1, and Type is mdtype, for example 7 when
                // operationType was RegisterOP.
                mipar.Add("RegState", 1);
                mipar.Add("ValidFlag", 1);
                mipar.Add("Type", mdtype);
                mipar.Add("updateUserID", Global.user.ID);
                mipar.Add("MSGID", Global.curEvt.msgid);
                mipar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                string code = "09010044";
                string spar = JsonHelper.setIrisInpar(code, mipar).ToString();
                JObject jo = invoker.invokeInsuService(spar, "新增门诊登记信息");

                if (JsonHelper.parseIrisRtnValue(jo, out sMsg) != 0)
                {
                    outParam = jo.ToString();
                    return -1;
                }

                outParam = jo.ToString();

                return 0;
            }
            catch (Exception ex)
            {
                outParam = "保存门诊登记信息异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// HIS门诊修改登记信息保存方法
        /// </summary>
        /// <param name="jo2201Inpar"></param>
        /// <param name="jo2201Rtn"></param>
        /// <param name="jo2203Inpar"></param>
        /// <param name="outParam"></param>
        /// <returns>存储状态</returns>
        public int saveOutpatRegisterInfo(JObject jo2201Inpar, JObject jo2201Rtn, JObject jo2203Inpar, out string outParam)
        {
            // This overload also takes the jo2201Rtn reply. The id and the RegState, ValidFlag and
            // Type values come from that reply instead of being fixed, and both request objects
            // are read under their input. root.
            JObject mipar = new JObject();
            string sMsg = "";

            try
            {
                mipar.Add("HospitalDr", Global.inf.hospitalDr);
                mipar.Add("InterfaceDr", Global.inf.interfaceDr);
                mipar.Add("AdmDr", Global.pat.adm_Dr);
                mipar.Add("PatientName", Global.pat.name);
                mipar.Add("PersonalNO", Global.pat.psn_no);
                // InsuRegID is read from output.data.mdtrt_id of the reply, so Global.pat.mdtrtID
                // is neither used nor changed here.
                mipar.Add("InsuRegID", JsonHelper.getDestValue(jo2201Rtn, "output.data.mdtrt_id"));
                mipar.Add("RegDate", JsonHelper.getDestValue(jo2201Inpar, "input.data.begntime"));
                mipar.Add("InsuType", JsonHelper.getDestValue(jo2201Inpar, "input.data.insutype"));//医保交易类型
                mipar.Add("CertificateType", JsonHelper.getDestValue(jo2201Inpar, "input.data.mdtrt_cert_type"));//人员证件类型
                mipar.Add("CertificateNO", JsonHelper.getDestValue(jo2201Inpar, "input.data.mdtrt_cert_no"));
                mipar.Add("MedicalType", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.med_type"));
                mipar.Add("AttendDoctorNO", JsonHelper.getDestValue(jo2201Inpar, "input.data.atddr_no"));
                mipar.Add("ChiefPhyDocName", JsonHelper.getDestValue(jo2201Inpar, "input.data.dr_name"));
                mipar.Add("AdmInDiagDesc", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.main_cond_dscr"));
                mipar.Add("AdmInDepCode", JsonHelper.getDestValue(jo2201Inpar, "input.data.dept_code"));
                mipar.Add("AdmInDepName", JsonHelper.getDestValue(jo2201Inpar, "input.data.dept_name"));
                mipar.Add("AdmBed", "");
                mipar.Add("MainDiagCode", " ");
                mipar.Add("MainDiagName", " ");
                mipar.Add("MainConditionDesc", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.main_cond_dscr"));
                mipar.Add("DiseasecCode", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.dise_codg"));
                mipar.Add("DiseasecName", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.dise_name"));
                mipar.Add("OperationCode", "");
                mipar.Add("OperationName", "");
                mipar.Add("DiseasecTypeCode", "");
                mipar.Add("InsuranceAreaCode", Global.pat.insuplc_admdvs);
                mipar.Add("TreatmentAreaCode", Global.pat.mdtrtarea_admvs);
                // regstate, validflag and type are read from the top level of jo2201Rtn, not under
                // output.data like the id above, so the reply passed in must carry them there.
                mipar.Add("RegState", JsonHelper.getDestValue(jo2201Rtn, "regstate"));
                mipar.Add("ValidFlag", JsonHelper.getDestValue(jo2201Rtn, "validflag"));
                mipar.Add("Type", JsonHelper.getDestValue(jo2201Rtn, "type"));
                mipar.Add("updateUserID", Global.user.ID);
                mipar.Add("MSGID", Global.curEvt.msgid);
                mipar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                string code = "09010044";
                string spar = JsonHelper.setIrisInpar(code, mipar).ToString();
                JObject jo = invoker.invokeInsuService(spar, "新增门诊登记信息");

                if (JsonHelper.parseIrisRtnValue(jo, out sMsg) != 0)//判断保存是否成功
                {
                    outParam = jo.ToString();
                    return -1;
                }

                outParam = jo.ToString();

                return 0;
            }
            catch (Exception ex)
            {
                // Both outpatient overloads use the same exception prefix, so the message alone
                // does not show which one failed.
                outParam = "保存门诊登记信息异常：" + ex.Message;
                return -1;
            }
        }
    }
}
