/*
 * Tests the order-sharing path of GetPatientInfo for input type MedicalOrderSharing. Input stores
 * the person's current insurance row with a given naty and builds the request. With naty 0 the
 * reply is saved in BS_MedOrderShareInfo; with naty 1 nothing is saved and the call still
 * succeeds. One test first makes an outpatient trade through MedicareComLib's OutpatientClass, so
 * the downloaded history holds a trade whose codes must be saved as dictionary names.
 */
using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    public class OrderSharingTests
    {
        // The person's stored insurance record (what M1 saves) with its naty, and the HIS's order-sharing input.
        static JObject Input(StandIns s, string naty)
        {
            // The row is inserted before the call, and the naty 1 test shows its naty decides
            // whether sharing runs.
            s.Server.Db.Exec("insert into BS_MIPatCurrentInsuInfo (Hospital_Dr, Interface_Dr, AdmID, PatientName, PersonalNO, naty) values ('1', '1', '1001', '张三', '108000000001', @p0)", naty);
            JObject input = s.Input("MedicalOrderSharing", new { type = "00", psn_No = "108000000001", admID = "1001", PatientName = "张三", certNO = "410105197005120011" });
            // interfaceID is set on the envelope after Input builds it.
            input["interfaceID"] = "1";
            return input;
        }

        [Fact]
        public void TheClinicHistoryAndPhotoAreSavedWithTheirDictionaryNames()
        {
            using (var s = new StandIns())
            {
                // The card's photo field is set so the Infotype 01 row gets it as PatientPhoto.
                s.Card("photo", "UEhPVE8=");
                var com = new MedicareComLib.OutpatientClass();   // an earlier outpatient trade of the person at the insurance client
                string io = "";
                // Open, divide and Trade are called in that order: divide gets the trade XML,
                // Trade gets an empty string, and both must return 0.
                com.Open(ref io);
                io = "<root><input><tradeinfo><curetype>11</curetype><feeno>B1001</feeno><hispacopt>1</hispacopt></tradeinfo><recipearray><recipe><recipeno>R1</recipeno></recipe></recipearray>"
                    + "<feeitemarray><feeitem itemno=\"1\" recipeno=\"R1\" itemcode=\"XJ01CAA040A001010104459\" itemname=\"阿莫西林胶囊\" itemtype=\"0\" unitprice=\"1.5\" count=\"24\" dose=\"02\" howtouse=\"01\" days=\"4\"/></feeitemarray></input></root>";
                Assert.Equal(0, com.divide(ref io));
                io = "";
                Assert.Equal(0, com.Trade(ref io));

                JObject r = s.Call("GetPatientInfo", Input(s, "0"));
                Assert.True(0 == (int)r["errorCode"], r.ToString());
                Assert.StartsWith("insertMedOrderShareInfo-01：", (string)r["errorMessage"]);
                var rows = s.Server.Db.Query("select Infotype, AdmDr, PersonalNO, CertNo, MiCode, UpdateUserID, PatientPhoto, ExTend from BS_MedOrderShareInfo order by ID").Rows.Cast<DataRow>().ToList();
                // Two rows in ID order: 00 with the trade history and 01 with the photo.
                Assert.Equal(new[] { "00", "01" }, rows.Select(x => (string)x[0]));
                // Columns 1 to 6 after Infotype; the 00 row has UpdateUserID u01 and an empty
                // PatientPhoto.
                Assert.Equal(new object[] { "1001", "108000000001", "410105197005120011", "H11010500001", "u01", "" }, rows[0].ItemArray.Skip(1).Take(6));
                JToken trade = JObject.Parse((string)rows[0]["ExTend"])["tradearray"]["tradeinfo"].Single();
                JToken item = trade["feeitemarray"]["feeitem"].Single();
                // The coded fields of the trade come out as names: curetype 11 gives 普通门诊,
                // itemtype 0 gives 药品, dose 02 gives 胶囊剂 and howtouse 01 gives 口服.
                Assert.Equal(new[] { "普通门诊", "城镇职工", "药品", "胶囊剂", "口服" },
                    new[] { trade["tradecuretype"], trade["tradefundtype"], item["itemtype"], item["dose"], item["howtouse"] }.Select(t => (string)t));
                Assert.Equal("UEhPVE8=", rows[1]["PatientPhoto"]);
            }
        }

        [Fact]
        public void APersonWithoutEarlierTradesKeepsTheDownloadedReply()
        {
            using (var s = new StandIns())
            {
                JObject r = s.Call("GetPatientInfo", Input(s, "0"));
                Assert.True(0 == (int)r["errorCode"], r.ToString());
                string extend = (string)s.Server.Db.Query("select ExTend from BS_MedOrderShareInfo where Infotype = '00'").Rows[0][0];
                // With no earlier trade, ExTend keeps the reply unchanged, so sysinfo.micode holds
                // the MiCode the first test stores.
                Assert.Equal("H11010500001", (string)JObject.Parse(extend).SelectToken("sysinfo.micode"));
            }
        }

        [Fact]
        public void AnOtherPlacePersonIsNotShared()
        {
            using (var s = new StandIns())
            {
                JObject r = s.Call("GetPatientInfo", Input(s, "1"));
                // Skipping an other-place person counts as success (errorCode 0) and writes no
                // rows.
                Assert.Equal(0, (int)r["errorCode"]);
                Assert.EndsWith("异地患者不需要调用医嘱共享业务接口", (string)r["errorMessage"]);
                Assert.Equal(0, s.Server.Db.Query("select * from BS_MedOrderShareInfo").Rows.Count);
            }
        }
    }
}
