/*
 * Tests receipt printing through AgentFun with the Print business type. When insuAdmObj is
 * removed, the SettlementBillPrint dialog opens, and an Answer queries it by name and presses
 * btnPrint. When insuAdmObj carries a setl_id, the receipt prints without the dialog. Settle
 * produces a real trade number by driving ReadCardClass, and Row stores matching rows in
 * BS_MedInsuSettlement. Each result is checked as a file at Dir/Receipt/<trade number>.txt.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    public class ReceiptPrintTests
    {
        [Fact]
        public void TheDialogFindsTheCashiersSettlementAndPrintsItsReceipt()
        {
            using (var s = new StandIns())
            {
                // Creates the one row that both the name filter and the other filters must keep:
                // admID 1001, 张三, admType "1".
                string tradeno = Settle(s, false, "R1001");
                // Row 117 differs by name, and row 118 is 张三 with admType "2". The one-row
                // assertion shows that the query keeps neither of them.
                Row(s, "1002", "李四", "T2", "R1002", "0", "1");           // another patient
                Row(s, "2001", "张三", "T3", "R2001", "0", "2");           // an inpatient settlement
                // The dialog callback sets these values, and the test reads them after Call
                // returns.
                int interfaces = 0, rows = 0;
                JObject input = s.Input("Print", null);
                // Without insuAdmObj, AgentFun goes through the dialog rather than reprinting a
                // given setl_id.
                input.Remove("insuAdmObj");
                JObject r = s.Call("AgentFun", input, new Answer("SettlementBillPrint", f =>
                {
                    // Counted before the query: the database holds only interface ID 1, so the
                    // list has one entry.
                    interfaces = ((ComboBox)Answer.Find(f, "cbxInterface")).Items.Count;
                    Answer.Find(f, "tbName").Text = "张三";
                    Answer.Press(f, "btnQuery");
                    rows = ((DataGridView)Answer.Find(f, "dgvSettlRecord")).RowCount;
                    Answer.Press(f, "btnPrint");
                    // Closing the form lets the call return; the reply then carries the exit
                    // message checked below.
                    f.Close();
                }));
                Assert.Equal("提示：已退出打印界面界面", (string)r["errorMessage"]);
                Assert.Equal(new[] { 1, 1 }, new[] { interfaces, rows });
                // An empty list means the plug-in showed no message box during the query or the
                // print.
                Assert.Empty(s.Messages);
                string receipt = File.ReadAllText(Path.Combine(s.Dir, "Receipt", tradeno + ".txt"));
                Assert.Contains("交易流水号：" + tradeno + "\r\n", receipt);
                Assert.Contains("收据号：R1001\r\n", receipt);
                Assert.Contains("姓名：张三\r\n", receipt);
                // One item at 10.00 × 2 gives 20.00, which splits into 14.00 + 2.00 + 4.00.
                Assert.Contains("医疗费总额：20.00\r\n统筹基金支付：14.00\r\n个人账户支付：2.00\r\n现金支付：4.00", receipt);
            }
        }

        [Fact]
        public void TheQueryTakesTheInterfaceChosenInTheList()
        {
            using (var s = new StandIns())
            {
                // Adds a second interface so that the list has a choice. The row below is stored
                // under interface 2, so the query finds it only when 河南医保 is selected.
                s.Server.Db.Exec("insert into BS_MedInsuInterface (ID, HospitalDr, InterfaceID, InterfaceNO, InterfaceName, HospitalNO, HospitalName, AreaCode, UseFlag)"
                    + " values (2, '1', 'HNSX', 'HNSX', '河南医保', 'H41010200001', '示例医院', '410100', '1')");
                Row(s, "1001", "张三", "T2", "R1002", "0", "1", "2");
                // Starts at -1 so that the assertion fails if the callback never reached the
                // count.
                int rows = -1;
                JObject input = s.Input("Print", null);
                input.Remove("insuAdmObj");
                s.Call("AgentFun", input, new Answer("SettlementBillPrint", f =>
                {
                    // The finally block closes the dialog even when a Find assertion throws, so
                    // the call still returns.
                    try
                    {
                        var cbx = (ComboBox)Answer.Find(f, "cbxInterface");
                        cbx.SelectedIndex = cbx.FindStringExact("河南医保");
                        Answer.Find(f, "tbName").Text = "张三";
                        Answer.Press(f, "btnQuery");
                        rows = ((DataGridView)Answer.Find(f, "dgvSettlRecord")).RowCount;
                    }
                    finally { f.Close(); }
                }));
                Assert.Equal(1, rows);
            }
        }

        [Fact]
        public void PrintingTakesTheRowSelectedInTheSortedList()
        {
            using (var s = new StandIns())
            {
                string first = Settle(s, false, "R1001");
                string second = Settle(s, false, "R1002");
                JObject input = s.Input("Print", null);
                input.Remove("insuAdmObj");
                s.Call("AgentFun", input, new Answer("SettlementBillPrint", f =>
                {
                    try
                    {
                        Answer.Find(f, "tbName").Text = "张三";
                        Answer.Press(f, "btnQuery");
                        var grid = (DataGridView)Answer.Find(f, "dgvSettlRecord");
                        // Sorting by RecordID ascending puts R1001, the first settlement, in row
                        // 0. Only its receipt may exist afterwards, which proves that the selected
                        // row of the sorted view is printed.
                        grid.Sort(grid.Columns["RecordID"], System.ComponentModel.ListSortDirection.Ascending);
                        grid.CurrentCell = grid.Rows[0].Cells[0];
                        Answer.Press(f, "btnPrint");
                    }
                    finally { f.Close(); }
                }));
                Assert.True(File.Exists(Path.Combine(s.Dir, "Receipt", first + ".txt")));
                Assert.False(File.Exists(Path.Combine(s.Dir, "Receipt", second + ".txt")));
            }
        }

        [Fact]
        public void ASetlIdReprintsAnOtherPlaceReceiptWithoutTheDialog()
        {
            using (var s = new StandIns())
            {
                // card_class "2" is set before Settle, matching the national path that Settle
                // takes with nation set to true.
                s.Card("card_class", "2");
                string tradeno = Settle(s, true, "R1001");
                // No Answer is given; the harness closes any dialog that opens anyway.
                JObject r = s.Call("AgentFun", s.Input("Print", null, new { setl_id = tradeno }));
                Assert.True(0 == (int)r["errorCode"], r.ToString());
                string receipt = File.ReadAllText(Path.Combine(s.Dir, "Receipt", tradeno + ".txt"));
                // Settle passes the record ID as feeno and Histradeno, and Row stores it as
                // RecordID and OrganSettlementID, so both lines show R1001.
                Assert.Contains("HIS交易号：R1001\r\n", receipt);
                Assert.Contains("门诊号：R1001\r\n", receipt);
            }
        }

        [Fact]
        public void PrintingWithoutRowsOrAnUnknownSetlIdPrintsNothing()
        {
            using (var s = new StandIns())
            {
                JObject input = s.Input("Print", null);
                input.Remove("insuAdmObj");
                s.Call("AgentFun", input, new Answer("SettlementBillPrint", f =>
                {
                    // Pressing print before any query must only show the prompt asserted below.
                    Answer.Press(f, "btnPrint");
                    f.Close();
                }));
                Assert.Equal(new[] { "请先查询结算数据!" }, s.Messages);
                // No settlement row has setl_id S404, so the call fails.
                JObject r = s.Call("AgentFun", s.Input("Print", null, new { setl_id = "S404" }));
                Assert.Equal(-1, (int)r["errorCode"]);
                Assert.StartsWith("AgentFun 交易提示：", (string)r["errorMessage"]);   // 未查到结算记录，无当前行
                // Neither attempt may create the Receipt directory.
                Assert.False(Directory.Exists(Path.Combine(s.Dir, "Receipt")));
            }
        }

        // 收费时医保客户端的一笔结算（插件自己的 COM 封装：分解、确认），以及平台上这笔结算的记录；得到交易流水号
        internal static string Settle(StandIns s, bool nation, string recordID)
        {
            new InsuBusiness();   // 日志目录
            var rcl = new ReadCardClass();
            // A return of 0 means success; t and com are passed to every later call until Close.
            Assert.Equal(0, rcl.CreateBusinessObj(out Type t, out object com));
            // The trade input holds one fee item: 10.00 × 2.
            string trade = Helper.JsonHelper.GetinPar("<tradeinfo><curetype>11</curetype><feeno>" + recordID + "</feeno><hispacopt>1</hispacopt><Histradeno>" + recordID
                + "</Histradeno></tradeinfo><feeitemarray><feeitem itemno=\"1\" itemcode=\"X001\" itemname=\"阿莫西林\" itemtype=\"0\" unitprice=\"10.00\" count=\"2\" /></feeitemarray>", 0);
            // The order is Open, divide, trade, then Close. The national path uses DivideNation
            // and TradeNation in place of divide and Trade.
            rcl.Open(t, com, out string o);
            rcl.BussniessObj(nation ? "DivideNation" : "divide", trade, t, com, out o);
            if (nation) rcl.BussniessObj("TradeNation", trade, t, com, out o); else rcl.Trade(t, com, out o);
            rcl.Close(t, com, out string c);
            // o is overwritten by each call, so it holds the trade step's output here; Single
            // requires exactly one tradeno element.
            string tradeno = XElement.Parse(o).Descendants("tradeno").Single().Value;
            // ClearingWay is "1" for a national settlement and "0" otherwise.
            Row(s, "1001", "张三", tradeno, recordID, nation ? "1" : "0", "1");
            return tradeno;
        }

        // 平台结算表的一行（09010051 所存的列）
        static void Row(StandIns s, string admID, string name, string setlID, string recordID, string clearingWay, string admType, string interfaceDr = "1")
        {
            // MdtrtID appends the record ID to a fixed prefix, and OccurTime is the current time,
            // so the row carries today's date.
            s.Settlement(new
            {
                Hospital_Dr = "1", Interface_Dr = interfaceDr, Adm_Dr = admID, AdmID = admID, RecordID = recordID, SettlementID = setlID, OrganSettlementID = recordID,
                MdtrtID = "HIS05155009" + recordID, PersonnelNO = "108000000001", PatientName = name, ClearingWay = clearingWay, admType,
                BillType = "1", ValidFlag = "1", OccurTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            });
        }
    }
}
