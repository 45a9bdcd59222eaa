// Stand-in for the insurance platform web service ([INSU] of INSUConfigure.ini): the 0901xxxx codes the
// plug-in sends, answered from the platform tables of platform.sql, in the reply shape each caller reads.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class PlatformService
    {
        public static JObject Handle(JObject req, Db db)
        {
            string code = S(req, "code");
            JArray ps = req["params"] as JArray ?? new JArray();
            JObject p = ps.Count > 0 ? ps[0] as JObject ?? new JObject() : new JObject();
            JArray rows;
            switch (code)
            {
                case "09010003": // 接口信息: HospitalDr "" = any hospital, InterfaceID carries the interface row ID
                    return Db.Ok(Data(db.Select("select * from BS_MedInsuInterface where (@p0='' or HospitalDr=@p0) and (@p1='' or ID=@p1) order by ID",
                        S(p, "HospitalDr"), S(p, "InterfaceID"))));
                case "09010014": // the rows themselves are the result
                    return Db.Ok(db.Select(Sql(p)));
                case "09010059":
                case "09010060":
                case "09010061":
                    return Db.Ok(Data(db.Select(Sql(p))));
                case "09010082":
                    return Db.Ok(new JObject { ["rows"] = db.Select(Sql(p)) });
                case "09010021":
                    return SaveLog(p, db);
                case "09010035": // 目录: insert or update by interface, type and code
                    foreach (JObject row in ps)
                        Upsert(db, "HB_MedInsuDirectory", row, "InterfaceDr=@p0 and HisType=@p1 and Code=@p2", S(row, "InterfaceDr"), S(row, "HisType"), S(row, "Code"));
                    return Count(ps.Count);
                case "09010037": // 该接口该类目录的最大版本号: result.VersionNO ("" when none)
                    return Db.Ok(db.Select("select ifnull(max(VersionNO),'') as VersionNO from HB_MedInsuDirectory where InterfaceDr=@p0 and HisType=@p1",
                        S(p, "InterfaceDr"), S(p, "HisType"))[0]);
                case "09010040": // 对照: by ID when it names a row, else by hospital, interface, type and HIS code
                    foreach (JObject row in ps)
                    {
                        string id = S(row, "ID");
                        if (id != "" && db.Select("select ID from HB_DirectoryMapping where ID=@p0", id).Count > 0) db.UpdateObject("HB_DirectoryMapping", row, long.Parse(id));
                        else Upsert(db, "HB_DirectoryMapping", row, "HospitalDr=@p0 and InterfaceDr=@p1 and HisType=@p2 and HISCode=@p3",
                            S(row, "HospitalDr"), S(row, "InterfaceDr"), S(row, "HisType"), S(row, "HISCode"));
                    }
                    return Count(ps.Count);
                case "09010041":
                    int cancelled = 0;
                    foreach (JObject row in ps)
                        cancelled += db.Exec("update HB_DirectoryMapping set State='0', InsuCode='', InsuName='', DiretoryDr='', UpdateDate=@p0, updateUserID=@p1 where ID=@p2 or (HospitalDr=@p3 and InterfaceDr=@p4 and HisType=@p5 and HISCode=@p6)",
                            S(row, "UpdateDate"), S(row, "updateUserID"), S(row, "ID"), S(row, "HospitalDr"), S(row, "InterfaceDr"), S(row, "HisType"), S(row, "HISCode"));
                    return cancelled == 0 ? Db.Error("未找到要取消的对照记录") : Count(cancelled);
                case "09010042":
                    return Paged(db, req, "rows", "total", "select *, ID as medInsuDirectoryID",
                        "from HB_MedInsuDirectory where InterfaceDr=@p0 and HisType=@p1 and Code like @p2 and Name like @p3 and ifnull(ApprovalNO,'') like @p4 and ifnull(Manufacturers,'') like @p5",
                        "Code", S(p, "InterfaceDr"), S(Pg(req), "hisType"), S(p, "Code") + "%", "%" + S(p, "Name") + "%", "%" + S(p, "ApprovalNO") + "%", "%" + S(p, "Manufacturer") + "%");
                case "09010043": // 字典表 as a catalogue page
                    return Paged(db, req, "rows", "total", "select B.ID, A.InsuCode as insuCode, B.Code as code, B.Descripts as descripts, B.PinyinSearchCode as pinyinSearchCode, B.CreateDate, B.CreateTime",
                        "from HB_Dictionary A join HB_DictionaryDataDetail B on A.ID=B.HBDictionary_Dr where A.Interface_Dr=@p0 and (A.InsuCode like @p1 or B.Code like @p1) and B.Descripts like @p2",
                        "A.InsuCode, B.Code", S(p, "InterfaceDr"), S(p, "Code") + "%", "%" + S(p, "Name") + "%");
                case "09010044": // 登记: ValidFlag -1 cancels the valid registration of the visit, anything else inserts
                    if (S(p, "ValidFlag") != "-1") return Inserted(db.InsertObject("BS_MedInsuRegister", p));
                    return db.Exec("update BS_MedInsuRegister set ValidFlag='-1', CancleRegDate=@p0, updateUserID=@p1 where HospitalDr=@p2 and InterfaceDr=@p3 and AdmDr=@p4 and InsuRegID=@p5 and ValidFlag='1'",
                        S(p, "CancleRegDate"), S(p, "updateUserID"), S(p, "HospitalDr"), S(p, "InterfaceDr"), S(p, "AdmDr"), S(p, "InsuRegID")) == 0
                        ? Db.Error("未找到有效的登记记录：" + S(p, "InsuRegID")) : Count(1);
                case "09010045":
                    return MapFees(req, ps, db);
                case "09010048": // no params: the keys are at the top level
                    return Count(db.Exec("delete from BS_MedInsuFeeDetail where HospitalDr=@p0 and mdtrt_id=@p1", S(req, "HospitalDr"), S(req, "mdtrt_id")));
                case "09010050":
                    rows = db.Select("select R.*, ifnull((select Gend from BS_MIPatCurrentInsuInfo I where I.Hospital_Dr=R.HospitalDr and I.PersonalNO=R.PersonalNO order by I.ID desc limit 1),'') as Gend"
                        + " from BS_MedInsuRegister R where R.HospitalDr=@p0 and R.InterfaceDr=@p1 and R.AdmDr=@p2 and (@p3='' or R.InsuRegID=@p3) and R.Type=@p4 and R.ValidFlag='1' order by R.ID desc limit 1",
                        S(p, "HospitalDr"), S(p, "InterfaceDr"), S(p, "admID"), S(p, "mdtrt_id"), S(p, "type"));
                    return rows.Count == 0 ? Db.Error("未查询到患者云平台登记信息") : Top("data", rows[0]);
                case "09010051":
                    return Inserted(db.InsertObject("BS_MedInsuSettlement", SettlementRow(p)));
                case "09010052":
                    return CancelSettlement(p, db);
                case "09010057":
                case "09010088":
                    return MarkMapped(p, db, code == "09010057");
                case "09010058":
                    int hisType = Array.IndexOf(new[] { "drugs", "diagnosi", "consumables" }, S(p, "hisType")) + 1;
                    string sort = S(Pg(req), "sortColumn");
                    sort = Regex.IsMatch(sort, @"^\w+$") ? sort + (S(Pg(req), "sortOrder").ToLower() == "desc" ? " desc" : "") : "HISCode";
                    return Paged(db, req, "Data", "TotalCount", "select *, ID as MapID",
                        "from HB_DirectoryMapping where HospitalDr=@p0 and InterfaceDr=@p1 and State='1' and InsuCode<>'' and (@p2='0' or HisType=@p2) and (HISCode like @p3 or HISName like @p3)",
                        sort, S(p, "HospitalDr"), S(p, "InterfaceDr"), hisType.ToString(), "%" + S(p, "alias") + "%");
                case "09010064": // signed in today? errorCode 0 with result.SignNo, else -1
                    rows = db.Select("select * from BS_MedInsuSignIn where upper(OperatorNO)=upper(@p0) and HospitalDr=@p1 and InterfaceDr=@p2 and SignDate=@p3 order by ID desc limit 1",
                        S(p, "operatorNO"), S(p, "hospitalDr"), S(p, "interfaceDr"), S(p, "date"));
                    return rows.Count == 0 ? Db.Error("操作员" + S(p, "operatorNO") + "在" + S(p, "date") + "未签到") : Db.Ok(rows[0]);
                case "09010065":
                    p["SignDate"] = S(p, "date");
                    return Inserted(db.InsertObject("BS_MedInsuSignIn", p));
                case "09010067": // 清算: ValidFlag -1 invalidates the valid record of that apply ID, anything else inserts
                    foreach (JObject row in ps)
                    {
                        row["updateUserID"] = S(req, "updateUserID");
                        if (S(row, "ValidFlag") != "-1") db.InsertObject("BS_MedInsuClearing", row);
                        else if (db.Exec("update BS_MedInsuClearing set ValidFlag='-1', updateUserID=@p0 where HospitalDr=@p1 and InterfaceDr=@p2 and ApplyID=@p3 and ClrType=@p4 and ValidFlag='1'",
                            S(row, "updateUserID"), S(row, "HospitalDr"), S(row, "InterfaceDr"), S(row, "ApplyID"), S(row, "ClrType")) == 0)
                            return Db.Error("未找到有效的清算记录：" + S(row, "ApplyID"));
                    }
                    return Count(ps.Count);
                case "09010070": // the patient's current insurance information replaces the earlier one
                    p["Hospital_Dr"] = S(p, "HospitalDr");
                    p["Interface_Dr"] = S(p, "InterfaceDr");
                    db.Exec("delete from BS_MIPatCurrentInsuInfo where Hospital_Dr=@p0 and Interface_Dr=@p1 and PersonalNO=@p2", S(p, "HospitalDr"), S(p, "InterfaceDr"), S(p, "PersonalNO"));
                    return Inserted(db.InsertObject("BS_MIPatCurrentInsuInfo", p));
                case "09010073": // the dictionary header of InsuCode, made when missing; top-level data.HBDictionaryDr
                    rows = db.Select("select ID from HB_Dictionary where Interface_Dr=@p0 and InsuCode=@p1", S(p, "InterfaceDr"), S(p, "InsuCode"));
                    long dicId = rows.Count > 0 ? (long)rows[0]["ID"]
                        : db.Insert("insert into HB_Dictionary (InsuCode, Interface_Dr, HospitalDr) values (@p0, @p1, @p2)", S(p, "InsuCode"), S(p, "InterfaceDr"), S(p, "HospitalDr"));
                    return Top("data", new JObject { ["HBDictionaryDr"] = dicId });
                case "09010074":
                    foreach (JObject row in ps)
                    {
                        row["HBDictionary_Dr"] = S(row, "HBDictionaryDr");
                        row["CreateDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                        row["CreateTime"] = DateTime.Now.ToString("HH:mm:ss");
                        Upsert(db, "HB_DictionaryDataDetail", row, "HBDictionary_Dr=@p0 and Code=@p1", S(row, "HBDictionaryDr"), S(row, "Code"));
                    }
                    return Count(ps.Count);
                case "09010110":
                    return Inserted(db.InsertObject("BS_MedOrderShareInfo", p));
                case "09010111":
                    return Db.Ok(Data(db.Select("select ID, HISCode, HISName, case when State='1' and InsuCode<>'' then '已对照' else '未对照' end as Flag, InsuCode, InsuName, State"
                        + " from HB_DirectoryMapping where HospitalDr=@p0 and InterfaceDr=@p1 and HisType=@p2 and (@p3='' or HISCode like '%'||@p3||'%' or HISName like '%'||@p3||'%') and (@p4='' or HISCode=@p4) order by HISCode",
                        S(p, "HospitalDr"), S(p, "InterfaceDr"), S(p, "HisType"), S(p, "SearchStr"), S(p, "HisCode"))));
                default:
                    return Db.Error("医保平台不支持的交易代码：" + code);
            }
        }

        // The sqlStr of the SQL-carrying codes, its SQL Server forms turned into SQLite's.
        static string Sql(JObject p)
        {
            const RegexOptions I = RegexOptions.IgnoreCase;
            string s = S(p, "sqlStr");
            s = Regex.Replace(s, @"\bDateDiff\s*\(\s*day\s*,\s*((?:[^,()]|\(\s*\))+?)\s*,\s*((?:[^,()]|\(\s*\))+?)\s*\)", "CAST(julianday(date($2)) - julianday(date($1)) AS INTEGER)", I);
            s = Regex.Replace(s, @"\bgetdate\s*\(\s*\)", "datetime('now','localtime')", I);
            s = Regex.Replace(s, @"\bleft\s*\(\s*([^,()]+?)\s*,\s*(\d+)\s*\)", "substr($1,1,$2)", I);
            Match top = Regex.Match(s, @"^\s*select\s+top\s+(\d+)\s", I);
            return top.Success ? "SELECT " + s.Substring(top.Length) + " LIMIT " + top.Groups[1].Value : s;
        }

        // 09010021: one centre exchange (request envelope and reply) into the transaction log.
        static JObject SaveLog(JObject p, Db db)
        {
            JObject inp = p["inParam"] as JObject ?? new JObject(), outp = p["outParam"] as JObject ?? new JObject();
            string time = S(inp, "inf_time");
            var row = new JObject
            {
                ["Hospital_Dr"] = S(p, "HospitalDr"),
                ["Interface_Dr"] = S(p, "InterfaceDr"),
                ["InfDate"] = time.Length >= 10 ? time.Substring(0, 10) : DateTime.Now.ToString("yyyy-MM-dd"),
                ["PSNNO"] = S(p, "psn_no"),
                ["psn_no"] = S(p, "psn_no"),
                ["inparam"] = inp.ToString(Formatting.None),
                ["outparam"] = outp.ToString(Formatting.None),
                ["validflag"] = S(outp, "infcode") == "0" ? "1" : "0",
                ["updateUserID"] = S(p, "updateUserID")
            };
            foreach (string k in new[] { "msgid", "infno", "inf_time", "insuplc_admdvs", "mdtrtarea_admvs", "opter", "recer_sys_code", "dev_no", "fixmedins_code", "fixmedins_name" })
                row[k] = S(inp, k);
            return Inserted(db.InsertObject("BS_MedInsuTransactionLog", row));
        }

        // Keys every 09010045 line must carry (the plug-in indexes each one).
        static readonly string[] FeeKeys = { "recipeno", "serialNO", "feedetl_sn", "init_feedetl_sn", "mdtrt_id", "drord_no", "psn_no", "med_type",
            "fee_ocur_time", "med_list_name", "medins_list_codg", "medins_list_desc", "det_item_fee_sumamt", "cnt", "pric", "bilg_dept_codg",
            "bilg_dept_name", "bilg_dr_codg", "bilg_dr_name", "bilg_dr_ID", "acord_dept_codg", "acord_dept_name", "orders_dr_code", "orders_dr_name",
            "orders_dr_ID", "hosp_appr_flag", "tcmdrug_used_way", "etip_flag", "etip_hosp_code", "dscg_tkdrug_flag", "matn_fee_flag", "comb_no",
            "expContent", "rx_circ_flag", "chrg_bchno", "validFlag", "med_list_codg", "fee_Type", "hisType", "NationalCode", "spec", "dose", "unit",
            "howtouse", "dosage", "packaging", "minpackage", "conversion", "days", "drugapprovalnumber" };

        // 09010045: the HIS fee lines with the insurance code of their mapping; they become the visit's fee lines.
        static JObject MapFees(JObject req, JArray lines, Db db)
        {
            string hosp = S(req, "HospitalDr"), intf = S(req, "InterfaceDr");
            var cleared = new HashSet<string>();
            var data = new JArray();
            foreach (JObject src in lines)
            {
                var line = (JObject)src.DeepClone();
                foreach (string k in FeeKeys)
                    if (line[k] == null) line[k] = "";
                foreach (string k in new[] { "mdtrt_id", "psn_no", "med_type" })
                    if (S(line, k) == "") line[k] = S(req, k);
                if (cleared.Add(S(line, "mdtrt_id"))) // the earlier rows of the mdtrt_id the lines carry go (the request's may be empty)
                    db.Exec("delete from BS_MedInsuFeeDetail where HospitalDr=@p0 and mdtrt_id=@p1", hosp, S(line, "mdtrt_id"));
                JArray map = db.Select("select InsuCode, InsuName, NationCode from HB_DirectoryMapping where HospitalDr=@p0 and InterfaceDr=@p1 and HISCode=@p2 and State='1' and InsuCode<>'' order by ID desc limit 1",
                    hosp, intf, S(line, "medins_list_codg"));
                if (map.Count > 0)
                {
                    line["med_list_codg"] = map[0]["InsuCode"];
                    line["med_list_name"] = map[0]["InsuName"];
                    if (S((JObject)map[0], "NationCode") != "") line["NationalCode"] = map[0]["NationCode"];
                }
                var row = (JObject)line.DeepClone();
                row["HospitalDr"] = hosp;
                row["InterfaceDr"] = intf;
                row["Detail"] = line.ToString(Formatting.None);
                db.InsertObject("BS_MedInsuFeeDetail", row);
                data.Add(line);
            }
            return Top("data", data);
        }

        // 09010051 key → BS_MedInsuSettlement column, where the names differ.
        static readonly string[] SetlColumns = { "setl_id", "SettlementID", "medins_setl_id", "OrganSettlementID", "mdtrt_id", "MdtrtID",
            "admID", "Adm_Dr", "psn_no", "PersonnelNO", "certno", "CertificateNO", "psn_name", "PatientName", "med_type", "MedicalType",
            "insutype", "InsuranceType", "psn_type", "PersonType", "setl_time", "SettlementDateTime", "setl_time", "SettlementTime",
            "clr_way", "ClearingWay", "clr_type", "ClearingType", "clr_optins", "ClearingOrgan", "insuplc_admdvs", "InsuranceAreaCode",
            "medfee_sumamt", "Sumamt", "fund_pay_sumamt", "FundPaySumamt", "acct_pay", "AccountPaySumamt", "psn_cash_pay", "PersonCashPay",
            "psn_part_amt", "PersonPaySumamt", "balc", "Balance", "hifmi_pay", "SeriousIllnessPay", "hifob_pay", "LargeExpensesSupplementPay",
            "hifes_pay", "EnterpriseSupplementPay", "act_pay_dedc", "ActualPayDeductible", "inscp_scp_amt", "InPolicyRangeAmount",
            "maf_pay", "MedicalAssistPay", "overlmt_selfpay", "0verLimitAmount", "oth_pay", "OtherPay", "fulamt_ownpay_amt", "OwnPayAmount",
            "HospitalDr", "Hospital_Dr", "interfaceDr", "Interface_Dr" };

        static JObject SettlementRow(JObject p)
        {
            var row = (JObject)p.DeepClone();
            for (int i = 0; i < SetlColumns.Length; i += 2)
                row[SetlColumns[i + 1]] = S(p, SetlColumns[i]);
            row["SettlementDate"] = Left(S(p, "setl_time"), 10);
            row["ReversalFlag"] = "0";
            row["SetlInfo"] = p.ToString(Formatting.None);
            return row;
        }

        // 09010052: the valid settlement is marked reversed and its negative bill (BillType -1) is added.
        static JObject CancelSettlement(JObject p, Db db)
        {
            JArray rows = db.Select("select * from BS_MedInsuSettlement where Hospital_Dr=@p0 and Interface_Dr=@p1 and SettlementID=@p2 and BillType='1' and ValidFlag='1' order by ID desc limit 1",
                S(p, "HospitalDr"), S(p, "InterfaceDr"), S(p, "setl_id"));
            if (rows.Count == 0) return Db.Error("未找到有效的结算记录：" + S(p, "setl_id"));
            var bill = (JObject)rows[0];
            db.Exec("update BS_MedInsuSettlement set ValidFlag='0', ReversalFlag='1' where ID=@p0", (long)bill["ID"]);
            bill.Remove("ID");
            string when = S(p, "OccurTime");
            bill["SettlementID"] = S(p, "new_setl_id") != "" ? S(p, "new_setl_id") : S(p, "setl_id");
            bill["BillType"] = "-1";
            bill["ValidFlag"] = "0";
            bill["ReversalFlag"] = "0";
            bill["OccurTime"] = bill["SettlementDateTime"] = bill["SettlementTime"] = when;
            bill["SettlementDate"] = Left(when, 10);
            bill["msgid"] = S(p, "msgid");
            bill["updateUserID"] = S(p, "updateUserID");
            bill["ExpContent"] = S(p, "ExpContent");
            return Inserted(db.InsertObject("BS_MedInsuSettlement", bill));
        }

        // 09010057 marks each HIS catalogue row with its mapping; 09010088 keeps only the rows without one.
        static JObject MarkMapped(JObject p, Db db, bool mark)
        {
            var data = new JArray();
            foreach (JObject src in p["Data"] as JArray ?? new JArray())
            {
                JArray map = db.Select("select ID, InsuCode, InsuName, NationCode, NationName from HB_DirectoryMapping where HospitalDr=@p0 and InterfaceDr=@p1 and HISCode=@p2 and State='1' and InsuCode<>'' order by ID desc limit 1",
                    S(p, "HospitalDr"), S(p, "InterfaceDr"), S(src, "itemCode"));
                if (!mark)
                {
                    if (map.Count == 0) data.Add(src);
                    continue;
                }
                var row = (JObject)src.DeepClone();
                JObject m = map.Count > 0 ? (JObject)map[0] : new JObject();
                Set(row, "MapID", map.Count > 0 ? S(m, "ID") : "0");
                Set(row, "insuCode", S(m, "InsuCode"));
                Set(row, "insuName", S(m, "InsuName"));
                Set(row, "flag", map.Count > 0 ? "已对照" : "未对照");
                if (S(m, "NationCode") != "") Set(row, "NationCode", S(m, "NationCode"));
                if (S(m, "NationName") != "") Set(row, "NationName", S(m, "NationName"));
                data.Add(row);
            }
            return Db.Ok(new JObject { ["TotalCount"] = mark ? p["TotalCount"] ?? data.Count : data.Count, ["Data"] = data });
        }

        // One page of a query: pagination[0].pageSize/currentPage; the reply holds the rows and the count of all.
        static JObject Paged(Db db, JObject req, string rowsKey, string totalKey, string select, string from, string order, params object[] args)
        {
            JObject pg = Pg(req);
            int size, page;
            if (!int.TryParse(S(pg, "pageSize"), out size) || size <= 0) size = 20;
            if (!int.TryParse(S(pg, "currentPage"), out page) || page <= 0) page = 1;
            long total = (long)db.Select("select count(*) as n " + from, args)[0]["n"];
            JArray rows = db.Select(select + " " + from + " order by " + order + " limit " + size + " offset " + (page - 1) * size, args);
            return Db.Ok(new JObject { [rowsKey] = rows, [totalKey] = total });
        }

        static long Upsert(Db db, string table, JObject row, string where, params object[] args)
        {
            JArray found = db.Select("select ID from " + table + " where " + where + " order by ID desc limit 1", args);
            row = (JObject)row.DeepClone();
            row.Remove("ID");
            if (found.Count == 0) return db.InsertObject(table, row);
            db.UpdateObject(table, row, (long)found[0]["ID"]);
            return (long)found[0]["ID"];
        }

        static JObject Pg(JObject req)
        {
            JArray a = req["pagination"] as JArray;
            return a != null && a.Count > 0 ? a[0] as JObject ?? new JObject() : new JObject();
        }

        // A value as text ("" when absent or null), keys matched without regard to case.
        static string S(JObject o, string key)
        {
            JToken t = o.GetValue(key, StringComparison.OrdinalIgnoreCase);
            return t == null || t.Type == JTokenType.Null ? "" : t is JValue ? t.ToString() : t.ToString(Formatting.None);
        }

        // Sets a key, keeping the spelling of a key that is already there in another case.
        static void Set(JObject o, string key, string value)
        {
            JProperty had = o.Property(key, StringComparison.OrdinalIgnoreCase);
            o[had != null ? had.Name : key] = value;
        }

        static string Left(string s, int n)
        {
            return s.Length > n ? s.Substring(0, n) : s;
        }

        static JObject Data(JArray rows)
        {
            return new JObject { ["data"] = rows };
        }

        static JObject Inserted(long id)
        {
            return Db.Ok(new JObject { ["ID"] = id });
        }

        static JObject Count(int n)
        {
            return Db.Ok(new JObject { ["count"] = n });
        }

        // Replies whose payload the plug-in reads at the top level (data), not under result.
        static JObject Top(string key, JToken value)
        {
            JObject reply = Db.Ok(null);
            reply.Remove("result");
            reply[key] = value;
            return reply;
        }
    }
}
