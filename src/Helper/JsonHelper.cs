/*
 * Builds and reads the JSON envelopes exchanged with a remote center service and with a
 * stored-procedure layer, plus XML wrappers and SM4 encryption for one request shape. The request
 * builders fill a JObject from the shared Global state (inf, pat, user, curEvt), and most also
 * write back into it: each stamps a fresh Global.curEvt.msgid from the clock, and several
 * overwrite or default the patient's area fields. Replies are read through getDestValue, which
 * logs and yields "" for a missing path, so the parse methods read an empty string as "field
 * absent". Builders and parsers catch most exceptions and turn them into a -1 code or an
 * errorCode/errorMessage object, so callers must check the code rather than rely on a throw.
 */
using System;
using System.Linq;
using System.Text;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using DordaVik.Variables;

using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Modes;


namespace DordaVik.Helper
{
    /// <summary>
    /// Static so that getDestValue can be called as an extension method on JObject.
    /// </summary>
    static class JsonHelper
    {
        /// <summary>
        /// SM4 works on 16-byte blocks, so this is also the IV length that CBC mode in Encrypt
        /// needs.
        /// </summary>
        private static readonly int BlockSize = 16;

        /// <summary>
        /// Prefixes "$." so callers pass a path relative to the root, e.g. "errcode" becomes
        /// "$.errcode". A path matching several tokens makes SelectToken throw. A missing token is
        /// logged and becomes "", which every parse method below relies on.
        /// </summary>
        public static string getDestValue(this JObject jo, string destPath)
        {
            //SelectToken(“$.[Arr Name][0].[Object Name]“)'s value
            JToken t = jo.SelectToken("$." + destPath);
            if (t!=null)
            {
                // For a string value this is the raw text without quotes, and for a number such as
                // 0 it is "0", which the parsers hand to int.Parse. For an object or array it is
                // the indented JSON text.
                return t.ToString();
            }
            else
            {
                Global.writeLog(destPath+ "的JToken属性值为空");
                return "";
            }
        }

        /// <summary>
        /// JProperty.ToString gives the text "name": value, so the braces turn it into a
        /// one-property object, e.g. property a with value 1 yields { "a": 1}. Missing properties
        /// are logged and give "".
        /// </summary>
        public static string getDestProperty(JObject jo, string propertyName)
        {
            JProperty t = jo.Property(propertyName);
            if (t != null)
            {
                string sV = t.ToString();
                string sself = "{ "+ sV+"}";
                return sself;
            }
            else
            {
                Global.writeLog(propertyName + "的JProperty属性值为空");
                return "";
            }
        }

        //2017-12-22 Convert Normal Json String into JSON_Format String
        public static string Compress(string json)
        {
            // Drops every whitespace character outside string literals and keeps those inside,
            // e.g. { "a b" : 1 } becomes {"a b":1}.
            StringBuilder _stringBuilder = new StringBuilder();
            using (System.IO.StringReader stringReader = new System.IO.StringReader(json))
            {
                int _char = -1;
                int _pre_char = -1;
                bool _IsInQuotes = false;

                // Read returns -1 at the end of the text, which ends the loop.
                while ((_char = stringReader.Read()) > -1)
                {
                    // A quote right after a backslash is an escaped quote inside a string, so it
                    // must not flip the in-string state.
                    if (_pre_char != '\\' && _char == '\"')
                    {
                        if (!_IsInQuotes)
                        {
                            _IsInQuotes = true;
                        }
                        else
                        {
                            _IsInQuotes = false;
                        }
                    }
                    // The quote characters themselves are always kept, because they are not
                    // whitespace.
                    if (!char.IsWhiteSpace((char)_char) || _IsInQuotes)
                    {
                        _stringBuilder.Append((char)_char);
                    }
                    // An escaped backslash escapes nothing after it, so the quote that follows it still counts.
                    _pre_char = (_pre_char == '\\' && _char == '\\') ? -1 : _char;
                }
            }
            return _stringBuilder.ToString();
        }

