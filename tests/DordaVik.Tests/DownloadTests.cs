/*
 * Checks three download paths through s.Call: directory download to a GB2312 file, dictionary
 * download that passes the centre reply through unchanged, and platform direct connect. The
 * direct-connect tests read center_msg to see what reached the centre.
 */
using System.IO;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    public class DownloadTests
    {
        [Fact]
        public void DirectoryDownloadUnzipsTheCentreFileWithTheNewerRows()
        {
            using (var s = new StandIns())
            {
                // Version 20240115000000 limits the file to rows newer than that, which the
                // two-line count checks.
                JObject r = s.Call("Download", s.Input("DirectoryDownload", new { funNO = "1301", data = new { ver = "20240115000000" } }));
                Assert.True(0 == (int)r["errorCode"], r.ToString());
                // Only the data object is logged as input; funNO is not part of it.
                Assert.Equal("{\"data\":{\"ver\":\"20240115000000\"}}", s.Server.Db.Query("select input from center_msg where infno='1301'").Rows[0][0]);
                // The returned path uses backslashes, which are swapped for this platform's
                // separator before reading.
                string[] rows = File.ReadAllLines(((string)r["filePath"]).Replace('\\', Path.DirectorySeparatorChar), Encoding.GetEncoding("gb2312"));
                Assert.Equal(2, rows.Length);
                Assert.StartsWith("XN02BEB013A001010100002|对乙酰氨基酚片|", rows[0]);
            }
        }

        [Fact]
        public void DictionaryDownloadGivesTheCentreReplyAsItIs()
        {
            using (var s = new StandIns())
            {
                // The function name is used here exactly as the program spells it.
                JObject r = s.Call("Download", s.Input("DictionayDownload", new { funNO = "1901", data = new { type = "insutype" } }));
                Assert.Equal(0, (int)r["infcode"]);
                Assert.Equal("城乡居民基本医疗保险", (string)r["output"]["list"][1]["label"]);
                // The reply is the centre's own object, so it has infcode and no errorCode.
                Assert.Null(r["errorCode"]);
            }
        }

        [Fact]
        public void PlatformDirectConnectPassesACentreFunctionThrough()
        {
            using (var s = new StandIns())
            {
                JObject p1 = s.Input("P1", new { data = new { type = "med_type" } });
                p1["funNO"] = "1901";
                p1["interfaceinfo"] = JObject.FromObject(new { hospitalID = "1", hospitalName = "示例医院", medInsuInterfaceID = "1", interfaceNO = "BJSX",
                    centerURL = s.Url + "/center", centerURL2 = "", areaCode = "110100", dLLName = "", hospitalNO = "H41010200002" });
                JObject r1 = s.Call("PlatformDirectConnect", p1);
                JObject plain = s.Input("", new { data = new { page_num = "1", page_size = "1" } });
                plain["funNO"] = "1312";
                JObject r2 = s.Call("PlatformDirectConnect", plain);   // also turns Global.businessType back from P1
                Assert.True(0 == (int)r1["errorCode"], r1.ToString());
                Assert.Equal(3, ((JArray)r1["result"]["output"]["list"]).Count);
                Assert.Equal("H41010200002", s.Server.Db.Query("select fixmedins_code from center_msg where infno='1901'").Rows[0][0]);
                Assert.True(0 == (int)r2["errorCode"], r2.ToString());
                // page_size 1 returns one data row while recordCounts still reports all 2.
                Assert.Equal(2, (int)r2["result"]["output"]["recordCounts"]);
                Assert.Single((JArray)r2["result"]["output"]["data"]);
            }
        }

        [Fact]
        public void AFunctionTheCentreDoesNotKnowIsAPlatformDirectConnectError()
        {
            using (var s = new StandIns())
            {
                JObject input = s.Input("", new { data = new { psn_no = "P123" } });
                input["funNO"] = "9999";
                JObject r = s.Call("PlatformDirectConnect", input);
                Assert.Equal(-1, (int)r["errorCode"]);
                // The centre's text comes back with the direct-connect prefix and errorCode -1.
                Assert.Equal("平台直连错误提示：中心无此交易：9999", (string)r["errorMessage"]);
            }
        }
    }
}
