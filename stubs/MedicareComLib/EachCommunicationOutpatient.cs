// 替身：医嘱共享 COM 组件 EachCommunicationCom.Outpatient——ConnectServer 连接共享服务；GetClinicHistoryTrade 按个人编号
// 返回卡文件上这个人的历史门诊交易（infotype 00，取自交易文件）或照片（infotype 01）。
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using static MedicareComLib.Medicare;

namespace MedicareComLib
{
    [ComVisible(true), ProgId("EachCommunicationCom.Outpatient")]
    public class EachCommunicationOutpatient
    {
        bool connected;
        static readonly XNamespace Json = "http://james.newtonking.com/projects/json";   //让只有一笔交易时 tradeinfo 也按数组转换
        static readonly string[] ItemFields = { "recipeno", "itemno", "itemcode", "itemname", "itemtype", "dose", "specification", "unit", "unitprice", "count", "howtouse", "dosage", "packaging", "minpackage", "conversion", "days", "fee", "feein", "feeout", "fee_type" };

        public int ConnectServer(ref string io) => Run(ref io, (x, t) => { connected = true; return null; });

        /// <summary>入参、出参两个 ref string，调用方两个都传入参，出参写在第二个</summary>
        public int GetClinicHistoryTrade(ref string input, ref string output)
        {
            output = input;
            return Run(ref output, (x, t) =>
            {
                if (!connected) throw new Exception("未连接医嘱共享服务，请先调用ConnectServer");
                XElement c = Card();
                string icno = V(x, "icno"), micode = V(c, "micode"), now = DateTime.Now.ToString("yyyyMMddHHmmss");
                if (icno != V(c, "ic_no")) throw new Exception("未查询到个人编号 " + icno + " 的参保人员");
                if (V(x, "infotype") == "01") return new XElement("patientphoto", V(c, "photo"));
                string sign;
                using (SHA1 sha = SHA1.Create()) sign = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(micode + icno + now))).Replace("-", "");
                return new[] {
                    new XElement("sysinfo", new XElement("micode", micode), new XElement("serverdatetime", now), new XElement("allowqueryflag", "0"), new XElement("signinfo", sign)),
                    new XElement("tradearray", t.Elements("trade").Where(r => (string)r.Attribute("psn") == icno && (string)r.Attribute("state") == "traded" && (string)r.Attribute("kind") != "refund")
                        .Select(r => TradeInfo(r, micode))) };
            });
        }

        static XElement TradeInfo(XElement r, string micode)
        {
            XElement o = r.Element("output");
            var ins = r.Element("feeitemarray")?.Elements("feeitem").ToList();
            return new XElement("tradeinfo", new XAttribute(XNamespace.Xmlns + "json", Json), new XAttribute(Json + "Array", "true"),
                new XElement("tradeno", (string)r.Attribute("tradeno")), new XElement("tradeoldno", (string)r.Attribute("orig")),
                new XElement("tradedate", (string)r.Attribute("date")), new XElement("trademicode", micode),
                new XElement("tradecuretype", (string)r.Attribute("curetype")), new XElement("tradefee", V(o, "feeall")),
                new XElement("tradefundtype", (string)r.Attribute("fundtype")),
                new XElement("recipearray", r.Element("recipearray")?.Elements("recipe")),
                new XElement("feeitemarray", o.Element("feeitemarray").Elements("feeitem").Select((f, k) => new XElement("feeitem",
                    new XElement("tradeno", (string)r.Attribute("tradeno")),
                    ItemFields.Select(n => new XElement(n, V(f, n) != "" || ins == null ? V(f, n) : V(ins[k], n)))))));
        }
    }
}
