/*
 * Covers inpatient registration and the fee upload. Register sends Z2 for visit 2001, Z2C cancels
 * it, and FeeUpload with Z3 exports two pipe-separated files. The Register helper returns the
 * mdtrt_id read back from HIS_InsuReg. The Z3 helper runs FeeUpload in the test directory and then
 * loads zyjd and zyfy, leaving null for a file that was not written. The tests check
 * BS_MedInsuRegister, HIS_InsuReg and BS_MedInsuFeeDetail and the exact export lines. They also
 * check the refusal when no platform registration exists or a drug line has no days.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    public class InpatientRegistrationTests
    {
        // Register Z2 of inpatient visit 2001 with the person Z1 read from the card; the mdtrt_id it gave, as the HIS keeps it.
        static string Register(StandIns s)
        {
            // The person goes in nested under patientInfo.output.baseinfo, and admID and billID
            // sit beside it.
            JObject reply = s.Call("Register", s.Input("Z2", new
            {
                admID = "2001", billID = "B2001",
                patientInfo = new { output = new { baseinfo = new { psn_name = "张三", certno = "410105197005120011", gend = "1", psn_no = "108000000001",
                    insutype = "3", insuplc_admdvs = "110100", psn_type = "11", card_no = "K10800001", mdtrtcertType = "03", mdtrtcertNO = "K10800001", iOtherProvLocal = 0 } } }
            }));
            Assert.True(0 == (int)reply["errorCode"], reply.ToString());
            Assert.Equal("登记成功", (string)reply["errorMessage"]);
            // Only the valid row (ValidFlag 1) for AdmID 2001 is read; Rows[0] throws if Z2 saved
            // none.
            return s.Server.Db.Query("select MdtrtID from HIS_InsuReg where AdmID = 2001 and ValidFlag = 1").Rows[0][0].ToString();
        }

        // FeeUpload Z3 of visit 2001. It writes D:\MLDR\zyjd2001.in and zyfy2001.in, which MONO_IOMAP maps to D:/MLDR under the
        // working directory (here the test's own folder); their lines are read as GB2312, as the insurance client does (null when not written).
        static JObject Z3(StandIns s, string mdtrt, out string[] zyjd, out string[] zyfy)
        {
            string dir = Path.Combine(s.Dir, "D:", "MLDR");
            try
            {
                // mdtrt_id may be empty; the second upload and the no-registration test rely on
                // the plugin finding, or failing to find, the registration on its own.
                return s.InDir(() => s.Call("FeeUpload", s.Input("Z3", new { billID = "B2001" }, new { admID = "2001", psn_no = "108000000001", mdtrt_id = mdtrt,
                    insuplc_admdvs = "110100", psn_name = "张三", idNo = "410105197005120011" })));
            }
            finally
            {
                // The files are read in finally, so both out parameters are assigned even when
                // FeeUpload throws; a missing file gives null, which the failure tests assert.
                zyjd = File.Exists(Path.Combine(dir, "zyjd2001.in")) ? File.ReadAllLines(Path.Combine(dir, "zyjd2001.in"), Encoding.GetEncoding("gb2312")) : null;
                zyfy = File.Exists(Path.Combine(dir, "zyfy2001.in")) ? File.ReadAllLines(Path.Combine(dir, "zyfy2001.in"), Encoding.GetEncoding("gb2312")) : null;
            }
        }

        [Fact]
        public void Z2SavesTheRegistrationOnThePlatformAndInTheHis()
        {
            using (var s = new StandIns())
            {
                string mdtrt = Register(s);
                Assert.StartsWith("05155009", mdtrt);
                DataRow plat = s.Server.Db.Query("select * from BS_MedInsuRegister").Rows.Cast<DataRow>().Single();
                // Diagnosis H25.900, both operation codes (each ending in a semicolon), medical
                // type 21 and Type 1 are not in the Z2 input, so Z2 must take them from the HIS
                // data for the visit.
                Assert.Equal(new[] { "2001", "108000000001", mdtrt, "21", "H25.900", "13.4100x001;13.7000x001;", "张小三", "1", "1" },
                    new[] { "AdmDr", "PersonalNO", "InsuRegID", "MedicalType", "MainDiagCode", "OperationCode", "ConerName", "ValidFlag", "Type" }.Select(c => plat[c].ToString()));
                DataRow his = s.Server.Db.Query("select * from HIS_InsuReg").Rows.Cast<DataRow>().Single();
                Assert.Equal(new[] { "108000000001", "21", "B2001" }, new[] { "PsnNo", "MedType", "BillID" }.Select(c => his[c].ToString()));
            }
        }

        [Fact]
        public void Z2CCancelsBothRegistrationsAndDeletesTheFeeRows()
        {
            using (var s = new StandIns())
            {
                string mdtrt = Register(s);
                // A fee row for the same mdtrt_id is inserted so the cancel can be seen removing
                // it.
                s.Server.Db.Exec("insert into BS_MedInsuFeeDetail (HospitalDr, InterfaceDr, mdtrt_id, medins_list_codg) values ('1', '1', @p0, 'F0005')", mdtrt);
                JObject reply = s.Call("Register", s.Input("Z2C", new { admID = "2001", psn_no = "108000000001", mdtrt_id = mdtrt }, new { insuplc_admdvs = "110100" }));
                Assert.True(0 == (int)reply["errorCode"], reply.ToString());
                Assert.Equal("取消医保登记成功", (string)reply["errorMessage"]);
                // Cancelling keeps both registrations but marks them, -1 on the platform and 0 in
                // the HIS, while the fee rows are deleted.
                Assert.Equal("-1", s.Server.Db.Query("select ValidFlag from BS_MedInsuRegister").Rows[0][0].ToString());
                Assert.Equal("0", s.Server.Db.Query("select ValidFlag from HIS_InsuReg").Rows[0][0].ToString());
                Assert.Equal(0, s.Server.Db.Query("select * from BS_MedInsuFeeDetail").Rows.Count);
            }
        }

        [Fact]
        public void Z3WritesTheDiagnosisAndFeeFiles()
        {
            using (var s = new StandIns())
            {
                string mdtrt = Register(s);
                JObject reply = Z3(s, mdtrt, out string[] zyjd, out string[] zyfy);
                Assert.True(0 == (int)reply["errorCode"], reply.ToString());
                Assert.Equal("住院费用【zyfy2001.in】导出成功", (string)reply["errorMessage"]);
                // The first zyjd line joins the main diagnosis, the operations and the secondary
                // diagnosis with their codes; each list ends in a semicolon.
                Assert.Equal("2001|10|老年性白内障|H25.900|白内障超声乳化抽吸术;人工晶状体植入术;|13.4100x001;13.7000x001;||2型糖尿病;|E11.900;|20261210||||||", zyjd[0]);
                // zyfy opens with a header line of visit, name, gender and ID number, then one
                // line per fee item; zyfy[8] is the eighth item, matching the 8 saved fee rows.
                Assert.Equal("2001|张三|1|410105197005120011", zyfy[0]);
                // The amount field is unit price times quantity: 12.8 × 6 = 76.8 here, and 36 × 2
                // = 72 in zyfy[8].
                Assert.Equal("2001||7|Y0002||注射用头孢呋辛钠|0|0|0.75g|0.75g|支|12.8|6|76.8|20261208100000|0|0|H20033234|0|||0", zyfy[1]);
                Assert.Equal("2001||14|Y0003||玻璃酸钠滴眼液|0|0|1滴|0.1%*5ml|支|36|2|72|20261216090000|1|0|H20133073|0|||0", zyfy[8]);
                Assert.Equal(8, s.Server.Db.Query("select * from BS_MedInsuFeeDetail where mdtrt_id = @p0", mdtrt).Rows.Count);
                // a second upload, without the mdtrt_id as example/FeeUpload_Z3.json gives it, replaces the fee rows
                reply = Z3(s, "", out zyjd, out zyfy);
                Assert.True(0 == (int)reply["errorCode"], reply.ToString());
                Assert.Equal("2001|张三|1|410105197005120011", zyfy[0]);
                // The whole table is counted here, not by mdtrt_id, because the second call passed
                // none; 8 rows, not 16, means the first upload's rows were replaced.
                Assert.Equal(8, s.Server.Db.Query("select * from BS_MedInsuFeeDetail").Rows.Count);
            }
        }

        [Fact]
        public void Z3WithoutPlatformRegistrationStops()
        {
            using (var s = new StandIns())
            {
                JObject reply = Z3(s, "", out string[] zyjd, out string[] zyfy);
                Assert.Equal(-1, (int)reply["errorCode"]);
                Assert.StartsWith("查询患者云平台登记信息", (string)reply["errorMessage"]);
                // The stop comes before any export, so no zyfy file exists.
                Assert.Null(zyfy);
            }
        }

        [Fact]
        public void Z3RefusesADrugLineWithoutDays()
        {
            using (var s = new StandIns())
            {
                string mdtrt = Register(s);
                // Blanking Days on the Y0002 line makes building the zyfy input fail; the single
                // message shown names the empty days, and no file is written.
                s.Server.Db.Exec("update HIS_FeeLine set Days = '' where AdmID = 2001 and ItemCode = 'Y0002'");
                JObject reply = Z3(s, mdtrt, out string[] zyjd, out string[] zyfy);
                Assert.Equal(-1, (int)reply["errorCode"]);
                Assert.StartsWith("组织zyfy出院费用入参", (string)reply["errorMessage"]);
                Assert.Contains("用药天数不能为空", Assert.Single(s.Messages));
                Assert.Null(zyfy);
            }
        }
    }
}
