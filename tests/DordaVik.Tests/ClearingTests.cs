/*
 * Runs the CheckAndClearing dialog against settlements in the server database and checks what it
 * shows, the messages it records, and the rows in center_msg and center_clr. Settlements come
 * either from real Settlement calls or from rows inserted by the Settlement helper at fixed times,
 * with ClearingType changed by SQL where a test needs two clearing types. Several tests sort a
 * grid and select its first row before firing a context-menu item, to show that the action takes
 * the row on screen. CheckDetail packages the usual query and single detail check, and runs a
 * caller's action before closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// Every test closes the Clearing form inside its callback, so the AgentFun call returns.
    /// </summary>
    public class ClearingTests
    {
        [Fact]
        public void TheCentreAgreesWithTheSummaryOfTheCashiersSettlementsUntilAnAmountIsChangedByHand()
        {
            using (var s = new StandIns())
            {
                // 参保地 4101 的异地卡：挂号、门诊结算，再取消门诊结算，都进汇总
                s.Card("card_class", "2");
                s.Card("AreaCode", "410102");
                JObject reg = s.Call("Settlement", OutpatientSettlementTests.M5(s, "1001", "G1001", "G1001", "RegisterOP"), OutpatientSettlementTests.ReadCardAndRegister("310"));
                // The extra clicks answer the settlement-info and fee dialogs that this call opens
                // after card reading.
                JObject m5 = s.Call("Settlement", OutpatientSettlementTests.M5(s, "1001", "R1001", "B1001"), OutpatientSettlementTests.ReadCardAndRegister("310")
                    .Concat(new[] { Answer.Click("SettlementInfo", "uiButton1"), Answer.Click("MedInsuFee", "btnOK") }).ToArray());
                JToken output = m5["result"]["output"];
                // The cancel names the same mdtrt_id and setl_id that the outpatient settlement
                // returned.
                JObject cancel = s.Call("Settlement", s.Input("M5C", new { admID = "1001", recordID = "R1001", billID = "B1001" },
                    new { admID = "1001", psn_no = "108000000001", mdtrt_id = (string)output["mdtrt_id"], setl_id = (string)output["setl_id"], insuplc_admdvs = "410102" }),
                    Answer.Click("ChooseCard", "btnOK"), Answer.Click("ReadCardInfo", "btnOK"));
                // The message joins all three replies, so a failure shows which step went wrong.
                Assert.True(0 == (int)cancel["errorCode"], reg.ToString() + m5 + cancel);
                string today = DateTime.Today.ToString("yyyy-MM-dd");

                DataTable summary = null;
                int details = 0;
                JObject r = s.Call("AgentFun", s.Input("CheckAndClearing", null), CheckDetail(today, f =>
                {
                    // Copy keeps the table as it is at this moment, for the asserts after the form
                    // closes.
                    summary = ((DataTable)((DataGridView)Answer.Find(f, "dgvSettlSummary")).DataSource).Copy();
                    details = ((DataGridView)Answer.Find(f, "dgvHisSettlRec")).RowCount;
                }));
                Assert.Equal("提示：已退出对账清算界面", (string)r["errorMessage"]);
                Assert.Empty(s.Messages);
                // Registration, settlement and its cancel all fall in one group, so there is one
                // summary row with a count of 3.
                Assert.Equal(1, summary.Rows.Count);
                Assert.Equal(new[] { "3", "10.00" }, new[] { summary.Rows[0]["fixmedins_setl_cnt"].ToString(), string.Format("{0:0.00}", summary.Rows[0]["medfee_sumamt"]) });
                Assert.Equal(3, details);
                // Ordered by id, so the sequence checks that 9101 is logged before 3202, each with
                // infcode 0.
                DataTable msg = s.Server.Db.Query("select infno, infcode from center_msg where infno in ('9101','3202') order by id");
                Assert.Equal(new[] { "9101 0", "3202 0" }, msg.Rows.Cast<DataRow>().Select(m => m[0] + " " + m[1]));

                // 平台上手工改了挂号结算的金额：中心对不上
                s.Server.Db.Exec("update BS_MedInsuSettlement set Sumamt = '11.00' where SettlementID = @p0", (string)reg["result"]["output"]["setl_id"]);
                s.Call("AgentFun", s.Input("CheckAndClearing", null), CheckDetail(today, f => { }));
                Assert.StartsWith("对账不平：medfee_sumamt医药机构11", s.Messages.Single());
                Assert.Contains("1笔明细不符", s.Messages.Single());
            }
        }

        [Fact]
        public void ADetailCheckOfARowTheCentreDoesNotKnowShowsTheCentresMessage()
        {
            using (var s = new StandIns())
            {
                // This row exists only locally, so the centre knows no settlement for that day and
                // group.
                Settlement(s, "S202405040009", "M202405040009", "41010000000000000009", "2024-05-04 10:00:00");
                s.Call("AgentFun", s.Input("CheckAndClearing", null), CheckDetail("2024-05-04", f => { }));
                // The centre's text names the institution code, the day range, clr_type 11 and
                // setl_optins 419900, which is the helper's default ClearingOrgan.
                Assert.Equal(new[] { "对账失败：中心没有H41010200001 2024-05-04 00:00:00至2024-05-04 23:59:59 clr_type=11 setl_optins=419900的结算记录" }, s.Messages);
            }
        }

        [Fact]
        public void ASummaryWithNoGroupTickedIsTheTotalOfTheDay()
        {
            using (var s = new StandIns())
            {
                // Two settlements of 120.50 each.
                Settlement(s, "S202405040001", "M202405040001", "41010000000000000001", "2024-05-04 09:00:00");
                Settlement(s, "S202405040002", "M202405040002", "41010000000000000002", "2024-05-04 10:00:00");
                DataTable summary = null;
                s.Call("AgentFun", s.Input("CheckAndClearing", null), new Answer("Clearing", f =>
                {
                    try
                    {
                        Answer.Find(f, "dpST").Text = "2024-05-04 00:00:00";
                        Answer.Find(f, "dpED").Text = "2024-05-04 23:59:59";
                        // Unticks every group box, so the whole day falls into one row: 2
                        // settlements, 120.50 + 120.50 = 241.00.
                        foreach (CheckBox c in Answer.Find(f, "cbgGroupSet").Controls[0].Controls.OfType<CheckBox>()) c.Checked = false;
                        Answer.Press(f, "Btn_Query");
                        summary = (DataTable)((DataGridView)Answer.Find(f, "dgvSettlSummary")).DataSource;
                    }
                    finally { f.Close(); }
                }));
                Assert.Empty(s.Messages);
                Assert.Equal(new[] { "2", "241.00" }, new[] { summary.Rows[0]["fixmedins_setl_cnt"].ToString(), string.Format("{0:0.00}", summary.Rows[0]["medfee_sumamt"]) });
            }
        }

        [Fact]
        public void TheHandCheckSendsTheDetailCheckAgainAndShowsTheCentresAnswer()
        {
            using (var s = new StandIns())
            {
                Settlement(s, "S202405040009", "M202405040009", "41010000000000000009", "2024-05-04 10:00:00");
                // After the detail check, tsmHandCheck sends the same check again.
                s.Call("AgentFun", s.Input("CheckAndClearing", null), CheckDetail("2024-05-04",
                    f => Answer.Find(f, "dgvSettlSummary").ContextMenuStrip.Items["tsmHandCheck"].PerformClick()));
                Assert.Equal(2, s.Messages.Count);
                // The hand check records the centre's text and then the same text prefixed with
                // "对账失败：".
                Assert.Equal("对账失败：" + s.Messages[0], s.Messages[1]);
                DataTable msg = s.Server.Db.Query("select infno from center_msg where infno like '3%' order by id");
                // Both sends are logged under 3202, one from the detail check and one from the
                // hand check.
                Assert.Equal(new[] { "3202", "3202" }, msg.Rows.Cast<DataRow>().Select(m => m[0].ToString()));
            }
        }

        [Fact]
        public void TheOtherPlaceCheckTakesTheRowSelectedInTheSortedList()
        {
            using (var s = new StandIns())
            {
                // Area 130102 differs from the default 419900, so these rows appear on the
                // other-place tab.
                Settlement(s, "S202405040001", "M202405040001", "13010000000000000001", "2024-05-04 09:00:00", "130102");
                Settlement(s, "S202405040002", "M202405040002", "13010000000000000002", "2024-05-04 10:00:00", "130102");
                string record = null;
                s.Call("AgentFun", s.Input("CheckAndClearing", null), new Answer("Clearing", f =>
                {
                    try
                    {
                        ((TabControl)Answer.Find(f, "tabControl1")).SelectedIndex = 2;
                        Answer.Press(f, "uiButton2");   // 批量对账：尚未查询，无可对账
                        Answer.Find(f, "dpST_O").Text = "2024-05-04 00:00:00";
                        Answer.Find(f, "dpED_O").Text = "2024-05-04 23:59:59";
                        Answer.Press(f, "uiButton3");
                        var grid = (DataGridView)Answer.Find(f, "dgvOthCheck");
                        grid.Sort(grid.Columns["SettlementTime"], ListSortDirection.Descending);
                        grid.CurrentCell = grid.Rows[0].Cells[0];
                        // After the descending sort on SettlementTime the 10:00 row is first. The
                        // single message asserted below names only that time.
                        grid.ContextMenuStrip.Items["tsmOthPlcCheck"].PerformClick();
                        // The batch check run after the query writes one line for each row into
                        // the result box.
                        Answer.Press(f, "uiButton2");
                        record = Answer.Find(f, "rtbOthCheckResultRecord").Text;
                    }
                    finally { f.Close(); }
                }));
                Assert.Equal(1, s.Messages.Count);
                Assert.Contains("2024-05-04 10:00:00至2024-05-04 10:00:00", s.Messages[0]);
                string[] lines = record.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(2, lines.Length);
                // Each line is matched to its own settlement's time range, so neither row's range
                // is borrowed by the other.
                Assert.All(lines, l => Assert.Contains(l.Contains("S202405040001") ? "09:00:00至" : "10:00:00至", l));
            }
        }

        [Fact]
        public void TheDetailCheckTakesTheSummaryRowSelectedInTheSortedList()
        {
            using (var s = new StandIns())
            {
                Settlement(s, "S202405040011", "M202405040011", "41010000000000000011", "2024-05-04 09:00:00");
                Settlement(s, "S202405040021", "M202405040021", "41010000000000000021", "2024-05-04 10:00:00");
                // Gives the second settlement clearing type 21, so the summary splits into two
                // rows.
                s.Server.Db.Exec("update BS_MedInsuSettlement set ClearingType = '21' where SettlementID = 'S202405040021'");
                string[] details = null;
                s.Call("AgentFun", s.Input("CheckAndClearing", null), new Answer("Clearing", f =>
                {
                    try
                    {
                        Answer.Find(f, "dpST").Text = "2024-05-04 00:00:00";
                        Answer.Find(f, "dpED").Text = "2024-05-04 23:59:59";
                        Answer.Press(f, "Btn_Query");
                        var grid = (DataGridView)Answer.Find(f, "dgvSettlSummary");
                        // The descending sort on clr_type puts the 21 row first, and the detail
                        // grid must list only S202405040021.
                        grid.Sort(grid.Columns["clr_type"], ListSortDirection.Descending);
                        grid.CurrentCell = grid.Rows[0].Cells[0];
                        grid.ContextMenuStrip.Items["tsmCheckDetail_Single"].PerformClick();
                        details = ((DataTable)((DataGridView)Answer.Find(f, "dgvHisSettlRec")).DataSource).Rows.Cast<DataRow>().Select(r => r["SettlementID"].ToString()).ToArray();
                    }
                    finally { f.Close(); }
                }));
                Assert.Equal(new[] { "S202405040021" }, details);
                Assert.Contains(" clr_type=21 ", s.Messages.Single());
            }
        }

        [Fact]
        public void ClearingAndItsCancelTakeTheRowsSelectedInTheSortedLists()
        {
            using (var s = new StandIns())
            {
                string day = DateTime.Today.ToString("yyyy-MM-dd");
                // Today's date puts both settlements in range of the clearing query's default date
                // range.
                Settlement(s, "S11", "M11", "41010000000000000011", day + " 00:00:01");
                Settlement(s, "S21", "M21", "41010000000000000021", day + " 00:00:02");
                s.Server.Db.Exec("update BS_MedInsuSettlement set ClearingType = '21' where SettlementID = 'S21'");
                s.Call("AgentFun", s.Input("CheckAndClearing", null), new Answer("Clearing", f =>
                {
                    try
                    {
                        ((TabControl)Answer.Find(f, "tabControl1")).SelectedIndex = 1;
                        Answer.Press(f, "btnQueryClrSum");
                        var sum = (DataGridView)Answer.Find(f, "dgvClearingSum");
                        sum.Sort(sum.Columns["clr_type"], ListSortDirection.Descending);
                        sum.CurrentCell = sum.Rows[0].Cells[0];
                        sum.ContextMenuStrip.Items["tsmClearing"].PerformClick();   // 清算类别21
                        // The clearing re-queries the grid and drops the sort, so row 0 is now the
                        // type 11 row.
                        sum.CurrentCell = sum.Rows[0].Cells[0];
                        sum.ContextMenuStrip.Items["tsmClearing"].PerformClick();   // 重新查询后未排序：清算类别11
                        var data = (DataGridView)Answer.Find(f, "dgvClearingData");
                        // The ascending sort on ClrType puts 11 first, so only that clearing is
                        // cancelled.
                        data.Sort(data.Columns["ClrType"], ListSortDirection.Ascending);
                        data.CurrentCell = data.Rows[0].Cells[0];
                        data.ContextMenuStrip.Items["tsmCancleClearing"].PerformClick();   // 取消清算类别11
                    }
                    finally { f.Close(); }
                }));
                Assert.Equal(new[] { "【3203】清算成功", "【3203】清算成功", "【3204】取消清算成功" }, s.Messages);
                DataTable clr = s.Server.Db.Query("select clr_type, vali_flag from center_clr order by id");
                // In insert order, 21 stays valid and 11 is marked "0" by the cancel.
                Assert.Equal(new[] { "21 1", "11 0" }, clr.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
            }
        }

        // 收费员：设对账日期，勾选险种分组（清算类别、清算机构已默认勾选），查询，对当前汇总行做明细对账，关闭
        static Answer CheckDetail(string day, Action<Form> after)
        {
            // The date pickers take the whole day as text. "险种" is ticked next to the groups
            // already ticked, and Single throws if that box is missing.
            return new Answer("Clearing", f =>
            {
                Answer.Find(f, "dpST").Text = day + " 00:00:00";
                Answer.Find(f, "dpED").Text = day + " 23:59:59";
                Answer.Find(f, "cbgGroupSet").Controls[0].Controls.OfType<CheckBox>().Single(c => c.Text == "险种").Checked = true;
                Answer.Press(f, "Btn_Query");
                // The detail check takes the current summary row, the first after the query.
                Answer.Find(f, "dgvSettlSummary").ContextMenuStrip.Items["tsmCheckDetail_Single"].PerformClick();
                // Runs before Close, so the caller's action can still read the grids.
                after(f);
                f.Close();
            });
        }

        // 平台结算表的一行（09010051 所存的列），本地职工门诊
        static void Settlement(StandIns s, string setlID, string mdtrtID, string psnNO, string time, string area = "419900")
        {
            // Writes one settlement row straight to the server. Its amounts add up: 60.00 + 40.50
            // + 20.00 = 120.50.
            s.Settlement(new
            {
                Hospital_Dr = "1", Interface_Dr = "1", SettlementID = setlID, MdtrtID = mdtrtID, PersonnelNO = psnNO, PatientName = "张三",
                InsuranceType = "310", ClearingType = "11", ClearingOrgan = "419900", InsuranceAreaCode = area, ClearingWay = "0",
                Sumamt = "120.50", InPolicyRangeAmount = "110.00", FundPaySumamt = "60.00", AccountPaySumamt = "40.50", PersonCashPay = "20.00",
                BillType = "1", ValidFlag = "1", OccurTime = time, SettlementTime = time
            });
        }
    }
}
