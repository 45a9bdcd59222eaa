/*
 * Records per-visit insured-person data and shared prescription-order data on the insurance
 * platform. Each request is wrapped by setIrisInpar, sent through the shared invoker, and judged
 * by parseIrisRtnValue. The three insertPatCurInsuInfo variants all use service code 09010070 and
 * take visit identifiers from Global.pat, but draw their other fields from different places. The
 * first two use Global.pat plus extra data converted from XML or given as JSON. The last uses
 * three info objects and overwrites Global.pat.certNO. insertMedOrderShareInfo picks which reply
 * fields to extract by infotype and sends them, with the full reply, to code 09010110.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using DordaVik.Helper;

namespace DordaVik.Business
{
    /// <summary>
    /// 投产专用医保服务类
    /// 2023-11-8
    /// </summary>
    partial class MIIrisServices
    {
        /// <summary>
        ///  输入参数：
        ///    AdmID			患者就诊ID
		///    PatientName		姓名
		///    PersonalNO		医保电子凭证
		///    MdtrtID			就诊ID
		///    PsnCertType		人员证件类型
		///    PsnCertNO		人员证件号
		///    Gend			性别
		///    Naty			民族
		///    Brdy			出生日
		///    Age			年龄
		///    Balc			账户余额（变参：个账可用金额）
		///    Insutype		险种类型
		///    PsnType			人员类别
		///    PsnInsuStas		个人参保状态
		///    PsnInsuDate		个人参保日期
		///    PausInsuDate		暂停参保日期
		///    Cvlservflag		公务员标志
		///    insuplcAdmdvs	参保地医保区划
		///    EmpName			单位名称
		///    PsnIdettype		人员特殊待遇类型
		///    PsnTypeLv		人员类别等级
		///    IdetBegntime		特殊人员待遇开始时间
		///    updateUserID     用户ID
		///    extFeild1		业务扩展字段1
		///  输出参数：
		///     outParam		返回系统参保信息
		///  返回值：
        ///       = 0  成功
        ///       = -1 失败
        /// </summary>
        /// <returns></returns>
        public int insertPatCurInsuInfoNew(String patInfo, out string outParam)
        {
            // ConvertXMLToObject runs before the try block, so an exception while converting
            // patInfo reaches the caller instead of becoming a -1 return.
            HisMainBusiness mBiz = new HisMainBusiness();
            JObject joInPar = new JObject();
            JObject joExt = new JObject();
            joExt = mBiz.ConvertXMLToObject(patInfo);

            string errInfo = "";
            try
            {
                // Values are read from Global.pat at call time, so it needs to describe the
                // current visit before this method is called.
                joInPar.Add("HospitalDr", Global.inf.hospitalDr);
                joInPar.Add("InterfaceDr", Global.inf.interfaceDr);
                joInPar.Add("AdmID", Global.pat.adm_Dr);
                joInPar.Add("PatientName", Global.pat.name);
                joInPar.Add("PersonalNO", Global.pat.psn_no);
                joInPar.Add("MdtrtID", Global.pat.mdtrtID);
                // PsnCertType is a fixed literal here and in the next overload, not read from
                // Global.pat.
                joInPar.Add("PsnCertType", "01");
                joInPar.Add("PsnCertNO", Global.pat.certNO);
                joInPar.Add("Gend", Global.pat.gend);
                joInPar.Add("Naty", Global.pat.iOtherProvLocal);
                joInPar.Add("Brdy", Global.pat.brdy);
                joInPar.Add("Age", Global.pat.age);
                joInPar.Add("Balc", Global.pat.balc);
                joInPar.Add("Insutype", Global.pat.insuType);
                joInPar.Add("PsnType", Global.pat.psn_type);
                joInPar.Add("PsnInsuStas", Global.pat.isinredlist);
                // PsnInsuDate and PausInsuDate are sent as empty strings; only the three-object
                // overload fills them.
                joInPar.Add("PsnInsuDate", "");
                joInPar.Add("PausInsuDate", "");
                joInPar.Add("Cvlservflag", Global.pat.isyt);
                joInPar.Add("insuplcAdmdvs", Global.pat.insuplc_admdvs);
                joInPar.Add("EmpName", Global.pat.isspecifiedhosp);
                joInPar.Add("PsnIdettype", Global.pat.ischronichosp);
                joInPar.Add("PsnTypeLv", Global.pat.jclevel);
                joInPar.Add("IdetBegntime", Global.pat.fromhosp);
                joInPar.Add("updateUserID", Global.user.ID);
                // The converted XML travels as its JSON text, so the service receives ExtField1 as
                // a string, not a nested object.
                joInPar.Add("ExtField1", joExt.ToString());

                string code = "09010070";
                // setIrisInpar wraps joInPar with the service code, and its string form is what
                // invokeInsuService receives.
                string inParam = JsonHelper.setIrisInpar(code, joInPar).ToString();
                JObject joRtn = invoker.invokeInsuService(inParam, "插入患者该次就诊参保信息");
                // parseIrisRtnValue decides success; on failure its message, not the reply, goes
                // to outParam.
                if (JsonHelper.parseIrisRtnValue(joRtn, out errInfo) != 0)
                {
                    outParam = errInfo;
                    return -1;
                }
                outParam = joRtn.ToString();
                return 0;

            }
            catch (Exception ex)
            {
                outParam = "医保平台插入患者该次就诊参保信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        ///  输入参数：
        ///    AdmID			患者就诊ID
		///    PatientName		姓名
		///    PersonalNO		医保电子凭证
		///    MdtrtID			就诊ID
		///    PsnCertType		人员证件类型
		///    PsnCertNO		人员证件号
		///    Gend			性别
		///    Naty			民族
		///    Brdy			出生日
		///    Age			年龄
		///    Balc			账户余额（变参：个账可用金额）
		///    Insutype		险种类型
		///    PsnType			人员类别
		///    PsnInsuStas		个人参保状态
		///    PsnInsuDate		个人参保日期
		///    PausInsuDate		暂停参保日期
		///    Cvlservflag		公务员标志
		///    insuplcAdmdvs	参保地医保区划
		///    EmpName			单位名称
		///    PsnIdettype		人员特殊待遇类型
		///    PsnTypeLv		人员类别等级
		///    IdetBegntime		特殊人员待遇开始时间
		///    updateUserID     用户ID
		///    extFeild1		业务扩展字段1
		///  输出参数：
		///     outParam		返回系统参保信息
		///  返回值：
        ///       = 0  成功
        ///       = -1 失败
        /// </summary>
        /// <returns></returns>
        public int insertPatCurInsuInfo(JObject joPatInfo, out string outParam)
        {
            HisMainBusiness mBiz = new HisMainBusiness();
            JObject joInPar = new JObject();

            string errInfo = "";
            try
            {
                joInPar.Add("HospitalDr", Global.inf.hospitalDr);
                joInPar.Add("InterfaceDr", Global.inf.interfaceDr);
                joInPar.Add("AdmID", Global.pat.adm_Dr);
                joInPar.Add("PatientName", Global.pat.name);
                joInPar.Add("PersonalNO", Global.pat.psn_no);
                joInPar.Add("MdtrtID", Global.pat.mdtrtID);
                joInPar.Add("PsnCertType", "01");
                joInPar.Add("PsnCertNO", Global.pat.certNO);
                joInPar.Add("Gend", Global.pat.gend);
                joInPar.Add("Naty", Global.pat.iOtherProvLocal);
                joInPar.Add("Brdy", Global.pat.brdy);
                joInPar.Add("Age", Global.pat.age);
                joInPar.Add("Balc", Global.pat.balc);
                joInPar.Add("Insutype", Global.pat.insuType);
                joInPar.Add("PsnType", Global.pat.psn_type);
                joInPar.Add("PsnInsuStas", Global.pat.isinredlist);
                joInPar.Add("PsnInsuDate", "");
                joInPar.Add("PausInsuDate", "");
                joInPar.Add("Cvlservflag", Global.pat.isyt);
                joInPar.Add("insuplcAdmdvs", Global.pat.insuplc_admdvs);
                joInPar.Add("EmpName", Global.pat.isspecifiedhosp);
                joInPar.Add("PsnIdettype", Global.pat.ischronichosp);
                joInPar.Add("PsnTypeLv", Global.pat.jclevel);
                // This overload differs from insertPatCurInsuInfoNew only here and in ExtField1:
                // IdetBegntime is sent empty, and ExtField1 takes joPatInfo as text instead of
                // converted XML.
                joInPar.Add("IdetBegntime", "");
                joInPar.Add("updateUserID", Global.user.ID);
                // A null joPatInfo throws on ToString here, and the catch reports it as -1.
                joInPar.Add("ExtField1", joPatInfo.ToString());

                string code = "09010070";
                string inParam = JsonHelper.setIrisInpar(code, joInPar).ToString();
                JObject joRtn = invoker.invokeInsuService(inParam, "插入患者该次就诊参保信息");
                if (JsonHelper.parseIrisRtnValue(joRtn, out errInfo) != 0)
                {
                    outParam = errInfo;
                    return -1;
                }
                outParam = joRtn.ToString();
                return 0;

            }
            catch (Exception ex)
            {
                outParam = "医保平台插入患者该次就诊参保信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        ///  输入参数：
        ///    AdmID			患者就诊ID
		///    PatientName		姓名
		///    PersonalNO		医保电子凭证
		///    MdtrtID			就诊ID
		///    PsnCertType		人员证件类型
		///    PsnCertNO		人员证件号
		///    Gend			性别
		///    Naty			民族
		///    Brdy			出生日
		///    Age			年龄
		///    Balc			账户余额（变参：个账可用金额）
		///    Insutype		险种类型
		///    PsnType			人员类别
		///    PsnInsuStas		个人参保状态
		///    PsnInsuDate		个人参保日期
		///    PausInsuDate		暂停参保日期
		///    Cvlservflag		公务员标志
		///    insuplcAdmdvs	参保地医保区划
		///    EmpName			单位名称
		///    PsnIdettype		人员特殊待遇类型
		///    PsnTypeLv		人员类别等级
		///    IdetBegntime		特殊人员待遇开始时间
		///    updateUserID     用户ID
		///    extFeild1		业务扩展字段1
		///  输出参数：
		///     outParam		返回系统参保信息
		///  返回值：
        ///       = 0  成功
        ///       = -1 失败
        /// </summary>
        /// <returns></returns>
        public int insertPatCurInsuInfo(JObject joBaseInfo,JObject joInsuInfo,JObject joIdetInfo,out string outParam)
        {
            JObject joInPar = new JObject();

            string errInfo = "";
            try
            {
                joInPar.Add("HospitalDr", Global.inf.hospitalDr);
                joInPar.Add("InterfaceDr", Global.inf.interfaceDr);
                joInPar.Add("AdmID", Global.pat.adm_Dr);
                joInPar.Add("PatientName", Global.pat.name);
                joInPar.Add("PersonalNO", Global.pat.psn_no);
                joInPar.Add("MdtrtID", Global.pat.mdtrtID);
                // Person fields now come from the three info objects by key through getDestValue.
                // Identity fields come from joBaseInfo, insurance status from joInsuInfo, and
                // special-treatment fields from joIdetInfo; visit identifiers still come from
                // Global.pat.
                joInPar.Add("PsnCertType", JsonHelper.getDestValue(joBaseInfo,"psn_cert_type"));
                joInPar.Add("PsnCertNO", JsonHelper.getDestValue(joBaseInfo, "certno"));
                joInPar.Add("Gend", JsonHelper.getDestValue(joBaseInfo, "gend"));
                joInPar.Add("Naty", JsonHelper.getDestValue(joBaseInfo, "naty"));
                joInPar.Add("Brdy", JsonHelper.getDestValue(joBaseInfo, "brdy"));
                joInPar.Add("Age", JsonHelper.getDestValue(joBaseInfo, "age"));
                joInPar.Add("Balc", JsonHelper.getDestValue(joInsuInfo, "balc"));
                joInPar.Add("Insutype", JsonHelper.getDestValue(joInsuInfo, "insutype"));
                joInPar.Add("PsnType", JsonHelper.getDestValue(joInsuInfo, "psn_type"));
                joInPar.Add("PsnInsuStas", JsonHelper.getDestValue(joInsuInfo, "psn_insu_stas"));
                joInPar.Add("PsnInsuDate", JsonHelper.getDestValue(joInsuInfo, "psn_insu_date"));
                joInPar.Add("PausInsuDate", JsonHelper.getDestValue(joInsuInfo, "paus_insu_date"));
                joInPar.Add("Cvlservflag", JsonHelper.getDestValue(joInsuInfo, "cvlserv_flag"));
                joInPar.Add("insuplcAdmdvs", JsonHelper.getDestValue(joInsuInfo, "insuplc_admdvs"));
                joInPar.Add("EmpName", JsonHelper.getDestValue(joInsuInfo, "emp_name"));
                joInPar.Add("PsnIdettype", JsonHelper.getDestValue(joIdetInfo, "psn_idet_type"));
                joInPar.Add("PsnTypeLv", JsonHelper.getDestValue(joIdetInfo, "psn_type_lv"));
                joInPar.Add("IdetBegntime",JsonHelper.getDestValue(joIdetInfo,"begntime"));
                // IdetEndtime is sent only by this overload, and this overload sends no ExtField1.
                joInPar.Add("IdetEndtime", JsonHelper.getDestValue(joIdetInfo, "endtime"));
                joInPar.Add("updateUserID", Global.user.ID);

                //更新证件号
                Global.pat.certNO = JsonHelper.getDestValue(joBaseInfo, "certno");

                // Global.pat.certNO has already been overwritten from joBaseInfo by this point, so
                // it keeps the new value even when the service call below fails or throws.
                string code = "09010070";
                string inParam = JsonHelper.setIrisInpar(code, joInPar).ToString();
                JObject joRtn = invoker.invokeInsuService(inParam, "插入患者该次就诊参保信息");
                if (JsonHelper.parseIrisRtnValue(joRtn, out errInfo) != 0)
                {
                    outParam = errInfo;
                    return -1;
                }
                outParam = joRtn.ToString();
                return 0;

            }
            catch (Exception ex)
            {
                outParam = "医保平台插入患者该次就诊参保信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        ///  输入参数：
        ///    infotype			1100虚拟卡二维码获取人员基本信息 1200医保电子凭证获取人员基本信息 1301注册时获取人员照片和基本信息接口
        ///    joRtnMedOrder     22000来串串药处方信息获取接口返回值
        ///  输出参数：
        ///     outParam		返回系统参保信息
        ///  返回值：
        ///       = 0  成功
        ///       = -1 失败
        /// </summary>
        /// <returns></returns>
        public int insertMedOrderShareInfo(string infotype,JObject joRtnMedOrder,out string outParam)
        {
            JObject joInPar = new JObject();
            string errInfo = "";
            //医保共享码
            string miCode = "";
            //服务器时间
            string serverTime = "";
            //是否允许继续 0:查询成功     1:医保电子凭证认证失败
            string allowQueryFlag = "";
            //医保共享码签名信息
            string signInfo = "";
            //照片
            string photo = "";
            // Only infotype "00" and "01" extract anything. Any other value sends empty strings
            // for MiCode, ServerDateTime, AllowQueryFlag, SignInfo and PatientPhoto, though the
            // full reply still goes into ExTend.
            try {
                //在infotype==01获取照片的时候返回值没这部分
                if (infotype == "00") {
                    // The four sysinfo values are requested from getDestValue by dotted keys under
                    // sysinfo.
                    miCode = JsonHelper.getDestValue(joRtnMedOrder, "sysinfo.micode");
                    serverTime = JsonHelper.getDestValue(joRtnMedOrder, "sysinfo.serverdatetime");
                    allowQueryFlag = JsonHelper.getDestValue(joRtnMedOrder, "sysinfo.allowqueryflag");
                    signInfo = JsonHelper.getDestValue(joRtnMedOrder, "sysinfo.signinfo");
                }else if (infotype == "01") {
                    // For "01" only the photo is read, and the four sysinfo fields stay empty.
                    photo = JsonHelper.getDestValue(joRtnMedOrder, "patientphoto");
                }

                joInPar.Add("HospitalDr", Global.inf.hospitalDr);
                joInPar.Add("InterfaceDr",Global.inf.interfaceDr);
                joInPar.Add("AdmDr", Global.pat.adm_Dr);
                joInPar.Add("PatientName", Global.pat.name);
                joInPar.Add("PersonalNO", Global.pat.psn_no);
                joInPar.Add("CertNo", Global.pat.certNO);//pat.certno
                joInPar.Add("Infotype", infotype);
                joInPar.Add("MiCode", miCode);//micode
                joInPar.Add("ServerDateTime", serverTime);//serverdatetime
                joInPar.Add("AllowQueryFlag", allowQueryFlag);//allowqueryflag
                joInPar.Add("SignInfo", signInfo);//signinfo
                // UpdateTime is the local clock at the moment of this call.
                joInPar.Add("UpdateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joInPar.Add("UpdateUserID", Global.user.ID);
                // ExTend stores the whole reply as JSON text, so joRtnMedOrder must not be null.
                joInPar.Add("ExTend", joRtnMedOrder.ToString());
                joInPar.Add("PatientPhoto", photo);//photo

                string code = "09010110";
                string strPar= JsonHelper.setIrisInpar(code, joInPar).ToString();
                // infotype is appended to the invoke description, so calls for different types
                // carry different labels.
                JObject joRtn = invoker.invokeInsuService(strPar, "插入医嘱共享信息" + infotype);
                // Any nonzero result from parseIrisRtnValue gives -1 with its message in outParam;
                // otherwise the reply text is returned with 0.
                if (JsonHelper.parseIrisRtnValue(joRtn, out errInfo) != 0)
                {
                    outParam = errInfo;
                    return -1;
                }
                outParam = joRtn.ToString();
                return 0;

            }
            catch (Exception ex)
            {
                outParam = "医保平台插入医嘱共享信息异常" + ex.Message;
                return -1;
            }

        }
    }
}
