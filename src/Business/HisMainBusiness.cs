/*
 * Loads the settings and session data that the medical-insurance calls depend on, and reads a
 * patient's card or QR code through a card-reader component. initEnvironment reads the HIS and
 * INSU sections of INSUConfigure.ini, then parses the caller's JSON to fill Global.inf and
 * Global.user, so it must run before a QR read, which copies operator and terminal details from
 * Global.user and Global.curEvt. Each readCard variant shows the ChooseCard dialog, builds a
 * tagged input string from the chosen card type, calls GetPersonClass_Multimedia, and then calls
 * GetPersonInfoNation_Multimedia or GetPersonInfo_Multimedia depending on card_class, recording
 * choices on Global.pat. showPatInfo and showPatInfoNew then display the result. Every
 * int-returning method gives 0 on success and -1 with a message in its out string otherwise.
 */
using System;
using DordaVik.Common;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using DordaVik.Business;
using DordaVik.Forms;
using DordaVik.Helper;
using System.Windows.Forms;

namespace DordaVik.Business
{
    partial class HisMainBusiness
    {
        #region 环境信息

        /// <summary>
        /// Reads ip, url and authorization from the HIS section of the ini file. con is an out
        /// parameter that is filled field by field rather than constructed, so the compiler
        /// requires every field of IrisConfigue to be set here; a field added to that type must
        /// also be read here and in getInsuConfingue.
        /// </summary>
        public void getHisConfingue(out IrisConfigue con)
        {
            // The file name is joined to Global.curEvt.path with a backslash, so the path is
            // expected without a trailing separator.
            IniFile ini = new IniFile(Global.curEvt.path + "\\INSUConfigure.ini");
            con.ip = ini.ReadValue("HIS", "ip");
            con.url = ini.ReadValue("HIS", "url");
            con.authorization = ini.ReadValue("HIS", "authorization");
        }

        /// <summary>
        /// Same read as getHisConfingue but from the INSU section; initEnvironment stores the
        /// result in Global.insuConfig.
        /// </summary>
        public void getInsuConfingue(out IrisConfigue con)
        {
            IniFile ini = new IniFile(Global.curEvt.path + "\\INSUConfigure.ini");
            con.ip = ini.ReadValue("INSU", "ip");
            con.url = ini.ReadValue("INSU", "url");
            con.authorization = ini.ReadValue("INSU", "authorization");
        }

        /// <summary>
        /// Copies the operator code, name and department from one session object into Global.user.
        /// The QR branch of every read sends these values as operatorId, operatorName, officeId and
        /// officeName, so they are empty until this has run.
        /// </summary>
        public void getSessionInfo(JObject joSession)
        {
            Global.user.ID = JsonHelper.getDestValue(joSession, "userCode");
            Global.user.name = JsonHelper.getDestValue(joSession, "userName");
            // The user type is a fixed value and is not taken from the session.
            Global.user.type = "3";
            Global.user.officeID = JsonHelper.getDestValue(joSession, "locID");
            Global.user.officeName = JsonHelper.getDestValue(joSession, "locDesc");
        }

