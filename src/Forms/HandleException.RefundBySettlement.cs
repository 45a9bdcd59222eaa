/*
 * Refunds the outpatient insurance settlement selected in dgvSettlRecord through the card-reader
 * business object. It reads the row's IDs, then creates and opens the business object, reads the
 * card and shows the patient. Next it follows one of two chains chosen by
 * Global.pat.iOtherProvLocal. The local chain splits the refund, confirms it with TradeAll and
 * sends a finished notice, calling TradeBack with 3 if the confirmation or the notice fails. The
 * remote chain runs RefundmentTradeAllNation and then TradeCheckNation, calling
 * CommitTradeStateNation if either fails. Each outcome is shown in a message box, failures are
 * also written with Global.writeLog, and the finally block closes the business object on every
 * exit.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Windows.Forms;
using System.Xml;

namespace DordaVik.Forms
{
    public partial class HandleException : Form
    {
        /// <summary>
        /// 医保门诊结算--退费到中心(民政病退就调用这个接口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReverseBySettl_Click(object sender, EventArgs e)
        {
            string mystr = "";
            string inputStr, settId;
            string recordId;
            string outPar = "", yichangxinxi, dr = "";
            dynamic readCardMedObj = "";
            Type readcardType = null;
            string psn_no;

            System.Data.DataTable dtb = (System.Data.DataTable)dgvSettlRecord.DataSource;
            if (dgvSettlRecord.CurrentRow == null) return;
            // The index comes from the bound DataRow, so it matches the DataTable even when the
            // grid is sorted; the grid must be bound to a DataTable for the cast to succeed.
            int CurrentIndex = dtb.Rows.IndexOf(((System.Data.DataRowView)dgvSettlRecord.CurrentRow.DataBoundItem).Row);//行索引

            psn_no = dtb.Rows[CurrentIndex]["PersonnelNO"].ToString();
            recordId = dtb.Rows[CurrentIndex]["RecordID"].ToString();
            settId = dtb.Rows[CurrentIndex]["SettlementID"].ToString();//请根据自己医院的结算表字段明细来获取
            // SettlementID is also stored in the shared Global.pat.settlID, which the local
            // rollback calls below pass to TradeBack. settId itself is later replaced by the
            // refund trade number.
            Global.pat.settlID = dtb.Rows[CurrentIndex]["SettlementID"].ToString();
            try
            {
                #region 读取政务卡
                // The card steps run in a fixed order: create, open, read the card, then show the
                // patient. A failed read or display closes the object and returns.
                if (rcl.CreateBusinessObj(out readcardType, out readCardMedObj) != 0)
                {
                    MessageBox.Show("实例创建CreateBusinessObj失败：" + mystr);
                    return;
                }
                rcl.Open(readcardType, readCardMedObj, out mystr);//业务组件初始化
                if (hBus.readCardCancelSettle(readcardType, readCardMedObj, out mystr) != 0)//读卡
                {
                    rcl.Close(readcardType, readCardMedObj, out dr);//关卡
                    MessageBox.Show("读卡readCard失败：" + mystr);
                    return;
                }
                if (hBus.showPatInfoNew(mystr, out mystr) != 0)//人员信息获取和显示
                {
                    rcl.Close(readcardType, readCardMedObj, out dr);//关卡
                    MessageBox.Show("展示参保人员信息showPatInfoNew失败：" + mystr);
                    return;
                }
                #endregion

                //本地人员门诊退费
                if (Global.pat.iOtherProvLocal == 0)
                {
                    // tradeno carries the SettlementID and feeno the hospital RecordID. GetinPar
                    // is called with 2 for this request and with 0 for the notice below.
                    inputStr = @"<tradeinfo><tradeno>" + settId + "</tradeno><operator>"
                        + Global.user.ID + "</operator><refundflag>0</refundflag><feeno>"
                        + recordId + "</feeno></tradeinfo>";//feeno=医院结算记录ID

                    inputStr = JsonHelper.GetinPar(inputStr, 2);
                    rcl.BussniessObj("RefundmentDivideAll", inputStr, readcardType, readCardMedObj, out outPar);//门诊退费分解
                    XmlDocument xmlDoc = AnXML.GetXmlDoc(outPar);
                    // CheckState returns overall success plus a message. A message returned
                    // alongside success is treated as a warning rather than an error.
                    bool state = AnXML.CheckState(xmlDoc, out yichangxinxi);
                    XmlNode node = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/fulltrade/tradeinfo");
                    if (!state)
                    {
                        mystr = "调用RefundmentDivideAll退费分解失败：" + yichangxinxi;
                        MessageBox.Show(mystr);
                        return;
                    }
                    if (yichangxinxi != "") mystr = "调用RefundmentDivideAll退费分解成功,但中心返回警告信息如下：" + yichangxinxi;

                    // From here on, settId holds the tradeno from output/fulltrade/tradeinfo of
                    // the split response; the finished notice and the success message both use it.
                    settId = AnXML.FormatXMLElement(xmlDoc, node, "tradeno", 0);


                    // TradeAll takes no request text and confirms the refund split just prepared,
                    // so it must follow RefundmentDivideAll on the same business object.
                    rcl.TradeAll(readcardType, readCardMedObj, out outPar);
                    xmlDoc = AnXML.GetXmlDoc(outPar);
                    if (!AnXML.CheckState(xmlDoc, out yichangxinxi))
                    {
                        // The rollback is keyed by the original settlement ID, not the new trade
                        // number. Whether it succeeds only changes the wording: the refund is
                        // reported as failed and logged either way.
                        mystr = "调用RefundmentDivideAll退费分解成功,调用TradeAll退费确认失败," + yichangxinxi;
                        //退费确认失败，需要执行交易挂起回退（3）
                        if (hBus.TradeBack(3, Global.pat.settlID, readcardType, readCardMedObj, out yichangxinxi) != 0)
                        {
                            mystr = mystr + "调用TradeRollBack交易挂起回退失败：请手动执行回退退费交易,本次退费失败！" + yichangxinxi;
                        }
                        else mystr += "调用TradeRollBack交易挂起回退成功,本次退费失败！";
                        MessageBox.Show(mystr);
                        Global.writeLog("TradeNo：" + Global.pat.settlID + mystr + yichangxinxi);
                        return;
                    }
                    if (yichangxinxi != "")
                    {
                        mystr = "调用RefundmentDivideAll退费分解成功,调用TradeALL退费确认成功，返回警告信息：" + yichangxinxi;
                        MessageBox.Show(mystr);
                    }
                    //医保退费完成通知，对交易完成情况进行通知
                    inputStr = "<tradeno>" + settId + "</tradeno>";
                    // The notice counts as received only when state is true and receivestate
                    // equals "1". Anything else triggers the same rollback as a failed
                    // confirmation.
                    inputStr = JsonHelper.GetinPar(inputStr, 0);
                    rcl.BussniessObj("HISFinishedNotice", inputStr, readcardType, readCardMedObj, out outPar);
                    xmlDoc = AnXML.GetXmlDoc(outPar);
                    state = AnXML.CheckState(xmlDoc, out yichangxinxi);
                    node = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output");
                    string receiveState = AnXML.FormatXMLElement(xmlDoc, node, "receivestate", 0);
                    if (!state || receiveState != "1")
                    {
                        mystr = "调用RefundmentDivideAll退费分解成功,调用TradeALL退费确认成功,调用HISFinishedNotice退费交易完成通知失败！" + yichangxinxi;
                        //退费失败，需要执行交易挂起回退（3）
                        if (hBus.TradeBack(3, Global.pat.settlID, readcardType, readCardMedObj, out yichangxinxi) != 0)
                        {
                            mystr = mystr + "调用TradeRollBack交易挂起回退异常：交易回退失败，请手动执行回退退费交易,本次退费失败！" + yichangxinxi;
                        }
                        else mystr += "调用TradeRollBack交易挂起回退成功,本次退费失败！";
                        MessageBox.Show(mystr);
                        Global.writeLog("TradeNo：" + Global.pat.settlID + mystr + yichangxinxi);
                        return;
                    }
                    if (yichangxinxi != "")
                    {
                        mystr = "调用HISFinishedNotice门诊退费交易完成通知成功,返回警告信息如下：" + yichangxinxi;
                        MessageBox.Show(mystr);
                    }
                    mystr = "退费成功！" + settId;
                    MessageBox.Show(mystr);
                }
                else
                {
                    //异地门诊退费
                    string aof = settId + "-1";
                    // The remote trade number is the settlement ID with -1 appended, e.g. S100
                    // becomes S100-1, and the RecordID goes in OriginalHisTradeNo. The same aof
                    // value keys the reconciliation and every rollback below.
                    inputStr = @"<HisTradeNo>" + aof + "</HisTradeNo><OriginalHisTradeNo>" + recordId + "</OriginalHisTradeNo><Operator>"
                              + Global.user.ID + "</Operator><feeno></feeno>";

                    inputStr = JsonHelper.GetinPar(inputStr, 2);

                    rcl.BussniessObj("RefundmentTradeAllNation", inputStr, readcardType, readCardMedObj, out outPar);
                    XmlDocument xmlDoc = AnXML.GetXmlDoc(outPar);
                    bool state = AnXML.CheckState(xmlDoc, out yichangxinxi);
                    XmlNode node = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/tradeinfo");
                    if (!state)
                    {
                        mystr = "调用RefundmentTradeAllNation门诊退费结算失败,中心返回错误信息：" + yichangxinxi;
                        // After a failed remote refund, CommitTradeStateNation is sent for aof.
                        // Its result only changes the message; the refund is reported as failed
                        // and logged.
                        inputStr = "<histradeno>" + aof + "</histradeno>";
                        inputStr = JsonHelper.GetinPar(inputStr, 0);
                        rcl.BussniessObj("CommitTradeStateNation", inputStr, readcardType, readCardMedObj, out outPar);
                        xmlDoc = AnXML.GetXmlDoc(outPar);
                        if (!AnXML.CheckState(xmlDoc, out yichangxinxi)) mystr = mystr + "！调用挂起回退交易CommitTradeStateNation失败！中心返回错误信息：" + yichangxinxi + ",本次异地门诊退费失败！";
                        else mystr += "！调用挂起回退交易CommitTradeStateNation成功！本次异地门诊退费失败！";



                        MessageBox.Show(mystr);
                        Global.writeLog("histradeno：" + aof + mystr + yichangxinxi);
                        return;
                    }
                    // The center's tradeno is read from output/tradeinfo. If that node or element
                    // is absent, the resulting exception is caught below and shown as a refund
                    // exception.
                    settId = node.SelectNodes("tradeno")[0].InnerText;
                    //医保退费结算实时对账
                    inputStr = "<histradeno>" + aof + "</histradeno>";
                    inputStr = JsonHelper.GetinPar(inputStr, 2);
                    // Reconciliation must both succeed and return checkflag "1"; otherwise the
                    // trade is rolled back through CommitTradeStateNation, as for a failed refund
                    // call.
                    rcl.BussniessObj("TradeCheckNation", inputStr, readcardType, readCardMedObj, out outPar);
                    xmlDoc = AnXML.GetXmlDoc(outPar);
                    state = AnXML.CheckState(xmlDoc, out yichangxinxi);
                    node = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output");
                    string checkFlag = AnXML.FormatXMLElement(xmlDoc, node, "checkflag", 0);
                    if (!state || checkFlag != "1")
                    {
                        mystr = " 调用RefundmentTradeAllNation异地门诊退费结算成功,调用TradeCheckNation异地门诊退费结算实时对账失败,中心返回失败原因：" + yichangxinxi;



                        inputStr = "<histradeno>" + aof + "</histradeno>";
                        inputStr = JsonHelper.GetinPar(inputStr, 0);
                        rcl.BussniessObj("CommitTradeStateNation", inputStr, readcardType, readCardMedObj, out outPar);
                        xmlDoc = AnXML.GetXmlDoc(outPar);
                        if (!AnXML.CheckState(xmlDoc, out yichangxinxi)) mystr = mystr + "调用CommitTradeStateNation门诊挂起回退失败！中心返回错误信息：" + yichangxinxi + ",本次异地门诊退费失败！";
                        else mystr += "调用CommitTradeStateNation门诊挂起回退成功！本次异地门诊退费失败！";
                        MessageBox.Show(mystr);
                        Global.writeLog("histradeno：" + aof + mystr + yichangxinxi);
                        return;

                    }
                    mystr = "退费成功！" + settId;
                    MessageBox.Show(mystr);
                }
            }

            catch (Exception ex)
            {
                // Any exception from the card, XML or business calls ends the refund with its
                // message, and the finally block still runs.
                mystr = "门诊退费异常：" + ex.Message;
                MessageBox.Show(mystr);
                return;
            }
            finally
            {
                // Runs on every exit from the try, including the early returns after a failed
                // step.
                rcl.Close(readcardType, readCardMedObj, out dr);//关卡
            }

        }
    }
}
