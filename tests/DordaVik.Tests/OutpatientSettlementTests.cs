/*
 * Tests outpatient settlement through Settlement. M5 settles the registration fee (operationType
 * RegisterOP) or the visit (empty operationType). M5C cancels, and partialFlag Y settles a
 * refunded bill again. ReadCardAndRegister answers the card-choice dialog and drives the
 * registration form's insurance-type lookup. It types a code into the lookup, then clicks and
 * presses Enter through protected Control methods called by reflection. Visit settlements add
 * answers for SettlementInfo and MedInsuFee. Checks read BS_MedInsuSettlement, BS_MedInsuRegister,
 * HIS_Settlement, trades.xml and the receipt file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    public class OutpatientSettlementTests
    {
        /// <summary>
        /// operationType defaults to empty, which settles a visit; RegisterOP settles the
        /// registration fee instead.
        /// </summary>
        internal static JObject M5(StandIns s, string adm, string record, string bill, string operationType = "")
        {
            JObject input = s.Input("M5", new { admID = adm, recordID = record, billID = bill });
            input["operationType"] = operationType;
            return input;
        }

        // 收款员在读卡方式框点确定；在登记框的险种类型里输入编码、回车选中，再点确定
        internal static Answer[] ReadCardAndRegister(string insuType)
        {
            return new[] { Answer.Click("ChooseCard", "btnOK"), new Answer("OutpatientRegistrationRegisterOP", f =>
            {
                dynamic lookup = Answer.Find(f, "dblkcbxInsuranceType");
                // The lookup is reached through dynamic, and only its TextBox is used, typed as a
                // plain TextBox.
                TextBox box = lookup.TextBox;
                box.Text = insuType;
                // A click and then Enter make the lookup select the typed code; the test names
                // show it matches either the code 310 or the search code ZGJB.
                Raise(box, "OnClick", EventArgs.Empty);
                Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Answer.Press(f, "btnOK");
            }) };
        }

        static void Raise(Control c, string method, EventArgs e)
        {
            // OnClick and OnKeyDown are protected on Control, so they are looked up as non-public
            // instance methods and invoked with the given event args.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        static string[] Values(JToken o, params string[] keys)
        {
            // A key the object lacks gives a null entry, since a JObject indexer returns null for
            // a missing key.
            return keys.Select(k => (string)o[k]).ToArray();
        }

        [Fact]
        public void M5SettlesTheRegistrationFeeThenTheVisitAndPrintsTheReceipt()
        {
            using (var s = new StandIns())
            {
                // A directory mapping for HIS item Y0001 is added before either settlement.
                s.Server.Db.Exec("insert into HB_DirectoryMapping (HospitalDr, InterfaceDr, HISCode, HISName, State, HisType, InsuCode, InsuName)"
                    + " values ('1', '1', 'Y0001', '左氧氟沙星滴眼液', '1', '1', 'XS01AEL001', '左氧氟沙星滴眼液')");
                // The registration fee is settled first; its setl_id later appears in trades.xml
                // as registertradeno of the visit trade.
                JObject reg = s.Call("Settlement", M5(s, "1001", "G1001", "G1001", "RegisterOP"), ReadCardAndRegister("310"));
                Assert.True(0 == (int)reg["errorCode"], reg.ToString());
                string regSetl = (string)reg["result"]["output"]["setl_id"];

                JObject reply = s.Call("Settlement", M5(s, "1001", "R1001", "B1001"),
                    ReadCardAndRegister("310").Concat(new[] { Answer.Click("SettlementInfo", "uiButton1"), Answer.Click("MedInsuFee", "btnOK") }).ToArray());
                Assert.True(0 == (int)reply["errorCode"], reply.ToString());
                Assert.Equal("结算成功", (string)reply["errorMessage"]);
                JToken output = reply["result"]["output"];
                string setl = (string)output["setl_id"];
                // The cash part is the remainder: 55.80 − 25.90 − 3.70 = 26.20.
                Assert.Equal(new[] { "11", "310", "55.80", "25.90", "3.70", "26.20" },
                    Values(output, "med_type", "insutype", "medfee_sumamt", "fund_pay_sumamt", "acct_pay", "psn_cash_pay"));
                Assert.Equal(setl, (string)reply["result"]["hisInsuInfo"]["setl_id"]);
                Assert.Equal((string)output["mdtrt_id"], s.Server.Db.Query("select MdtrtID from BS_MIPatCurrentInsuInfo").Rows[0][0].ToString());
                // Both settlements stay valid in ID order: the registration with medical type 17
                // and 10.00, the visit with 11 and 55.80; HIS_Settlement shows them as 10.0 and
                // 55.8.
                Assert.Equal(new[] { regSetl + ":17:10.00", setl + ":11:55.80" }, s.Server.Db.Query("select SettlementID || ':' || MedicalType || ':' || Sumamt"
                    + " from BS_MedInsuSettlement where BillType = '1' and ValidFlag = '1' order by ID").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                Assert.Equal(new[] { "G1001:10.0", "B1001:55.8" }, s.Server.Db.Query("select BillID || ':' || MedfeeSumamt from HIS_Settlement"
                    + " where Kind = 'OP' and ValidFlag = 1 order by ID").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                Assert.Contains("<registertradeno>" + regSetl + "</registertradeno>", File.ReadAllText(Path.Combine(s.Dir, "trades.xml")));
                // The receipt is written to Receipt/<setl_id>.txt and lists the account payment
                // 3.70.
                Assert.Contains("个人账户支付：3.70", File.ReadAllText(Path.Combine(s.Dir, "Receipt", setl + ".txt")));
            }
        }

        [Fact]
        public void RegisterOPFindsTheInsuranceTypeByItsSearchCodeAndGivesBackTheHisRecordIdWithItsAtSign()
        {
            using (var s = new StandIns())
            {
                // The recordID G@1001 comes back unchanged as medins_setl_id, and the search code
                // ZGJB resolves to insurance type 310.
                JObject reg = s.Call("Settlement", M5(s, "1001", "G@1001", "G1001", "RegisterOP"), ReadCardAndRegister("ZGJB"));
                Assert.True(0 == (int)reg["errorCode"], reg.ToString());
                Assert.Equal("G@1001", (string)reg["result"]["output"]["medins_setl_id"]);
                Assert.Equal("310", s.Server.Db.Query("select InsuranceType from BS_MedInsuSettlement").Rows[0][0].ToString());
            }
        }

        [Fact]
        public void M5CReversesAnOtherPlaceSettlementOnceAndRefusesASecondCancel()
        {
            using (var s = new StandIns())
            {
                // card_class 2 with AreaCode 130102 yields clr_way 1, and the cancel sends the
                // same area as insuplc_admdvs.
                s.Card("card_class", "2");
                s.Card("AreaCode", "130102");
                JObject reg = s.Call("Settlement", M5(s, "1001", "G1001", "G1001", "RegisterOP"), ReadCardAndRegister("310"));
                Assert.True(0 == (int)reg["errorCode"], reg.ToString());
                JToken output = reg["result"]["output"];
                Assert.Equal("1", (string)output["clr_way"]);   //异地结算
                JObject cancel = s.Input("M5C", new { admID = "1001", recordID = "G1001", billID = "G1001" },
                    new { admID = "1001", psn_no = "108000000001", mdtrt_id = (string)output["mdtrt_id"], setl_id = (string)output["setl_id"], insuplc_admdvs = "130102" });
                cancel["operationType"] = "RegisterOP";

                // The cancel reads the card again: OK is pressed on ChooseCard and then on
                // ReadCardInfo.
                JObject reply = s.Call("Settlement", cancel, Answer.Click("ChooseCard", "btnOK"), Answer.Click("ReadCardInfo", "btnOK"));
                Assert.True(0 == (int)reply["errorCode"], reply.ToString());
                Assert.Equal("取消结算成功", (string)reply["errorMessage"]);
                // The original row drops to ValidFlag 0 and a BillType -1 row with ValidFlag 0 is
                // added; the registration ends as Type 7 with ValidFlag -1.
                Assert.Equal(new[] { "1:0", "-1:0" }, s.Server.Db.Query("select BillType || ':' || ValidFlag from BS_MedInsuSettlement order by ID")
                    .Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                Assert.Equal("7:-1", s.Server.Db.Query("select Type || ':' || ValidFlag from BS_MedInsuRegister").Rows[0][0].ToString());
                Assert.Equal("-1", s.Server.Db.Query("select ValidFlag from HIS_Settlement where Kind = 'OP'").Rows[0][0].ToString());
                Assert.Contains("state=\"refunded\"", File.ReadAllText(Path.Combine(s.Dir, "trades.xml")));

                // Repeating the same cancel fails at the centre and adds no third settlement row.
                JObject again = s.Call("Settlement", cancel, Answer.Click("ChooseCard", "btnOK"), Answer.Click("ReadCardInfo", "btnOK"));
                Assert.Equal(-1, (int)again["errorCode"]);
                Assert.Contains("中心取消结算失败", (string)again["errorMessage"]);
                Assert.Equal(2, s.Server.Db.Query("select * from BS_MedInsuSettlement").Rows.Count);
            }
        }

        [Fact]
        public void M5CReportsAPlatformCancelFailureAndStillCancelsTheHisSettlement()
        {
            using (var s = new StandIns())
            {
                JObject reg = s.Call("Settlement", M5(s, "1001", "G1001", "G1001", "RegisterOP"), ReadCardAndRegister("310"));
                JToken output = reg["result"]["output"];
                s.Server.Db.Exec("update BS_MedInsuRegister set ValidFlag = '0'");   //医保平台上这次登记已不是有效记录
                JObject cancel = s.Input("M5C", new { admID = "1001", recordID = "G1001", billID = "G1001" },
                    new { admID = "1001", psn_no = "108000000001", mdtrt_id = (string)output["mdtrt_id"], setl_id = (string)output["setl_id"], insuplc_admdvs = "110100" });
                cancel["operationType"] = "RegisterOP";

                // The platform cancel fails, so errorCode is -1, yet the HIS settlement is still
                // marked -1.
                JObject reply = s.Call("Settlement", cancel, Answer.Click("ChooseCard", "btnOK"), Answer.Click("ReadCardInfo", "btnOK"));
                Assert.Equal(-1, (int)reply["errorCode"]);
                Assert.StartsWith("中心取消登记成功，但云医保平台取消失败", (string)reply["errorMessage"]);
                Assert.Equal("-1", s.Server.Db.Query("select ValidFlag from HIS_Settlement where Kind = 'OP'").Rows[0][0].ToString());
            }
        }

        [Fact]
        public void M5SettlesARegistrationWithoutPrescriptions()
        {
            using (var s = new StandIns())
            {
                // With no prescriptions for visit 1001, the registration fee alone is settled as
                // medical type 17 for 10.00.
                s.Server.Db.Exec("delete from HIS_Prescription where AdmID = 1001");
                JObject reg = s.Call("Settlement", M5(s, "1001", "G1001", "G1001", "RegisterOP"), ReadCardAndRegister("310"));
                Assert.True(0 == (int)reg["errorCode"], reg.ToString());
                Assert.Equal("17:10.00", s.Server.Db.Query("select MedicalType || ':' || Sumamt from BS_MedInsuSettlement where ValidFlag = '1'").Rows[0][0].ToString());
            }
        }

        [Fact]
        public void M5COfAnAlreadyCancelledSettlementLeavesTheBillsNewSettlement()
        {
            using (var s = new StandIns())
            {
                s.Card("card_class", "2");
                s.Card("AreaCode", "130102");
                // register and cancel are lambdas so the same steps can run twice; cancel acts on
                // the output of the registration it is given.
                Func<JObject> register = () => s.Call("Settlement", M5(s, "1001", "G1001", "G1001", "RegisterOP"), ReadCardAndRegister("310"));
                Func<JToken, JObject> cancel = output =>
                {
                    JObject input = s.Input("M5C", new { admID = "1001", recordID = "G1001", billID = "G1001" },
                        new { admID = "1001", psn_no = "108000000001", mdtrt_id = (string)output["mdtrt_id"], setl_id = (string)output["setl_id"], insuplc_admdvs = "130102" });
                    input["operationType"] = "RegisterOP";
                    return s.Call("Settlement", input, Answer.Click("ChooseCard", "btnOK"), Answer.Click("ReadCardInfo", "btnOK"));
                };
                JToken first = register()["result"]["output"];
                Assert.Equal(0, (int)cancel(first)["errorCode"]);
                JToken second = register()["result"]["output"];
                JObject again = cancel(first);   // 收款员再撤一次已撤销的那笔
                Assert.Equal(-1, (int)again["errorCode"]);
                // The repeated cancel targets first, which is already reversed, so it fails and
                // must leave the trade of the newer registration in state traded.
                Assert.Contains("未查询到医保平台结算记录", (string)again["errorMessage"]);
                XElement trade = XElement.Load(Path.Combine(s.Dir, "trades.xml")).Elements("trade").Single(t => (string)t.Attribute("tradeno") == (string)second["setl_id"]);
                Assert.Equal("traded", (string)trade.Attribute("state"));
            }
        }

        [Fact]
        public void M5WithPartialFlagYResettlesAnOtherPlaceRefundAgainstTheOriginalTrade()
        {
            using (var s = new StandIns())
            {
                s.Card("card_class", "2");
                s.Card("AreaCode", "130102");
                // 收款员不改登记框里按卡带出的险种
                Answer[] settle = { Answer.Click("ChooseCard", "btnOK"), Answer.Click("OutpatientRegistrationRegisterOP", "btnOK"), Answer.Click("SettlementInfo", "uiButton1"), Answer.Click("MedInsuFee", "btnOK") };
                s.Call("Settlement", M5(s, "1001", "G1001", "G1001", "RegisterOP"), settle.Take(2).ToArray());
                JObject first = s.Call("Settlement", M5(s, "1001", "R1001", "B1001"), settle);
                Assert.True(0 == (int)first["errorCode"], first.ToString());
                JToken output = first["result"]["output"];
                JObject cancel = s.Call("Settlement", s.Input("M5C", new { admID = "1001", recordID = "R1001", billID = "B1001" },
                    new { admID = "1001", psn_no = "108000000001", mdtrt_id = (string)output["mdtrt_id"], setl_id = (string)output["setl_id"], insuplc_admdvs = "130102" }),
                    Answer.Click("ChooseCard", "btnOK"), Answer.Click("ReadCardInfo", "btnOK"));
                Assert.True(0 == (int)cancel["errorCode"], cancel.ToString());

                // partialFlag Y on the same bill, after its other-place cancel, settles again; the
                // new trade must be traded, its orig must be the cancelled setl_id, and the newest
                // registration must have InsuType 3.
                JObject again = M5(s, "1001", "R1001", "B1001");
                again["partialFlag"] = "Y";
                JObject reply = s.Call("Settlement", again, settle);
                Assert.True(0 == (int)reply["errorCode"], reply.ToString());
                string setl = (string)reply["result"]["output"]["setl_id"];
                Assert.Equal(setl + ":1:1", s.Server.Db.Query("select SettlementID || ':' || BillType || ':' || ValidFlag from BS_MedInsuSettlement order by ID desc limit 1").Rows[0][0].ToString());
                Assert.Equal("B1001:1", s.Server.Db.Query("select BillID || ':' || ValidFlag from HIS_Settlement where Kind = 'OP' order by ID desc limit 1").Rows[0][0].ToString());
                Assert.Equal("3", s.Server.Db.Query("select InsuType from BS_MedInsuRegister order by ID desc limit 1").Rows[0][0].ToString());
                XElement trade = XElement.Load(Path.Combine(s.Dir, "trades.xml")).Elements("trade").Single(t => (string)t.Attribute("tradeno") == setl);
                Assert.Equal(new[] { "traded", (string)output["setl_id"] }, new[] { (string)trade.Attribute("state"), (string)trade.Attribute("orig") });
            }
        }

        [Fact]
        public void CancellingTheSettlementDialogStopsM5WithNothingSaved()
        {
            using (var s = new StandIns())
            {
                // 当日的挂号结算（门诊结算按它关联挂号交易）
                s.Settlement(new { Hospital_Dr = "1", Interface_Dr = "1", SettlementID = "GH0001", PersonnelNO = "108000000001", CertificateNO = "410105197005120011", MedicalType = "17",
                    SettlementDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), BillType = "1", ValidFlag = "1" });
                JObject reply = s.Call("Settlement", M5(s, "1001", "R1001", "B1001"),
                    ReadCardAndRegister("310").Concat(new[] { Answer.Click("SettlementInfo", "uiButton2") }).ToArray());
                Assert.Equal(-1, (int)reply["errorCode"]);
                Assert.Contains("收款员取消", (string)reply["errorMessage"]);
                // Only the inserted registration row remains; there is no OP row in
                // HIS_Settlement, no traded state in trades.xml and no Receipt folder.
                Assert.Equal(1, s.Server.Db.Query("select * from BS_MedInsuSettlement").Rows.Count);
                Assert.Equal(0, s.Server.Db.Query("select * from HIS_Settlement where Kind = 'OP'").Rows.Count);
                Assert.DoesNotContain("state=\"traded\"", File.ReadAllText(Path.Combine(s.Dir, "trades.xml")));
                Assert.False(Directory.Exists(Path.Combine(s.Dir, "Receipt")));
            }
        }
    }
}
