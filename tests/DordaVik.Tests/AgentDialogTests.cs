/*
 * Runs the AgentFun entry point through StandIns with the HospitalRegister, PrescribeCirculation
 * and ElectronicSettlementCertificate codes, and checks the dialog that each code opens. An Answer
 * names the dialog and gets it as a Form, so its action can read the grids and press buttons
 * before the call returns. A call made without an Answer leaves the dialog unanswered. Shown and
 * Rows turn a grid into strings for the asserts: Shown gives the row count followed by the column
 * headers, and Rows gives the values of one bound column.
 */
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    public class AgentDialogTests
    {
        [Fact]
        public void HospitalRegisterShowsTheRegistrationListAndOKEndsIt()
        {
            using (var s = new StandIns())
            {
                string[] grid = null;
                // grid is filled inside the action before btnOK is pressed, so it holds what the
                // ToRecordChoose dialog showed while it was open.
                JObject r = s.Call("AgentFun", s.Input("HospitalRegister", null), new Answer("ToRecordChoose", f =>
                {
                    grid = Shown(f, "dgvRecords");
                    Answer.Press(f, "btnOK");
                }));
                Assert.Equal("", (string)r["text"]);
                // Shown puts the row count first, so "0" means the list opened empty; the next
                // four items are the first column headers, and the last header is checked on its
                // own.
                Assert.Equal(new[] { "0", "HIS住院号", "HIS就诊号", "医保住院号", "姓名" }, grid.Take(5));
                Assert.Equal("状态", grid.Last());
            }
        }

        [Fact]
        public void PrescribeCirculationListsThePatientsPrescriptionsAndSubmitsTheChosenOne()
        {
            using (var s = new StandIns())
            {
                string patNo = null;
                string[] visits = null, lines = null, other = null;
                JObject r = s.Call("AgentFun", s.Input("PrescribeCirculation", null), new Answer("PrescriptionCirculation", f =>
                {
                    patNo = Answer.Find(f, "tbPatNo").Text;
                    visits = Rows(f, "dgvRegister", "prescNo");
                    var dgv = (DataGridView)Answer.Find(f, "dgvRegister");
                    dgv.CurrentCell = dgv.Rows[1].Cells[0];                       // 处方 CF1001-1
                    // This is read after the current cell moves to row 1, so the fee grid is
                    // expected to hold only the one line of that prescription.
                    lines = Rows(f, "dgvPrescFee", "medDesc");
                    Answer.Find(f, "tbPatNo").Text = "0000833735";                 // 另一位患者：李四
                    Answer.Press(f, "btnQuery");
                    // After btnQuery, the register grid holds the other patient's single
                    // prescription and the fee grid its single drug, so this gives two strings.
                    other = Rows(f, "dgvRegister", "prescNo").Concat(Rows(f, "dgvPrescFee", "medDesc")).ToArray();
                    Answer.Press(f, "btnOK");
                }));
                Assert.Equal("", (string)r["text"]);
                // s.Messages stays empty through the whole run, as well as the reply text being
                // empty.
                Assert.Empty(s.Messages);
                Assert.Equal("0000833734", patNo);
                // Rows keeps grid order: two prescriptions for each visit, with -2 listed before
                // -1 in both.
                Assert.Equal(new[] { "CF1001-2", "CF1001-1", "CF2001-2", "CF2001-1" }, visits);
                Assert.Equal(new[] { "左氧氟沙星滴眼液" }, lines);
                Assert.Equal(new[] { "CF1002-1", "盐酸二甲双胍片" }, other);
            }
        }

        [Fact]
        public void ElectronicSettlementCertificateShowsTheCertificateListAndOKEndsIt()
        {
            using (var s = new StandIns())
            {
                string[] grid = null;
                JObject r = s.Call("AgentFun", s.Input("ElectronicSettlementCertificate", null), new Answer("frmEcSettlCertUpload", f =>
                {
                    grid = Shown(f, "dgvEcSettlCert");
                    Answer.Press(f, "btnOK");
                }));
                Assert.Equal("", (string)r["text"]);
                // Shown again gives the row count first: "0" rows, then the first three headers,
                // with the last header checked separately.
                Assert.Equal(new[] { "0", "姓名", "HIS账单记录ID", "发票号码" }, grid.Take(4));
                Assert.Equal("发票PDF地址", grid.Last());
            }
        }

        [Fact]
        public void ClosingADialogWithoutOKGivesItsExitReply()
        {
            using (var s = new StandIns())
            {
                // 未答的对话框由收银员直接关闭；关联登记不看对话框结果
                Assert.Equal("", (string)s.Call("AgentFun", s.Input("HospitalRegister", null))["text"]);
                JObject pc = s.Call("AgentFun", s.Input("PrescribeCirculation", null));
                // An unanswered prescription dialog gives errorCode -100 and its exit message, not
                // an empty text.
                Assert.Equal(new[] { "-100", "提示：已退出提交外配处方信息界面" }, new[] { (string)pc["errorCode"], (string)pc["errorMessage"] });
                JObject ec = s.Call("AgentFun", s.Input("ElectronicSettlementCertificate", null));
                // The certificate dialog behaves the same way, with its own exit message.
                Assert.Equal(new[] { "-100", "提示：已退出医保电子票据信息上传界面" }, new[] { (string)ec["errorCode"], (string)ec["errorMessage"] });
            }
        }

        // 表格的行数和列标题
        static string[] Shown(Form f, string grid)
        {
            var dgv = (DataGridView)Answer.Find(f, grid);
            return new[] { dgv.RowCount.ToString() }.Concat(dgv.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)).ToArray();
        }

        static string[] Rows(Form f, string grid, string column)
        {
            var dgv = (DataGridView)Answer.Find(f, grid);
            // Each DataBoundItem is cast to DataRowView, so the grid must be bound to a DataTable
            // or DataView. column is a field name of the bound row, not a header text.
            return dgv.Rows.Cast<DataGridViewRow>().Select(row => ((System.Data.DataRowView)row.DataBoundItem)[column].ToString()).ToArray();
        }
    }
}
