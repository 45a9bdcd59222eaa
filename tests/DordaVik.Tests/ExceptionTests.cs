using System.Data;
using System.Linq;
using System.Windows.Forms;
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
                up["funNO"] = "3301";
                Assert.Equal(0, (int)s.Call("PlatformDirectConnect", up)["errorCode"]);
                int rows = 0;
                JObject r = s.Call("AgentFun", s.Input("Exception", null), new Answer("HandleException", f =>
                {
                    Answer.Find(f, "tbTransNO").Text = "3301";
                    Answer.Press(f, "btnQueryLog");
                    rows = ((DataGridView)Answer.Find(f, "dgvLog")).Rows.Cast<DataGridViewRow>().Count(x => !x.IsNewRow);
                    Answer.Press(f, "btnReverseByLog");
                    f.Close();
                }));
                Assert.Equal("提示：已退出异常处理界面", (string)r["errorMessage"]);
                Assert.Equal(1, rows);
                Assert.Equal(new[] { "冲正成功" }, s.Messages);
                DataTable msg = s.Server.Db.Query("select infno, infcode, vali_flag, input from center_msg order by id");
                Assert.Equal(new[] { "3301 0 0", "2601 0 1" }, msg.Rows.Cast<DataRow>().Select(m => m[0] + " " + m[1] + " " + m[2]));
                Assert.Equal("3301", (string)JObject.Parse((string)msg.Rows[1]["input"])["data"]["oinfno"]);
                Assert.Equal("0", s.Server.Db.Query("select vali_flag from center_mapping where medins_list_codg='X001'").Rows[0][0]);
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
