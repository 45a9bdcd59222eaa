/*
 * Turns settlement and insurance results into JSON text for the front end, prints receipts and
 * downloads shared prescription history. It also records the visit's insured-person details and
 * converts the codes in the shared prescription data. Most of the data comes from the shared
 * Global.pat, Global.Set and Global.inf state, so a card read and settlement must already have
 * filled them in. Every public method returns 0 on success and -1 on failure, and puts either the
 * payload or an error message into its out string. Exceptions are caught and turned into -1 plus a
 * message that starts with a prefix naming the step.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Common;
using DordaVik.Helper;
using System;
using System.Linq;
using DordaVik.Variables;
using System.Xml;
using Newtonsoft.Json;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;

namespace DordaVik.Business
{
    partial class HisMainBusiness
    {
        /// <summary>
        /// Helper instances are created once for each HisMainBusiness object and are shared by
        /// every method of the partial class. In this part, rcl runs the receipt calls, AnXML
        /// parses and checks XML replies, MOS drives the prescription-sharing component, rIS does
        /// dictionary lookups and mIS stores the insured-person record.
        /// </summary>
        InvokeHelper invoker = new InvokeHelper();
        HisIrisServices hIS = new HisIrisServices();
        MIIrisServices mIS = new MIIrisServices();
        CenterBusiness cBus = new CenterBusiness();
        InsuServices rIS = new InsuServices();
        AnalysisXML AnXML = new AnalysisXML();
        ReadCardClass rcl = new ReadCardClass();
        MedOrdersShareClass MOS = new MedOrdersShareClass();
        FileHandle comp = new FileHandle();

        MedicareComLib.OutpatientClass hObj = new MedicareComLib.OutpatientClass();

        /// <summary>
        /// Builds a settlement reply from Global state with the same outer shape as the center
        /// reply used by returnToFrontEndAfterSettlement: output.setlinfo, output.setldetail and
        /// infcode 0. The HIS result object is then added under hisInsuInfo. The settlement id
        /// comes from Global.Set.settlID, not from a center response.
        /// </summary>
        public int returnToFrontEndAfterSettlementNewIP(JObject joHisServieRtn, out string outParam)
        {
            outParam = "";
            JObject jo = new JObject();
            JObject joContainerRtn = new JObject();

            try
            {
                // Only identity, total, cash, account and fund amounts are filled from Global.pat;
                // the other amount fields are fixed at 0 or empty strings. hifp_pay and maf_pay
                // both take insuAmt, the same value as fund_pay_sumamt.
                JObject setlinfo = new JObject(
                        new JProperty("setl_id", Global.Set.settlID),
                        new JProperty("setl_time", Global.Set.hisDischargeTime),
                        new JProperty("cvlserv_pay", 0),
                        new JProperty("hifdm_pay", 0),
                        new JProperty("cvlserv_flag", ""),
                        new JProperty("med_type", Global.pat.medType),
                        new JProperty("exp_content", ""),
                        new JProperty("brdy", Global.pat.brdy),
                        new JProperty("naty", Global.pat.naty),
                        new JProperty("psn_cash_pay", Global.pat.cashpayAmt),
                        new JProperty("certno", Global.pat.certNO),
                        new JProperty("hifmi_pay", 0),
                        new JProperty("psn_no", Global.pat.psn_no),
                        new JProperty("act_pay_dedc", 0),
                        new JProperty("mdtrt_cert_type", Global.pat.mdtrtcertType),
                        new JProperty("balc", Global.pat.balc),
                        new JProperty("medins_setl_id", Global.pat.billID),
                        new JProperty("psn_cert_type", Global.pat.certType),
                        new JProperty("acct_mulaid_pay", ""),
                        new JProperty("clr_way", ""),
                        new JProperty("hifob_pay", 0),
                        new JProperty("oth_pay", 0),
                        new JProperty("medfee_sumamt", Global.pat.hisSumAmt),
                        new JProperty("hifes_pay", 0),
                        new JProperty("gend", Global.pat.gend),
                        new JProperty("mdtrt_id", Global.pat.mdtrtID),
                        new JProperty("acct_pay", Global.pat.acctPayAmt),
                        new JProperty("fund_pay_sumamt", Global.pat.insuAmt),
                        new JProperty("fulamt_ownpay_amt", 0),
                        new JProperty("hosp_part_amt", 0),
                        new JProperty("inscp_scp_amt", 0),
                        new JProperty("insutype", Global.pat.insuType),
                        new JProperty("maf_pay", Global.pat.insuAmt),
                        new JProperty("psn_name", Global.pat.name),
                        new JProperty("psn_part_amt", decimal.Parse(Global.pat.cashpayAmt) + decimal.Parse(Global.pat.acctPayAmt)),
                        new JProperty("clr_optins", ""),
                        new JProperty("pool_prop_selfpay", ""),
                        new JProperty("psn_type", Global.pat.psn_type),
                        new JProperty("hifp_pay", Global.pat.insuAmt),
                        new JProperty("overlmt_selfpay", 0),
                        new JProperty("preselfpay_amt", ""),
                        new JProperty("age", Global.pat.age),
                        new JProperty("clr_type", "")
                    );

                // The setldetail array always holds exactly these two entries. Each pairs a fund
                // type code with its display name, and its amount is taken from insuAmt for the
                // first and acctPayAmt for the second.
                JObject payMethod1 = new JObject(
                        new JProperty("fund_pay_type", "310100"),
                        new JProperty("fund_payamt", Global.pat.insuAmt),
                        new JProperty("setl_proc_info", ""),
                        new JProperty("crt_payb_lmt_amt", "0.00"),
                        new JProperty("inscp_scp_amt", Global.pat.insuAmt),
                        new JProperty("fund_pay_type_name", "基本医疗保险统筹基金")

                    );

                JObject payMethod2 = new JObject(
                       new JProperty("fund_pay_type", "310200"),
                       new JProperty("fund_payamt", Global.pat.acctPayAmt),
                       new JProperty("setl_proc_info", ""),
                       new JProperty("crt_payb_lmt_amt", "0.00"),
                       new JProperty("inscp_scp_amt", Global.pat.acctPayAmt),
                       new JProperty("fund_pay_type_name", "基本医疗保险个人账户基金")
                   );

                JArray jarrPayMethod = new JArray();

                jarrPayMethod.Add(payMethod1);
                jarrPayMethod.Add(payMethod2);

                jo = new JObject(
                        new JProperty("setlinfo", setlinfo),
                        new JProperty("setldetail", jarrPayMethod)
                    );
                joContainerRtn = new JObject(
                        new JProperty("output", jo),
                        new JProperty("infcode", 0),
                        new JProperty("warn_msg", ""),
                        new JProperty("cainfo", ""),
                        new JProperty("err_msg", ""),
                        new JProperty("refmsg_time", ""),
                        new JProperty("signtype", ""),
                        new JProperty("respond_time", ""),
                        new JProperty("inf_refmsgid", "")
                    );

                // The HIS service reply must carry a JSON object under "result". JObject.Add
                // throws if that object already has a setl_id property, which also ends in -1.
                JObject joGetHisSettleInfo = JObject.Parse(JsonHelper.getDestValue(joHisServieRtn, "result"));
                joGetHisSettleInfo.Add("setl_id", Global.Set.settlID);


                JObject joReturn = (JObject)joContainerRtn.DeepClone();
                joReturn.Add("hisInsuInfo", joGetHisSettleInfo);

                outParam = joReturn.ToString();

                return 0;

            }
            catch (Exception ex)
            {
                outParam = "returnToFrontEndAfterSettlementNew_ZY：" + ex.Message;
                return -1;

            }

        }

        /// <summary>
        /// Passes the center's settlement reply through unchanged and attaches the HIS result under
        /// hisInsuInfo. The HIS result is given the center's output.setlinfo.setl_id, so both parts
        /// carry the same settlement id. The center object is deep-cloned first, so the caller's
        /// joCenterRtn is not modified.
        /// </summary>
        public int returnToFrontEndAfterSettlement(JObject joCenterRtn, JObject joHisServieRtn, out string outParam)
        {
            outParam = "";
            try
            {

                JObject joGetHisSettleInfo = JObject.Parse(JsonHelper.getDestValue(joHisServieRtn, "result"));
                joGetHisSettleInfo.Add("setl_id", JsonHelper.getDestValue(joCenterRtn, "output.setlinfo.setl_id"));

                JObject joReturn = (JObject)joCenterRtn.DeepClone();
                joReturn.Add("hisInsuInfo", joGetHisSettleInfo);
                outParam = joReturn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "returnToFrontEndAfterSettlement：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Prints the receipt through the component passed in as InComType and InComInstance.
        /// Global.pat.iOtherProvLocal picks the call: 0 uses PrintInvoice and any other value uses
        /// PrintInvoiceNation. Both send an XML fragment built from Global.pat's settlement id, fee
        /// number, record id and adm_Dr.
        /// </summary>
        public int printBill(Type InComType, object InComInstance, out string outParam)
        {
            outParam = "";
            string strMethodName;
            // businessinfo is the fixed prefix followed by the current time as yyMMddHHmmss, which
            // is 12 digits, so each print call carries a new time-based value.
            string strXmlInput = "HIS05155009" + DateTime.Now.ToString("yyMMddHHmmss"); ;
            string strXmlOutput;
            string strRtnMsg;
            string _hospkind = Global.pat.adm_Dr.ToString();
            string _tradeno = Global.pat.settlID;
            string _invoiceno = Global.pat.feeNo;
            string _Feecode = Global.pat.recordID;
            if (Global.pat.iOtherProvLocal == 0)
            {
                strXmlInput = "<tradeno>" + _tradeno + "</tradeno>" +
                    "<invoiceno>" + _invoiceno + "</invoiceno>" +
                     "<businessinfo>" + strXmlInput + "</businessinfo>" +
                      "<hosptype>盈利性一级专科</hosptype>" +
                      "<Feecode>" + _Feecode + "</Feecode>" +
                      "<Outpatientno> " + _hospkind + "</Outpatientno>";
                strMethodName = "PrintInvoice";
                strRtnMsg = "本地收据打印PrintInvoice：";
            }
            else
            {
                // In this branch the fee number fills both HisTradeNo and invoiceno, and settlID
                // is not sent.
                strXmlInput = "<HisTradeNo>" + _invoiceno + "</HisTradeNo>" +
                       "<invoiceno>" + _invoiceno + "</invoiceno>" +
                     "<businessinfo>" + strXmlInput + "</businessinfo>" +
                      "<hosptype>盈利性一级专科</hosptype>" +
                      "<Feecode>" + _Feecode + "</Feecode>" +
                      "<Outpatientno> " + _hospkind + "</Outpatientno>";
                strMethodName = "PrintInvoiceNation";
                strRtnMsg = "异地收据打印PrintInvoiceNation：";
            }

            try
            {
                // The fragment is wrapped by JsonHelper.GetinPar with mode 2 before the call.
                // MedInsuOrderShareInfo uses mode 0 for its component.
                strXmlInput = JsonHelper.GetinPar(strXmlInput, 2);
                rcl.BussniessObj(strMethodName, strXmlInput, InComType, InComInstance, out strXmlOutput);
                // A reply that fails CheckState sends back the component's message, prefixed with
                // the local or remote label chosen above. On success outParam keeps whatever
                // CheckState wrote.
                if (!AnXML.CheckState(AnXML.GetXmlDoc(strXmlOutput), out outParam))
                {
                    outParam = strRtnMsg + outParam;
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                outParam = strRtnMsg + "异常" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 插入患者该次就诊参保信息
        /// </summary>
        /// <param name="patInfo">得到的参保人结算基本信息</param>
        /// <param name="outparam">各种信息</param>
        /// <returns>0 成功 -1 失败</returns>
        public int insertPatCurInsuInfo(string patInfo, out string outparam)
        {
            // The raw input is logged before parsing, so it is recorded even when parsing fails.
            Global.writeLog(" " + patInfo);

            outparam = "";
            try
            {

                // The input must hold JSON objects at output.baseinfo, selectedInsuInfo and
                // selectedIdInfo. If any of them is missing or not an object, parsing throws and
                // the catch returns -1 with the prefixed message.
                JObject patObj = JObject.Parse(patInfo);
                JObject joPatInfo = JObject.Parse(JsonHelper.getDestValue(patObj, "output.baseinfo"));
                JObject selectedInsuInfo = JObject.Parse(JsonHelper.getDestValue(patObj, "selectedInsuInfo"));
                JObject selectedIdInfo = JObject.Parse(JsonHelper.getDestValue(patObj, "selectedIdInfo"));



                // mIS writes the record. Its message passes through as outparam when it fails.
                if (mIS.insertPatCurInsuInfo(joPatInfo, selectedInsuInfo, selectedIdInfo, out outparam) != 0)
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "插入患者该次就诊参保信息失败：" + ex.Message;
                return -1;
            }
        }
        #region 调用医院信息系统

        /// <summary>
        /// 医保共享处方信息下载-调用医院信息系统
        /// </summary>
        /// 门诊共享 门诊00 门急诊01
        /// <returns></returns>
        public int MedInsuOrderShareInfo(string type, out JObject joRtn, out string outparam)
        {
            // The steps must run in this order: check that a card has been read, create the
            // sharing component, connect, then query GetClinicHistoryTrade. Each failed step
            // returns -1 with its own message and stops there.
            joRtn = new JObject();
            outparam = "";
            try
            {
                // psn_no is filled by the card read. It is sent as icno in the query, so an empty
                // value stops before the component is created.
                if (Global.pat.psn_no == "")
                {
                    outparam = "医保个人编码不能为空,请先读卡！";
                    return -1;
                }
                string methodName;
                string strIO;
                string outXml;
                string strRtnMsg;
                string crossType;
                Type comType;
                object comInstance;

                if (MOS.GetMedOrdersShareObj(out comType, out comInstance) != 0)
                {
                    outparam = "医嘱共享实例创建失败！";
                    return -1;
                }

                // ConnectServer's reply is checked like any business reply. A failed CheckState
                // means the object exists but the session did not initialize.
                MOS.ConnectServer(comType, comInstance, out outXml);


                XmlDocument connectDoc = AnXML.GetXmlDoc(outXml);
                bool connected = AnXML.CheckState(connectDoc, out strRtnMsg);
                if (connected == false)
                {
                    outparam = "医嘱共享实例创建成功,但初始化失败" + strRtnMsg;
                    return -1;
                }
                crossType = type;//"00"：门诊 "01"：门急诊
                methodName = "GetClinicHistoryTrade";
                // type is sent unchanged as infotype; the sharing code treats "00" as outpatient
                // and "01" as outpatient and emergency. registerno is always sent empty.
                strIO = "<icno>" + Global.pat.psn_no + "</icno>"
                    + "<registerno></registerno>"
                    + "<infotype>" + crossType + "</infotype>";

                strIO = JsonHelper.GetinPar(strIO, 0);
                MOS.MedOrdersShareObj(methodName, strIO, comType, comInstance, out outXml);
                XmlDocument xmlDoc = AnXML.GetXmlDoc(outXml);
                bool succeeded = AnXML.CheckState(xmlDoc, out strRtnMsg);
                XmlNode node = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output");

                if ( succeeded == true)
                {
                    // The XML reply is converted to JSON and only root.output is kept as joRtn.
                    joRtn = new JObject(JObject.Parse(JsonHelper.getDestValue(ConvertXMLToObject(outXml), "root.output")));
                    #region 转换字典数据
                    // Only "00" results go through code conversion. For any other type, joRtn is
                    // the raw root.output content.
                    if (type == "00")
                    {
                        //门诊数据字典码表转换  
                        JObject joDicConvertRtn;

                        // If conversion fails, the method still returns 0. joRtn then keeps the
                        // unconverted data and outparam carries the conversion error, so a caller
                        // has to check outparam as well as the return code.
                        if (ConvertOrderShareInfo(joRtn, out joDicConvertRtn, out outparam) != 0)
                        {
                            outparam = "调用医嘱共享信息下载历史处方成功，但转换字典数据失败！" + outparam;
                        }
                        else
                            joRtn = joDicConvertRtn;
                    }
                    #endregion
                    return 0;
                }
                else
                {
                    outparam = "调用医嘱共享信息失败" + strRtnMsg;
                    return -1;
                }
            }
            catch (Exception ex)
            {
                outparam = "调用医嘱共享信息异常：" + ex.Message;
                return -1;
            }

        }
        #endregion
         #region 其他服务类方法
        /// <summary>
        /// 门诊自定义码转换为医保码
        /// </summary>
        /// <param name="joInput"></param>
        /// <param name="joRtn"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int ConvertOrderShareInfo(JObject joInput, out JObject joRtn, out string outParam)
        {
            // Rebuilds the shared prescription data with its codes replaced by readable text.
            // Insurance type, fee type, dose unit and route of use are looked up through
            // rIS.getSpecDictionaryValue for the current Global.inf.interfaceDr. Visit type, fund
            // type and item type are mapped by the fixed tables inline. Codes with no table entry
            // are kept as they came. The result has the same sysinfo and tradearray.tradeinfo
            // shape as the input, and tradeinfo is always an array.
            outParam = "";
            string tradetype = "";
            string tradefundtype = "";
            joRtn = new JObject();
            JArray jarrTradeInfo = new JArray();
            JArray jarrFeeItemInfo = new JArray();
            try
            {
                JObject joSysInfo = JObject.Parse(JsonHelper.getDestValue(joInput, "sysinfo"));
                // JArray.Parse needs tradearray.tradeinfo to be a JSON array. Anything else throws
                // and the catch returns -1.
                JArray jarrTradeArray = JArray.Parse(JsonHelper.getDestValue(joInput, "tradearray.tradeinfo"));

                for (int i = 0; i < jarrTradeArray.Count; i++)
                {

                    //处方信息处理
                    JToken joRecipeArray = JToken.Parse(jarrTradeArray[i]["recipearray"].ToString());
                    // A single recipe arrives as an object rather than an array, so it is wrapped
                    // into a one-element recipe array. Consumers then always see
                    // recipearray.recipe as an array.
                    if (joRecipeArray["recipe"].Type != JTokenType.Array)
                    {
                        JArray recipes = new JArray();
                        recipes.Add(joRecipeArray["recipe"]);
                        JObject joRecipes = new JObject
                                                    {
                                                        { "recipe", recipes }
                                                    };

                        joRecipeArray = joRecipes;
                    }

                    string tradeno = jarrTradeArray[i]["tradeno"].ToString();
                    string tradeoldno = jarrTradeArray[i]["tradeoldno"].ToString();
                    string tradedate = jarrTradeArray[i]["tradedate"].ToString();
                    string trademicode = "";
                    string tradefee = jarrTradeArray[i]["tradefee"].ToString();

                    //trademimode 险种类型
                    trademicode = rIS.getSpecDictionaryValue(Global.inf.interfaceDr.ToString(), "JGBM", jarrTradeArray[i]["trademicode"].ToString());
                    jarrTradeArray[i]["trademicode"] = trademicode;


                    //tradecuretype 门诊类型
                    if (jarrTradeArray[i]["tradecuretype"].ToString() == "11") tradetype = "普通门诊";
                    else if (jarrTradeArray[i]["tradecuretype"].ToString() == "19") tradetype = "普通急诊";
                    else tradetype = jarrTradeArray[i]["tradecuretype"].ToString();
                    jarrTradeArray[i]["tradecuretype"] = tradetype;

                    //tradefundtype 就诊类型
                    if (jarrTradeArray[i]["tradefundtype"].ToString() == "3") tradefundtype = "城镇职工";
                    else if (jarrTradeArray[i]["tradefundtype"].ToString() == "4") tradefundtype = "工伤保险";
                    else if (jarrTradeArray[i]["tradefundtype"].ToString() == "31") tradefundtype = "离休统筹";
                    else if (jarrTradeArray[i]["tradefundtype"].ToString() == "32") tradefundtype = "公疗医照";
                    else if (jarrTradeArray[i]["tradefundtype"].ToString() == "91") tradefundtype = "城镇居民基本医疗保险_学生儿童";
                    else if (jarrTradeArray[i]["tradefundtype"].ToString() == "92") tradefundtype = "城镇居民基本医疗保险_无保障老年人";
                    else if (jarrTradeArray[i]["tradefundtype"].ToString() == "93") tradefundtype = "城镇居民基本医疗保险_无业";
                    else if (jarrTradeArray[i]["tradefundtype"].ToString() == "33") tradefundtype = "征地超转人员";
                    else tradefundtype = jarrTradeArray[i]["tradefundtype"].ToString();
                    jarrTradeArray[i]["tradefundtype"] = tradefundtype;

                    //费用明细处理
                    JObject feeInfoJo = new JObject();
                    string itemtype = "";
                    string fee_type = "";
                    string dose = "";
                    string howtouse = "";
                    // Fee items get the same array handling as recipes, but the two branches
                    // differ. The array branch rewrites the four code fields in place and keeps
                    // every other field of each item. The single-object branch builds a new item
                    // from a fixed list of fields, so extra fields are dropped.
                    if (jarrTradeArray[i]["feeitemarray"]["feeitem"].Type == JTokenType.Array)
                    {
                        // The trade is serialized and parsed again, so these edits go to a fresh
                        // array that is then attached under feeitem.
                        JArray jfeearray = JArray.Parse(JsonHelper.getDestValue(JObject.Parse(jarrTradeArray[i].ToString()), "feeitemarray.feeitem"));
                        for (int t = 0; t < jfeearray.Count; t++)
                        {
                            if (jfeearray[t]["itemtype"].ToString() == "0") itemtype = "药品";
                            else if (jfeearray[t]["itemtype"].ToString() == "1") itemtype = "诊疗项目";
                            else if (jfeearray[t]["itemtype"].ToString() == "2") itemtype = "服务设施";
                            else itemtype = jfeearray[t]["itemtype"].ToString();

                            fee_type = rIS.getSpecDictionaryValue(Global.inf.interfaceDr.ToString(), "AKA063", jfeearray[t]["fee_type"].ToString());
                            dose = rIS.getSpecDictionaryValue(Global.inf.interfaceDr.ToString(), "AKA070", jfeearray[t]["dose"].ToString());
                            howtouse = rIS.getSpecDictionaryValue(Global.inf.interfaceDr.ToString(), "BKC229", jfeearray[t]["howtouse"].ToString());
                            jfeearray[t]["itemtype"] = itemtype;
                            jfeearray[t]["fee_type"] = fee_type;
                            jfeearray[t]["dose"] = dose;
                            jfeearray[t]["howtouse"] = howtouse;
                        }
                        feeInfoJo.Add("feeitem", jfeearray);
                    }
                    else
                    {
                        JObject feeItem = JObject.Parse(JsonHelper.getDestValue(JObject.Parse(jarrTradeArray[i].ToString()), "feeitemarray.feeitem"));
                        //itemtype 药物类别
                        if (feeItem["itemtype"].ToString() == "0") itemtype = "药品";
                        else if (feeItem["itemtype"].ToString() == "1") itemtype = "诊疗项目";
                        else if (feeItem["itemtype"].ToString() == "2") itemtype = "服务设施";
                        else itemtype = feeItem["itemtype"].ToString();

                        //fee_type 费用类别
                        fee_type = rIS.getSpecDictionaryValue(Global.inf.interfaceDr.ToString(), "AKA063", feeItem["fee_type"].ToString());
                        //dose 剂量单位
                        dose = rIS.getSpecDictionaryValue(Global.inf.interfaceDr.ToString(), "AKA070", feeItem["dose"].ToString());
                        //howtouse 用药途径
                        howtouse = rIS.getSpecDictionaryValue(Global.inf.interfaceDr.ToString(), "BKC229", feeItem["howtouse"].ToString());

                        // Every listed field must be present in the single item. A missing one
                        // makes ToString run on null, which throws and ends the whole conversion
                        // with -1.
                        JObject jo = new JObject
                            {
                                { "tradeno", feeItem["tradeno"].ToString() },
                                { "recipeno",feeItem["recipeno"].ToString() },
                                { "itemno",  feeItem["itemno"].ToString() },
                                {"itemcode", feeItem["itemcode"].ToString() },
                                { "itemname", feeItem["itemname"].ToString() },
                                {"itemtype",  itemtype},
                                {"dose" ,  dose},
                                { "specification",  feeItem["specification"].ToString() },
                                {"unit" ,  feeItem["unit"].ToString() },
                                {"unitprice" , feeItem["unitprice"].ToString() },
                                {"count" ,  feeItem["count"].ToString() },
                                { "howtouse" , howtouse},
                                { "dosage" ,  feeItem["dosage"].ToString() },
                                { "packaging" , feeItem["packaging"].ToString() },
                                {"minpackage" ,  feeItem["minpackage"].ToString() },
                                { "conversion" , feeItem["conversion"].ToString() },
                                {"days" , feeItem["days"].ToString() },
                                {"fee" ,  feeItem["fee"].ToString() },
                                {"feein" , feeItem["feein"].ToString() },
                                {"feeout" , feeItem["feeout"].ToString() },
                                {"fee_type" , fee_type}

                            };
                        JArray feeItems = new JArray();
                        feeItems.Add(jo);
                        feeInfoJo.Add("feeitem", feeItems);

                    }

                    // Each trade is rebuilt from the converted local values in a fixed field
                    // order, so any other fields on the incoming trade are left out.
                    JObject tradeJo = new JObject
                        {
                            { "tradeno", tradeno },
                            { "tradeoldno",tradeoldno},
                            { "tradedate",tradedate },
                            { "trademicode",  trademicode},
                            {"tradecuretype", tradetype},
                            {"tradefee",  tradefee},
                            {"tradefundtype", tradefundtype },
                            { "recipearray",  joRecipeArray},
                            {"feeitemarray",  feeInfoJo}
                        };
                    jarrTradeInfo.Add(tradeJo);
                }

                JObject joTradeInfo = new JObject();
                joTradeInfo.Add("tradeinfo", jarrTradeInfo);

                joRtn.Add("sysinfo", joSysInfo);
                joRtn.Add("tradearray", joTradeInfo);
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "ConvertOrderShareInfo转换医嘱共享信息中的字典数据 异常：" + ex.Message;
                return -1;
            }
            finally
            {
                // The input and result are logged whether conversion succeeded or not. After an
                // exception joRtn is still the empty object created at the start, because its
                // properties are only added once every trade has been converted.
                Global.writeLog("(ConvertOrderShareInfo转换医嘱共享信息中的字典数据)", JsonHelper.Compress(joInput), JsonHelper.Compress(joRtn));
            }
        }
        #endregion
    }
}
