/*
 * Checks Init. A valid input adds one BS_MedInsuSignIn row, and a repeat adds none. An input with
 * no session key, or with a HospitalDr that is not a number, fails with errorCode -100 and writes
 * nothing.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    public class InitTests
    {
        [Fact]
        public void InitRecordsTheDailySignInOnce()
        {
            using (var s = new StandIns())
            {
                JObject input = s.Input("", null);
                JObject first = s.Call("Init", input);
                Assert.True(0 == (int)first["errorCode"], first.ToString());
                Assert.Equal(1, s.Server.Db.Query("select * from BS_MedInsuSignIn").Rows.Count);
                // The same input again still reports success, but the sign-in count stays at 1.
                JObject second = s.Call("Init", input);
                Assert.Equal("初始化成功！", (string)second["errorMessage"]);
                Assert.Equal(1, s.Server.Db.Query("select * from BS_MedInsuSignIn").Rows.Count);
            }
        }

        [Fact]
        public void InitWithoutSessionOrWithANonNumericHospitalIsRefused()
        {
            using (var s = new StandIns())
            {
                JObject noSession = s.Input("", null);
                noSession.Remove("session");
                JObject badHospital = s.Input("", null);
                // HospitalDr is set to text instead of digits; this copy and the one without a
                // session must each be refused.
                badHospital["interfaceinfo"]["HospitalDr"] = "一院";
                foreach (JObject input in new[] { noSession, badHospital })
                {
                    JObject r = s.Call("Init", input);
                    Assert.Equal(-100, (int)r["errorCode"]);
                    Assert.StartsWith("initEnvironment 失败", (string)r["errorMessage"]);
                }
                // After both refusals the sign-in table is still empty.
                Assert.Equal(0, s.Server.Db.Query("select * from BS_MedInsuSignIn").Rows.Count);
            }
        }
    }
}
