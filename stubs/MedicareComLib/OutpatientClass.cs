// 替身：医保客户端 COM 组件 MedicareCom.Outpatient（互操作类 MedicareComLib.OutpatientClass）——读卡、门诊费用分解与结算、
// 退费、回退、对账、收据打印。每个方法只有一个 ref string：传入 XML 入参，传出 XML 出参（root/state/output），插件按名反射调用。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using static MedicareComLib.Medicare;

namespace MedicareComLib
{
    [ComVisible(true), ProgId("MedicareCom.Outpatient")]
    public class OutpatientClass
    {
        bool opened;
        static readonly string[] IcLocal = { "ic_no", "personname", "card_no", "id_no", "sex", "hospflag", "fundtype", "birthday", "fromhospdate", "fromhosp", "isyt", "jclevel", "chroniccode" };
        static readonly string[] NetLocal = { "persontype", "isinredlist", "isspecifiedhosp", "ischronichosp", "personcount", "chroniccode" };
        static readonly string[] IcNation = { "Person_manage", "persontype", "ServantFlag", "PoorFlag", "InHospitalNumber", "AreaCode", "personname", "card_no", "id_no", "sex", "hospflag", "fundtype", "birthday", "fromhospdate", "fromhosp", "isyt", "jclevel", "personcount" };
        static readonly string[] Catalog = { "diagnosis", "examine", "labexam", "treatment", "operation", "material", "medicine", "therb", "tmedicine", "medicalservice", "commonservice", "registfee", "otheropfee" };
        static readonly string[] ZeroLocal = { "mzpayfirst", "mzbigpay", "mzbigselfpay", "mzoutofbig", "bcpay", "jcbz", "big_ill_pay", "civil_pay", "ExServicePay", "txbz", "offi_true", "year_mzfeein", "year_mzbigpay", "year_mzoutofbig", "first_year_mzfeein", "first_year_mzbigpay", "first_year_mzoutofbig", "selfpay1", "bigillcomm" };

        #region 读卡
        public int Open(ref string io) => Run(ref io, (x, t) => { opened = true; return null; });
        public int Close(ref string io) => Run(ref io, (x, t) => { opened = false; return null; });
        public int GetPersonClass_Multimedia(ref string io) => Run(ref io, (x, t) => new XElement("ic", new XElement("card_class", V(ReadCard(x), "card_class"))));
        public int GetPersonInfo_Multimedia(ref string io) => Run(ref io, (x, t) => Person(x, t, false));
        public int GetPersonInfoNation_Multimedia(ref string io) => Run(ref io, (x, t) => Person(x, t, true));

        XElement ReadCard(XElement x)
        {
            if (!opened) throw new Exception("读卡设备未打开，请先调用Open");
            if (V(x, "multiclass") == "2" && V(x, "QRcode") == "") throw new Exception("医保电子凭证二维码为空");
            return Card();
        }

        object Person(XElement x, XElement t, bool nation)
        {
            XElement c = ReadCard(x);
            if ((V(c, "card_class") == "2") != nation) throw new Exception(nation ? "本地卡请调用GetPersonInfo_Multimedia" : "异地卡请调用GetPersonInfoNation_Multimedia");
            Func<string, XElement> f = n => new XElement(n, n == "Person_manage" ? V(c, "ic_no") : n == "personcount" ? M(Balance(t, c)) : V(c, n));
            return nation ? new XElement("ic", IcNation.Select(f)) : (object)new[] { new XElement("ic", IcLocal.Select(f)), new XElement("net", NetLocal.Select(f)) };
        }
        #endregion

        #region 分解（预结算）与结算
        public int divide(ref string io) => Run(ref io, (x, t) => Add(t, Split(x, t, "local", V(x, "hispacopt"), null)));
        public int DivideNation(ref string io) => Run(ref io, (x, t) => { NotSettled(t, V(x, "Histradeno")); return Add(t, Split(x, t, "nation", V(x, "hispacopt"), null)); });
        public int RePartDivideNation(ref string io) => Run(ref io, (x, t) =>
        {
            XElement o = Back(t, V(x, "BackTradeNo"));
            string state = (string)o.Attribute("state");
            o.SetAttributeValue("state", "refunded");          //按原交易已退回计算账户余额
            XElement rec = Split(x, t, "nation", V(x, "hispacopt"), null);
            o.SetAttributeValue("state", state);
            rec.SetAttributeValue("orig", o.Attribute("tradeno").Value);
            return Add(t, rec);
        });
        public int Trade(ref string io) => Run(ref io, (x, t) => Confirm(t, "local"));
        public int TradeNation(ref string io) => Run(ref io, (x, t) => { NotSettled(t, V(x, "Histradeno")); return TradeN(x, t, null); });
        public int RePartTradeNation(ref string io) => Run(ref io, (x, t) => TradeN(x, t, Back(t, V(x, "BackTradeNo"))));

