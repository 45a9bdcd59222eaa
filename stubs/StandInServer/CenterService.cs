// Stand-in for the insurance centre (the JSON gateway at interfaceinfo.CenterURL): answers the centre functions
// the plug-in sends from its own tables (center.sql). The envelope's infno names the function; the clearing
// form's S3203, 3204 and S3204 come as a bare {"data": ...} and are known by their shape. Replies are
// {"infcode":0,"output":{...}} or {"infcode":-1,"err_msg":"..."}; 9102 answers with the file's bytes.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class CenterService
    {
        public static object Handle(JObject req, Db db)
        {
            JObject data = req["data"] as JObject;
            string infno = (string)req["infno"];
            if (infno == null && data != null)
                infno = data["mon_setl_cnt"] != null ? "S3203" : data["data_ym"] != null ? "S3204" : data["clr_appy_evt_id"] != null ? "3204" : null;
            if (infno == null) return Fail("无法识别的中心报文：没有infno");
            JObject input = req["infno"] != null ? req["input"] as JObject ?? new JObject() : req;
            object reply;
            try { reply = Dispatch(infno, input, req, (string)req["fixmedins_code"] ?? "", db); }
            catch (Exception e) { reply = Fail("交易" + infno + "处理异常：" + e.Message); }
            if (req["msgid"] != null)
            {
                JObject r = reply as JObject;
                db.Exec("insert into center_msg (msgid, infno, fixmedins_code, opter, sign_no, insuplc_admdvs, psn_no, inf_time, input, infcode, err_msg) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10)",
                    (string)req["msgid"], infno, (string)req["fixmedins_code"], (string)req["opter"], (string)req["sign_no"], (string)req["insuplc_admdvs"],
                    (string)input.SelectToken("data.psn_no"), Now(), input.ToString(Formatting.None), r == null ? 0 : (int)r["infcode"], r == null ? "" : (string)r["err_msg"]);
            }
            return reply;
        }

        private static object Dispatch(string infno, JObject input, JObject req, string hosp, Db db)
        {
            JObject data = input["data"] as JObject;
            switch (infno)
            {
                case "9001": return SignIn(input["signin"] as JObject, hosp, db);
                case "1201": return Ok(new JObject { ["medinsinfo"] = new JArray(Filter(Catalog(db, infno), input["medinsinfo"] as JObject)) });
                case "1901": return Ok(new JObject { ["list"] = new JArray(Filter(Catalog(db, infno), data)) });
                case "1304": case "1312": case "1316": case "1318": case "1319": return Page(Catalog(db, infno), data);
                case "1317": return Page(Db.Rows(db.Query("select fixmedins_code, medins_list_codg, medins_list_name, insu_admdvs, list_type, med_list_codg, begndate, enddate, aprvno, dosform, exct_cont, item_cont, prcunt, spec, pacspec, memo, vali_flag, rid, updt_time, crter_id, crter_name, crte_time from center_mapping order by id")).Cast<JObject>(), data);
                case "3301": return MapUpload(data, req, hosp, db);
                case "3302": return MapCancel(data, hosp, db);
                case "2601": return Reverse(data, db);
                case "3201": case "3202": return Check(infno, data, req, hosp, db);
                case "3203": case "S3203": return Clear(infno, data, req, hosp, db);
                case "3204": case "S3204": return ClearCancel(infno, data, db);
                case "9101": return Upload(input["fsUploadIn"] as JObject, hosp, db);
                case "9102": return Download(input["fsDownloadIn"] as JObject, db);
            }
            if (input.SelectToken("data.ver") != null && Catalog(db, infno).Any()) return DirectoryFile(infno, (string)input.SelectToken("data.ver"), hosp, db);
            return Fail("中心无此交易：" + infno);
        }

        private static JObject Ok(JToken output)
        {
            return new JObject { ["infcode"] = 0, ["err_msg"] = "", ["output"] = output };
        }

        private static JObject Fail(string message)
        {
            return new JObject { ["infcode"] = -1, ["err_msg"] = message };
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private static string Text(JToken t)
        {
            return t == null || t.Type == JTokenType.Null || t is JContainer ? "" : t.ToString().Trim();
        }

        // 9001: one sign number per hospital, operator and device a day
        private static JObject SignIn(JObject s, string hosp, Db db)
        {
            string opter = Text(s?["opter_no"]), mac = Text(s?["mac"]);
            if (opter == "") return Fail("签到失败：操作员编号opter_no为空");
            DataTable t = db.Query("select sign_no, sign_time from center_signin where fixmedins_code=@p0 and opter_no=@p1 and mac=@p2 and sign_time>=@p3 order by id desc limit 1",
                hosp, opter, mac, DateTime.Today.ToString("yyyy-MM-dd"));
            if (t.Rows.Count == 0)
            {
                string time = Now();
                long id = db.Insert("insert into center_signin (fixmedins_code, opter_no, mac, ip, sign_time) values (@p0,@p1,@p2,@p3,@p4)", hosp, opter, mac, Text(s["ip"]), time);
                db.Exec("update center_signin set sign_no=@p0 where id=@p1", DateTime.Now.ToString("yyyyMMddHHmmss") + id.ToString("D6"), id);
                t = db.Query("select sign_no, sign_time from center_signin where id=@p0", id);
            }
            return Ok(new JObject { ["signinoutb"] = new JObject { ["sign_time"] = t.Rows[0]["sign_time"].ToString(), ["sign_no"] = t.Rows[0]["sign_no"].ToString() } });
        }

        private static IEnumerable<JObject> Catalog(Db db, string list)
        {
            return db.Query("select row from center_catalog where list_no=@p0 order by id", list).Rows.Cast<DataRow>().Select(r => JObject.Parse(r["row"].ToString()));
        }

        // Each non-empty condition that a row has as a field: updt_time from that time on, names by part, the rest equal
        private static List<JObject> Filter(IEnumerable<JObject> rows, JObject cond)
        {
            List<JObject> list = rows.ToList();
            foreach (JProperty p in cond == null ? new List<JProperty>() : cond.Properties().ToList())
            {
                string k = p.Name, v = Text(p.Value);
                if (v == "" || k == "page_num" || k == "page_size") continue;
                list = list.Where(r => r[k] == null || (k == "updt_time" ? string.CompareOrdinal(Text(r[k]), v) >= 0
                    : k.Contains("name") ? Text(r[k]).Contains(v) : Text(r[k]) == v)).ToList();
            }
            return list;
        }

        private static JObject Page(IEnumerable<JObject> rows, JObject cond)
        {
            int num, size;
            if (!int.TryParse(Text(cond?["page_num"]), out num) || !int.TryParse(Text(cond?["page_size"]), out size) || num < 1 || size < 1)
                return Fail("分页参数无效：page_num、page_size须为正整数");
            List<JObject> list = Filter(rows, cond);
            return Ok(new JObject { ["data"] = new JArray(list.Skip((num - 1) * size).Take(size)), ["pageNum"] = num, ["pageSize"] = size,
                ["recordCounts"] = list.Count, ["pages"] = (list.Count + size - 1) / size });
        }

        // Directory download: the rows of the list newer than the asked version, one line each, values joined by '|'
        // in GB2312 as the plug-in's import reads them, zipped as <filename minus .zip>
        private static JObject DirectoryFile(string infno, string ver, string hosp, Db db)
        {
            List<JObject> rows = Catalog(db, infno).Where(r => string.CompareOrdinal(Text(r["ver"]), ver) > 0).OrderBy(r => Text(r["ver"]), StringComparer.Ordinal).ToList();
            var text = new StringBuilder();
            foreach (JObject r in rows) text.Append(string.Join("|", r.Properties().Select(p => Text(p.Value)))).Append("\r\n");
            string name = infno + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
            string no = SaveFile(db, name + ".zip", Zip(name, Encoding.GetEncoding("gb2312").GetBytes(text.ToString())), hosp);
            return Ok(new JObject { ["filename"] = name + ".zip", ["file_qury_no"] = no, ["data_cnt"] = rows.Count });
        }

        private static byte[] Zip(string entry, byte[] content)
        {
            using (var ms = new MemoryStream())
            {
                using (var z = new ZipArchive(ms, ZipArchiveMode.Create, true))
                using (Stream s = z.CreateEntry(entry).Open()) s.Write(content, 0, content.Length);
                return ms.ToArray();
            }
        }

        private static string SaveFile(Db db, string name, byte[] content, string hosp)
        {
            long id = db.Insert("insert into center_file (filename, fixmedins_code, content, crte_time) values (@p0,@p1,@p2,@p3)", name, hosp, content, Now());
            string no = "FQ" + DateTime.Now.ToString("yyyyMMdd") + id.ToString("D8");
            db.Exec("update center_file set file_qury_no=@p0 where id=@p1", no, id);
            return no;
        }

        // The clearing form passes file_qury_no as an object parsed from a text box
        private static string QueryNo(JToken t)
        {
            JObject o = t as JObject;
            return o == null ? Text(t) : Text(o["file_qury_no"] ?? o.Properties().Select(p => p.Value).FirstOrDefault());
        }

        private static byte[] FileContent(Db db, string no)
        {
            DataTable t = db.Query("select content from center_file where file_qury_no=@p0", no);
            return t.Rows.Count == 0 ? null : (byte[])t.Rows[0]["content"];
        }

        // 9101: the zip comes as signed byte values
        private static JObject Upload(JObject f, string hosp, Db db)
        {
            JArray bytes = f?["in"] as JArray;
            string name = Text(f?["filename"]);
            if (bytes == null || bytes.Count == 0 || name == "") return Fail("文件上传失败：文件内容in或文件名filename为空");
            string no = SaveFile(db, name, bytes.Select(b => (byte)(sbyte)(int)b).ToArray(), Text(f["fixmedins_code"]) == "" ? hosp : Text(f["fixmedins_code"]));
            return Ok(new JObject { ["file_qury_no"] = no, ["filename"] = name, ["dld_endtime"] = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") });
        }

        private static object Download(JObject f, Db db)
        {
            string no = QueryNo(f?["file_qury_no"]);
            byte[] content = FileContent(db, no);
            return content ?? (object)Fail("文件下载失败：文件查询号" + no + "不存在");
        }

        // 3301: one valid mapping per hospital item and list type
        private static JObject MapUpload(JObject d, JObject req, string hosp, Db db)
        {
            if (d == null || Text(d["fixmedins_hilist_id"]) == "" || Text(d["list_type"]) == "" || Text(d["med_list_codg"]) == "")
                return Fail("目录对照上传失败：fixmedins_hilist_id、list_type、med_list_codg不能为空");
            DataTable t = db.Query("select med_list_codg from center_mapping where fixmedins_code=@p0 and medins_list_codg=@p1 and list_type=@p2 and vali_flag='1'",
                hosp, Text(d["fixmedins_hilist_id"]), Text(d["list_type"]));
            if (t.Rows.Count > 0) return Fail("目录对照上传失败：" + Text(d["fixmedins_hilist_id"]) + "已对照到" + t.Rows[0][0] + "，请先撤销");
            var row = (JObject)d.DeepClone();
            row["fixmedins_code"] = hosp;
            row["medins_list_codg"] = d["fixmedins_hilist_id"];
            row["medins_list_name"] = d["fixmedins_hilist_name"];
            row["insu_admdvs"] = req["insuplc_admdvs"];
            row["rid"] = row["msgid"] = req["msgid"];
            row["updt_time"] = row["crte_time"] = Now();
            row["crter_id"] = req["opter"];
            row["crter_name"] = req["opter_name"];
            db.InsertObject("center_mapping", row);
            return Ok(new JObject { ["rid"] = req["msgid"] });
        }

        private static JObject MapCancel(JObject d, string hosp, Db db)
        {
            if (d == null) return Fail("目录对照撤销失败：缺少data");
            string code = Text(d["fixmedins_code"]) == "" ? hosp : Text(d["fixmedins_code"]);
            int n = db.Exec("update center_mapping set vali_flag='0', updt_time=@p4 where fixmedins_code=@p0 and medins_list_codg=@p1 and list_type=@p2 and med_list_codg=@p3 and vali_flag='1'",
                code, Text(d["fixmedins_hilist_id"]), Text(d["list_type"]), Text(d["med_list_codg"]), Now());
            return n == 0 ? Fail("目录对照撤销失败：" + Text(d["fixmedins_hilist_id"]) + "与" + Text(d["med_list_codg"]) + "没有有效的对照") : Ok(new JObject());
        }

        // 2601: a logged, successful, not yet reversed message; what it recorded becomes invalid
        private static JObject Reverse(JObject d, Db db)
        {
            string omsgid = Text(d?["omsgid"]), oinfno = Text(d?["oinfno"]), psn = Text(d?["psn_no"]);
            DataTable t = db.Query("select infno, psn_no, infcode, vali_flag from center_msg where msgid=@p0 order by id desc limit 1", omsgid);
            if (t.Rows.Count == 0) return Fail("冲正失败：中心没有报文" + omsgid);
            DataRow m = t.Rows[0];
            if (oinfno != "" && oinfno != m["infno"].ToString()) return Fail("冲正失败：报文" + omsgid + "的交易编号是" + m["infno"] + "，不是" + oinfno);
            if (psn != "" && m["psn_no"].ToString() != "" && psn != m["psn_no"].ToString()) return Fail("冲正失败：人员编号与原交易不符");
            if (m["infcode"].ToString() != "0") return Fail("冲正失败：原交易" + omsgid + "未成功，无需冲正");
            if (m["vali_flag"].ToString() != "1") return Fail("冲正失败：原交易" + omsgid + "已冲正");
            db.Exec("update center_msg set vali_flag='0' where msgid=@p0", omsgid);
            foreach (string table in new[] { "center_mapping", "center_clr" })
                db.Exec("update " + table + " set vali_flag='0' where msgid=@p0", omsgid);
            return Ok(new JObject { ["omsgid"] = omsgid, ["oinfno"] = m["infno"].ToString() });
        }

        private static decimal Amount(object v)
        {
            decimal a;
            decimal.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out a);
            return Math.Round(a, 2);
        }

        // 3201 / 3202: the hospital's totals (and, with file_qury_no, its uploaded detail file) against the centre's settlements
        private static JObject Check(string infno, JObject d, JObject req, string hosp, Db db)
        {
            if (d == null) return Fail("对账失败：缺少data");
            string beg = Text(d["stmt_begndate"]), end = Text(d["stmt_enddate"]);
            if (beg == "" || end == "") return Fail("对账失败：对账开始、结束日期不能为空");
            if (end.Length == 10) end += " 23:59:59";
            // Here the centre keeps no settlement ledger of its own. Before every check,
            // ClientTrades empties center_setl and refills it from the insurance client's
            // trades.xml. The totals compared are therefore only the trades that file holds at
            // that moment, whereas a real centre checks against the settlements it recorded
            // itself.
            ClientTrades(db);
            string where = "setl_time>=@p0 and setl_time<=@p1", what = beg + "至" + end;
            var vals = new List<object> { beg, end };
            // 3202 checks the settlements of the pool where the patients were treated (insured in the province of the envelope's
            // mdtrtarea_admvs), 3201 an other-place settlement with its insured area (the envelope's insuplc_admdvs)
            string area = infno == "3202" ? Text(req["mdtrtarea_admvs"]).PadRight(2).Substring(0, 2).Trim() : Text(req["insuplc_admdvs"]);
            if (area != "")
            {
                where += infno == "3202" ? " and substr(insuplc_admdvs,1,2)=@p2" : " and insuplc_admdvs=@p2";
                vals.Add(area);
            }
            // The client's trades hold the settlement ID and the person; the insurance type, clearing type and organ and the visit only name what was checked
            foreach (string k in new[] { "insutype", "clr_type", "setl_optins", "setl_id", "mdtrt_id", "psn_no" })
                if (Text(d[k]) != "") what += " " + k + "=" + Text(d[k]);
            foreach (string k in new[] { "setl_id", "psn_no" })
                if (Text(d[k]) != "")
                {
                    where += " and " + k + "=@p" + vals.Count;
                    vals.Add(Text(d[k]));
                }
            List<DataRow> rows = db.Query("select * from center_setl where " + where + " order by setl_time, id", vals.ToArray()).Rows.Cast<DataRow>().ToList();
            if (rows.Count == 0) return Fail("对账失败：中心没有" + hosp + " " + what + "的结算记录");
            Func<DataRow, decimal> sign = r => r["refd_setl_flag"].ToString() == "1" ? -1 : 1;
            var centre = new Dictionary<string, decimal>
            {
                ["medfee_sumamt"] = rows.Sum(r => sign(r) * Amount(r["medfee_sumamt"])),
                ["fund_pay_sumamt"] = rows.Sum(r => sign(r) * Amount(r["fund_pay_sumamt"])),
                ["acct_pay"] = rows.Sum(r => sign(r) * Amount(r["acct_pay"])),
                ["cash_payamt"] = rows.Sum(r => sign(r) * Amount(r["psn_cash_pay"])),
                ["fixmedins_setl_cnt"] = rows.Count
            };
            var diffs = new List<string>();
            foreach (var c in centre)
                if (Text(d[c.Key]) != "" && Amount(Text(d[c.Key])) != c.Value) diffs.Add(c.Key + "医药机构" + Text(d[c.Key]) + "，中心" + c.Value);
            JObject output = new JObject { ["stmtinfo"] = new JObject { ["setl_optins"] = Text(d["setl_optins"]), ["stmt_rslt"] = diffs.Count == 0 ? "0" : "1",
                ["stmt_rslt_dscr"] = diffs.Count == 0 ? "平" : string.Join("；", diffs) } };
            string no = QueryNo(d["file_qury_no"]);
            if (no != "")
            {
                byte[] zip = FileContent(db, no);
                if (zip == null) return Fail("对账失败：对账文件" + no + "不存在");
                int bad;
                output["fileinfo"] = DetailResult(zip, rows, hosp, db, out bad);
                if (bad > 0) diffs.Add(bad + "笔明细不符，见结果文件" + output["fileinfo"]["file_qury_no"]);
            }
            if (diffs.Count == 0) return Ok(output);
            JObject fail = Fail("对账不平：" + string.Join("；", diffs));
            fail["output"] = output;
            return fail;
        }

        // The insurance client (stubs/MedicareComLib) settles with the centre: each trade it confirmed, and each refund it
        // confirmed (counted negative), read from its trades.xml in MEDICARE_DATA_DIR, stands here under its trade number.
        private static void ClientTrades(Db db)
        {
            string file = Path.Combine(Environment.GetEnvironmentVariable("MEDICARE_DATA_DIR") ?? "", "trades.xml");
            db.Exec("delete from center_setl");
            if (!File.Exists(file)) return;
            foreach (XElement t in XElement.Load(file).Elements("trade"))
            {
                bool refund = (string)t.Attribute("kind") == "refund";
                if ((string)t.Attribute("state") != "traded" && (refund || (string)t.Attribute("state") != "refunded")) continue;
                XElement sum = t.Descendants("sumpay").First();
                Func<string, decimal> pay = n => Math.Abs(Amount((string)sum.Element(n)));
                db.Exec("insert into center_setl (setl_id, psn_no, insuplc_admdvs, setl_time, medfee_sumamt, fund_pay_sumamt, acct_pay, psn_cash_pay, refd_setl_flag) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)",
                    (string)t.Attribute("tradeno"), (string)t.Attribute("psn"), (string)t.Attribute("area"), DateTime.ParseExact((string)t.Attribute("date"), "yyyyMMddHHmmss", null).ToString("yyyy-MM-dd HH:mm:ss"),
                    pay("feeall"), pay("fund"), pay("personcountpay"), pay("cash"), refund ? "1" : "0");
            }
        }

        // Lines of the uploaded file: setl_id, mdtrt_id, psn_no, medfee_sumamt, fund_pay_sumamt, acct_pay, refund flag (tab-separated).
        // Result lines as the clearing form imports them: psn_no, mdtrt_id, setl_id, msgid, stmt_rslt, refd_setl_flag, memo,
        // medfee_sumamt, fund_pay_sumamt, acct_pay.
        private static JObject DetailResult(byte[] zip, List<DataRow> rows, string hosp, Db db, out int bad)
        {
            var sent = new List<string[]>();
            using (var z = new ZipArchive(new MemoryStream(zip)))
                foreach (ZipArchiveEntry e in z.Entries.Where(e => e.Name != ""))
                    using (var r = new StreamReader(e.Open(), Encoding.UTF8))
                        for (string l; (l = r.ReadLine()) != null;)
                        {
                            string[] f = (l + "\t\t\t\t\t\t").Split('\t');
                            if (l.Trim() != "") sent.Add(f);
                        }
            var result = new StringBuilder();
            bad = 0;
            foreach (DataRow c in rows)
            {
                string[] f = sent.FirstOrDefault(l => l[0] == c["setl_id"].ToString());   //a refund stands under its own trade number
                string memo = f == null ? "医药机构无此结算"
                    : Amount(f[3]) != Amount(c["medfee_sumamt"]) || Amount(f[4]) != Amount(c["fund_pay_sumamt"]) || Amount(f[5]) != Amount(c["acct_pay"]) ? "金额不符" : "";
                sent.Remove(f);
                if (memo != "") bad++;
                result.Append(string.Join("\t", c["psn_no"], "", c["setl_id"], "", memo == "" ? "0" : "1", c["refd_setl_flag"], memo,
                    Amount(c["medfee_sumamt"]), Amount(c["fund_pay_sumamt"]), Amount(c["acct_pay"]))).Append("\r\n");
            }
            foreach (string[] f in sent)
            {
                bad++;
                result.Append(string.Join("\t", f[2], f[1], f[0], "", "1", f[6] == "1" ? "1" : "0", "中心无此结算", Amount(f[3]), Amount(f[4]), Amount(f[5]))).Append("\r\n");
            }
            string name = "3202_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
            string no = SaveFile(db, name + ".zip", Zip(name, Encoding.UTF8.GetBytes(result.ToString())), hosp);
            return new JObject { ["file_qury_no"] = no, ["filename"] = name + ".zip", ["dld_endtime"] = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") };
        }

        // 3203 (clr_optins from the envelope's insuplc_admdvs) and S3203 (other place, month from begndate): one valid application per type and month
        private static JObject Clear(string infno, JObject d, JObject req, string hosp, Db db)
        {
            if (d == null) return Fail("清算申请失败：缺少data");
            string begn = Text(d["begndate"]), ym = infno == "S3203" ? begn.Replace("-", "").PadRight(6).Substring(0, 6).Trim() : Text(d["setlym"]);
            string optins = infno == "S3203" ? "" : Text(req["insuplc_admdvs"]);
            if (ym == "" || begn == "" || Text(d["enddate"]) == "") return Fail("清算申请失败：清算年月、开始和结束日期不能为空");
            DataTable t = db.Query("select clr_appy_evt_id from center_clr where vali_flag='1' and kind=@p0 and clr_type=@p1 and setlym=@p2 and ifnull(clr_optins,'')=@p3 and ifnull(fixmedins_code,'')=@p4",
                infno, Text(d["clr_type"]), ym, optins, hosp);
            if (t.Rows.Count > 0) return Fail("清算申请失败：清算类别" + Text(d["clr_type"]) + "的" + ym + "已申请清算，申请号" + t.Rows[0][0]);
            var row = (JObject)d.DeepClone();
            row["kind"] = infno;
            row["setlym"] = ym;
            row["clr_optins"] = optins;
            row["fixmedins_code"] = hosp;
            row["msgid"] = req["msgid"];
            row["crte_time"] = Now();
            long id = db.InsertObject("center_clr", row);
            string evt = (infno == "S3203" ? "MS" : "CA") + ym + id.ToString("D6");
            db.Exec("update center_clr set clr_appy_evt_id=@p0 where id=@p1", evt, id);
            return Ok(new JObject { ["result"] = infno == "S3203" ? new JObject { ["mon_setl_eid"] = evt, ["data_ym"] = ym } : new JObject { ["clr_appy_evt_id"] = evt } });
        }

        private static JObject ClearCancel(string infno, JObject d, Db db)
        {
            string evt = Text(d?["clr_appy_evt_id"]), ym = Text(d?["data_ym"]);
            int n = db.Exec("update center_clr set vali_flag='0' where clr_appy_evt_id=@p0 and kind=@p1 and vali_flag='1'" + (infno == "S3204" ? " and setlym=@p2" : ""),
                evt, infno == "S3204" ? "S3203" : "3203", ym);
            return n == 0 ? Fail("撤销清算失败：没有有效的清算申请" + evt + (ym == "" ? "" : "（" + ym + "）")) : Ok(new JObject { ["result"] = new JObject { ["clr_appy_evt_id"] = evt } });
        }
    }
}