        public static string Compress(JObject jsonObj)
        {
            // With default settings SerializeObject writes no indentation, so this gives the same
            // compact text as the string overload.
            return JsonConvert.SerializeObject(jsonObj);
        }

        /// <summary>
        /// Produces the errorCode/errorMessage shape that parseIrisRtnValue reads back and that
        /// parseCenterRtnValue maps to -2, so a caught failure travels as ordinary data.
        /// </summary>
        public static JObject setExceptionJson(int errorCode, string eventName, string errorMessage)
        {
            dynamic jo = new JObject();
            jo.errorCode = errorCode;
            jo.errorMessage = eventName + "提示：" + errorMessage;
           return jo;
        }

        //2017-7-5 index:0--xml,1--中心专用格式,json
        public static string GetinPar(string sInpar, int i)
        {
            string sHead = "";

            // i picks the envelope: 0 and 2 wrap sInpar in root/input, 1 wraps it in data, and any
            // other value gives "". sInpar is inserted as-is, so it must already be XML markup.
            if (i == 0)//old xml format
            {
                sHead = @"<?xml version=""1.0"" encoding=""UTF-16"" standalone=""yes"" ?><root version=""2.003"" sender=""capinfo"">";
                return sHead + "<input>" + sInpar + "</input></root>";
            }
            else if (i == 1)//New format data
            {
                sHead = @"<?xml version=""1.0"" encoding=""UTF-16"" standalone=""yes"" ?>";
                return sHead + "<data>" + sInpar + "</data>";
            }
            else if (i == 2)//New format data
            {
                sHead = @"<?xml version=""1.0"" encoding=""UTF-16"" standalone=""yes"" ?><root version=""2.003"" sender =""HFHSXXJS00002.100188"" > ";
                return sHead + "<input>" + sInpar + "</input></root>";
            }
            else
                return "";
        }

        //Just for attenion use,We suppose that infver is v1.0,hosp_code is 0411000101
        public static string setCenterInpar_SX(string infno, string input)
        {
            dynamic jo = new JObject();

            // The id is a fixed prefix, the time to the second, and then four fractional-second
            // digits taken from a second DateTime.Now call.
            Global.curEvt.msgid = "041100010100" + DateTime.Now.ToString("yyyyMMddHHmmss") + DateTime.Now.ToString("ffff");

            //2021-2-25
            JObject jsonVal = (JObject)JsonConvert.DeserializeObject(input);

            jo.INF_VER = "V1.0";
            jo.HOSP_CODE = "0411000101";
            jo.MSG_NO = Global.curEvt.msgid;
            jo.MSG_TYPE = infno;
            // The plaintext is msgid, then infno, then the raw input text, in that order. The
            // receiver sees only the ciphertext in IN_DATA, not the clear input.
            string s1 = Global.curEvt.msgid + infno + input;
            //Function SM4_encrypt: parameter(string= msg_id+mes_type+IN_DATA,string_key)
            string sm4_key = "00000000000000000000000000000000";
            // SM4 needs a 16-byte key, which a 32-digit hex string yields.
            byte[] btkey = HexToBytes(sm4_key);

            byte[] btInvertParms = Encrypt(s1, btkey);
            //Base64编码
            string base64_string = Convert.ToBase64String(btInvertParms);
            // IN_DATA holds the Base64 ciphertext as a string, unlike setCenterInpar_InvNO, which
            // sends a plain object.
            jo.Add("IN_DATA", base64_string);

            return jo.ToString();

        }