        /// <summary>费用明细求和，按固定比例拆成统筹基金、个人账户、现金，生成交易记录（state=divided）及其出参</summary>
        XElement Split(XElement x, XElement t, string kind, string acctFlag, string tradeno)
        {
            XElement c = Card();
            bool nation = kind == "nation";
            if ((V(c, "card_class") == "2") != nation) throw new Exception(nation ? "本地卡不能做异地结算" : "异地卡请做异地结算");
            List<XElement> items = x.Descendants("feeitem").ToList();
            if (items.Count == 0) throw new Exception("没有费用明细");
            Dictionary<string, decimal> cat = Catalog.ToDictionary(k => k, k => 0m);
            decimal all = 0, fin = 0;
            List<XElement> outItems = items.Select(i =>
            {
                decimal fee = V(i, "fee") != "" ? D(V(i, "fee")) : D(V(i, "unitprice")) * D(V(i, "count"));
                decimal inFee = V(i, "itemcode") == "" ? 0 : fee;       //没有医保编码的项目为保外自费
                all += fee; fin += inFee; cat[V(i, "itemtype") == "0" ? "medicine" : "treatment"] += fee;
                return new XElement("feeitem", new[] { "itemno", "recipeno", "hiscode", "itemcode", "itemname", "itemtype", "unitprice", "count" }.Select(n => new XAttribute(n, V(i, n))),
                    new XAttribute("fee", M(fee)), new XAttribute("feein", M(inFee)), new XAttribute("feeout", M(fee - inFee)),
                    new XAttribute("selfpay2", M(inFee - Math.Round(inFee * FundRate, 2))), new XAttribute("state", "0"), new XAttribute("fee_type", V(i, "itemtype")),
                    new XAttribute("preferentialfee", "0.00"), new XAttribute("preferentialscale", "0"));
            }).ToList();
            all = Math.Round(all, 2); fin = Math.Round(fin, 2);
            decimal fund = Math.Round(fin * FundRate, 2);
            decimal acct = acctFlag == "0" ? 0 : Math.Max(0, Math.Min(Math.Round(fin * AcctRate, 2), Balance(t, c)));
            decimal cash = all - fund - acct;
            string no = tradeno ?? NewTradeNo(t), date = DateTime.Now.ToString("yyyyMMddHHmmss");
            Func<string, decimal, XElement> e = (n, d) => new XElement(n, M(d));
            XElement output = new XElement("output",
                new XElement("tradeinfo", new XElement("tradeno", no), new XElement("feeno", V(x, "feeno")), new XElement("tradedate", date)),
                new XElement("sumpay", e("feeall", all), e("fund", fund), e("cash", cash), e("personcountpay", acct), nation ? new[] { e("selFeeAll", all - fin), e("selfPayFirst", 0) } : null),
                nation ? new XElement("payinfo", e("CLAB_PRESELFPAY_FEE", 0), e("OVERLMT_SELFPAY", 0), e("PSN_OWNPAY_FEE", all - fin), e("PSN_SELFPAY_FEE", fin - fund),
                            e("mzpayfirst", 0), e("mzfee", all), e("mzfeein", fin), e("mzfeeout", all - fin), e("BasePay", fund), e("GwybzPay", 0), e("bcpay", 0), e("mzbigpay", 0),
                            e("jcbz", 0), e("MzbzPay", 0), e("OtherPay", 0), e("Cash", cash), e("PersonCountPay", acct), e("PersonCountBalance", Balance(t, c) - acct),
                            new XElement("SelfPayFlag", "0"), new XElement("PromptMessage", ""))
                       : new XElement("payinfo", e("mzfee", all), e("mzfeein", fin), e("mzfeeout", all - fin), e("mzselfpay2", fin - fund), ZeroLocal.Select(n => e(n, 0))),
                new XElement(nation ? "medicatalog" : "medicatalog2", Catalog.Select(k => e(k, cat[k]))),
                new XElement("feeitemarray", outItems));
            return new XElement("trade", new XAttribute("tradeno", no), new XAttribute("kind", kind), new XAttribute("state", "divided"),
                new XAttribute("psn", V(c, "ic_no")), new XAttribute("name", V(c, "personname")), new XAttribute("histradeno", V(x, "Histradeno")),
                new XAttribute("feeno", V(x, "feeno")), new XAttribute("date", date), new XAttribute("curetype", V(x, "curetype")), new XAttribute("fundtype", V(c, "fundtype")), new XAttribute("area", V(c, "AreaCode")),
                new XAttribute("acct", M(acct)), new XAttribute("acctflag", acctFlag), new XAttribute("orig", ""),
                x.Descendants("recipearray").FirstOrDefault(), x.Descendants("feeitemarray").FirstOrDefault(), output);
        }

