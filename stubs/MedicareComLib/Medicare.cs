// 替身：医保客户端 COM 组件背后的"医保中心"——卡文件、交易文件、收据文件夹，以及两个 COM 类共用的报文读写。
// 卡文件：环境变量 MEDICARE_CARD_FILE，缺省为本程序集旁的 card.xml（没有该文件即"未插卡"）。
// 交易文件 trades.xml 与收据文件夹 Receipt\：环境变量 MEDICARE_DATA_DIR，缺省为卡文件所在文件夹。
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace MedicareComLib
{
    internal static class Medicare
    {
        static readonly object Gate = new object();
        internal const decimal FundRate = 0.70m, AcctRate = 0.10m;   //统筹基金、个人账户的固定支付比例，其余为现金

        internal static string CardPath => Environment.GetEnvironmentVariable("MEDICARE_CARD_FILE") is string s && s != ""
            ? s : Path.Combine(Path.GetDirectoryName(typeof(Medicare).Assembly.Location), "card.xml");
        internal static string DataDir => Environment.GetEnvironmentVariable("MEDICARE_DATA_DIR") is string s && s != ""
            ? s : Path.GetDirectoryName(Path.GetFullPath(CardPath));
        static string TradesPath => Path.Combine(DataDir, "trades.xml");

        /// <summary>解析入参、在锁内执行业务、写回出参：成功 state success="true"，异常即 error</summary>
        internal static int Run(ref string io, Func<XElement, XElement, object> body)
        {
            lock (Gate)
            {
                string err = null; object output = null;
                try
                {
                    XElement input = string.IsNullOrWhiteSpace(io) ? new XElement("root") : XElement.Parse(io.Trim());
                    XElement trades = File.Exists(TradesPath) ? XElement.Load(TradesPath) : new XElement("trades");
                    output = body(input, trades);
                    if (trades.HasElements) { Directory.CreateDirectory(DataDir); trades.Save(TradesPath); }
                }
                catch (Exception ex) { err = ex.Message; }
                XElement state = new XElement("state", new XAttribute("success", err == null ? "true" : "false"),
                    err == null ? null : new XElement("error", new XAttribute("no", "-1"), new XAttribute("info", err)));
                io = @"<?xml version=""1.0"" encoding=""UTF-16"" standalone=""yes"" ?>" + new XElement("root", state,
                    new XElement("output", output)).ToString(SaveOptions.DisableFormatting);
                return err == null ? 0 : -1;
            }
        }

        internal static XElement Card()
        {
            if (!File.Exists(CardPath)) throw new Exception("未检测到医保卡（卡文件 " + CardPath + " 不存在）");
            return XElement.Load(CardPath);
        }

        /// <summary>元素或属性的值（名称不分大小写，取第一个），没有则为空串</summary>
        internal static string V(XElement x, string name)
        {
            XElement e = x.Descendants().FirstOrDefault(d => string.Equals(d.Name.LocalName, name, StringComparison.OrdinalIgnoreCase));
            XAttribute a = x.Attributes().FirstOrDefault(d => string.Equals(d.Name.LocalName, name, StringComparison.OrdinalIgnoreCase));
            return (e?.Value ?? a?.Value ?? "").Trim();
        }

        internal static decimal D(string s) => decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d) ? d : 0m;
        internal static string M(decimal d) => d.ToString("0.00", CultureInfo.InvariantCulture);

        /// <summary>卡上个人账户当前余额：初始余额减去已结算（未退、未撤）交易的账户支付</summary>
        internal static decimal Balance(XElement trades, XElement card) => D(V(card, "personcount"))
            - trades.Elements("trade").Where(t => (string)t.Attribute("psn") == V(card, "ic_no") && (string)t.Attribute("state") == "traded"
                && (string)t.Attribute("kind") != "refund").Sum(t => D((string)t.Attribute("acct")));

        /// <summary>按交易流水号（或指定属性）找最后一笔未撤销的交易</summary>
        internal static XElement Find(XElement trades, string no, string by = "tradeno", string kind = null) => no == "" ? null
            : trades.Elements("trade").LastOrDefault(t => (string)t.Attribute(by) == no && (string)t.Attribute("state") != "cancel"
                && (kind == null || (string)t.Attribute("kind") == kind));

        internal static XElement Need(XElement trade, string what) => trade ?? throw new Exception("未找到" + what);

        internal static string NewTradeNo(XElement trades) =>
            DateTime.Now.ToString("yyyyMMddHHmmss") + (trades.Elements("trade").Count() + 1).ToString("D6");

        internal static void Receipt(XElement trade, XElement input)
        {
            XElement o = trade.Element("output");
            string dir = Path.Combine(DataDir, "Receipt");
            Directory.CreateDirectory(dir);
            string text = ((string)trade.Attribute("kind") == "refund" ? "医保退费收据" : "医保结算收据") + "\r\n"
                + "交易流水号：" + trade.Attribute("tradeno").Value + "\r\nHIS交易号：" + (string)trade.Attribute("histradeno")
                + "\r\n原交易流水号：" + (string)trade.Attribute("orig") + "\r\n收据号：" + V(input, "invoiceno")
                + "\r\n业务信息：" + V(input, "businessinfo") + "\r\n医院类型：" + V(input, "hosptype")
                + "\r\n收费单号：" + V(input, "Feecode") + "\r\n门诊号：" + V(input, "Outpatientno")
                + "\r\n姓名：" + (string)trade.Attribute("name") + "\r\n个人编号：" + (string)trade.Attribute("psn")
                + "\r\n交易时间：" + (string)trade.Attribute("date") + "\r\n"
                + string.Concat(o.Descendants("feeitem").Select(i => (string)i.Attribute("itemname") + "  " + (string)i.Attribute("count")
                    + " × " + (string)i.Attribute("unitprice") + " = " + (string)i.Attribute("fee") + "\r\n"))
                + "医疗费总额：" + V(o, "feeall") + "\r\n统筹基金支付：" + V(o, "fund") + "\r\n个人账户支付："
                + V(o, "personcountpay") + "\r\n现金支付：" + V(o, "cash") + "\r\n";
            File.WriteAllText(Path.Combine(dir, trade.Attribute("tradeno").Value + ".txt"), text);
        }
    }
}