        /// <summary>
        /// Encodes the text as UTF-8 and encrypts it with SM4 in CBC mode with PKCS7 padding.
        /// </summary>
        public static byte[] Encrypt(string plainText, byte[] key)
        {
            byte[] btValue = System.Text.Encoding.UTF8.GetBytes(plainText);
            var engine = new SM4Engine();
            var blockCipher = new CbcBlockCipher(engine); //CBC 工作模式
            var cipher = new PaddedBufferedBlockCipher(blockCipher, new Pkcs7Padding());//Pkcs7 填充模式

            var keyParam = new KeyParameter(key);
            var iv = new byte[BlockSize];
            var keyParamWithIV = new ParametersWithIV(keyParam, iv);
            //初始化SM4引擎
            cipher.Init(true, keyParamWithIV);//设置加密模式
            // PKCS7 always pads, so the output is the next multiple of 16 above the input: 20
            // bytes give 32, and 16 bytes also give 32.
            var encryptedData = new byte[cipher.GetOutputSize(btValue.Length)];
            // ProcessBytes writes only the complete blocks it can release and holds back the last
            // one. DoFinal then pads and writes it at offset length, filling the buffer exactly.
            var length = cipher.ProcessBytes(btValue, 0, btValue.Length, encryptedData, 0);
            //完成编码并返回编码后的值
            cipher.DoFinal(encryptedData, length);
            return encryptedData;
        }

        public static byte[] HexToBytes(string hex)
        {
            // Each byte needs two hex digits, so an odd length is rejected before any parsing.
            if (hex.Length % 2 != 0)
                throw new ArgumentException("十六进制字符串的长度必须是偶数。");

            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                // Parses each pair in base 16 regardless of case, e.g. "0aFF" gives 0x0A, 0xFF. A
                // non-hex pair makes Convert.ToByte throw.
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }

            return bytes;
        }

        //Just for Test intefaces using,
        public static string setCenterInpar_plain(string infno, string input)
        {
            dynamic jo = new JObject();

            jo.infno = infno;
            // The id is the hospital number followed by an 18-digit timestamp down to
            // ten-thousandths of a second. Later code reads Global.curEvt.msgid, so this
            // overwrites the id of the previous call.
            Global.curEvt.msgid = Global.inf.hospitalNO+ DateTime.Now.ToString("yyyyMMddHHmmssffff");
            jo.msgid = Global.curEvt.msgid;

            jo.mdtrtarea_admvs = "110100";
            // Writes the area into the shared patient state too, so later code that reads
            // Global.pat sees this value.
            Global.pat.mdtrtarea_admvs = "110100";

            jo.insuplc_admdvs= Global.pat.insuplc_admdvs;

            //2020-12-12 add 山西
            jo.recer_sys_code = Global.inf.recivedSystem;
            jo.dev_safe_info = Global.inf.dev_safe_info;
            jo.cainfo = Global.inf.cainfo;
            jo.signtype = Global.inf.signatureType;
            jo.infver = Global.inf.version;

            jo.opter_type = Global.user.type;// 1-- su
            jo.opter = Global.user.ID;
            jo.opter_name = Global.user.name;
            jo.inf_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jo.fixmedins_code = Global.inf.hospitalNO;
            jo.fixmedins_name = Global.inf.hospitalName;
            jo.sign_no = Global.curEvt.signno;

            // 注意此处需要把input构造为一个对象的json，否则webservice报非法参数及非credect hospial
            JObject jsonVal = (JObject)JsonConvert.DeserializeObject(input);
            // input must parse to a JSON object, since the cast to JObject throws for an array or
            // a bare value.
            jo.Add("input", JObject.FromObject(jsonVal));
            //需将string转化为jobject，是一个JSON对象，而非JSON字符串
            return jo.ToString();
        }