        /// <summary>
        /// Maps the interfaceinfo JSON, using the key names of the non-P1 format such as
        /// HospitalDr, ID and CenterURL, onto a new InterfaceInfo. int.Parse throws on a value that
        /// is not an integer string, for example "12a", and initEnvironment turns that exception
        /// into its error message.
        /// </summary>
        public void setGlobalInterface(JObject joInpar,out InterfaceInfo inf)
        {
            inf = new InterfaceInfo();
            inf.hospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "HospitalDr"));
            inf.hisHospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "hisHospitalDr"));
            inf.hospitalName= JsonHelper.getDestValue(joInpar, "HospitalName");
            inf.interfaceDr = int.Parse(JsonHelper.getDestValue(joInpar, "ID"));
            inf.interfaceID = JsonHelper.getDestValue(joInpar, "InterfaceID");
            inf.centerURL = JsonHelper.getDestValue(joInpar, "CenterURL");
            inf.ecURL = JsonHelper.getDestValue(joInpar, "CenterURL2");
            inf.areaCode= JsonHelper.getDestValue(joInpar, "AreaCode");
            inf.dllName= JsonHelper.getDestValue(joInpar, "DLLName");
            inf.hospitalNO= JsonHelper.getDestValue(joInpar, "HospitalNO");
            // Version, signature type and receiving system are fixed here and are not read from
            // the input.
            inf.version = "v1.0";
            inf.signatureType = "SM3";
            inf.recivedSystem = "YBXT";
            inf.AK = "";
            inf.SK = "";
            inf.dev_safe_info = "";
            // The device number comes from the current environment's MAC string, not from the
            // JSON.
            inf.dev_no = Global.curEvt.mac;
            // cardURL always mirrors centerURL; CenterURL2 is kept separately in ecURL.
            inf.cardURL = inf.centerURL;
            inf.cainfo = "";
        }


        //设置平台对接的参数
        public void setGlobalInterface_Plat(JObject joInpar, out InterfaceInfo inf)
        {
            // Same mapping as setGlobalInterface but for the P1 key names (hospitalID,
            // medInsuInterfaceID, interfaceNO, centerURL, dLLName and so on). Both methods fill
            // the same InterfaceInfo fields with the same fixed values, so a field added to one
            // normally needs adding to the other.
            inf = new InterfaceInfo();
            inf.hospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "hospitalID"));
            inf.hisHospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "hisHospitalDr"));
            inf.hospitalName = JsonHelper.getDestValue(joInpar, "hospitalName");
            inf.interfaceDr = int.Parse(JsonHelper.getDestValue(joInpar, "medInsuInterfaceID"));
            inf.interfaceID = JsonHelper.getDestValue(joInpar, "interfaceNO");
            inf.centerURL = JsonHelper.getDestValue(joInpar, "centerURL");
            inf.ecURL = JsonHelper.getDestValue(joInpar, "centerURL2");
            inf.areaCode = JsonHelper.getDestValue(joInpar, "areaCode");
            inf.dllName = JsonHelper.getDestValue(joInpar, "dLLName");
            inf.hospitalNO = JsonHelper.getDestValue(joInpar, "hospitalNO");
            inf.version = "v1.0";
            inf.signatureType = "SM3";
            inf.recivedSystem = "YBXT";
            inf.AK = "";
            inf.SK = "";
            inf.dev_safe_info = "";
            inf.dev_no = Global.curEvt.mac;
            inf.cardURL = inf.centerURL;
            inf.cainfo = "";
        }

        /// <summary>
        /// Expects inParam as JSON with a session array and an interfaceinfo value. For example, a
        /// first session entry with hospID "2" is copied into interfaceinfo as hisHospitalDr and
        /// later parsed to the integer 2.
        /// </summary>
        public int initEnvironment(string inParam, out string error)
        {
            error = string.Empty;
            try
            {
                // The ini sections are read first, so Global.hisConfig and Global.insuConfig are
                // filled even when the JSON that follows turns out to be invalid.
                getHisConfingue(out Global.hisConfig);
                getInsuConfingue(out Global.insuConfig);

                JObject joInput = JObject.Parse(inParam);
                // The first session entry is read here only for hospID; it is parsed again below
                // for the user fields.
                JObject joSession = JObject.Parse(JsonHelper.getDestValue(joInput, "session[0]"));
                string hospDr = JsonHelper.getDestValue(joSession, "hospID");

                JObject joInpar = JObject.Parse(JsonHelper.getDestValue(joInput, "interfaceinfo"));
                // JObject.Add throws if interfaceinfo already contains a hisHospitalDr key, and
                // the catch reports that as an initialization failure.
                joInpar.Add("hisHospitalDr", hospDr);

                if (joInpar != null)
                {
                    // Global.businessType picks the key naming: exactly "P1" uses the platform
                    // names, and any other value, including null, uses the other set.
                    if (Global.businessType == "P1")
                    {
                        setGlobalInterface_Plat(joInpar, out Global.inf);
                    }
                    else
                    {
                        setGlobalInterface(joInpar, out Global.inf);
                    }
                    
                    JObject joSessionInfo = JObject.Parse(JsonHelper.getDestValue(joInput, "session[0]"));
                    if (joSessionInfo != null)
                    {
                        // Global.user is filled only after Global.inf has been set, and 0 is
                        // returned only once both are done.
                        getSessionInfo(joSessionInfo);
                        return 0;
                    }
                    else
                    {
                        error = "初始化环境失败：session获取失败！";
                        return -1;
                    }
                }
                else
                {
                    error = "初始化环境失败：interfaceinfo获取失败！";
                    return -1;
                }
            }
            catch (Exception exc)
            {
                // Any exception from the steps above ends here, giving -1 with the exception
                // message appended.
                error = "初始化环境失败：" + exc.Message;
                return -1;
            }
        }

        #endregion

        //1.0版调用C#端口调用
        public int readCard_DLL( out string outParam)
        {
            // Unlike readCard(out string), this version calls named methods on a locally created
            // CardReaderCom rather than passing a Type and instance to ReadCardObj.
            string sFuncName;
            string publicOut = string.Empty;
            string openOut = string.Empty;
            string inparam;
            // The insured-area code is a fixed value set on every read; the overloads that take or
            // return a reader object use a different fixed value.
            Global.pat.mdtrtarea_admvs = "110105";
            JObject joRecepitInfo = new JObject();
            ChooseCard cc = new ChooseCard();
            var rcl = new CardReaderCom();

            try
            {
                // Cancelling the dialog returns -1 before the reader is opened, so nothing needs
                // closing on that path.
                if (cc.ShowDialog() == DialogResult.OK)
                {

                    // Card type 0 sends only <multiclass>1</multiclass> and records certificate
                    // type "03" with an empty number. Any other type, for example 1, sends
                    // <multiclass>2</multiclass> plus the QR code, terminal and operator details,
                    // and records type "01" with the QR code as the number.
                    Global.pat.cardType = cc.sL_CardType;

                    //1.0版设置调用动态库方法
                    if (cc.sL_CardType == 0)
                    {
                        inparam = "<multiclass>" + (cc.sL_CardType + 1).ToString() + "</multiclass>";
                        Global.pat.mdtrtcertType = "03";
                        Global.pat.mdtrtcertNO = "";
                    }
                    else
                    {
                        // termId is the MAC with hyphens removed, so "00-1A-2B" becomes "001A2B".
                        inparam = "<multiclass>" + (cc.sL_CardType + 1).ToString() + "</multiclass>" + "<QRcode>" + cc.QrCode + "</QRcode>"
                        + "<businessType>" + cc.sYMYWLX + "</businessType>" + "<termId>" + Global.curEvt.mac.Replace("-", string.Empty) + "</termId>"
                        + "<termIp>" + Global.curEvt.ip + "</termIp><operatorId>" + Global.user.ID + "</operatorId>" + "<operatorName>" + Global.user.name
                        + "</operatorName>" + "<officeId>" + Global.user.officeID + "</officeId>" + "<officeName>" + Global.user.officeName + "</officeName>";
                        Global.pat.mdtrtcertType = "01";
                        Global.pat.mdtrtcertNO = cc.QrCode;
                    }

                    Global.pat.medType = cc.sYLLB;

                    // Open's output is kept only so that it can be appended to failure messages.
                    rcl.Open(out openOut);

                    // The tagged string passes through JsonHelper.GetinPar once, and the result is
                    // reused for both reader calls and saved on Global.pat.
                    inparam = JsonHelper.GetinPar(inparam, 0);
                    rcl.GetPersonClass_Multimedia(inparam, out outParam);

                    // The reply is converted from XML to a JObject, and only the exact string
                    // "true" at root.state.success counts as success; a missing node or any other
                    // value is treated as failure.
                    JObject joCardClass = this.ConvertXMLToObject(outParam);
                    if (JsonHelper.getDestValue(joCardClass, "root.state.success") != "true")
                    {
                        // On this failure the reader is closed explicitly before returning,
                        // because the close further down is never reached.
                        outParam = "调用【GetPersonClass_Multimedia】获取参保人员类别信息失败,中心返回信息：" + outParam + "\r\n" + "调用【Open】打开读卡设备输出：" + openOut;
                        rcl.Close(out publicOut);
                        return -1;
                    }
                    else
                    {
                        // card_class "2" selects the national lookup and sets iOtherProvLocal to
                        // 1; any other value, including a missing one, selects the local lookup
                        // and sets 0. showPatInfo later passes this flag to ReadCardInfo.
                        if (JsonHelper.getDestValue(joCardClass, "root.output.ic.card_class") == "2")
                        {
                            sFuncName = "GetPersonInfoNation_Multimedia";
                            Global.pat.iOtherProvLocal = 1;
                            rcl.GetPersonInfoNation_Multimedia(inparam, out outParam);
                        }
                        else
                        {
                            sFuncName = "GetPersonInfo_Multimedia";
                            Global.pat.iOtherProvLocal = 0;
                            rcl.GetPersonInfo_Multimedia(inparam, out outParam);
                        }
                        // The reader is closed before the second reply is checked, so it is
                        // released on both the success and the failure path of that step.
                        rcl.Close(out publicOut);

                        joRecepitInfo = this.ConvertXMLToObject(outParam);
                        if (JsonHelper.getDestValue(joRecepitInfo, "root.state.success") != "true")
                        {
                            outParam = "调用【" + sFuncName + "】获取参保信息失败,中心返回信息：" + outParam + "\r\n"
                                + "调用【Open】打开读卡设备输出：" + openOut + "\r\n" + "调用【Close】关闭读卡设备输出：" + publicOut;

                            return -1;
                        }
                        else
                        {
                            // The function name and input are saved on Global.pat only when the
                            // person lookup succeeds.
                            Global.pat.GetPersonInfoFunName = sFuncName;
                            Global.pat.GetPersonInfoInParam = inparam;
                        }
                        return 0;
                    }
                }
                else
                {
                    outParam = "收款员取消读卡！";
                    return -1;
                }
            }
            catch (Exception exc)
            {
                // The catch closes the reader as well, so an exception from any reader call still
                // releases it.
                rcl.Close(out publicOut);
                outParam = "异常：" + exc.Message;
                return -1;
            }
        }

        /// <summary>
        /// Same flow as readCard_DLL, but the reader object comes from rcl.CreateBusinessObj and
        /// the returned Type and instance are passed to every Open, ReadCardObj and Close call. A
        /// non-zero result from CreateBusinessObj returns -1 before Open. The finally block
        /// disposes either object that implements IDisposable on every exit path, success included.
        /// </summary>
        public int readCard(out string outParam)
        {
            string sFuncName;
            string publicOut = string.Empty;
            string openOut = string.Empty;
            string inparam;
            Global.pat.mdtrtarea_admvs = "110105";
            JObject joRecepitInfo = new JObject();
            ChooseCard cc = new ChooseCard();
            Type InComType = null;
            object InComInstance = null;
            try
            {
                if (cc.ShowDialog() == DialogResult.OK)
                {

                    Global.pat.cardType = cc.sL_CardType;

                    if (cc.sL_CardType == 0)
                    {
                        inparam = "<multiclass>" + (cc.sL_CardType + 1).ToString() + "</multiclass>";
                        Global.pat.mdtrtcertType = "03";
                        Global.pat.mdtrtcertNO = "";
                    }
                    else
                    {
                        inparam = "<multiclass>" + (cc.sL_CardType + 1).ToString() + "</multiclass>" + "<QRcode>" + cc.QrCode + "</QRcode>"
                        + "<businessType>" + cc.sYMYWLX + "</businessType>" + "<termId>" + Global.curEvt.mac.Replace("-", string.Empty) + "</termId>"
                        + "<termIp>" + Global.curEvt.ip + "</termIp><operatorId>" + Global.user.ID + "</operatorId>" + "<operatorName>" + Global.user.name
                        + "</operatorName>" + "<officeId>" + Global.user.officeID + "</officeId>" + "<officeName>" + Global.user.officeName + "</officeName>";
                        Global.pat.mdtrtcertType = "01";
                        Global.pat.mdtrtcertNO = cc.QrCode;
                    }

                    Global.pat.medType = cc.sYLLB;

                    // Creation happens after the dialog and the input are built, so a cancelled
                    // dialog never creates the object.
                    if (rcl.CreateBusinessObj(out InComType, out InComInstance) != 0)
                    {
                        outParam = "实例创建失败！";
                        return -1;
                    }
                    rcl.Open(InComType, InComInstance, out openOut);

                    inparam = JsonHelper.GetinPar(inparam, 0);
                    rcl.ReadCardObj("GetPersonClass_Multimedia", inparam, InComType, InComInstance, out outParam);

                    JObject joCardClass = this.ConvertXMLToObject(outParam);
                    if (JsonHelper.getDestValue(joCardClass, "root.state.success") != "true")
                    {
                        outParam = "调用【GetPersonClass_Multimedia】获取参保人员类别信息失败,中心返回信息：" + outParam + "\r\n" + "调用【Open】打开读卡设备输出：" + openOut;
                        rcl.Close(InComType, InComInstance, out publicOut);
                        return -1;
                    }
                    else
                    {
                        if (JsonHelper.getDestValue(joCardClass, "root.output.ic.card_class") == "2")
                        {
                            sFuncName = "GetPersonInfoNation_Multimedia";
                            Global.pat.iOtherProvLocal = 1;
                        }
                        else
                        {
                            sFuncName = "GetPersonInfo_Multimedia";
                            Global.pat.iOtherProvLocal = 0;
                        }

                        // Both lookups go through ReadCardObj by name; only sFuncName changes
                        // between local and national cards.
                        rcl.ReadCardObj(sFuncName, inparam, InComType, InComInstance, out outParam);
                        rcl.Close(InComType, InComInstance, out publicOut);

                        joRecepitInfo = this.ConvertXMLToObject(outParam);
                        if (JsonHelper.getDestValue(joRecepitInfo, "root.state.success") != "true")
                        {
                            outParam = "调用【" + sFuncName + "】获取参保信息失败,中心返回信息：" + outParam + "\r\n"
                                + "调用【Open】打开读卡设备输出：" + openOut + "\r\n" + "调用【Close】关闭读卡设备输出：" + publicOut;

                            return -1;
                        }
                        else
                        {
                            Global.pat.GetPersonInfoFunName = sFuncName;
                            Global.pat.GetPersonInfoInParam = inparam;
                        }
                        return 0;
                    }
                }
                else
                {
                    outParam = "收款员取消读卡！";
                    return -1;
                }
            }
            catch (Exception exc)
            {
                // Close is attempted only when creation produced a Type, because an exception
                // before that leaves nothing to close.
                if (InComType != null)
                    rcl.Close(InComType, InComInstance, out publicOut);
                outParam = "异常：" + exc.Message;
                return -1;
            }
            finally
            {
                (InComInstance as IDisposable)?.Dispose();
                (InComType as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// Reads with a reader object supplied by the caller and never opens, closes or disposes
        /// it, so the caller keeps that responsibility. Here the QR branch runs only for card type
        /// 1; any other value, for example 2, sends just &lt;multiclass&gt;3&lt;/multiclass&gt;
        /// with certificate type "03", whereas readCard(out string) sends the QR block for every
        /// non-zero type. It does not set Global.pat.cardType, medType or the saved function name
        /// and input.
        /// </summary>
        public int readCard(Type InComType, object InComInstance, out string outParam)
        {
            string sFuncName;
            string publicOut = string.Empty;
            string closeOut = string.Empty;
            string inparam;
            Global.pat.mdtrtarea_admvs = "110100";
            JObject joRecepitInfo = new JObject();
            ChooseCard cc = new ChooseCard();
            try
            {
                if (cc.ShowDialog() == DialogResult.OK)
                {
                    if (cc.sL_CardType == 1)
                    {
                        inparam = "<multiclass>" + (cc.sL_CardType + 1).ToString() + "</multiclass>" + "<QRcode>" + cc.QrCode + "</QRcode>" 
                          + "<businessType>" + cc.sYMYWLX + "</businessType>" + "<termId>" + Global.curEvt.mac.Replace("-", string.Empty) + "</termId>"
                          + "<termIp>" + Global.curEvt.ip + "</termIp><operatorId>" + Global.user.ID + "</operatorId>" + "<operatorName>" + Global.user.name
                          + "</operatorName>" + "<officeId>" + Global.user.officeID + "</officeId>" + "<officeName>" + Global.user.officeName + "</officeName>";
                        Global.pat.mdtrtcertType = "01";
                        Global.pat.mdtrtcertNO = cc.QrCode;
                    }
                    else
                    {
                        inparam = "<multiclass>" + (cc.sL_CardType + 1).ToString() + "</multiclass>";
                        Global.pat.mdtrtcertType = "03";
                        Global.pat.mdtrtcertNO = "";
                    }

                    inparam = JsonHelper.GetinPar(inparam, 0);
                    // The class query uses ReadCardObj, but the person lookup below uses
                    // BussniessObj.
                    rcl.ReadCardObj("GetPersonClass_Multimedia", inparam, InComType, InComInstance, out outParam);

                    JObject joCardClass = this.ConvertXMLToObject(outParam);
                    if (JsonHelper.getDestValue(joCardClass, "root.state.success") != "true")
                    {
                        // Failure messages here contain only the centre's reply, because this
                        // method has no Open or Close output to add.
                        outParam = "调用【GetPersonClass_Multimedia】获取参保人员类别信息失败,中心返回信息：" + outParam;
                        return -1;
                    }
                    else
                    {
                        if (JsonHelper.getDestValue(joCardClass, "root.output.ic.card_class") == "2")
                        {
                            sFuncName = "GetPersonInfoNation_Multimedia";
                            Global.pat.iOtherProvLocal = 1;
                        }
                        else
                        {
                            sFuncName = "GetPersonInfo_Multimedia";
                            Global.pat.iOtherProvLocal = 0;
                        }

                        rcl.BussniessObj(sFuncName, inparam, InComType, InComInstance, out outParam);

                        joRecepitInfo = this.ConvertXMLToObject(outParam);
                        if (JsonHelper.getDestValue(joRecepitInfo, "root.state.success") != "true")
                        {
                            outParam = "调用【" + sFuncName + "】获取参保信息失败,中心返回信息：" + outParam;

                            return -1;
                        }

                        return 0;
                    }
                }
                else
                {
                    outParam = "收款员取消读卡！";
                    return -1;
                }
            }
            catch (Exception exc)
            {
                outParam = "异常：" + exc.Message;
                return -1;
            }
        }


        /// <summary>
        /// Creates and opens the reader object and hands it back through out parameters, so the
        /// caller can pass it on to readCard(Type, object) or readCardCancelSettle. It never closes
        /// or disposes the object, so on any return after creation the caller must release it. Both
        /// out values are set to null first, so a cancel or an early exception returns null for
        /// them.
        /// </summary>
        public int readCardSettle(out Type InComType, out object InComInstance, out string outParam)
        {
            string sFuncName;
            string publicOut = string.Empty;
            string closeOut = string.Empty;
            string inparam;
            Global.pat.mdtrtarea_admvs = "110100";
            JObject joRecepitInfo = new JObject();
            InComType = null;
            InComInstance = null;

            ChooseCard cc = new ChooseCard();

            try
            {
                if (cc.ShowDialog() == DialogResult.OK)
                {
                    if (cc.sL_CardType == 1)
                    {
                        inparam = "<multiclass>" + (cc.sL_CardType + 1).ToString() + "</multiclass>" + "<QRcode>" + cc.QrCode + "</QRcode>"
                         + "<businessType>" + cc.sYMYWLX + "</businessType>" + "<termId>" + Global.curEvt.mac.Replace("-", string.Empty) + "</termId>"
                         + "<termIp>" + Global.curEvt.ip + "</termIp><operatorId>" + Global.user.ID + "</operatorId>" + "<operatorName>" + Global.user.name
                         + "</operatorName>" + "<officeId>" + Global.user.officeID + "</officeId>" + "<officeName>" + Global.user.officeName + "</officeName>";
                        Global.pat.mdtrtcertType = "01";
                        Global.pat.mdtrtcertNO = cc.QrCode;
                    }
                    else
                    {
                        inparam = "<multiclass>" + (cc.sL_CardType + 1).ToString() + "</multiclass>";
                        Global.pat.mdtrtcertType = "03";
                        Global.pat.mdtrtcertNO = "";
                    }
                    // A creation failure returns -1 with the out objects left as CreateBusinessObj
                    // set them.
                    if (rcl.CreateBusinessObj(out InComType, out InComInstance) != 0)
                    {
                        outParam = "实例创建失败";
                        return -1;
                    }
                    // Open writes into outParam, which is overwritten by the class query right
                    // after.
                    rcl.Open(InComType, InComInstance, out outParam);

                    inparam = JsonHelper.GetinPar(inparam, 0);
                    rcl.ReadCardObj("GetPersonClass_Multimedia", inparam, InComType, InComInstance, out outParam);

                    JObject joCardClass = this.ConvertXMLToObject(outParam);
                    if (JsonHelper.getDestValue(joCardClass, "root.state.success") != "true")
                    {
                        outParam = "调用【GetPersonClass_Multimedia】获取参保人员类别信息失败,中心返回信息：" + outParam + "\r\n" + "调用【Open】打开读卡设备输出：" + outParam;
                        return -1;
                    }
                    else
                    {
                        if (JsonHelper.getDestValue(joCardClass, "root.output.ic.card_class") == "2")
                        {
                            sFuncName = "GetPersonInfoNation_Multimedia";
                            Global.pat.iOtherProvLocal = 1;
                        }
                        else
                        {
                            sFuncName = "GetPersonInfo_Multimedia";
                            Global.pat.iOtherProvLocal = 0;
                        }

                        // The person lookup goes through BussniessObj on the same object that was
                        // opened above.
                        rcl.BussniessObj(sFuncName, inparam, InComType, InComInstance, out outParam);

                        joRecepitInfo = this.ConvertXMLToObject(outParam);
                        if (JsonHelper.getDestValue(joRecepitInfo, "root.state.success") != "true")
                        {
                            outParam = "调用【" + sFuncName + "】获取参保信息失败,中心返回信息：" + outParam;

                            return -1;
                        }


                        return 0;
                    }
                }
                else
                {
                    outParam = "收款员取消读卡！";
                    return -1;
                }
            }
            catch (Exception exc)
            {
                outParam = "异常：" + exc.Message;
                return -1;
            }
        }


        /// <summary>
        /// Its body matches readCard(Type, object) step for step, including the type-1-only QR
        /// branch and the fixed area code, so a change to one normally belongs in both. The reader
        /// object stays owned by the caller.
        /// </summary>
        public int readCardCancelSettle(Type InComType, object InComInstance, out string outParam)
        {
            string sFuncName;
            string publicOut = string.Empty;
            string closeOut = string.Empty;
            string inparam;
            Global.pat.mdtrtarea_admvs = "110100";
            JObject joRecepitInfo = new JObject();

            ChooseCard cc = new ChooseCard();
            try
            {
                if (cc.ShowDialog() == DialogResult.OK)
                {
                    if (cc.sL_CardType == 1)
                    {
                        inparam = "<multiclass>" + (cc.sL_CardType + 1).ToString() + "</multiclass>" + "<QRcode>" + cc.QrCode + "</QRcode>"
                         + "<businessType>" + cc.sYMYWLX + "</businessType>" + "<termId>" + Global.curEvt.mac.Replace("-", string.Empty) + "</termId>"
                         + "<termIp>" + Global.curEvt.ip + "</termIp><operatorId>" + Global.user.ID + "</operatorId>" + "<operatorName>" + Global.user.name
                         + "</operatorName>" + "<officeId>" + Global.user.officeID + "</officeId>" + "<officeName>" + Global.user.officeName + "</officeName>";
                        Global.pat.mdtrtcertType = "01";
                        Global.pat.mdtrtcertNO = cc.QrCode;
                    }
                    else
                    {
                        inparam = "<multiclass>" + (cc.sL_CardType + 1).ToString() + "</multiclass>";
                        Global.pat.mdtrtcertType = "03";
                        Global.pat.mdtrtcertNO = "";
                    }

                    inparam = JsonHelper.GetinPar(inparam, 0);
                    rcl.ReadCardObj("GetPersonClass_Multimedia", inparam, InComType, InComInstance, out outParam);

                    JObject joCardClass = this.ConvertXMLToObject(outParam);
                    if (JsonHelper.getDestValue(joCardClass, "root.state.success") != "true")
                    {
                        outParam = "调用【GetPersonClass_Multimedia】获取参保人员类别信息失败,中心返回信息：" + outParam;
                        return -1;
                    }
                    else
                    {
                        if (JsonHelper.getDestValue(joCardClass, "root.output.ic.card_class") == "2")
                        {
                            sFuncName = "GetPersonInfoNation_Multimedia";
                            Global.pat.iOtherProvLocal = 1;
                        }
                        else
                        {
                            sFuncName = "GetPersonInfo_Multimedia";
                            Global.pat.iOtherProvLocal = 0;
                        }

                        rcl.BussniessObj(sFuncName, inparam, InComType, InComInstance, out outParam);

                        joRecepitInfo = this.ConvertXMLToObject(outParam);
                        if (JsonHelper.getDestValue(joRecepitInfo, "root.state.success") != "true")
                        {
                            outParam = "调用【" + sFuncName + "】获取参保信息失败,中心返回信息：" + outParam;

                            return -1;
                        }
                        return 0;
                    }
                }
                else
                {
                    outParam = "收款员取消读卡！";
                    return -1;
                }
            }
            catch (Exception exc)
            {
                outParam = "异常：" + exc.Message;
                return -1;
            }
        }


        /// <summary>
        /// Shows ReadCardInfo centred on screen for the given patient JSON, using
        /// Global.pat.iOtherProvLocal, so a card read must have set that flag first. On cancel,
        /// outparam holds the JSON string from setExceptionJson, while showPatInfoNew returns plain
        /// text instead; callers have to treat the two differently.
        /// </summary>
        public int showPatInfo(JObject joPatInfo, out string outparam)
        {
            outparam = "";
            var rci = new ReadCardInfo(joPatInfo, Global.pat.iOtherProvLocal);
            rci.StartPosition = FormStartPosition.CenterScreen;
            try
            {
                if (rci.ShowDialog() == DialogResult.OK)
                {
                    return 0;
                }
                else
                {
                    outparam = JsonHelper.setExceptionJson(-1, "门诊读卡", "收款员取消读卡").ToString();
                    return -1;
                }
            }
            catch (Exception exc)
            {
                // An exception from building or showing the form returns plain text here as well,
                // not JSON.
                outparam = "异常：" + exc.Message;
                return -1;
            }

        }

        //用于显示人员信息界面-新版本
        public int showPatInfoNew(string patInfo, out string outparam)
        {
            // Same as showPatInfo, but it takes the patient data as a string, passes the same
            // iOtherProvLocal flag, and on cancel returns a plain message in outparam.
            outparam = "";
            var rci = new ReadCardInfo(patInfo, Global.pat.iOtherProvLocal);
            rci.StartPosition = FormStartPosition.CenterScreen;
            try
            {
                if (rci.ShowDialog() == DialogResult.OK)
                {
                    return 0;
                }
                else
                {
                    outparam = "收款员取消读卡";
                    return -1;
                }
            }
            catch (Exception exc)
            {
                // The exception message is returned as plain text, matching the cancel path of
                // this method.
                outparam = "异常：" + exc.Message;
                return -1;
            }

      }

    }
}
