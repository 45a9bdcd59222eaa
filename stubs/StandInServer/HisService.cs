// Stand-in for the HIS web service ([HIS] of INSUConfigure.ini): answers the HIS codes the plug-in sends
// from the HIS_* tables of his.sql (patients, visits, diagnoses, prescriptions, fee lines, catalogue,
// dictionaries) and records the insurance registrations and settlements the plug-in reports back.
using System;
using System.Data;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class HisService
    {
        public static JObject Handle(JObject req, Db db)
        {
            string code = S(req["code"]);
            JObject p = (req["params"] as JArray)?.Count > 0 ? req["params"][0] as JObject ?? new JObject() : new JObject();
            switch (code)
            {
                case "05110021": return PatientInfo(p, db);
                case "05110014": return Diagnoses(p, db);
                case "05110003": return FeeLines(p, db);
                case "05111002": return CataloguePage(p, req["pagination"] is JArray pg && pg.Count > 0 ? (JObject)pg[0] : new JObject(), db);
                case "06010114": return Dictionaries(db);
                case "05110002": return Register(p, db);
                case "05110004": return CancelRegister(p, db);
                case "05110019": return Settle("PRE", p, db);
                case "05110018": return Settle("OP", p, db);
                case "05110017": return Settle("IP", p, db);
                case "05110008": return CancelSettlement(p, db);
                case "09030048": return VisitList(p, db);
                case "09030049": return PrescriptionLines(p, db);
                case "05110035": return PrescriptionUpload(p, db);
                default: return Db.Error("HIS服务不支持的交易代码：" + code);
            }
        }

        private static string S(JToken t)
        {
            return t == null || t.Type == JTokenType.Null ? "" : t.ToString();
        }

        private static string Get(JObject o, string name)
        {
            return o == null ? "" : S(o.GetValue(name, StringComparison.OrdinalIgnoreCase));
        }

        private static double Num(JToken t)
        {
            double d;
            if (t != null && (t.Type == JTokenType.Float || t.Type == JTokenType.Integer)) return (double)t;
            return double.TryParse(S(t), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        // Rows as JSON with SQL nulls as "" (the plug-in calls ToString() on every value it reads).
        private static JArray Rows(DataTable dt)
        {
            JArray rows = Db.Rows(dt);
            foreach (JObject row in rows)
                foreach (JProperty prop in row.Properties())
                    if (prop.Value.Type == JTokenType.Null) prop.Value = "";
            return rows;
        }

        private static JObject First(DataTable dt)
        {
            JArray rows = Rows(dt);
            return rows.Count > 0 ? (JObject)rows[0] : null;
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        // The visit with its patient, or null.
        private static JObject Visit(Db db, string admID)
        {
            return First(db.Query("select v.AdmID, v.AdmType, v.BeginTime, v.DeptCode, v.DeptName, v.DoctorNo, v.DoctorName, p.PatID, p.PatNo, p.Name, p.Gend, p.Birthday, p.CertNo"
                + " from HIS_Visit v join HIS_Patient p on p.PatID = v.PatID where v.AdmID = @p0", admID));
        }

        private static JObject NoVisit(string admID)
        {
            return Db.Error("HIS未找到就诊记录(admID=" + admID + ")");
        }

        // 05110021: the patient of a visit; the plug-in compares result.patName with the card's name.
        private static JObject PatientInfo(JObject p, Db db)
        {
            JObject v = Visit(db, Get(p, "admID"));
            if (v == null) return NoVisit(Get(p, "admID"));
            return Db.Ok(new JObject { ["patName"] = v["Name"], ["patID"] = v["PatID"], ["patNo"] = v["PatNo"], ["gend"] = v["Gend"],
                ["brdy"] = v["Birthday"], ["certno"] = v["CertNo"], ["admID"] = v["AdmID"], ["admType"] = v["AdmType"] });
        }

        // 05110014: mdtrtinfo, diseinfo and substituteInfo at the top level of the reply.
        private static JObject Diagnoses(JObject p, Db db)
        {
            string adm = Get(p, "admID");
            if (Visit(db, adm) == null) return NoVisit(adm);
            JObject info = First(db.Query("select BeginTime begntime, EndTime dscg_time, DoctorNo atddr_no, DoctorName chfpdr_name, DoctorLevel doclv,"
                + " DeptCode adm_dept_codg, DeptName adm_dept_name, MainCondDscr main_cond_dscr, BirctrlType birctrl_type, MatnType matn_type,"
                + " GesoVal geso_val, ConerName coner_name, ConerTel tel, IptNo ipt_no, MedrcdNo medrcdno, AdmDiagDscr adm_diag_dscr, Bed adm_bed,"
                + " FpscNo fpsc_no, LatechbFlag latechb_flag, Fetts fetts, FetusCnt fetus_cnt, PretFlag pret_flag, DiseTypeCode dise_type_code"
                + " from HIS_Visit where AdmID = @p0", adm));
            // the main diagnosis: a discharge one first, then admission, then outpatient
            JObject main = First(db.Query("select DiagCode, DiagName from HIS_Diagnosis where AdmID = @p0"
                + " order by MainFlag = '1' desc, DiaTypeCode = 'DIS' desc, DiaTypeCode = 'ADD' desc, DiagType = '1' desc, SortNo, ID limit 1", adm));
            info["dscg_maindiag_code"] = main == null ? "" : main["DiagCode"];
            info["dscg_maindiag_name"] = main == null ? "" : main["DiagName"];
            JArray ops = Rows(db.Query("select OperCode operationCode, OperDesc operationDesc, StartTime operStartTime from HIS_Operation where AdmID = @p0 order by StartTime, ID", adm));
            // without operations operationArr stays away: the plug-in parses actualStartDate whenever operationArr is there
            info["operationInfo"] = ops.Count == 0 ? new JObject() : new JObject { ["operationArr"] = ops, ["actualStartDate"] = ops[0]["operStartTime"] };
            JArray dise = Rows(db.Query("select DiagType diag_type, DiaTypeCode diaTypeCode, MainFlag maindiag_flag, DiagCode diag_code, DiagName diag_name,"
                + " ifnull(SortNo, ID) diag_srt_no, DoctorNo dise_dor_no, DoctorName dise_dor_name, DiagTime diag_time, DeptName diag_dept, AdmCond adm_cond"
                + " from HIS_Diagnosis where AdmID = @p0 order by DiaTypeCode, SortNo, ID", adm));
            JArray presc = Rows(db.Query("select PrescNo prescNo, PrescTime presDateTime, AgentName agentName, AgentIDCardNo agentIDCardNo,"
                + " RecipeType recipeType, BillsType billstype from HIS_Prescription where AdmID = @p0 order by PrescTime, PrescNo", adm));
            return new JObject { ["errorCode"] = 0, ["errorMessage"] = "", ["mdtrtinfo"] = info, ["diseinfo"] = dise, ["substituteInfo"] = presc };
        }

        // Fee lines of a visit (and bill: lines of that bill and lines not yet on any bill), joined with the catalogue.
        private const string FeeFrom = " from HIS_FeeLine f left join HIS_Item i on i.Code = f.ItemCode"
            + " left join HIS_InsuReg r on r.AdmID = f.AdmID and r.ValidFlag = 1"
            + " where f.AdmID = @p0 and (@p1 = '' or ifnull(f.BillID, '') in ('', @p1))";
        private const string FeePrice = "ifnull(f.Price, ifnull(i.Price, 0))";

        private static double FeeSum(Db db, string adm, string bill)
        {
            object sum = db.Query("select round(ifnull(sum(" + FeePrice + " * f.Qty), 0), 2) s" + FeeFrom + " and f.ValidFlag = 'Y'", adm, bill).Rows[0][0];
            return Convert.ToDouble(sum);
        }

        // 05110003: the fee lines with every key the plug-in forwards to 09010045 and then reads back
        // (the insurance codes med_list_codg, med_list_name and NationalCode are the platform's to fill).
        private static JObject FeeLines(JObject p, Db db)
        {
            string adm = Get(p, "admID");
            if (Visit(db, adm) == null) return NoVisit(adm);
            return Db.Ok(Rows(db.Query("select f.PrescNo recipeno, f.AdmID || '||' || f.ID serialNO, '' || f.ID feedetl_sn, '' init_feedetl_sn,"
                + " r.MdtrtID mdtrt_id, f.OrderNo drord_no, r.PsnNo psn_no, r.MedType med_type, f.FeeTime fee_ocur_time, '' med_list_name,"
                + " f.ItemCode medins_list_codg, i.Descripts medins_list_desc, round(" + FeePrice + " * f.Qty, 4) det_item_fee_sumamt,"
                + " f.Qty cnt, " + FeePrice + " pric, f.DeptCode bilg_dept_codg, f.DeptName bilg_dept_name, f.DoctorCode bilg_dr_codg,"
                + " f.DoctorName bilg_dr_name, f.DoctorID bilg_dr_ID, f.ExecDeptCode acord_dept_codg, f.ExecDeptName acord_dept_name,"
                + " f.DoctorCode orders_dr_code, f.DoctorName orders_dr_name, f.DoctorID orders_dr_ID, f.ApprFlag hosp_appr_flag,"
                + " '' tcmdrug_used_way, '0' etip_flag, '' etip_hosp_code, f.DischargeDrug dscg_tkdrug_flag, '0' matn_fee_flag, '' comb_no,"
                + " '' expContent, '0' rx_circ_flag, f.BillID chrg_bchno, f.ValidFlag validFlag, '' med_list_codg, i.FeeType fee_Type,"
                + " case i.Type when 'drugs' then '1' else '2' end hisType, '' NationalCode, i.Spec spec, f.Dose || f.DoseUnit dose, i.Unit unit,"
                + " (select Descripts from HIS_Dict where Type = 'frequenceData' and Code = f.UsageCode) howtouse, f.FreqName dosage,"
                + " i.Unit packaging, i.MinUnit minpackage, i.Conversion conversion, f.Days days, i.ApprovalNo drugapprovalnumber"
                + FeeFrom + " order by f.ID", adm, Get(p, "billID"))));
        }

        private const string ItemCols = "ID, Code itemCode, Descripts itemDesc, Alias alias, Type type, Spec spec, Unit itemUnitDesc, Price itemPrice,"
            + " ApprovalNo pprovalNo, Manufacturer ManfDesc, StandardCode standardCode, '0' MapID, '' insuCode, '' NationCode";

        // 05111002: a page of the catalogue ("All", filtered by type and alias) or, for "Maped", the HIS rows of
        // the mapped page the platform gave (compareArr) with its insurance codes; result.Data and result.TotalCount.
        private static JObject CataloguePage(JObject p, JObject page, Db db)
        {
            int size = (int)Math.Max(1, Num(page["pageSize"]) > 0 ? Num(page["pageSize"]) : 50);
            int start = ((int)Math.Max(1, Num(page["currentPage"])) - 1) * size;
            JArray data = new JArray();
            int total;
            if (Get(p, "flag") == "Maped")
            {
                JArray compare = p["compareArr"] as JArray ?? new JArray();
                foreach (JObject m in compare)
                {
                    string his = Get(m, "HisCode") != "" ? Get(m, "HisCode") : Get(m, "itemCode");
                    JObject row = First(db.Query("select " + ItemCols + " from HIS_Item where Code = @p0", his))
                        ?? new JObject { ["ID"] = null, ["itemCode"] = his, ["itemDesc"] = Get(m, "HisName"), ["alias"] = "", ["type"] = Get(p, "type"), ["spec"] = "",
                            ["itemUnitDesc"] = "", ["itemPrice"] = 0.0, ["pprovalNo"] = "", ["ManfDesc"] = "", ["standardCode"] = "" };
                    row.AddFirst(new JProperty("tind", start + data.Count + 1));
                    row["HisCode"] = his;
                    row["insuCode"] = Get(m, "InsuCode");
                    row["insuName"] = Get(m, "InsuName");
                    row["MapID"] = Get(m, "MapID") != "" ? Get(m, "MapID") : Get(m, "ID");
                    row["NationCode"] = Get(m, "NationCode");
                    row["NationName"] = Get(m, "NationName");
                    row["flag"] = "已对照";
                    data.Add(row);
                }
                total = Get(p, "TotalCount") != "" ? (int)Num(p["TotalCount"]) : compare.Count;
            }
            else
            {
                string where = " from HIS_Item where (@p0 = '' or Type = @p0) and (@p1 = '' or Code like @p2 or Descripts like @p2 or Alias like @p2)";
                string alias = Get(p, "alias");
                object[] args = { Get(p, "type"), alias, "%" + alias + "%", size, start };
                total = Convert.ToInt32(db.Query("select count(*)" + where, args).Rows[0][0]);
                string sort = Get(page, "sortColumn") == "itemDesc" || Get(page, "sortColumn") == "Desc" ? "Descripts" : "Code";
                string order = Get(page, "sortOrder").ToLowerInvariant() == "desc" ? " desc" : " asc";
                data = Rows(db.Query("select " + ItemCols + where + " order by " + sort + order + " limit @p3 offset @p4", args));
                for (int i = 0; i < data.Count; i++) ((JObject)data[i]).AddFirst(new JProperty("tind", start + i + 1));
            }
            return Db.Ok(new JObject { ["Data"] = data, ["TotalCount"] = total });
        }

        // 06010114: the HIS dictionaries the mapping form reads, rows id, code, desc.
        private static JObject Dictionaries(Db db)
        {
            JObject result = new JObject();
            foreach (string type in new[] { "tarSubData", "dosageFormData", "frequenceData" })
                result[type] = Rows(db.Query("select ID id, Code code, Descripts \"desc\" from HIS_Dict where Type = @p0 order by Code", type));
            return Db.Ok(result);
        }

        // 05110002: the insurance registration of a visit (the 2401 message with admID, mdtrt_id, interfaceDr, billID).
        private static JObject Register(JObject p, Db db)
        {
            string adm = Get(p, "admID");
            if (Visit(db, adm) == null) return NoVisit(adm);
            if (db.Query("select ID from HIS_InsuReg where AdmID = @p0 and ValidFlag = 1", adm).Rows.Count > 0)
                return Db.Error("该就诊已有有效的医保登记(admID=" + adm + ")，请先取消登记");
            JObject mdtrt = p.SelectToken("input.mdtrtinfo") as JObject ?? new JObject();
            long id = db.Insert("insert into HIS_InsuReg (AdmID, MdtrtID, PsnNo, InsuType, MedType, InterfaceDr, BillID, RegTime, RegInfo)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)", adm, Get(p, "mdtrt_id"), Get(mdtrt, "psn_no"), Get(mdtrt, "insutype"),
                Get(mdtrt, "med_type"), Get(p, "interfaceDr"), Get(p, "billID"), Now(), p.ToString());
            return Db.Ok(new JObject { ["regID"] = id, ["admID"] = p["admID"], ["mdtrt_id"] = Get(p, "mdtrt_id") });
        }

        // 05110004: cancels the visit's valid insurance registration.
        private static JObject CancelRegister(JObject p, Db db)
        {
            string adm = Get(p, "admID");
            if (Visit(db, adm) == null) return NoVisit(adm);
            int n = db.Exec("update HIS_InsuReg set ValidFlag = 0, CancelTime = @p1 where AdmID = @p0 and ValidFlag = 1", adm, Now());
            if (n == 0) return Db.Error("HIS未找到该就诊有效的医保登记(admID=" + adm + ")");
            return Db.Ok(new JObject { ["admID"] = p["admID"], ["cancelled"] = n });
        }

        // 05110019 pre-settlement, 05110018 outpatient and 05110017 inpatient settlement: records the insurance
        // split next to the HIS's own total of the bill; answers the HIS settlement record (no setl_id: the plug-in adds it).
        private static JObject Settle(string kind, JObject p, Db db)
        {
            JObject info = (p["settleInfo"] ?? p["insuPayInfo"]) as JObject ?? new JObject();
            JObject his = p["hisInfo"] as JObject ?? p;
            JObject sum = p["sumFeeObj"] as JObject ?? new JObject();
            string adm = Get(his, "admID");
            if (adm == "" && Get(info, "mdtrt_id") != "")
            {
                DataTable reg = db.Query("select AdmID from HIS_InsuReg where MdtrtID = @p0 order by ValidFlag desc, ID desc limit 1", Get(info, "mdtrt_id"));
                if (reg.Rows.Count > 0) adm = reg.Rows[0][0].ToString();
            }
            if (Visit(db, adm) == null) return NoVisit(adm);
            string bill = Get(his, "billID") != "" ? Get(his, "billID") : Get(info, "medins_setl_id");
            // a newer pre-settlement replaces the older one; a settlement uses up the pre-settlement of its bill
            db.Exec("update HIS_Settlement set ValidFlag = 0 where AdmID = @p0 and ifnull(BillID, '') = @p1 and Kind = 'PRE' and ValidFlag = 1", adm, bill);
            long id = db.Insert("insert into HIS_Settlement (AdmID, BillID, Kind, SetlID, MdtrtID, PsnNo, HisSumAmt, MedfeeSumamt, FundPay, AcctPay, HospPay, CashPay,"
                + " UpdateUserID, SettleTime, SettleInfo) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)",
                adm, bill, kind, Get(info, "setl_id"), Get(info, "mdtrt_id"), Get(info, "psn_no"), FeeSum(db, adm, bill), Num(info["medfee_sumamt"]),
                Num(sum["ybAmt"]), Num(sum["psnAcctAmt"]), Num(sum["hospAmt"]), Num(sum["psnCashAmt"]), Get(p, "updateUserID"), Now(), p.ToString());
            return Db.Ok(First(db.Query("select ID hisSetlID, AdmID admID, BillID billID, Kind kind, HisSumAmt hisSumAmt, MedfeeSumamt medfee_sumamt,"
                + " FundPay ybAmt, AcctPay psnAcctAmt, HospPay hospAmt, CashPay psnCashAmt, SettleTime settleTime from HIS_Settlement where ID = @p0", id)));
        }

        // 05110008: cancels the settlement named by setl_id, else the latest valid one of the visit (and bill) or of mdtrt_id.
        private static JObject CancelSettlement(JObject p, Db db)
        {
            string adm = Get(p, "admID"), setl = Get(p, "setl_id"), mdtrt = Get(p, "mdtrt_id");
            if (adm != "" && Visit(db, adm) == null) return NoVisit(adm);
            if (adm == "" && setl == "" && mdtrt == "") return Db.Error("取消结算缺少admID、setl_id或mdtrt_id");
            string which = setl != "" ? "SetlID = @p0" : adm != "" ? "AdmID = @p1 and (@p2 = '' or ifnull(BillID, '') = @p2)" : "MdtrtID = @p3";
            JObject row = First(db.Query("select ID hisSetlID, AdmID admID, BillID billID, Kind kind, SetlID setl_id from HIS_Settlement"
                + " where Kind in ('OP', 'IP') and ValidFlag = 1 and " + which + " order by ID desc limit 1", setl, adm, Get(p, "billID"), mdtrt));
            if (row == null) return Db.Error("HIS未找到有效的医保结算记录(admID=" + adm + ", setl_id=" + setl + ")");
            db.Exec("update HIS_Settlement set ValidFlag = -1, CancelUserID = @p1, CancelTime = @p2 where ID = @p0", row["hisSetlID"], Get(p, "updateUserID"), Now());
            return Db.Ok(row);
        }

        // 09030048: a patient's visits, one row per prescription (by patNo, patID, admID or certNo);
        // "+ 0" keeps DataTable.Load from taking the repeated key columns of the join for unique keys.
        private static JObject VisitList(JObject p, Db db)
        {
            return Db.Ok(Rows(db.Query("select v.AdmID || '||' || ifnull(r.PrescNo, '') id, p.PatID + 0 patID, v.AdmID + 0 admID, p.Name patName,"
                + " case p.Gend when '1' then '男' when '2' then '女' else p.Gend end patSex, v.DeptName loc, v.DoctorName doc,"
                + " ifnull(r.PrescTime, v.BeginTime) dateTime, ifnull(r.PrescNo, '') prescNo"
                + " from HIS_Visit v join HIS_Patient p on p.PatID = v.PatID left join HIS_Prescription r on r.AdmID = v.AdmID"
                + " where (@p0 = '' or p.PatNo = @p0) and (@p1 = '' or p.PatID = @p1) and (@p2 = '' or v.AdmID = @p2) and (@p3 = '' or p.CertNo = @p3)"
                + " order by dateTime desc", Get(p, "patNo"), Get(p, "patID"), Get(p, "admID"), Get(p, "certNo"))));
        }

        private const string DrugFrom = " from HIS_FeeLine f join HIS_Item i on i.Code = f.ItemCode"
            + " left join HIS_Dict d on d.Type = 'dosageFormData' and d.Code = i.DosageFormCode"
            + " left join HIS_Dict u on u.Type = 'frequenceData' and u.Code = f.UsageCode"
            + " left join HIS_Dict t on t.Type = 'tarSubData' and t.Code = i.TarSubCode"
            + " where i.Type = 'drugs' and f.ValidFlag = 'Y' and (@p0 = '' or f.PrescNo = @p0) and (@p1 = '' or f.AdmID = @p1) order by f.ID";

        // 09030049: the drug lines of a prescription (prescNo, or all of a visit's with admID).
        private static JObject PrescriptionLines(JObject p, Db db)
        {
            if (Get(p, "prescNo") == "" && Get(p, "admID") == "") return Db.Error("缺少处方号prescNo或就诊admID");
            return Db.Ok(Rows(db.Query("select f.PrescNo prescNo, f.ItemCode itemCode, i.Descripts medDesc, t.Descripts medCat, i.GenericName drugGenname,"
                + " d.Descripts drugDosform, i.Spec drugSpec, f.UsageCode medcWayCodg, u.Descripts medcWayDscr, f.Qty drugCnt, i.Unit drugDosunt,"
                + " f.Qty drugTotlcnt, i.Unit drugTotlcntEmp, f.Dose sinDoscnt, f.DoseUnit sinDosunt, f.FreqCode usedFrquCodg, f.FreqName usedFrquName,"
                + " f.Days medcDays, f.ApprFlag hospApprFlag" + DrugFrom, Get(p, "prescNo"), Get(p, "admID"))));
        }

        // 05110035: what an external prescription upload needs: the prescription, the visit, its diagnoses and drug lines.
        private static JObject PrescriptionUpload(JObject p, Db db)
        {
            JObject rx = First(db.Query("select PrescNo hosp_rxno, RecipeType rx_type_code, PrescTime prsc_time, ValiDays vali_days,"
                + " datetime(PrescTime, '+' || ValiDays || ' days') vali_end_time, AdmID from HIS_Prescription"
                + " where (@p0 = '' or PrescNo = @p0) and (@p1 = '' or AdmID = @p1) order by PrescTime desc limit 1", Get(p, "prescNo"), Get(p, "admID")));
            if (rx == null) return Db.Error("HIS未找到处方(prescNo=" + Get(p, "prescNo") + ", admID=" + Get(p, "admID") + ")");
            string adm = S(rx["AdmID"]);
            rx.Remove("AdmID");
            JArray drugs = Rows(db.Query("select f.ItemCode fixmedins_hilist_id, i.Descripts drug_prodname, i.GenericName drug_genname, d.Descripts drug_dosform,"
                + " i.Spec drug_spec, i.Manufacturer prdr_name, i.ApprovalNo aprvno, f.UsageCode medc_way_codg, u.Descripts medc_way_dscr, f.Days medc_days,"
                + " f.Qty drug_cnt, i.Unit drug_dosunt, f.Qty drug_totlcnt, i.Unit drug_totlcnt_emp, f.Dose sin_doscnt, f.DoseUnit sin_dosunt,"
                + " f.FreqCode used_frqu_codg, f.FreqName used_frqu_name, f.ApprFlag hosp_appr_flag, " + FeePrice + " pric,"
                + " round(" + FeePrice + " * f.Qty, 2) drug_sumamt" + DrugFrom, S(rx["hosp_rxno"]), ""));
            rx["rx_drug_cnt"] = drugs.Count;
            double days = 0;
            foreach (JToken d in drugs) days = Math.Max(days, Num(d["medc_days"]));
            rx["rx_drord_days"] = days;
            rx["mdtrtinfo"] = First(db.Query("select r.MdtrtID mdtrt_id, r.MedType med_type, r.PsnNo psn_no, v.AdmID ipt_otp_no,"
                + " case v.AdmType when 'I' then '2' else '1' end otp_ipt_flag, p.Name patn_name, p.CertNo certno, p.Gend gend, p.Birthday brdy,"
                + " v.DeptCode prsc_dept_code, v.DeptName prsc_dept_name, v.DoctorNo prsc_dr_code, v.DoctorName prsc_dr_name, v.BeginTime begntime"
                + " from HIS_Visit v join HIS_Patient p on p.PatID = v.PatID left join HIS_InsuReg r on r.AdmID = v.AdmID and r.ValidFlag = 1"
                + " where v.AdmID = @p0", adm));
            rx["diseinfo"] = Rows(db.Query("select DiagType diag_type, MainFlag maindiag_flag, ifnull(SortNo, ID) diag_srt_no, DiagCode diag_code,"
                + " DiagName diag_name, DeptName diag_dept, DoctorNo diag_dr_no, DoctorName diag_dr_name, DiagTime diag_time from HIS_Diagnosis"
                + " where AdmID = @p0 order by DiaTypeCode, SortNo, ID", adm));
            rx["rxdrugdetail"] = drugs;
            return Db.Ok(rx);
        }
    }
}