        //Just for Test intefaces using,
        public static string setCenterInpar_plain(string infno, JObject joInput)
        {
            dynamic jo = new JObject();

            jo.infno = infno;
            Global.curEvt.msgid = Global.inf.hospitalNO + DateTime.Now.ToString("yyyyMMddHHmmssffff");
            jo.msgid = Global.curEvt.msgid;

            jo.insuplc_admdvs = Global.pat.insuplc_admdvs;

            // Uses a different fixed area than the string overload and also sends dev_no.
            jo.mdtrtarea_admvs = "419900";
            Global.pat.mdtrtarea_admvs = "419900";
            //2020-12-12 add 山西
            jo.recer_sys_code = Global.inf.recivedSystem;
            jo.dev_no = Global.inf.dev_no;
            jo.dev_safe_info = Global.inf.dev_safe_info;
            jo.cainfo = Global.inf.cainfo;
            jo.signtype = Global.inf.signatureType;
            jo.infver = Global.inf.version;

            jo.opter_type = Global.user.type;// 1-- su
            jo.opter = Global.user.ID;
            jo.opter_name = Global.user.name;
            jo.inf_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jo.fixmedins_code = Global.inf.hospitalNO;
            jo.fixmedins_name = Global.inf.hospitalName;
            jo.sign_no = Global.curEvt.signno;

            // 注意此处需要把input构造为一个对象的json，否则webservice报非法参数及非credect hospial
            jo.Add("input", joInput);
            return jo.ToString();
        }

        public static string setCenterInpar(string infno, string input)
        {
            dynamic jo = new JObject();

            jo.infno = infno;
            Global.curEvt.msgid = Global.inf.hospitalNO + DateTime.Now.ToString("yyyyMMddHHmmssffff");
            jo.msgid = Global.curEvt.msgid;

            // The areaCode default must come first, so that the insuplc_admdvs fallback below
            // never copies an empty area. Both defaults stay in Global after the call.
            if (Global.inf.areaCode == "")
            {
                Global.inf.areaCode = "419900";
            }
            if (Global.pat.insuplc_admdvs == "")
            {
                Global.pat.insuplc_admdvs = Global.inf.areaCode;
            }
            jo.insuplc_admdvs = Global.pat.insuplc_admdvs;

            jo.mdtrtarea_admvs = "419900";
            Global.pat.mdtrtarea_admvs = "419900";
            //2020-12-12 add 山西
            jo.recer_sys_code = "HeNan";
            // This overload sends the machine's own curEvt.mac as dev_no and fixes signtype to
            // SM3.
            jo.dev_no = Global.curEvt.mac;
            jo.dev_safe_info = Global.inf.dev_safe_info;
            jo.cainfo = Global.inf.cainfo;
            jo.signtype = "SM3";
            jo.infver = "v1.0";

            jo.opter_type = Global.user.type;// 1-- su
            jo.opter = Global.user.ID;
            jo.opter_name = Global.user.name;
            jo.inf_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jo.fixmedins_code = Global.inf.hospitalNO;
            jo.fixmedins_name = Global.inf.hospitalName;
            jo.sign_no = Global.curEvt.signno;

            // 注意此处需要把input构造为一个对象的json，否则webservice报非法参数及非credect hospial
            if (input!= "")
            {
                // An empty input skips parsing and sends "input" as an empty string instead of an
                // object. In both branches cainfo ends up empty.
                JObject jsonVal = (JObject)JsonConvert.DeserializeObject(input);
                jo.cainfo = "";
                jo.Add("input", JObject.FromObject(jsonVal));
            }
            else
            {
                jo.cainfo = "";
                jo.Add("input", "");
            }
            //需将string转化为jobject，是一个JSON对象，而非JSON字符串
            return jo.ToString();
        }
        public static string setCenterInpar(string infno, JObject joInput)
        {
            dynamic jo = new JObject();

            jo.infno = infno;
            Global.curEvt.msgid = Global.inf.hospitalNO + DateTime.Now.ToString("yyyyMMddHHmmssffff");
            jo.msgid = Global.curEvt.msgid;

            // Unlike the string overload, areaCode is not defaulted here, so insuplc_admdvs stays
            // "" when both are empty.
            if (Global.pat.insuplc_admdvs == "")
            {
                Global.pat.insuplc_admdvs = Global.inf.areaCode;
            }
            jo.insuplc_admdvs = Global.pat.insuplc_admdvs;
            jo.mdtrtarea_admvs = "419900";
            Global.pat.mdtrtarea_admvs = "419900";
            //2020-12-12 add 山西
            jo.recer_sys_code = "HeNan";
            jo.dev_no = Global.curEvt.mac;
            jo.dev_safe_info = Global.inf.dev_safe_info;
            jo.cainfo = Global.inf.cainfo;
            // This overload fixes signtype to asn1, and cainfo is cleared again below.
            jo.signtype = "asn1";
            jo.infver = "v1.0";

            jo.opter_type = Global.user.type;// 1-- su
            jo.opter = Global.user.ID;
            jo.opter_name = Global.user.name;
            jo.inf_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jo.fixmedins_code = Global.inf.hospitalNO;
            jo.fixmedins_name = Global.inf.hospitalName;
            jo.sign_no = Global.curEvt.signno;
            jo.cainfo = "";

            // 注意此处需要把input构造为一个对象的json，否则webservice报非法参数及非credect hospial
            jo.Add("input", JObject.FromObject(joInput));
            //需将string转化为jobject，是一个JSON对象，而非JSON字符串
            return jo.ToString();
        }
        //Just for Test intefaces using,
        public static string setCenterInpar_InvNO(string infno, JObject joInput)
        {
            // Uses the uppercase field set of setCenterInpar_SX but with a "01"-prefixed id, and
            // sends the input in clear.
            dynamic jo = new JObject();

            //2021-2-25
            Global.curEvt.msgid = "01" + DateTime.Now.ToString("yyyyMMddHHmmssffff");

            jo.INF_VER = "v1.0";
            jo.HOSP_CODE = Global.inf.hospitalNO + "01";

            jo.MSG_NO = Global.curEvt.msgid;
            jo.MSG_TYPE = infno;
            // 注意此处需要把input构造为一个对象的json，否则webservice报非法参数及非credect hospial
            jo.Add("IN_DATA", JObject.FromObject(joInput));
            //需将string转化为jobject，是一个JSON对象，而非JSON字符串
            return jo.ToString();
        }

