/*
 * Runs an outpatient settlement through a medical insurance component passed in as a type and a
 * dynamic instance, reading patient, user and settlement data from shared globals that must be
 * filled before the call. The cross-region branch sends one XML request for a normal or
 * partial-refund trade, then reconciliation, and sends a commit-state call when either step fails.
 * The local branch calls Trade, then a HIS finished notice, and rolls back through TradeBack on
 * failure. It returns 0 with the last response in outParam, or -1 with a message.
 */
using System;
using System.Windows.Forms;

using System.Xml;

namespace DordaVik.Business
{
    partial class HisMainBusiness
    {
        #region 市医保结算服务
        //费用结算
        /// <summary>
        /// 费用结算
        /// </summary>
        /// <param name="InComType">调用医保组件类型</param>
        /// <param name="InComInstance">调用医保组件实例</param>
        /// <param name="sCFXX">处方信息xml</param>
        /// <param name="sMXXX">费用明细信息xml</param>
        /// <param name="outParam">调用结果</param>
        /// <returns></returns>
        public int SettlementOPOutPat(Type InComType, dynamic InComInstance, string sCFXX, string sMXXX, out string outParam)
        {
            #region //2 交易服务代码
            // outParam is set first so that every return path hands back a defined value.
            outParam = "";
            string InXml = string.Empty;
            string sOutput = string.Empty;
            string sError = string.Empty;

            try
            {
                // Only the value 1 takes the cross-region branch; any other value goes to the
                // local Trade path below.
                if (DordaVik.Variables.Global.pat.iOtherProvLocal == 1)//异地交易
                {
                    // Values are joined as text without XML escaping. illtype is fixed at 0 and
                    // illcode is empty, and recordID serves as both feeno and Histradeno.
                    InXml = "<tradeinfo><curetype>" + DordaVik.Variables.Global.pat.medType + "</curetype><illtype>0</illtype><illcode></illcode>"
                                 + "<feeno>" + DordaVik.Variables.Global.pat.recordID + "</feeno><operator>" + DordaVik.Variables.Global.user.ID + "</operator>"
                                 + "<Histradeno>" + DordaVik.Variables.Global.pat.recordID + "</Histradeno>"
                                 + "<TRUM_FLAG>" + DordaVik.Variables.Global.pat.trumflag + "</TRUM_FLAG>"
                                 + "<REL_TTP_FLAG>" + DordaVik.Variables.Global.pat.relttpflag + "</REL_TTP_FLAG>"
                                 + "<MDTRT_GRP_TYPE>" + DordaVik.Variables.Global.pat.mdtrtgrptype + "</MDTRT_GRP_TYPE></tradeinfo>";
                    // A partial refund replaces the whole tradeinfo block with a shorter one that
                    // carries Set.BackTradeNo instead of the visit details.
                    if (DordaVik.Variables.Global.pat.partialFlag == "Y")
                    {
                        InXml =
                        " <tradeinfo>" +
                        "  <BackTradeNo>" + DordaVik.Variables.Global.Set.BackTradeNo + "</BackTradeNo>" +
                        " <Histradeno>" + DordaVik.Variables.Global.pat.recordID + "</Histradeno>" +
                        " <operator>" + DordaVik.Variables.Global.user.ID + "</operator>" +
                        "  <feeno>" + DordaVik.Variables.Global.pat.recordID + "</feeno>" +
                        "  </tradeinfo>";
                    }
                    // The recipe and fee-item fragments are added after tradeinfo as sibling
                    // elements, then the combined string is wrapped by GetinPar with argument 2.
                    InXml = InXml + "<recipearray>" + sCFXX + "</recipearray><feeitemarray>" + sMXXX + "</feeitemarray>";
                    InXml = DordaVik.Helper.JsonHelper.GetinPar(InXml, 2);

                    // The same partialFlag test picks the service name, so the request shape and
                    // the service always match.
                    if (DordaVik.Variables.Global.pat.partialFlag == "Y")
                    {
                        //部分退费
                        rcl.BussniessObj("RePartTradeNation", InXml, InComType, InComInstance, out sOutput);
                    }
                    else
                    {
                        //正常结算
                        rcl.BussniessObj("TradeNation", InXml, InComType, InComInstance, out sOutput);
                    }

                    XmlDocument xdoc = AnXML.GetXmlDoc(sOutput);
                    // CheckState gives the success flag and puts any center message into sError.
                    bool bSucc = AnXML.CheckState(xdoc, out sError);
                    if (!bSucc)
                    {
                        outParam = "异地门诊正式结算失败,医保返回提示：" + sError;
                        // On failure only histradeno is sent, wrapped with argument 0. The result
                        // of CommitTradeStateNation is appended to the message, and the method
                        // returns -1 whatever that result is.
                        InXml = "<histradeno>" + DordaVik.Variables.Global.pat.recordID + "</histradeno>";
                        InXml = DordaVik.Helper.JsonHelper.GetinPar(InXml, 0);
                        rcl.BussniessObj("CommitTradeStateNation", InXml, InComType, InComInstance, out sOutput);
                        xdoc = AnXML.GetXmlDoc(sOutput);
                        bSucc = AnXML.CheckState(xdoc, out sError);
                        if (!bSucc)
                            outParam = outParam + "！调用挂起回退交易CommitTradeStateNation失败,医保返回提示：" + sError;
                        else
                            outParam = outParam + "！调用挂起回退交易CommitTradeStateNation成功！";
                        return -1;
                    }
                    else
                        DordaVik.Variables.Global.Set.SettleStr = sOutput;

                    InXml = "<histradeno>" + DordaVik.Variables.Global.pat.recordID + "</histradeno>";
                    InXml = DordaVik.Helper.JsonHelper.GetinPar(InXml, 2);
                    // Reconciliation is keyed by the same recordID that was sent as Histradeno.
                    rcl.BussniessObj("TradeCheckNation", InXml, InComType, InComInstance, out sOutput);
                    xdoc = AnXML.GetXmlDoc(sOutput);
                    bSucc = AnXML.CheckState(xdoc, out sError);
                    if (!bSucc)
                    {
                        outParam = "异地门诊正式结算成功，调用异地门诊交易实时对账失败,医保返回提示：" + sError;

                        InXml = "<histradeno>" + DordaVik.Variables.Global.pat.recordID + "</histradeno>";
                        InXml = DordaVik.Helper.JsonHelper.GetinPar(InXml, 0);
                        rcl.BussniessObj("CommitTradeStateNation", InXml, InComType, InComInstance, out sOutput);
                        xdoc = AnXML.GetXmlDoc(sOutput);
                        bSucc = AnXML.CheckState(xdoc, out sError);
                        if (!bSucc)
                            outParam = outParam + "！调用挂起回退交易CommitTradeStateNation失败,医保返回提示：" + sError;
                        else
                            outParam = outParam + "！调用挂起回退交易CommitTradeStateNation成功！";
                        return -1;
                    }
                    // On success outParam holds the TradeCheckNation response, while the
                    // settlement response stays in SettleStr.
                    outParam = sOutput;
                    return 0;
                }

                //正常结算
                try
                {
                    // The local path passes only the component type and instance to Trade and
                    // sends no request built in this method.
                    rcl.Trade(InComType, InComInstance, out sOutput);
                    XmlDocument xdoc = AnXML.GetXmlDoc(sOutput);
                    bool bSucc = AnXML.CheckState(xdoc, out sError);
                    if (!bSucc)
                    {
                        //发生业务错误时，挂起交易并记录交易自动挂起状态
                        outParam = "调用Trade门诊结算确认失败,此次交易中心已挂起," + sError;
                        if (TradeBack(1, DordaVik.Variables.Global.pat.tradeNo, InComType, InComInstance, out sError) != 0)
                            outParam = outParam + "调用TradeRollBack交易回退失败！" + sError;
                        else
                            outParam = outParam + "调用Trade门诊结算确认失败,调用TradeRollBack交易回退成功！";
                        return -1;
                    }
                    else
                    {
                        // A successful CheckState can still leave a message in sError, and that
                        // message is shown to the user as a warning.
                        if (sError != "")
                        {
                            MessageBox.Show("门诊交易确认中心返回警告信息如下：" + sError);
                        }
                    }

                    // The balance after settlement is read from output/personcountaftersub and
                    // stored on the global patient.
                    XmlNode xn = AnXML.GetNodeFromPath(xdoc.DocumentElement, "output");
                    string state = AnXML.FormatXMLElement(xdoc, xn, "personcountaftersub", 1);
                    DordaVik.Variables.Global.pat.balc = state;
                    //执行HISFinishedNotice交易（本地对账）
                    InXml = "<tradeno>" + DordaVik.Variables.Global.Set.settlID + "</tradeno>";
                    InXml = DordaVik.Helper.JsonHelper.GetinPar(InXml, 0);
                    rcl.BussniessObj("HISFinishedNotice", InXml, InComType, InComInstance, out sOutput);
                    xdoc = AnXML.GetXmlDoc(sOutput);
                    bSucc = AnXML.CheckState(xdoc, out sError);
                    xn = AnXML.GetNodeFromPath(xdoc.DocumentElement, "output");
                    string receivestate = AnXML.FormatXMLElement(xdoc, xn, "receivestate", 0);//本地对账成功标志
                    string failreason = AnXML.FormatXMLElement(xdoc, xn, "failreason", 0);//本地对账失败原因
                    // Two conditions must hold: the call must succeed and receivestate must be
                    // exactly "1". Any other receivestate, including an empty one, leads to
                    // rollback with first argument 2, instead of the 1 used when Trade itself
                    // fails.
                    if (!bSucc || receivestate != "1")
                    {
                        //发生错误时，挂起交易并记录交易自动挂起状态
                        outParam = "调用Trade结算确认成功,调用HISFinishedNotice门诊交易完成通知(本地对账)失败：" + sError;
                        if (TradeBack(2, DordaVik.Variables.Global.pat.tradeNo, InComType, InComInstance, out sError) != 0)
                            outParam = outParam + "！调用TradeRollBack交易挂起回退失败,请重新结算！";
                        else
                            outParam = outParam + "！调用TradeRollBack交易挂起回退成功,请重新结算！";
                        return -1;
                    }
                    else
                        outParam = sOutput;
                    return 0;
                }
                catch (Exception)
                {
                    // sError may be empty here or may still hold text from an earlier check,
                    // because the exception can come from any call in the try block.
                    outParam = "调用Trade门诊结算确认失败,此次交易中心已挂起," + sError;//发生异常时，挂起
                    // If the user does not answer Yes, the method returns -1 without trying a
                    // rollback.
                    if (DialogResult.Yes != MessageBox.Show(outParam, " 是否继续？ ", MessageBoxButtons.YesNo))
                    {
                        return -1;
                    }
                    // TradeBack writes its message straight into outParam, and that message is
                    // then wrapped in the exception text and logged.
                    if (TradeBack(1, DordaVik.Variables.Global.pat.tradeNo, InComType, InComInstance, out outParam) != 0)
                        outParam = "调用Trade交易出现异常：交易回退失败！" + outParam;
                    else
                        outParam = "调用Trade交易出现异常：交易回退成功！";
                    DordaVik.Variables.Global.writeLog(outParam);

                    return -1;
                }


            }
            catch (Exception e)
            {
                // The outer handler catches exceptions from the cross-region branch and any
                // exception thrown inside the inner handler, and turns them into a -1 result.
                outParam = "Settlement_OutPatNew异常：" + e.Message;
                return -1;
            }
            #endregion
        }
        #endregion
    }
}
