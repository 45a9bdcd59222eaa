/*
 * Builds JSON requests for the hospital information system, sends them through
 * invoker.invokeHISService and interprets the reply. Each request carries a code, the current
 * session from Global.curEvt and a params array. getHISDir forwards caller-supplied pagination and
 * parameters for a catalogue page, while GetInsuPatInfo assembles a single parameter object for an
 * insurance pre-check. Both methods return 0 on success and -1 on any failure, putting a message
 * or the reply text in outParam.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using static DordaVik.Variables.Patients;


namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        #region HIS目录查询
        /// <summary>
        /// joRtn keeps the reply even on failure, so callers must check the return value before
        /// reading result.Data.
        /// </summary>
        public int getHISDir(JArray jaPagination, JArray jaParams, out JObject joRtn, out String outParam)
        {
            joRtn = new JObject();
            try
            {
                dynamic HospToHis = new JObject();

                HospToHis.pagination = jaPagination;
                HospToHis.session = Global.curEvt.jaSession;
                // Added by name because params is a C# keyword and cannot be written as a dynamic
                // member.
                HospToHis.Add("params", jaParams);
                HospToHis.code = "05111002";

                joRtn = invoker.invokeHISService(HospToHis.ToString(), "查询HIS目录分页");
                if (JsonHelper.parseIrisRtnValue(joRtn, out outParam) != 0)
                {
                    outParam = "查询HIS目录分页失败，请联系管理员！" + outParam;
                    return -1;
                }

                // If the reply has no result node, this indexing throws and the catch block
                // returns -1 instead.
                if (joRtn["result"]["Data"] == null)
                {
                    outParam = "Data节点不存在";
                    return -1;
                }

                outParam = "查询HIS目录分页成功";
                return 0;
            }
            catch (Exception e)
            {
                outParam = "查询HIS目录分页异常：！" + e.Message;
                return -1;
            }
        }
        #endregion

        #region HIS医保事前报文获取获取
        public int GetInsuPatInfo(string TrigScen, Patients pat, out String outParam)
        {
            outParam = "";
            try
            {
                dynamic HospToHis = new JObject();
                JArray jaParams = new JArray { };
                JObject jo = new JObject();
                HospToHis.code = "05110015";
                HospToHis.session = Global.curEvt.jaSession;

                // Visit, bill and record IDs come from the pat argument, while the insurance
                // fields below are read from Global.pat, so both must describe the same patient.
                jo.Add("admID", pat.adm_Dr);//就诊ID
                jo.Add("billID", pat.billID);//账单ID
                jo.Add("recordID", pat.recordID);//住院号ID
                jo.Add("userID", Global.user.ID);
                jo.Add("hospID", Global.inf.hisHospitalDr);//HIS指向的医院的ID
                jo.Add("psnNo", Global.pat.psn_no);//医保系统统一个人编号
                jo.Add("mdtrtId", Global.pat.mdtrtID);//待遇获得凭证
                jo.Add("InsuredType", Global.pat.insuType);//参保类型
                jo.Add("MedicalType", Global.pat.medType);//医疗类型
                jo.Add("YBArea", Global.pat.insuplc_admdvs);//医保地区
                jo.Add("TrigScen", TrigScen);//事前
                jo.Add("InterfaceID", Global.inf.interfaceDr);//接口适配控制表的ID

                jaParams.Add(jo);

                HospToHis.Add("params", JArray.FromObject(jaParams));//3维对象

                //调用HIS知症服务,并返回JSONObject
                JObject joRtn = invoker.invokeHISService(HospToHis.ToString(), "获取HIS费用");
                if (JsonHelper.parseIrisRtnValue(joRtn, out String joint) != 0)
                {
                    outParam = joint;
                    return -1;
                }
                else
                {
                    // On success outParam carries the whole reply as JSON text rather than a
                    // status message, so callers must parse it themselves.
                    outParam = joRtn.ToString();
                    return 0;
                }
            }
            catch (Exception e)
            {
                outParam = "GetInsuPatInfo医保事前事中服务报文获取 异常：" + e.Message;
                return -1;
            }
        }
        #endregion
    }
}