        public static JObject setIrisInpar(string code, JObject joParam)
        {
            try
            {
                // Any exception here becomes an error object through setExceptionJson, so the
                // caller always gets a JObject and must check for errorCode.
                JObject jo = new JObject();

                jo.Add("code", code);

                if (!jo.ContainsKey("interfaceDr"))
                {
                    jo.Add("interfaceDr", Global.inf.interfaceDr);
                }

                if (!jo.ContainsKey("hospitalDr"))
                {
                    jo.Add("hospitalDr", Global.inf.hospitalDr);

                }

                //2020-7-10 此处对应sqlDman的Prix，iris存储过程需要使用数组传参
                JArray ja = new JArray
                {
                    joParam
                };
                // The single parameter object is wrapped in a one-element array under "params",
                // the same slot the JArray overload fills with the caller's array.
                jo.Add("params", JArray.FromObject(ja));
                // session comes from the current event, so it must be set before the call.
                jo.Add("session", Global.curEvt.jaSession);
                return jo;
            }
            catch (Exception e)
            {
                return setExceptionJson(-1, "setIrisInpar:", e.Message);
            }
        }

        /// <summary>
        /// Same envelope as the JObject overload, but the caller's array is added as "params" as it
        /// is, without wrapping.
        /// </summary>
        public static JObject setIrisInpar(string code, JArray jaParams)
        {
            try
            {
                dynamic jo = new JObject();

                jo.code = code;
                if (!jo.ContainsKey("interfaceDr"))
                {
                    jo.Add("interfaceDr", Global.inf.interfaceDr);
                }

                if (!jo.ContainsKey("hospitalDr"))
                {
                    jo.Add("hospitalDr", Global.inf.hospitalDr);
                }

                //2020-7-10 此处对应sqlDman的Prix，iris存储过程需要使用数组传参
                jo.Add("params", jaParams);
                jo.Add("session", Global.curEvt.jaSession);

                return jo;
            }
            catch (Exception e)
            {
                return setExceptionJson(-1, "setIrisInpar:", e.Message);
            }
        }

