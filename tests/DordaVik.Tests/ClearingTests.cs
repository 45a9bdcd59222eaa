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
        public void TheDetailCheckOfASummaryRowUploadsItsSettlementsAndTheCentreAgrees()
        {
            using (var s = new StandIns())
            {
                Settlement(s, "S202405030001", "M202405030001", "41010000000000000001", "2024-05-03 09:12:00");
                int[] rows = null;
                JObject r = s.Call("AgentFun", s.Input("CheckAndClearing", null), CheckDetail("2024-05-03", f =>
                    rows = new[] { ((DataGridView)Answer.Find(f, "dgvSettlSummary")).RowCount, ((DataGridView)Answer.Find(f, "dgvHisSettlRec")).RowCount }));
                Assert.Equal("提示：已退出对账清算界面", (string)r["errorMessage"]);
                Assert.Equal(new[] { 1, 1 }, rows);
                Assert.Empty(s.Messages);
                // 9101 上传的明细文件经 3202 逐笔比对相符（中心的结果文件也存下）
                DataTable msg = s.Server.Db.Query("select infno, infcode, input from center_msg where infno in ('9101','3202') order by id");
                Assert.Equal(new[] { "9101 0", "3202 0" }, msg.Rows.Cast<DataRow>().Select(m => m[0] + " " + m[1]));
                string no = (string)JObject.Parse((string)msg.Rows[1]["input"])["data"]["file_qury_no"];
                Assert.EndsWith(".zip", (string)s.Server.Db.Query("select filename from center_file where file_qury_no=@p0", no).Rows[0][0]);
                Assert.Equal(1, s.Server.Db.Query("select * from center_file where filename like '3202%'").Rows.Count);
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
