/*
 * Drives the exception-handling dialog that AgentFun opens for the "Exception" input, and checks
 * what the plugin wrote afterwards. Each test first creates something to undo: either a 3301
 * upload through PlatformDirectConnect, or settlements made with ReceiptPrintTests.Settle. It then
 * answers the HandleException form by filling text boxes, choosing tabs or grid rows and pressing
 * buttons, and closes the form so AgentFun returns. Results are read from the server database
 * (center_msg, center_mapping and the settlement tables), from trades.xml in the test folder, and
 * from the messages the plugin showed.
 */
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    public class ExceptionTests
    {
        [Fact]
        public void TheCashierFindsACentreMessageInTheLogAndReversesIt()
        {
            using (var s = new StandIns())
            {
                // 一笔中心交易：经平台直连上传的目录对照（3301），插件把报文记入平台日志
                JObject up = s.Input("", new { data = new { fixmedins_hilist_id = "X001", fixmedins_hilist_name = "阿莫西林", list_type = "101", med_list_codg = "XJ01CA04" } });
                // funNO is added to the envelope after Input builds it, so PlatformDirectConnect
                // handles the call as a 3301 message and logs it in center_msg.
                up["funNO"] = "3301";
                Assert.Equal(0, (int)s.Call("PlatformDirectConnect", up)["errorCode"]);
                // rows is filled inside the dialog handler and asserted only after AgentFun
                // returns, so the count is taken after the query and before the reversal.
                int rows = 0;
                JObject r = s.Call("AgentFun", s.Input("Exception", null), new Answer("HandleException", f =>
                {
                    Answer.Find(f, "tbTransNO").Text = "3301";
                    Answer.Press(f, "btnQueryLog");
                    // IsNewRow rows are left out so an empty add row in the grid is not counted;
                    // exactly one logged 3301 message is expected.
                    rows = ((DataGridView)Answer.Find(f, "dgvLog")).Rows.Cast<DataGridViewRow>().Count(x => !x.IsNewRow);
                    Answer.Press(f, "btnReverseByLog");
                    // Closing the form ends the dialog; the errorMessage asserted below is what
                    // AgentFun reports for that exit.
                    f.Close();
                }));
                Assert.Equal("提示：已退出异常处理界面", (string)r["errorMessage"]);
                Assert.Equal(1, rows);
                Assert.Equal(new[] { "冲正成功" }, s.Messages);
                // After the reversal, center_msg ordered by id holds the original 3301 with
                // vali_flag 0 and a new 2601 with vali_flag 1, both with infcode 0; the 2601 input
                // names the original through data.oinfno.
                DataTable msg = s.Server.Db.Query("select infno, infcode, vali_flag, input from center_msg order by id");
                Assert.Equal(new[] { "3301 0 0", "2601 0 1" }, msg.Rows.Cast<DataRow>().Select(m => m[0] + " " + m[1] + " " + m[2]));
                Assert.Equal("3301", (string)JObject.Parse((string)msg.Rows[1]["input"])["data"]["oinfno"]);
                // The mapping uploaded for X001 ends with vali_flag 0, so the reversal also
                // reached center_mapping.
                Assert.Equal("0", s.Server.Db.Query("select vali_flag from center_mapping where medins_list_codg='X001'").Rows[0][0]);
            }
        }

        [Fact]
        public void TheReversalTakesTheLogRowSelectedInTheSortedList()
        {
            using (var s = new StandIns())
            {
                // Two uploads give two 3301 log rows, so reversing the wrong row would show in
                // which of the two mappings is invalidated.
                foreach (string code in new[] { "X001", "X002" })
                {
                    JObject up = s.Input("", new { data = new { fixmedins_hilist_id = code, fixmedins_hilist_name = "阿莫西林", list_type = "101", med_list_codg = "XJ01CA04" } });
                    up["funNO"] = "3301";
                    Assert.Equal(0, (int)s.Call("PlatformDirectConnect", up)["errorCode"]);
                }
                string selected = null;
                s.Call("AgentFun", s.Input("Exception", null), new Answer("HandleException", f =>
                {
                    try
                    {
                        Answer.Find(f, "tbTransNO").Text = "3301";
                        Answer.Press(f, "btnQueryLog");
                        var grid = (DataGridView)Answer.Find(f, "dgvLog");
                        // Sorting msgid descending puts the later message first; the test then
                        // checks that the reversal follows CurrentCell in the sorted view.
                        grid.Sort(grid.Columns["msgid"], ListSortDirection.Descending);
                        grid.CurrentCell = grid.Rows[0].Cells[0];
                        // selected is the msgid shown in the chosen row; the 2601 message must
                        // carry it as data.omsgid.
                        selected = grid.Rows[0].Cells["msgid"].Value.ToString();
                        Answer.Press(f, "btnReverseByLog");
                    }
                    finally { f.Close(); }
                }));
                Assert.Equal(new[] { "冲正成功" }, s.Messages);
                DataTable msg = s.Server.Db.Query("select input from center_msg where infno='2601'");
                Assert.Equal(selected, (string)JObject.Parse((string)msg.Rows[0]["input"])["data"]["omsgid"]);
                // X001 keeps vali_flag 1 and X002 drops to 0, so only the upload in the first
                // sorted row was reversed.
                Assert.Equal(new object[] { "1", "0" }, s.Server.Db.Query("select vali_flag from center_mapping where medins_list_codg in ('X001','X002') order by medins_list_codg").Rows.Cast<DataRow>().Select(r => r[0]));
            }
        }

        [Fact]
        public void AnOtherPlaceRefundByHandCarriesTheFeeNumber()
        {
            using (var s = new StandIns())
            {
                // The card field card_class is set to 2 before settling, as in the other
                // other-place tests in this document.
                s.Card("card_class", "2");
                // Settles trade R1001; the manual refund below names it and adds the fee number
                // F1001.
                ReceiptPrintTests.Settle(s, true, "R1001");
                s.Call("AgentFun", s.Input("Exception", null), new Answer("HandleException", f =>
                {
                    try
                    {
                        ((TabControl)Answer.Find(f, "tcReverse")).SelectedIndex = 3;   // 手工处理
                        ((dynamic)Answer.Find(f, "rbgType")).SelectedIndex = 4;          // 收费回退(异地)
                        Answer.Find(f, "tbTradeNo").Text = "R1001";
                        Answer.Find(f, "tbFeeNo").Text = "F1001";
                        Answer.Press(f, "btnDo");
                    }
                    finally { f.Close(); }
                }));
                Assert.StartsWith("调用【RefundmentTradeAllNation】收费回退(异地)成功", s.Messages.Last());
                // trades.xml must hold exactly one trade of kind refund, and Single throws if
                // there are none or several; its feeno attribute must be the typed F1001.
                XElement refund = XDocument.Load(Path.Combine(s.Dir, "trades.xml")).Root.Elements("trade").Single(t => (string)t.Attribute("kind") == "refund");
                Assert.Equal("F1001", (string)refund.Attribute("feeno"));
            }
        }

        [Fact]
        public void AnOtherPlaceRefundOfTheReadCardShowsItsTradeNumber()
        {
            using (var s = new StandIns())
            {
                s.Card("card_class", "2");
                ReceiptPrintTests.Settle(s, true, "R1001");
                // shown is read from rtbOutparam inside the handler, before the form closes.
                string shown = null;
                s.Call("AgentFun", s.Input("Exception", null), new Answer("HandleException", f =>
                {
                    try
                    {
                        ((TabControl)Answer.Find(f, "tcReverse")).SelectedIndex = 2;   // 读卡退费
                        // R1001-1 is typed as the new HIS trade number and R1001, the settled
                        // trade, as the original.
                        Answer.Find(f, "tb_HISTradeNo").Text = "R1001-1";
                        Answer.Find(f, "tb_OrginalHisTradeNo").Text = "R1001";
                        ((dynamic)Answer.Find(f, "rbg_Zone")).SelectedIndex = 1;         // 异地
                        Answer.Press(f, "btnPatInfoShow");
                        shown = Answer.Find(f, "rtbOutparam").Text;
                    }
                    finally { f.Close(); }
                }), Answer.Click("ChooseCard", "btnOK"), Answer.Click("ReadCardInfo", "btnOK"));
                XElement refund = XDocument.Load(Path.Combine(s.Dir, "trades.xml")).Root.Elements("trade").Single(t => (string)t.Attribute("kind") == "refund");
                Assert.Equal("退费成功！" + (string)refund.Attribute("tradeno"), shown);
            }
        }

        [Fact]
        public void ARefundTakesTheSettlementSelectedInTheSortedListAndSaysItIsDone()
        {
            using (var s = new StandIns())
            {
                s.Card("card_class", "2");
                ReceiptPrintTests.Settle(s, true, "R1001");
                // second keeps what Settle returns for R1002; the refund's orig attribute must
                // equal it.
                string second = ReceiptPrintTests.Settle(s, true, "R1002");
                // Both settlement rows get ReversalFlag 0 before the query, so the grid sort
                // decides which one is refunded.
                s.Server.Db.Exec("update BS_MedInsuSettlement set ReversalFlag = '0'");
                s.Call("AgentFun", s.Input("Exception", null), new Answer("HandleException", f =>
                {
                    try
                    {
                        ((TabControl)Answer.Find(f, "tcReverse")).SelectedIndex = 1;   // 结算记录退费
                        Answer.Find(f, "tbName").Text = "张三";
                        Answer.Press(f, "btnQuerySettleRec");
                        var grid = (DataGridView)Answer.Find(f, "dgvSettlRecord");
                        // RecordID descending puts the R1002 settlement first; the refund must
                        // follow CurrentCell in that order, as the orig check proves.
                        grid.Sort(grid.Columns["RecordID"], ListSortDirection.Descending);
                        grid.CurrentCell = grid.Rows[0].Cells[0];
                        Answer.Press(f, "btnReverseBySettl");
                    }
                    finally { f.Close(); }
                }), Answer.Click("ChooseCard", "btnOK"), Answer.Click("ReadCardInfo", "btnOK"));
                XElement refund = XDocument.Load(Path.Combine(s.Dir, "trades.xml")).Root.Elements("trade").Single(t => (string)t.Attribute("kind") == "refund");
                Assert.Equal(second, (string)refund.Attribute("orig"));
                // Messages holds exactly one entry: the success text followed by the refund's
                // tradeno.
                Assert.Equal(new[] { "退费成功！" + (string)refund.Attribute("tradeno") }, s.Messages);
            }
        }

        [Fact]
        public void QueryingSettlementsAsksForTheNameAndSaysWhenNothingIsFound()
        {
            using (var s = new StandIns())
            {
                s.Call("AgentFun", s.Input("Exception", null), new Answer("HandleException", f =>
                {
                    ((TabControl)Answer.Find(f, "tcReverse")).SelectedIndex = 1;   // 结算记录退费
                    // The first press, with the name box empty, only prompts for a name; the
                    // second, with a name that has no settlements, reports an empty result.
                    Answer.Press(f, "btnQuerySettleRec");
                    Answer.Find(f, "tbName").Text = "李四";
                    Answer.Press(f, "btnQuerySettleRec");
                    f.Close();
                }));
                Assert.Equal(new[] { "请输入患者姓名！", "查询结果为空！" }, s.Messages);
            }
        }
    }
}