        public static int parseCenterRtnValue(JObject joRtn, out string errorMsg)
        {
            try
            {
                // Shapes are tested in order: errcode present gives -1 with errmsg, errorCode
                // present gives -2 with errorMessage, and otherwise infcode is returned. A present
                // errorCode gives -2 even when its value is 0.
                string sErrCode = getDestValue(joRtn, "errcode");
                string sErrPrixCode = getDestValue(joRtn, "errorCode");

                if (sErrCode != "")
                {
                    errorMsg = getDestValue(joRtn, "errmsg");
                    return -1;
                }

                if (sErrPrixCode != "")
                {
                    errorMsg = getDestValue(joRtn, "errorMessage");
                    //2020-8-5必须返回错误，因为for循环退出条件必须包括>0的条件
                    return -2;
                }
                else
                {
                    // A normal reply such as {"infcode":"0","err_msg":""} returns 0. A missing
                    // infcode gives "", which int.Parse rejects, so the catch returns -1.
                    string sErrCenterCode = getDestValue(joRtn, "err_msg");

                    errorMsg = sErrCenterCode;
                    string infCode = getDestValue(joRtn, "infcode");
                    return int.Parse(infCode);
                }
            }
            catch (Exception e)
            {
                errorMsg = "解析中心返参发生异常：" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// Builds the errorCode/errorMessage/result reply. The result is nested as an object, while
        /// setIrisReturnValueNew puts a string there.
        /// </summary>
        public static JObject setIrisReturnValue(int errorCode, string errorMessage, JObject joResult)
        {
            try
            {
                dynamic jo = new JObject();

                jo.errorCode = errorCode;
                jo.errorMessage = errorMessage;
                jo.Add("result", joResult);

                return jo;
            }
            catch (Exception e)
            {
                return setExceptionJson(-1, "setIrisReturnValue:", e.Message);
            }
        }
        public static JObject setIrisReturnValueNew(int errorCode, string errorMessage, string sResult)
        {
            try
            {
                dynamic jo = new JObject();

                jo.errorCode = errorCode;
                jo.errorMessage = errorMessage;
                jo.Add("result", sResult);
                return jo;
            }
            catch (Exception e)
            {
                return setExceptionJson(-1, "setIrisReturnValueNew:", e.Message);
            }
        }

        //2018-7-20 判断是不成功返回 IErrCash:必须用ref或out
        public static int parseIrisRtnValue(JObject joRtn, out string errorMsg)
        {
            try
            {
                // errorMsg is set before parsing, but when errorCode is missing or not numeric,
                // int.Parse throws and the catch replaces it with the exception text and -1.
                string sErrDetail = getDestValue(joRtn, "errorMessage");
                string sErrCode = getDestValue(joRtn, "errorCode");

                errorMsg = sErrDetail;

                return int.Parse(sErrCode);
            }
            catch (Exception e)
            {
                errorMsg = "解析Iris返参发生异常：" + e.Message;
                return -1;
            }
        }

        public static int parseCenterReturnJson(JObject json, out string errorMsg)
        {
            try
            {
                errorMsg = "";
                // Uses the indexer, not getDestValue, so a missing infcode raises an exception
                // that the catch turns into -1. err_msg is read only for a nonzero code, e.g.
                // infcode 1 returns 1 with its err_msg.
                if (int.Parse(json["infcode"].ToString()) != 0)
                {
                    errorMsg = json["err_msg"].ToString();
                }
                return int.Parse(json["infcode"].ToString());
            }
            catch (Exception e)
            {
                errorMsg = "parseCenterReturnJson" + e.Message;
                return -1;
            }

        }
    }
}
