/*
 * Runs a manual outpatient refund from the request text held in rtbInparam and writes each result
 * to rtbOutparam. It creates and opens the business object, reads the card and shows the patient,
 * then checks that the relevant text boxes are filled. For local patients it sends rtbInparam to
 * RefundmentDivideAll, and for remote patients to RefundmentTradeAllNation. The follow-up calls,
 * checks and rollbacks match those of btnReverseBySettl_Click, but the rollback keys come from
 * tb_TradeNo and tb_HISTradeNo instead of a grid row. Most outcomes go to rtbOutparam and some
 * validation messages to a message box, while the finally block closes the business object on
 * every exit.
 */
namespace DordaVik.Forms
{
    using Newtonsoft.Json;
    using DordaVik.Business;
    using DordaVik.Helper;
    using DordaVik.Variables;
    using System;
    using System.Windows.Forms;
    using System.Xml;

    public partial class HandleException : Form
    {
        #region ShowPatInfoAndRefund
        private void btnPatInfoShow_Click(object sender, EventArgs e)
        {
            string closeMsg;
            dynamic businessObj = "";
            string errMsg = "";
            Type type = null;
            try
            {
                string xml;
                string outParam;
                string message;
                // A failed card read or patient display does not return here. The else-if chain
                // simply ends and control reaches the finally block.
                if (rcl.CreateBusinessObj(out type, out businessObj) != 0)
                {
                    MessageBox.Show("实例创建CreateBusinessObj失败：" + errMsg);
                    return;
                }
                rcl.Open(type, businessObj, out errMsg);
                if (hBus.readCardCancelSettle(type, businessObj, out errMsg) != 0)
                {
                    rcl.Close(type, businessObj, out closeMsg);
                    rtbOutparam.Text = "读卡readCard失败：" + errMsg;
                }
                else if (hBus.showPatInfoNew(errMsg, out errMsg) != 0)
                {
                    rcl.Close(type, businessObj, out closeMsg);
                    rtbOutparam.Text = "展示参保人员信息showPatInfoNew失败：" + errMsg;
                }
                else if (Global.pat.iOtherProvLocal == 0)
                {
                    // Only tb_TradeNo and tb_FeeNo are checked; the request actually sent is
                    // rtbInparam's text, which btPatInfo_ex_Click or rbg_Zone_ValueChanged build
                    // from these boxes. An empty TradeNo is reported in rtbOutparam, an empty
                    // FeeNo in a message box.
                    if (tb_TradeNo.Text == "")
                    {
                        rtbOutparam.Text = "医保结算流水号TradeNo不能为空！";
                    }
                    else if (tb_FeeNo.Text == "")
                    {
                        MessageBox.Show("收费单据号feeNo不能为空！");
                    }
                    else
                    {
                        // The text goes out without further wrapping, since the preview already
                        // passed through GetinPar and FormatXml.
                        xml = rtbInparam.Text;
                        rcl.BussniessObj("RefundmentDivideAll", xml, type, businessObj, out outParam);
                        XmlDocument xmlDoc = AnXML.GetXmlDoc(outParam);
                        bool success = AnXML.CheckState(xmlDoc, out message);
                        XmlNode nodeFromPath = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/fulltrade/tradeinfo");
                        if (!success)
                        {
                            rtbOutparam.Text = "调用RefundmentDivideAll退费分解失败：" + message;
                        }
                        else
                        {
                            // rtbOutparam keeps only the last text assigned, so this warning stays
                            // visible only until a later step writes its own result.
                            if (message != "")
                            {
                                rtbOutparam.Text = "调用RefundmentDivideAll退费分解成功,但中心返回警告信息如下：" + message;
                            }
                            // The tradeno from the split response is what the finished notice
                            // sends and the success text shows, while the rollbacks use tb_TradeNo
                            // instead.
                            string tradeNo = AnXML.FormatXMLElement(xmlDoc, nodeFromPath, "tradeno", 0);
                            // TradeAll confirms the split prepared on this same business object,
                            // so it must follow RefundmentDivideAll without reopening the object.
                            rcl.TradeAll(type, businessObj, out outParam);
                            xmlDoc = AnXML.GetXmlDoc(outParam);
                            success = AnXML.CheckState(xmlDoc, out message);
                            if (!success)
                            {
                                errMsg = "调用RefundmentDivideAll退费分解成功,调用TradeAll退费确认失败," + message;
                                // Rollback mode 3 is keyed by the trade number typed in
                                // tb_TradeNo. Either outcome reports the refund as failed and logs
                                // the message.
                                if (hBus.TradeBack(3, tb_TradeNo.Text, type, businessObj, out message) != 0)
                                {
                                    rtbOutparam.Text = errMsg + "调用TradeRollBack交易挂起回退失败：请手动执行回退退费交易,本次退费失败！" + message;
                                }
                                else
                                {
                                    rtbOutparam.Text = errMsg + "调用TradeRollBack交易挂起回退成功,本次退费失败！";
                                }
                                Global.writeLog("TradeNo：" + tb_TradeNo.Text + errMsg + message);
                            }
                            else
                            {
                                if (message != "")
                                {
                                    rtbOutparam.Text = "调用RefundmentDivideAll退费分解成功,调用TradeALL退费确认成功，返回警告信息：" + message;
                                }
                                xml = "<tradeno>" + tradeNo + "</tradeno>";
                                xml = JsonHelper.GetinPar(xml, 0);
                                rcl.BussniessObj("HISFinishedNotice", xml, type, businessObj, out outParam);
                                xmlDoc = AnXML.GetXmlDoc(outParam);
                                success = AnXML.CheckState(xmlDoc, out message);
                                nodeFromPath = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output");
                                string receiveState = AnXML.FormatXMLElement(xmlDoc, nodeFromPath, "receivestate", 0);
                                // The notice counts only when the call succeeds and receivestate
                                // is exactly "1"; otherwise the same rollback as for a failed
                                // confirmation runs.
                                if (!success || (receiveState != "1"))
                                {
                                    errMsg = "调用RefundmentDivideAll退费分解成功,调用TradeALL退费确认成功,调用HISFinishedNotice退费交易完成通知失败！" + message;
                                    if (hBus.TradeBack(3, tb_TradeNo.Text, type, businessObj, out message) != 0)
                                    {
                                        rtbOutparam.Text = errMsg + "调用TradeRollBack交易挂起回退异常：交易回退失败，请手动执行回退退费交易,本次退费失败！" + message;
                                    }
                                    else
                                    {
                                        rtbOutparam.Text = errMsg + "调用TradeRollBack交易挂起回退成功,本次退费失败！";
                                    }
                                    Global.writeLog("TradeNo：" + tb_TradeNo.Text + errMsg + message);
                                }
                                else
                                {
                                    if (message != "")
                                    {
                                        rtbOutparam.Text = "调用HISFinishedNotice门诊退费交易完成通知成功,返回警告信息如下：" + message;
                                    }
                                    // The success text replaces any warning written just before
                                    // it.
                                    rtbOutparam.Text = "退费成功！" + tradeNo;
                                }
                            }
                        }
                    }
                }
                else if (tb_HISTradeNo.Text == "")
                {
                    // For remote patients, both tb_HISTradeNo and tb_OrginalHisTradeNo must be
                    // non-empty before anything is sent.
                    MessageBox.Show("异地退费HISTradeNo不能为空！");
                }
                else if (tb_OrginalHisTradeNo.Text == "")
                {
                    MessageBox.Show("收费单据号feeNo不能为空！");
                }
                else
                {
                    // The trade number typed in the box, not one derived from a settlement ID as
                    // in the row-based refund, keys the reconciliation and every
                    // CommitTradeStateNation rollback.
                    string hisTradeNo = tb_HISTradeNo.Text;
                    xml = rtbInparam.Text;
                    rcl.BussniessObj("RefundmentTradeAllNation", xml, type, businessObj, out outParam);
                    XmlDocument docH = AnXML.GetXmlDoc(outParam);
                    bool success = AnXML.CheckState(docH, out message);
                    XmlNode tradeInfoNode = AnXML.GetNodeFromPath(docH.DocumentElement, "output/tradeinfo");
                    if (!success)
                    {
                        errMsg = "调用RefundmentTradeAllNation门诊退费结算失败,中心返回错误信息：" + message;
                        xml = "<histradeno>" + hisTradeNo + "</histradeno>";
                        xml = JsonHelper.GetinPar(xml, 0);
                        // After a failed remote refund, the pending trade is rolled back with
                        // CommitTradeStateNation, and its result only changes the wording of the
                        // failure text.
                        rcl.BussniessObj("CommitTradeStateNation", xml, type, businessObj, out outParam);
                        docH = AnXML.GetXmlDoc(outParam);
                        success = AnXML.CheckState(docH, out message);
                        if (!success)
                        {
                            rtbOutparam.Text = errMsg + "！调用挂起回退交易CommitTradeStateNation失败！中心返回错误信息：" + message + ",本次异地门诊退费失败！";
                        }
                        else
                        {
                            rtbOutparam.Text = errMsg + "！调用挂起回退交易CommitTradeStateNation成功！本次异地门诊退费失败！";
                        }
                        Global.writeLog("histradeno：" + hisTradeNo + errMsg + message);
                    }
                    else
                    {
                        // If output/tradeinfo or its tradeno is missing, this line throws, and the
                        // catch turns the exception into a refund exception message.
                        string nationTradeNo = tradeInfoNode.SelectNodes("tradeno")[0].InnerText;
                        xml = "<histradeno>" + hisTradeNo + "</histradeno>";
                        // GetinPar uses 2 for the reconciliation request and 0 for the rollback
                        // requests, matching the row-based refund.
                        xml = JsonHelper.GetinPar(xml, 2);
                        rcl.BussniessObj("TradeCheckNation", xml, type, businessObj, out outParam);
                        docH = AnXML.GetXmlDoc(outParam);
                        success = AnXML.CheckState(docH, out message);
                        XmlNode unode = AnXML.GetNodeFromPath(docH.DocumentElement, "output");
                        string checkFlag = AnXML.FormatXMLElement(docH, unode, "checkflag", 0);
                        // Reconciliation must succeed and return checkflag "1"; otherwise the
                        // trade is rolled back as above and the refund is reported as failed.
                        if (!success || (checkFlag != "1"))
                        {
                            errMsg = " 调用RefundmentTradeAllNation异地门诊退费结算成功,调用TradeCheckNation异地门诊退费结算实时对账失败,中心返回失败原因：" + message;
                            xml = "<histradeno>" + hisTradeNo + "</histradeno>";
                            xml = JsonHelper.GetinPar(xml, 0);
                            rcl.BussniessObj("CommitTradeStateNation", xml, type, businessObj, out outParam);
                            docH = AnXML.GetXmlDoc(outParam);
                            success = AnXML.CheckState(docH, out message);
                            if (!success)
                            {
                                rtbOutparam.Text = errMsg + "调用CommitTradeStateNation门诊挂起回退失败！中心返回错误信息：" + message + ",本次异地门诊退费失败！";
                            }
                            else
                            {
                                rtbOutparam.Text = errMsg + "调用CommitTradeStateNation门诊挂起回退成功！本次异地门诊退费失败！";
                            }
                            Global.writeLog("histradeno：" + hisTradeNo + errMsg + message);
                        }
                        else
                        {
                            rtbOutparam.Text = "退费成功！" + nationTradeNo;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception from the card, XML or business calls is shown in rtbOutparam, and
                // the finally block still closes the object.
                rtbOutparam.Text = "门诊退费异常：" + exception.Message;
            }
            finally
            {
                rcl.Close(type, businessObj, out closeMsg);
            }
        }
        #endregion
    }
}