        static IEnumerable<XElement> Add(XElement t, XElement rec) { t.Add(rec); return rec.Element("output").Elements(); }

        static void NotSettled(XElement t, string histradeno)
        {
            if ((string)Find(t, histradeno, "histradeno", "nation")?.Attribute("state") == "traded") throw new Exception("HIS交易号 " + histradeno + " 已结算");
        }

        /// <summary>异地结算：沿用同一 HIS 交易号的分解记录（交易号、是否用账户），按本次明细重新计算并确认</summary>
        object TradeN(XElement x, XElement t, XElement orig)
        {
            string h = V(x, "Histradeno");
            XElement pend = t.Elements("trade").LastOrDefault(r => (string)r.Attribute("kind") == "nation" && (string)r.Attribute("state") == "divided" && (string)r.Attribute("histradeno") == h);
            orig?.SetAttributeValue("state", "refunded");
            XElement rec = Split(x, t, "nation", (string)pend?.Attribute("acctflag") ?? "1", (string)pend?.Attribute("tradeno"));
            pend?.Remove();
            rec.SetAttributeValue("state", "traded");
            if (orig != null) rec.SetAttributeValue("orig", orig.Attribute("tradeno").Value);
            return Add(t, rec);
        }

        /// <summary>确认最近一笔待确认的分解（Trade）或退费分解（TradeAll）</summary>
        object Confirm(XElement t, string kind)
        {
            XElement rec = Need(t.Elements("trade").LastOrDefault(r => (string)r.Attribute("kind") == kind && (string)r.Attribute("state") == "divided"),
                kind == "refund" ? "待确认的退费分解交易" : "待确认的费用分解交易");
            rec.SetAttributeValue("state", "traded");
            if (kind == "refund") Find(t, rec.Attribute("orig").Value)?.SetAttributeValue("state", "refunded");
            XElement c = System.IO.File.Exists(CardPath) ? Card() : null;
            return new object[] { rec.Element("output").Descendants().Where(d => d.Name == "tradeinfo" || d.Name == "sumpay"),
                c != null && V(c, "ic_no") == (string)rec.Attribute("psn") ? new XElement("personcountaftersub", M(Balance(t, c))) : null };
        }
        #endregion

        #region 退费、回退、对账
        public int RefundmentDivideAll(ref string io) => Run(ref io, (x, t) =>
            Refund(t, Refundable(Find(t, V(x, "tradeno"), "tradeno", "local"), V(x, "tradeno")), "divided", "", V(x, "feeno")).Element("output").Elements());
        public int TradeAll(ref string io) => Run(ref io, (x, t) => Confirm(t, "refund"));
        public int RefundmentTradeAllNation(ref string io) => Run(ref io, (x, t) =>
        {
            XElement o = Orig(t, V(x, "OriginalHisTradeNo") != "" ? V(x, "OriginalHisTradeNo") : V(x, "HisTradeNo"));
            o.SetAttributeValue("state", "refunded");
            return Refund(t, o, "traded", V(x, "HisTradeNo"), V(x, "feeno")).Element("output").Elements();
        });

        static XElement Refundable(XElement o, string no)
        {
            string state = (string)Need(o, "原交易 " + no).Attribute("state");
            if (state != "traded") throw new Exception("原交易 " + no + (state == "refunded" ? " 已退费" : " 尚未结算确认"));
            return o;
        }

        /// <summary>异地原交易：按 HIS 交易号（去掉退费后缀 -1）或交易流水号查找</summary>
        static XElement Orig(XElement t, string no)
        {
            string h = no.EndsWith("-1") ? no.Substring(0, no.Length - 2) : no;
            return Refundable(Find(t, h, "histradeno", "nation") ?? Find(t, h, "tradeno", "nation"), h);
        }

        /// <summary>部分退费重结的原交易：按退费的 HIS 交易号（原 HIS 交易号加 -1）找已结算或已退费的异地交易，不取本次的待确认分解</summary>
        static XElement Back(XElement t, string no)
        {
            string h = no.EndsWith("-1") ? no.Substring(0, no.Length - 2) : no;
            return Need(t.Elements("trade").LastOrDefault(r => (string)r.Attribute("kind") == "nation" && ((string)r.Attribute("histradeno") == h || (string)r.Attribute("tradeno") == h)
                && ((string)r.Attribute("state") == "traded" || (string)r.Attribute("state") == "refunded")), "原交易 " + h);
        }

