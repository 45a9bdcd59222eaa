/*
 * Asks the platform to roll back a trade by number and accepts the result only when the reply's
 * trade state is "cancel". The XML input marks the trade type as 1 when iLX is 3 and as 0 for any
 * other value, and it then goes through JsonHelper.GetinPar to rcl.BussniessObj under
 * "TradeRollBack".
 */
using System;
using System.Windows.Forms;
using System.Xml;
using DordaVik.Helper;
/// <summary>
/// 名称: HisMainBusiness
/// 摘　　要: Ｈｉｓ医院集成平台接口逻辑处理
/// </summary>
namespace DordaVik.Business
{
    partial class HisMainBusiness
    {
        #region 冲正交易：3；退费：4；
        public int TradeBack (int iLX,string tradeno,Type InComType, object InComInstance, out string outParam)
        {
            outParam = "";
            
            String inPara_Constr = string.Empty;
            String outPara_Constr = string.Empty;

            String outPara_priorder_constr = string.Empty;
            string tradeState, forbidReason;
            string strValueInfo;

            if (iLX == 3)
            {
                inPara_Constr = "<tradetype>1</tradetype><tradeno>" + tradeno + "</tradeno><fulltradeno></fulltradeno><partialtradeno></partialtradeno>";

            }
            else
            {
                inPara_Constr = "<tradetype>0</tradetype><tradeno>" + tradeno + "</tradeno><fulltradeno></fulltradeno><partialtradeno></partialtradeno>";
            }
            inPara_Constr = JsonHelper.GetinPar(inPara_Constr, 0);
            rcl.BussniessObj("TradeRollBack", inPara_Constr, InComType, InComInstance, out outPara_Constr);
            XmlDocument xmlDocOutPara = AnXML.GetXmlDoc(outPara_Constr);
            if (!AnXML.CheckState(xmlDocOutPara, out strValueInfo))
            {
                outParam = "交易挂起回退失败：" + strValueInfo;
                return -1;
            }
            // A warning is stored in outParam but does not stop the method, so it stays there if
            // the method goes on to return 0.
            if (strValueInfo != "")
            {
                 outParam= "交易挂起回退返回警告信息如下：" + strValueInfo;
            }
            XmlNode xmls = AnXML.GetNodeFromPath(xmlDocOutPara.DocumentElement, "output");
            // Only the first tradestate and forbidreason nodes are read; if either node is
            // missing, indexing throws and nothing here catches it.
            tradeState = xmls.SelectNodes("tradestate")[0].InnerText;
            forbidReason = xmls.SelectNodes("forbidreason")[0].InnerText;
            if (tradeState != "cancel")
            {
                outParam = "交易挂起回退返回：" + tradeState + ",中心为禁止撤销状态，请您重新进行费用分解及确认！禁止撤销原因为：" + forbidReason;
                return -1;
            }
            return 0;
        }

        #endregion

    }
}
