/*
 * Pre-settles an outpatient charge with the insurance centre. It builds a tradeinfo XML request
 * from global patient, user and settlement state, sends it through rcl.BussniessObj using the
 * supplied COM type and instance, and checks the reply. When iOtherProvLocal is 1 it adds
 * cross-region fields. If partialFlag is also "Y", it replaces the request header with one built
 * from the patient's latest matching settlement row. On success it stores reply values in
 * Global.Set, hands the parsed reply to hIS.preSettlementOP, and shows the settlement form unless
 * the operation type is "RegisterOP".
 */
using System;
using System.Windows.Forms;
using System.Xml;
using DordaVik.Helper;
using DordaVik;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace DordaVik.Business
{
    partial class HisMainBusiness
    {
        /// <summary>
        /// 门诊收费预结算
        /// </summary>
        /// <param name="InComType">Type类型别:InCom，一般一个功能只建立一个InCom就够了，最好不要每个流程都新建 </param>
        /// <param name="InComInstance">InCom类型的实例</param>
        /// <param name="sCFXX">处方信息</param>
        /// <param name="sMXXX">费用明细信息</param>
        /// <param name="outParam">返回信息或错误信息</param>
        /// <returns></returns>
        public int preSettlementOutPatOP(Type InComType, object InComInstance, string sCFXX, string sMXXX, out string outParam)
        {
            outParam = "";
            string tradeinfo = string.Empty;
            string sInPar = string.Empty;
            string sOutPar = string.Empty;
            string vMethod = string.Empty;

            // The tradeinfo element is left open so the branches below can append to it; it is
            // closed at the end of the cross-region block.
            tradeinfo = @" <tradeinfo>  <curetype>" + Global.pat.medType + @"</curetype>  <illtype>0</illtype>  <feeno>" + Global.pat.recordID + @"</feeno>  <hispacopt>" + Global.pat.personAccountUsedFlag.ToString() + @"</hispacopt>  <operator>" + Global.user.ID + @"</operator> ";
            //是否转外标志
            if (Global.pat.iOtherProvLocal == 1)
            {
                // These cross-region fields are appended only when iOtherProvLocal is exactly 1.
                tradeinfo += @"<Histradeno>" + Global.pat.recordID + @"</Histradeno><TRUM_FLAG>" + Global.pat.trumflag + @"</TRUM_FLAG><REL_TTP_FLAG>" + Global.pat.relttpflag + @"</REL_TTP_FLAG><MDTRT_GRP_TYPE>" + Global.pat.mdtrtgrptype + @"</MDTRT_GRP_TYPE>";
                if (Global.pat.partialFlag == "Y")
                {
                    //查询该患者的前次门诊分解结算信息                   
                    string sSql = @" SELECT Top 1 * FROM BS_MedInsuSettlement  WHERE ClearingWay = 1 and billType = -1 and ValidFlag = 0  " +
                                  "AND Interface_Dr=" + Global.inf.interfaceDr + " AND Hospital_Dr=" + Global.inf.hospitalDr + " " +
                                  "AND Adm_Dr ='" + Convert.ToString(Global.pat.adm_Dr).Replace("'", "''") + "' Order By ID DESC ";
                    // The query keeps only the newest row by descending ID, with single quotes in
                    // Adm_Dr doubled.
                    JObject StrInPar = new JObject();
                    StrInPar.Add("sqlStr", sSql);
                    JObject ds = mIS.QuerySettlementInfo(StrInPar);

                    // If no row comes back or the value is empty, OrganSettlementID keeps whatever
                    // value Global.Set already held.
                    if (JsonHelper.getDestValue(ds, "result.data[0].OrganSettlementID") != "")
                        Global.Set.OrganSettlementID = JsonHelper.getDestValue(ds, "result.data[0].OrganSettlementID");

                    // For example, OrganSettlementID "5008" gives BackTradeNo "5008-1"; an empty
                    // ID gives "-1".
                    Global.Set.BackTradeNo = Global.Set.OrganSettlementID + "-1";

                    // This reassignment drops curetype, illtype, hispacopt and the cross-region
                    // fields appended above, so a partial re-settlement sends only these four
                    // fields.
                    tradeinfo = @" <tradeinfo>  <BackTradeNo>" + Global.Set.BackTradeNo + @"</BackTradeNo> <Histradeno>" + Global.pat.recordID + @"</Histradeno> <operator>" + Global.user.ID + @"</operator>  <feeno>" + Global.pat.recordID + @"</feeno> ";
                }

            }
            tradeinfo += "</tradeinfo>";

            sInPar = tradeinfo + @" <recipearray>" + sCFXX + @"</recipearray>  <feeitemarray>" + sMXXX + @"</feeitemarray> ";
            sInPar = JsonHelper.GetinPar(sInPar, 2);
            try
            {
                // With iOtherProvLocal 0 the method is "divide". Any other value selects
                // "DivideNation", or "RePartDivideNation" when partialFlag is "Y".
                if (Global.pat.iOtherProvLocal == 0) { vMethod = "divide"; }
                else
                {
                    vMethod = "DivideNation";
                    if (Global.pat.partialFlag == "Y") vMethod = "RePartDivideNation";
                }
                //中心结算                                
                rcl.BussniessObj(vMethod, sInPar, InComType, InComInstance, out sOutPar);
                //解析返回报文，获取信息
                XmlDocument xDoc = AnXML.GetXmlDoc(sOutPar);
                string mssg;
                // On success, mssg may still carry a warning, which is shown after the HIS step.
                bool cR = AnXML.CheckState(xDoc, out mssg);
                if (!cR)
                {
                    if (Global.pat.iOtherProvLocal == 1)
                    {
                        // After a failed cross-region call, CommitTradeStateNation is sent with
                        // the HIS record ID. Its reply overwrites sOutPar and is not checked.
                        sInPar = "<histradeno>" + Global.pat.recordID + "</histradeno>";
                        sInPar = JsonHelper.GetinPar(sInPar, 0);
                        rcl.BussniessObj("CommitTradeStateNation", sInPar, InComType, InComInstance, out sOutPar);
                    }

                    outParam = "医保返回：" + mssg;
                    return -1;
                }
                // The raw reply is kept in Global.Set before the HIS step, so it stays set even if
                // that step fails.
                Global.Set.SettleStr = sOutPar;
                //将结果转换成json格式 
                JObject jItemInfoDt = ConvertXMLToObject(sOutPar);
                //保险登记号
                Global.Set.settlID = JsonHelper.getDestValue(jItemInfoDt, "root.output.tradeinfo.tradeno");
                //个人账户自付金额
                Global.Set.acctPay = JsonHelper.getDestValue(jItemInfoDt, "root.output.sumpay.personcountpay");
                //返回结算信息给HIS
                if (hIS.preSettlementOP(jItemInfoDt, out outParam) != 0)
                {
                    // The HIS error text is wrapped in an exception JSON tagged with the step
                    // name.
                    outParam = JsonHelper.setExceptionJson(-1, "返回结算信息给HIS", outParam).ToString();
                    return -1;
                }

                //提示警告信息     
                if (mssg != "") MessageBox.Show("divide费用分解/DivideNation异地门诊收费预结算,中心返回警告信息如下：" + mssg);
                // Both branches return 0 with the raw centre reply; only non-registration
                // operations also show the settlement form.
                if (Global.inf.operationType != ("RegisterOP"))
                {
                    if (showSettlementFormOP(jItemInfoDt, out outParam) != 0)
                    {
                        outParam = JsonHelper.setExceptionJson(-1, "结算信息展示", outParam).ToString();
                        return -1;
                    }
                    outParam = sOutPar;
                    return 0;
                }
                else
                {
                    outParam = sOutPar;
                    return 0;
                }
            }
            catch (Exception err)
            {
                // Any exception, including one from XML parsing, returns -1. Global.Set fields
                // assigned before the failure keep their new values.
                outParam = "异常：" + err.Message;
                return -1;
            }
        }
    }
}