        /// <summary>生成原交易的全额退费记录，金额取原交易的相反数；本地的出参放在 fulltrade 下</summary>
        static XElement Refund(XElement t, XElement o, string state, string histradeno, string feeno)
        {
            string no = NewTradeNo(t), date = DateTime.Now.ToString("yyyyMMddHHmmss");
            XElement info = new XElement("tradeinfo", new XElement("tradeno", no), new XElement("feeno", feeno), new XElement("tradedate", date));
            XElement sum = new XElement("sumpay", o.Element("output").Element("sumpay").Elements().Select(s => new XElement(s.Name, M(-D(s.Value)))));
            XElement rec = new XElement("trade", new XAttribute("tradeno", no), new XAttribute("kind", "refund"), new XAttribute("state", state),
                o.Attributes().Where(a => a.Name == "psn" || a.Name == "name" || a.Name == "curetype" || a.Name == "fundtype" || a.Name == "area"),
                new XAttribute("histradeno", histradeno), new XAttribute("feeno", feeno), new XAttribute("date", date),
                new XAttribute("acct", M(-D((string)o.Attribute("acct")))), new XAttribute("orig", o.Attribute("tradeno").Value),
                new XElement("output", (string)o.Attribute("kind") == "local" ? new XElement("fulltrade", info, sum) : (object)new[] { info, sum }));
            t.Add(rec);
            return rec;
        }

        /// <summary>撤销一笔交易；撤销的是退费或部分退费重结时，原交易恢复为已结算</summary>
        static void Cancel(XElement t, XElement r)
        {
            if ((string)r.Attribute("state") == "refunded") throw new Exception("交易 " + r.Attribute("tradeno").Value + " 已退费，不能回退");
            r.SetAttributeValue("state", "cancel");
            Find(t, (string)r.Attribute("orig") ?? "")?.SetAttributeValue("state", "traded");
        }

        public int TradeRollBack(ref string io) => Run(ref io, (x, t) =>
        {
            string no = V(x, "tradeno") != "" ? V(x, "tradeno") : V(x, "fulltradeno");
            XElement r = Need(V(x, "tradetype") == "1"      //1：回退该交易的退费
                ? t.Elements("trade").LastOrDefault(e => (string)e.Attribute("orig") == no && (string)e.Attribute("kind") == "refund" && (string)e.Attribute("state") != "cancel")
                : Find(t, no), "可回退的交易 " + no);
            if ((string)r.Attribute("state") == "refunded") return new[] { new XElement("tradestate", "forbid"), new XElement("forbidreason", "交易已退费") };
            Cancel(t, r);
            return new[] { new XElement("tradestate", "cancel"), new XElement("forbidreason", "") };
        });

        public int CommitTradeStateNation(ref string io) => Run(ref io, (x, t) =>
        {
            Cancel(t, Need(Find(t, V(x, "histradeno"), "histradeno"), "HIS交易号 " + V(x, "histradeno") + " 的交易"));
            return null;
        });

        public int TradeCheckNation(ref string io) => Run(ref io, (x, t) =>
        {
            XElement r = Need(Find(t, V(x, "histradeno"), "histradeno"), "HIS交易号 " + V(x, "histradeno") + " 的交易");
            if ((string)r.Attribute("state") == "divided") throw new Exception("HIS交易号 " + V(x, "histradeno") + " 尚未结算");
            return new XElement("checkflag", "1");
        });

        public int HISFinishedNotice(ref string io) => Run(ref io, (x, t) =>
        {
            XElement r = Need(Find(t, V(x, "tradeno")), "交易 " + V(x, "tradeno"));
            if ((string)r.Attribute("state") == "divided") return new[] { new XElement("receivestate", "0"), new XElement("failreason", "交易尚未确认") };
            r.SetAttributeValue("notice", "1");
            return new[] { new XElement("receivestate", "1"), new XElement("failreason", "") };
        });
        #endregion

        #region 收据打印
        public int PrintInvoice(ref string io) => Run(ref io, (x, t) => Print(x, Find(t, V(x, "tradeno")), V(x, "tradeno")));
        public int PrintInvoiceNation(ref string io) => Run(ref io, (x, t) => Print(x, Find(t, V(x, "HisTradeNo"), "histradeno"), V(x, "HisTradeNo")));

        static object Print(XElement x, XElement r, string no)
        {
            if ((string)Need(r, "交易 " + no).Attribute("state") == "divided") throw new Exception("交易 " + no + " 尚未结算");
            Receipt(r, x);
            return null;
        }
        #endregion
    }
}
