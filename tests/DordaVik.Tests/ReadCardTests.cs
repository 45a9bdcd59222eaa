/*
 * Exercises GetPatientInfo through the StandIns harness for the M1 and Z1 business types. Each
 * test builds the HIS input, may edit the card file first, and passes Answers for two dialogs:
 * ChooseCard, through Choose, and ReadCardInfo, by clicking btnOK. It then checks the JSON reply
 * and the rows saved in BS_MIPatCurrentInsuInfo on the server database.
 */
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    public class ReadCardTests
    {
        [Fact]
        public void M1ReadsTheLocalCardShowsThePersonAndSavesIt()
        {
            using (var s = new StandIns())
            {
                // With only a medical type, Choose leaves the card-reading method at the form's
                // default, so the local card is read for admID 1001.
                JObject r = s.Call("GetPatientInfo", s.Input("M1", new { admID = "1001" }), Choose("普通门诊"), Answer.Click("ReadCardInfo", "btnOK"));
                // Passing the whole reply as the message shows the plug-in's error text when the
                // code is not 0.
                Assert.True(0 == (int)r["errorCode"], r.ToString());
                JToken b = r["result"]["output"]["baseinfo"];
                // Each expected value lines up by position with a key in the second array. For
                // example, "psn_name" maps to 张三, and mdtrtcertNO repeats card_no for this card.
                Assert.Equal(new[] { "张三", "410105197005120011", "1970-05-12", "108000000001", "110100", "K10800001", "0", "03", "K10800001" },
                    new[] { "psn_name", "certno", "brdy", "psn_no", "insuplc_admdvs", "card_no", "iOtherProvLocal", "mdtrtcertType", "mdtrtcertNO" }.Select(k => (string)b[k]));
                // Single also asserts that exactly one row was saved.
                var row = s.Server.Db.Query("select AdmID, PatientName, PersonalNO, naty, Balc, insuplcAdmdvs from BS_MIPatCurrentInsuInfo").Rows.Cast<System.Data.DataRow>().Single();
                // The expected values are all strings, so each column must come back as text; Balc
                // must read "1000.00", not a number.
                Assert.Equal(new object[] { "1001", "张三", "108000000001", "0", "1000.00", "110100" }, row.ItemArray);
            }
        }

        [Fact]
        public void Z1ReadsAnOtherPlaceCardByQrCode()
        {
            using (var s = new StandIns())
            {
                // The card file is edited before the call so the read returns card_class 2 and
                // area 130102, which the reply reports as iOtherProvLocal 1 and naty "1".
                s.Card("card_class", "2");
                s.Card("AreaCode", "130102");
                JObject r = s.Call("GetPatientInfo", s.Input("Z1", new { admID = "2001" }), Choose("普通住院", "QR0001", "01103 入院登记"), Answer.Click("ReadCardInfo", "btnOK"));
                Assert.True(0 == (int)r["errorCode"], r.ToString());
                Assert.Equal("130102", (string)r["result"]["output"]["baseinfo"]["insuplc_admdvs"]);
                Assert.Equal(1, (int)r["result"]["output"]["baseinfo"]["iOtherProvLocal"]);
                Assert.Equal("1", s.Server.Db.Query("select naty from BS_MIPatCurrentInsuInfo where AdmID='2001'").Rows[0][0]);
                // Global.pat is static and still holds the last patient after the call. The
                // assembly disables test parallelization, so no other test overwrites it in
                // between.
                Assert.Equal(new[] { "QR0001", "21" }, new[] { DordaVik.Variables.Global.pat.mdtrtcertNO, DordaVik.Variables.Global.pat.medType });
            }
        }

        [Fact]
        public void ACardOfAnotherPersonThanTheHisPatientIsRefused()
        {
            using (var s = new StandIns())
            {
                // Going by the test's name, admID 1002 belongs to a patient other than the card's
                // person, so the name check fails.
                JObject r = s.Call("GetPatientInfo", s.Input("M1", new { admID = "1002" }), Choose("普通门诊"), Answer.Click("ReadCardInfo", "btnOK"));
                Assert.Equal(-1, (int)r["errorCode"]);
                Assert.Contains("校验HIS与医保姓名是否一致", (string)r["errorMessage"]);
                // No rows means the refusal happens before anything is saved.
                Assert.Equal(0, s.Server.Db.Query("select * from BS_MIPatCurrentInsuInfo").Rows.Count);
            }
        }

        [Fact]
        public void M1AndZ1ReportAFailedSaveOfTheInsuranceInfo()
        {
            using (var s = new StandIns())
            {
                // The SQLite trigger aborts every insert into the table, so the save step fails
                // for both business types.
                s.Server.Db.Exec("create trigger refuse before insert on BS_MIPatCurrentInsuInfo begin select raise(abort, '平台拒收'); end");   //医保平台拒收参保信息
                // Each job holds a business type, an admID and a medical type.
                foreach (var job in new[] { new[] { "M1", "1001", "普通门诊" }, new[] { "Z1", "2001", "普通住院" } })
                {
                    JObject r = s.Call("GetPatientInfo", s.Input(job[0], new { admID = job[1] }), Choose(job[2]), Answer.Click("ReadCardInfo", "btnOK"));
                    Assert.Equal(-1, (int)r["errorCode"]);
                    Assert.Contains("插入患者参保信息失败", (string)r["errorMessage"]);
                }
            }
        }

        // 收款员选读卡方式（给了二维码即医保电子凭证，选业务类型）和医疗类别，点确定
        static Answer Choose(string medType, string qrCode = null, string businessType = null)
        {
            return new Answer("ChooseCard", f =>
            {
                // The QR-code path also picks the business type; the plain card path sets only the
                // medical type.
                if (qrCode != null)
                {
                    // The radio button is matched by its text rather than its name, so all nested
                    // controls are searched.
                    Descendants(f).OfType<RadioButton>().Single(b => b.Text == "医保电子凭证").Checked = true;
                    Answer.Find(f, "tbQrCode").Text = qrCode;
                    Select(Answer.Find(f, "cbxBusinessType"), businessType);
                }
                Select(Answer.Find(f, "cbxMedType"), medType);
                Answer.Press(f, "btnOK");
            });
        }

        /// <summary>
        /// FindStringExact returns -1 for a missing text, which clears the selection and makes the
        /// assertion fail with that text as its message.
        /// </summary>
        static void Select(Control combo, string text)
        {
            var cb = (ComboBox)combo;
            cb.SelectedIndex = cb.FindStringExact(text);
            Assert.True(cb.SelectedIndex >= 0, text);
        }

        /// <summary>
        /// Controls lists only direct children, so this recurses and yields each child followed by
        /// all of its descendants.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }
    }
}
