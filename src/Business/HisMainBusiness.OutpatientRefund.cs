/*
 * Reverses an outpatient insurance settlement identified by Global.pat.settlID. It first loads the
 * settlement row through mIS.QuerySettlementInfo and refreshes shared Global.pat and Global.Set
 * fields from it. It then drives a business object from rcl through opening, card reading and
 * patient display, followed by either the local refund sequence (split, confirm, finish notice,
 * with TradeBack on a later failure) or the nationwide refund and real-time check (with
 * CommitTradeStateNation on failure). Both branches then request a receipt print, and the finally
 * block calls rcl.Close on every exit; the method returns 0 with the trade number in outParam, or
 * -1 with a message.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using System;
using DordaVik.Variables;
using Newtonsoft.Json;
using System.Xml;
using System.Windows.Forms;

namespace DordaVik.Business
{
    partial class HisMainBusiness
    {

        //	门诊退费
        public int cancelSettleMentRecord(out string outParam)
        {
            // outParam also carries text from one step to the next, so a failure message wraps
            // whatever the failing step left in it.
            outParam = "";
            string invoiceStr, tradeno = "", operatorId, feeno, jioszfy, newBZId, jiosjbylbz, sPrno;
            // comType and comInstance are declared outside the try so the finally block can pass
            // them to Close even when creation fails.
            Type comType = null; dynamic comInstance = "";
            try
            {
                //1 根据唯一编号Global.pat.settlID 查找要操作的数据  
                string sqlStr = "SELECT * FROM BS_MedInsuSettlement WHERE billType = 1 and ValidFlag = 1 ";
                // Matches only valid records with billType 1 for this hospital and interface.
                // Single quotes in settlID are doubled so the ID stays inside one SQL string
                // literal.
                sqlStr = sqlStr + " AND Hospital_Dr=" + Global.inf.hospitalDr.ToString() + " AND Interface_Dr=" + Global.inf.interfaceDr.ToString();
                sqlStr = sqlStr + " AND SettlementID ='" + (Global.pat.settlID ?? "").Replace("'", "''") + "'";
                JObject mSettJobj = new JObject();
                mSettJobj.Add("sqlStr", sqlStr);

                // Only the first returned row is used. An empty SettlementID there means no record
                // was found, and the method returns -1 before any card or trade call.
                JObject baseReturnParameter = mIS.QuerySettlementInfo(mSettJobj);
                if (baseReturnParameter.getDestValue("result.data[0].SettlementID") == "")
                {
                    outParam = "未查询到医保平台结算记录：" + Global.pat.settlID;
                    return -1;
                }
                // Each non-empty field of that row overwrites shared state used by the later
                // steps, and empty fields keep the previous values. Adm_Dr must parse as an int,
                // or the catch returns -1.
                if (Global.pat.settlID != baseReturnParameter.getDestValue("result.data[0].SettlementID")) Global.pat.settlID = baseReturnParameter.getDestValue("result.data[0].SettlementID");
                if (baseReturnParameter.getDestValue("result.data[0].OrganSettlementID") != "") Global.Set.OrganSettlementID = baseReturnParameter.getDestValue("result.data[0].OrganSettlementID");
                if (baseReturnParameter.getDestValue("result.data[0].MdtrtID") != "") Global.pat.mdtrtID = baseReturnParameter.getDestValue("result.data[0].MdtrtID");
                if (baseReturnParameter.getDestValue("result.data[0].msgid") != "") Global.pat.feeNo = baseReturnParameter.getDestValue("result.data[0].msgid");
                if (baseReturnParameter.getDestValue("result.data[0].Adm_Dr") != "") Global.pat.adm_Dr = int.Parse(baseReturnParameter.getDestValue("result.data[0].Adm_Dr"));
                if (baseReturnParameter.getDestValue("result.data[0].RecordID") != "") Global.pat.recordID = baseReturnParameter.getDestValue("result.data[0].RecordID");

                // The refund's own HIS trade number is the original OrganSettlementID with "-1"
                // appended, so 12345 becomes 12345-1. Only the nationwide branch and its receipt
                // use it.
                string OrganSettlementID = Global.Set.OrganSettlementID + "-1";
                if (rcl.CreateBusinessObj(out comType, out comInstance) != 0)
                {
                    outParam = "实例创建CreateBusinessObj失败：" + outParam;
                    return -1;
                }

                // Open runs before the card read and the trades, which all go through the same
                // comType and comInstance pair.
                rcl.Open(comType, comInstance, out outParam);       //2 初始化入参

                if (readCardCancelSettle(comType, comInstance, out outParam) != 0)                                 //3 读卡
                {
                    rcl.Close(comType, comInstance, out jioszfy);
                    outParam = "读卡readCard失败：" + outParam;
                    return -1;
                }

                // The card read's output is passed to showPatInfoNew as its input, and outParam
                // then receives the display step's result.
                if (showPatInfoNew(outParam, out outParam) != 0)                                 //4 展示参保人员信息
                {
                    rcl.Close(comType, comInstance, out jioszfy);
                    outParam = "展示参保人员信息showPatInfoNew失败：" + outParam;
                    return -1;
                }
                string result, retCode;


                if (Global.pat.iOtherProvLocal == 0)                 //5 退费分解(退回结算)
                {
                    invoiceStr = "<tradeinfo>" +
                    "<tradeno>" + Global.pat.settlID + "</tradeno>" +
                    "<operator>" + Global.user.ID + "</operator>" +
                    "<refundflag>0</refundflag>" +
                    "<feeno>" + Global.Set.OrganSettlementID + "</feeno>" +
                    "</tradeinfo>";

                    // GetinPar wraps the XML fragment with a mode argument: the refund, check and
                    // print calls here use 2, and the finish notice and state commit use 0.
                    invoiceStr = JsonHelper.GetinPar(invoiceStr, 2);

                    rcl.BussniessObj("RefundmentDivideAll", invoiceStr, comType, comInstance, out result);
                    XmlDocument doc = AnXML.GetXmlDoc(result);
                    // CheckState reports success and puts any centre message in retCode. A success
                    // that has a non-empty retCode is shown as a warning, and the flow goes on.
                    bool stateOK = AnXML.CheckState(doc, out retCode);
                    XmlNode rootNode = AnXML.GetNodeFromPath(doc.DocumentElement, "output/fulltrade/tradeinfo");
                    if (!stateOK)
                    {
                        outParam = "调用RefundmentDivideAll退费分解失败：" + retCode;
                        return -1;
                    }
                    if (retCode != "")
                    {
                        MessageBox.Show("调用RefundmentDivideAll退费分解成功,但中心返回警告信息如下：" + retCode);

                    }
                    // tradeno from the split's tradeinfo node is the key for the finish notice and
                    // the local receipt, and it is the value returned on success.
                    tradeno = AnXML.FormatXMLElement(doc, rootNode, "tradeno");

                    // 6 退费确认(退回结算)
                    rcl.TradeAll(comType, comInstance, out result);
                    // TradeAll confirms the pending split. If it fails, TradeBack with mode 3 and
                    // the settlement ID rolls back the suspended trade, and the outcome is logged
                    // before returning -1.
                    doc = AnXML.GetXmlDoc(result);
                    stateOK = AnXML.CheckState(doc, out retCode);
                    if (!stateOK)
                    {
                        outParam = "调用RefundmentDivideAll退费分解成功,调用TradeAll退费确认失败," + retCode;
                        //交易回退
                        if (TradeBack(3, Global.pat.settlID, comType, comInstance, out retCode) != 0)
                        {
                            outParam = outParam + "调用TradeRollBack交易挂起回退失败：请手动执行回退退费交易,本次退费失败！" + retCode;
                        }
                        else
                        {
                            outParam = outParam + "调用TradeRollBack交易挂起回退成功,本次退费失败！";
                        }
                        Global.writeLog("TradeNo：" + Global.pat.settlID + outParam + retCode);
                        return -1;
                    }

                    if (retCode != "")
                    {
                        MessageBox.Show("调用RefundmentDivideAll退费分解成功,调用TradeALL退费确认成功，返回警告信息：" + retCode);
                    }

                    //7 门诊退费交易完成通知(退费交易完成)
                    invoiceStr = "<tradeno>" + tradeno + "</tradeno>";

                    invoiceStr = JsonHelper.GetinPar(invoiceStr, 0);

                    rcl.BussniessObj("HISFinishedNotice", invoiceStr, comType, comInstance, out result);

                    doc = AnXML.GetXmlDoc(result);
                    stateOK = AnXML.CheckState(doc, out retCode);
                    rootNode = AnXML.GetNodeFromPath(doc.DocumentElement, "output");

                    string receiveState = AnXML.FormatXMLElement(doc, rootNode, "receivestate");

                    // The notice must pass CheckState and also report receivestate "1". If either
                    // fails, the same rollback and logging run as for a failed confirm.
                    if (!stateOK || receiveState != "1")
                    {
                        outParam = "调用RefundmentDivideAll退费分解成功,调用TradeALL退费确认成功,调用HISFinishedNotice退费交易完成通知失败！" + retCode;
                        //交易回退
                        if (TradeBack(3, Global.pat.settlID, comType, comInstance, out retCode) != 0)
                        {
                            outParam = outParam + "调用TradeRollBack交易挂起回退异常：交易回退失败，请手动执行回退退费交易,本次退费失败！" + retCode;
                        }
                        else
                        {
                            outParam = outParam + "调用TradeRollBack交易挂起回退成功,本次退费失败！";
                        }
                        Global.writeLog("TradeNo：" + Global.pat.settlID + outParam + retCode);
                        return -1;
                    }

                    if (retCode != "") MessageBox.Show("调用HISFinishedNotice门诊退费交易完成通知成功,返回警告信息如下：" + retCode);
                    outParam = tradeno;


                }
                else             //8异地门诊退费结算
                {
                    // The nationwide refund sends the new ID (the original plus "-1") together
                    // with the original settlement ID and the operator.
                    invoiceStr = "<HisTradeNo>" + OrganSettlementID + "</HisTradeNo>" +
                         "<OriginalHisTradeNo>" + Global.Set.OrganSettlementID + "</OriginalHisTradeNo>" +
                         "<Operator>" + Global.user.ID + "</Operator>" +
                         "<feeno></feeno>";
                    invoiceStr = JsonHelper.GetinPar(invoiceStr, 2);
                    rcl.BussniessObj("RefundmentTradeAllNation", invoiceStr, comType, comInstance, out result);
                    XmlDocument doc = AnXML.GetXmlDoc(result);
                    bool stateOK = AnXML.CheckState(doc, out retCode);
                    XmlNode rootNode = AnXML.GetNodeFromPath(doc.DocumentElement, "output/tradeinfo");
                    if (!stateOK)
                    {
                        outParam = "调用RefundmentTradeAllNation门诊退费结算失败,中心返回错误信息：" + retCode;
                        // On failure the suspended trade is committed back through
                        // CommitTradeStateNation keyed by the new ID. The refund returns -1
                        // whatever that call reports, and only the message differs.
                        invoiceStr = "<histradeno>" + OrganSettlementID + "</histradeno>";
                        invoiceStr = JsonHelper.GetinPar(invoiceStr, 0);
                        rcl.BussniessObj("CommitTradeStateNation", invoiceStr, comType, comInstance, out result);
                        doc = AnXML.GetXmlDoc(result);
                        stateOK = AnXML.CheckState(doc, out retCode);
                        if (!stateOK)
                            outParam = outParam + "！调用挂起回退交易CommitTradeStateNation失败！中心返回错误信息：" + retCode + ",本次异地门诊退费失败！";
                        else
                            outParam = outParam + "！调用挂起回退交易CommitTradeStateNation成功！本次异地门诊退费失败！";
                        Global.writeLog("histradeno：" + OrganSettlementID + outParam + retCode);
                        return -1;
                    }
                    // tradeno is the first tradeno child of output/tradeinfo and becomes the value
                    // returned after the print.
                    tradeno = rootNode.SelectNodes("tradeno")[0].InnerText;

                    invoiceStr = "<histradeno>" + OrganSettlementID + "</histradeno>";
                    invoiceStr = JsonHelper.GetinPar(invoiceStr, 2);
                    rcl.BussniessObj("TradeCheckNation", invoiceStr, comType, comInstance, out result);
                    doc = AnXML.GetXmlDoc(result);

                    stateOK = AnXML.CheckState(doc, out retCode);

                    rootNode = AnXML.GetNodeFromPath(doc.DocumentElement, "output");
                    string checkflag = AnXML.FormatXMLElement(doc, rootNode, "checkflag");
                    // The real-time check must pass and return checkflag "1"; otherwise the same
                    // commit-back and log run and the method returns -1.
                    if (!stateOK || checkflag != "1")
                    {
                        outParam = " 调用RefundmentTradeAllNation异地门诊退费结算成功,调用TradeCheckNation异地门诊退费结算实时对账失败,中心返回失败原因：" + retCode;
                        invoiceStr = "<histradeno>" + OrganSettlementID + "</histradeno>";
                        invoiceStr = JsonHelper.GetinPar(invoiceStr, 0);
                        rcl.BussniessObj("CommitTradeStateNation", invoiceStr, comType, comInstance, out result);
                        doc = AnXML.GetXmlDoc(result);

                        stateOK = AnXML.CheckState(doc, out retCode);
                        if (!stateOK)
                            outParam = outParam + "调用CommitTradeStateNation门诊挂起回退失败！中心返回错误信息：" + retCode + ",本次异地门诊退费失败！";
                        else
                            outParam = outParam + "调用CommitTradeStateNation门诊挂起回退成功！本次异地门诊退费失败！";
                        Global.writeLog("histradeno：" + OrganSettlementID + outParam + retCode);
                        return -1;
                    }
                }
                // businessinfo is a fixed prefix followed by the current local time in
                // yyMMddHHmmss form, so a print at 14:05:09 ends in 140509.
                invoiceStr = "HIS05155009" + DateTime.Now.ToString("yyMMddHHmmss");
                // Outpatientno is filled from adm_Dr, invoiceno from the msgid stored as feeNo,
                // and Feecode from RecordID, all refreshed from the settlement row above.
                operatorId = Global.pat.adm_Dr.ToString();
                feeno = Global.pat.feeNo;
                newBZId = Global.pat.recordID;

                // Local receipts are keyed by tradeno and nationwide ones by the new HIS trade ID;
                // the remaining receipt fields are the same in both.
                if (Global.pat.iOtherProvLocal == 0)             //中心收据打印
                {
                    invoiceStr = "<tradeno>" + tradeno + "</tradeno>" +
                                 "<invoiceno>" + feeno + "</invoiceno>" +
                                 "<businessinfo>" + invoiceStr + "</businessinfo>" +
                                 "<hosptype>" + "盈利性一级专科" + "</hosptype>" +
                                 "<Feecode>" + newBZId + "</Feecode>" +
                                 "<Outpatientno> " + operatorId + "</Outpatientno>";
                    jiosjbylbz = "PrintInvoice";
                    sPrno = "本地收据打印PrintInvoice：";
                }
                else        //异地收据打印
                {
                    invoiceStr = "<HisTradeNo>" + OrganSettlementID + "</HisTradeNo>" +
                                 "<invoiceno>" + feeno + "</invoiceno>" +//新加参数
                                 "<businessinfo>" + invoiceStr + "</businessinfo>" +
                                 "<hosptype>" + "盈利性一级专科" + "</hosptype>" +
                                  "<Feecode>" + newBZId + "</Feecode>" +
                                 "<Outpatientno> " + operatorId + "</Outpatientno>";
                    jiosjbylbz = "PrintInvoiceNation";
                    sPrno = "异地收据打印PrintInvoiceNation：";
                }
                invoiceStr = JsonHelper.GetinPar(invoiceStr, 2);
                // Printing is the last step. The method then returns 0 with tradeno in outParam,
                // whatever the print call put in result.
                rcl.BussniessObj(jiosjbylbz, invoiceStr, comType, comInstance, out result);
                outParam = tradeno;
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "门诊退费异常：" + ex.Message;
                return -1;
            }
            finally
            {
                // Runs on every exit, so Close is called after success, after a -1 return and
                // after an exception.
                rcl.Close(comType, comInstance, out jioszfy);      //  关闭业务对象
            }
        }
    }
}
