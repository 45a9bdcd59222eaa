/*
 * Tests inpatient settlement (Settlement with Z5) and its reversal (Z5C). Register inserts the
 * platform registration row directly instead of calling Z2. Z5 and Z5C build inputs around the
 * fixed Mdtrt. Settle answers the SettlementInfoIP dialog with a typed fund amount and account
 * amount. Checks cover setlinfo and setldetail in the reply, the rows in BS_MedInsuSettlement and
 * HIS_Settlement, a zero HIS total refused before any dialog, and an unknown setl_id refused.
 */
using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    public class InpatientSettlementTests
    {
        /// <summary>
        /// The same value is stored as InsuRegID by Register and sent as mdtrt_id in every Z5 and
        /// Z5C input.
        /// </summary>
        const string Mdtrt = "05155009261216090000";

        // The platform registration of inpatient visit 2001 as Register Z2 saves it (09010044), read by Z5 (09010050).
        static void Register(StandIns s)
        {
            s.Server.Db.Exec("insert into BS_MedInsuRegister (HospitalDr, InterfaceDr, AdmDr, PatientName, PersonalNO, InsuRegID, InsuType, CertificateType,"
                + " CertificateNO, MedicalType, MainDiagCode, MainDiagName, ValidFlag, Type) values ('1', '1', '2001', '张三', '108000000001', @p0, '310', '03',"
                + " '410105197005120011', '21', 'H25.900', '老年性白内障', '1', '1')", Mdtrt);
        }

        static JObject Z5(StandIns s, string totalAmt)
        {
            // The second object becomes insuAdmObj, which Z5SettlesABillWithoutDischargeTime
            // edits; totalAmt is the HIS total, and "0" is refused.
            return s.Input("Z5", new { admID = "2001", billID = "B2001" }, new
            {
                admID = "2001", totalAmt, deposit = "3000.00", psn_no = "108000000001", mdtrt_id = Mdtrt, insuplc_admdvs = "110100", psn_name = "张三",
                idNo = "410105197005120011", inDays = "8", inTimes = "1", admDateTime = "2026-12-08 09:15:00", disDateTime = "2026-12-16 10:00:00"
            });
        }

        static JObject Z5C(StandIns s, string setlId)
        {
            return s.Input("Z5C", new { admID = "2001", billID = "B2001" },
                new { admID = "2001", psn_no = "108000000001", mdtrt_id = Mdtrt, insuplc_admdvs = "110100", psn_name = "张三", setl_id = setlId });
        }

        // Settles the bill with the fund and account amounts typed into SettlementInfoIP; the reply.
        static JObject Settle(StandIns s, string fund, string acct)
        {
            // Answer.Click fills tbInsuAmt and tbAcctPayAmt before pressing btnOK; the total is
            // always 5753.60.
            JObject reply = s.Call("Settlement", Z5(s, "5753.60"), Answer.Click("SettlementInfoIP", "btnOK", "tbInsuAmt", fund, "tbAcctPayAmt", acct));
            Assert.True(0 == (int)reply["errorCode"], reply.ToString());
            Assert.Equal("结算成功", (string)reply["errorMessage"]);
            return reply;
        }

        [Fact]
        public void Z5RecordsTheAmountsTheCashierEnters()
        {
            using (var s = new StandIns())
            {
                Register(s);
                // The cash part is the remainder: 5753.60 − 4027.52 − 575.36 = 1150.72.
                JObject reply = Settle(s, "4027.52", "575.36");
                JToken setl = reply["result"]["output"]["setlinfo"];
                Assert.Equal(new[] { "4027.52", "575.36", "1150.72", "21", Mdtrt },
                    new[] { "fund_pay_sumamt", "acct_pay", "psn_cash_pay", "med_type", "mdtrt_id" }.Select(k => (string)setl[k]));
                // The two typed amounts come back as two fund detail entries, fund first and
                // account second.
                Assert.Equal(new[] { "310100:4027.52", "310200:575.36" },
                    reply["result"]["output"]["setldetail"].Select(d => (string)d["fund_pay_type"] + ":" + (string)d["fund_payamt"]));
                string setlId = (string)setl["setl_id"];
                Assert.Equal(setlId, (string)reply["result"]["hisInsuInfo"]["setl_id"]);
                DataRow plat = s.Server.Db.Query("select * from BS_MedInsuSettlement where ValidFlag = '1'").Rows[0];
                Assert.Equal(new[] { setlId, Mdtrt, "5753.60", "4027.52", "575.36", "1150.72", "1" },
                    new[] { "SettlementID", "MdtrtID", "Sumamt", "FundPaySumamt", "AccountPaySumamt", "PersonCashPay", "BillType" }.Select(c => plat[c].ToString()));
                DataRow his = s.Server.Db.Query("select * from HIS_Settlement where ValidFlag = 1").Rows[0];
                // The HIS row keeps the total as 5753.6, without the trailing zero the platform
                // row shows.
                Assert.Equal(new[] { setlId, "IP", "5753.6", "4027.52", "575.36", "1150.72" },
                    new[] { "SetlID", "Kind", "HisSumAmt", "FundPay", "AcctPay", "CashPay" }.Select(c => his[c].ToString()));
            }
        }

        [Fact]
        public void Z5SettlesABillWithoutDischargeTime()
        {
            using (var s = new StandIns())
            {
                Register(s);
                JObject input = Z5(s, "5753.60");
                // An empty disDateTime must not stop settlement; one valid row is still saved.
                input["insuAdmObj"]["disDateTime"] = "";
                JObject reply = s.Call("Settlement", input, Answer.Click("SettlementInfoIP", "btnOK", "tbInsuAmt", "4027.52", "tbAcctPayAmt", "575.36"));
                Assert.True(0 == (int)reply["errorCode"], reply.ToString());
                Assert.Equal(1, s.Server.Db.Query("select * from BS_MedInsuSettlement where ValidFlag = '1'").Rows.Count);
            }
        }

        [Fact]
        public void Z5CReversesThePlatformSettlementAndCancelsTheHisOne()
        {
            using (var s = new StandIns())
            {
                Register(s);
                // setl_id is taken from hisInsuInfo, the copy handed back to the HIS, and Z5C
                // sends it back.
                string setlId = (string)Settle(s, "3800", "200.50")["result"]["hisInsuInfo"]["setl_id"];
                JObject reply = s.Call("Settlement", Z5C(s, setlId));
                Assert.True(0 == (int)reply["errorCode"], reply.ToString());
                Assert.Equal("取消结算成功", (string)reply["errorMessage"]);
                // Reversal keeps the original row (BillType 1, now ValidFlag 0, ReversalFlag 1)
                // and adds a BillType -1 row with ValidFlag 0 for the same SettlementID.
                Assert.Equal(new[] { "1:0:1", "-1:0:0" }, s.Server.Db.Query("select BillType || ':' || ValidFlag || ':' || ReversalFlag from BS_MedInsuSettlement"
                    + " where SettlementID = @p0 order by ID", setlId).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                Assert.Equal("-1", s.Server.Db.Query("select ValidFlag from HIS_Settlement where SetlID = @p0", setlId).Rows[0][0].ToString());
            }
        }

        [Fact]
        public void Z5RefusesAHisTotalOfZeroBeforeTheDialogOpens()
        {
            using (var s = new StandIns())
            {
                Register(s);
                // No Answer is passed, so the refusal must come before SettlementInfoIP opens; no
                // settlement row is written.
                JObject reply = s.Call("Settlement", Z5(s, "0"));
                Assert.Equal(-1, (int)reply["errorCode"]);
                Assert.Contains("传入的his总金额0无效!", (string)reply["errorMessage"]);
                Assert.Equal(0, s.Server.Db.Query("select * from BS_MedInsuSettlement").Rows.Count);
            }
        }

        [Fact]
        public void Z5CWithAnUnknownSetlIdIsRefused()
        {
            using (var s = new StandIns())
            {
                // Nothing was registered or settled in this test, so the platform has no record
                // for this setl_id.
                JObject reply = s.Call("Settlement", Z5C(s, "HIS05155009000000000000"));
                Assert.Equal(-1, (int)reply["errorCode"]);
                Assert.Contains("未查询到医保平台结算记录", (string)reply["errorMessage"]);
            }
        }
    }
}
