using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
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
                JObject m5 = s.Call("Settlement", OutpatientSettlementTests.M5(s, "1001", "R1001", "B1001"), OutpatientSettlementTests.ReadCardAndRegister("310")
                    .Concat(new[] { Answer.Click("SettlementInfo", "uiButton1"), Answer.Click("MedInsuFee", "btnOK") }).ToArray());
                JToken output = m5["result"]["output"];
                JObject cancel = s.Call("Settlement", s.Input("M5C", new { admID = "1001", recordID = "R1001", billID = "B1001" },
                    new { admID = "1001", psn_no = "108000000001", mdtrt_id = (string)output["mdtrt_id"], setl_id = (string)output["setl_id"], insuplc_admdvs = "410102" }),
                    Answer.Click("ChooseCard", "btnOK"), Answer.Click("ReadCardInfo", "btnOK"));
                Assert.True(0 == (int)cancel["errorCode"], reg.ToString() + m5 + cancel);
                string today = DateTime.Today.ToString("yyyy-MM-dd");

                DataTable summary = null;
                int details = 0;
                JObject r = s.Call("AgentFun", s.Input("CheckAndClearing", null), CheckDetail(today, f =>
                {
                    summary = ((DataTable)((DataGridView)Answer.Find(f, "dgvSettlSummary")).DataSource).Copy();
                    details = ((DataGridView)Answer.Find(f, "dgvHisSettlRec")).RowCount;
                }));
                Assert.Equal("提示：已退出对账清算界面", (string)r["errorMessage"]);
                Assert.Empty(s.Messages);
                Assert.Equal(1, summary.Rows.Count);
                Assert.Equal(new[] { "3", "10.00" }, new[] { summary.Rows[0]["fixmedins_setl_cnt"].ToString(), string.Format("{0:0.00}", summary.Rows[0]["medfee_sumamt"]) });
                Assert.Equal(3, details);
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
                Settlement(s, "S202405040009", "M202405040009", "41010000000000000009", "2024-05-04 10:00:00");
                s.Call("AgentFun", s.Input("CheckAndClearing", null), CheckDetail("2024-05-04", f => { }));
                Assert.Equal(new[] { "对账失败：中心没有H41010200001 2024-05-04 00:00:00至2024-05-04 23:59:59 clr_type=11 setl_optins=419900的结算记录" }, s.Messages);
            }
        }

        // 收费员：设对账日期，勾选险种分组（清算类别、清算机构已默认勾选），查询，对当前汇总行做明细对账，关闭
        static Answer CheckDetail(string day, Action<Form> after)
        {
            return new Answer("Clearing", f =>
            {
                Answer.Find(f, "dpST").Text = day + " 00:00:00";
                Answer.Find(f, "dpED").Text = day + " 23:59:59";
                Answer.Find(f, "cbgGroupSet").Controls[0].Controls.OfType<CheckBox>().Single(c => c.Text == "险种").Checked = true;
                Answer.Press(f, "Btn_Query");
                Answer.Find(f, "dgvSettlSummary").ContextMenuStrip.Items["tsmCheckDetail_Single"].PerformClick();
                after(f);
                f.Close();
            });
        }

        // 平台结算表的一行（09010051 所存的列），本地职工门诊
        static void Settlement(StandIns s, string setlID, string mdtrtID, string psnNO, string time)
        {
            s.Settlement(new
            {
                Hospital_Dr = "1", Interface_Dr = "1", SettlementID = setlID, MdtrtID = mdtrtID, PersonnelNO = psnNO, PatientName = "张三",
                InsuranceType = "310", ClearingType = "11", ClearingOrgan = "419900", InsuranceAreaCode = "419900", ClearingWay = "0",
                Sumamt = "120.50", InPolicyRangeAmount = "110.00", FundPaySumamt = "60.00", AccountPaySumamt = "40.50", PersonCashPay = "20.00",
                BillType = "1", ValidFlag = "1", OccurTime = time, SettlementTime = time
            });
        }
    }
}
