/*
 * Maps the selected HIS directory item to the selected center directory item. It reads the current
 * rows of dgvHISDirectory and dgvCenterDirectory and copies the insurance code and name into the
 * HIS row. It then builds one record with code 09010040 and sets the HIS row's flag cell from the
 * errorCode in the reply.
 */
using Microsoft.CSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        private void Mapping()
        {
            // Both selections are checked before any row index is used. A missing selection stops
            // with a message and changes nothing.
            if (dgvHISDirectory.CurrentRow == null)
            {
                MessageBox.Show("请查询HIS目录");
                return;
            }
            int dgvHISDirectoryRow = dgvHISDirectory.CurrentRow.Index;//获取选中的HIS目录的下标
            if (dgvCenterDirectory.CurrentRow == null)
            {
                MessageBox.Show("请查询中心目录");
                return;
            }
            int dgvCenterDirectoryRow = dgvCenterDirectory.CurrentRow.Index;//获取选中的中心目录的下标
            DataRow hisDr = ((DataRowView)dgvHISDirectory.Rows[dgvHISDirectoryRow].DataBoundItem).Row;//选中的HIS目录行(表格排序后下标与表的下标不同)
            DataRow centerDr = ((DataRowView)dgvCenterDirectory.Rows[dgvCenterDirectoryRow].DataBoundItem).Row;//选中的中心目录行
            // These cells are written before the service is called, so the HIS row shows the new
            // insurance code and name even when the call fails and flag reads 对照失败.
            dgvHISDirectory.Rows[dgvHISDirectoryRow].Cells["insuCode"].Value = dgvCenterDirectory.Rows[dgvCenterDirectoryRow].Cells["Code"].Value.ToString();//医保编码
            dgvHISDirectory.Rows[dgvHISDirectoryRow].Cells["insuName"].Value = dgvCenterDirectory.Rows[dgvCenterDirectoryRow].Cells["Name"].Value.ToString();//医保名称             
            // This local State is the 1-based directory type from rbgDirecType_C (index 0 gives
            // 1). It fills HisType, while the record's own State is fixed at 1.
            int State = rbgDirecType_C.SelectedIndex + 1;
            string HisTypeName = rbgDirecType_C.Items[State - 1].ToString();

            string nationCode = "";
            string standardCode = dgvHISDirectory.Rows[dgvHISDirectoryRow].Cells["standardCode"].Value?.ToString();         //上传的国家本位码
            string nat = dgvHISDirectory.Rows[dgvHISDirectoryRow].Cells["NationCode"].Value?.ToString();                     //7.0标准码
            // NationCode wins over standardCode when both are set, and nationCode stays an empty
            // string when both are empty. For example, with NationCode empty and standardCode X, X
            // is sent.
            if (string.IsNullOrEmpty(nat) && !string.IsNullOrEmpty(standardCode)) nationCode = standardCode;
            else if (!string.IsNullOrEmpty(nat)) nationCode = nat;

            JArray arr = new JArray();
            dynamic mapRecord = new JObject();
            // ID is the HIS row's existing MapID and ChargeItemDr is the HIS row's own ID.
            // DiretoryDr links the record to the chosen center directory row.
            mapRecord.ID = hisDr["MapID"];                                                           //对照表ID
            mapRecord.HospitalDr = Global.inf.hospitalDr;                                            //医院ID
            mapRecord.updateUserID = Global.user.ID;                                                 //操作人ID
            mapRecord.InterfaceDr = Global.inf.interfaceDr;                                          //险种ID
            mapRecord.HISCode = dgvHISDirectory.Rows[dgvHISDirectoryRow].Cells["itemCode"].Value;    //HIS编码
            mapRecord.HISName = dgvHISDirectory.Rows[dgvHISDirectoryRow].Cells["itemDesc"].Value;    //HIS名称
            mapRecord.ChargeItemDr = hisDr["ID"];             //HIS目录字段ID
            mapRecord.DiretoryDr = centerDr["medInsuDirectoryID"];                                   //中心库目录ID
            mapRecord.State = 1;                                                                     //目录状态，0-失效，1-有效
            mapRecord.HisType = State; //目录类型，域-1：药品 2：诊疗项目 3：服务设施 4：医用材料 5：疾病与诊断
            mapRecord.HisTypeName = HisTypeName;
            mapRecord.InsuCode = dgvCenterDirectory.Rows[dgvCenterDirectory.CurrentRow.Index].Cells["Code"].Value;//医保编码
            mapRecord.InsuName = dgvCenterDirectory.Rows[dgvCenterDirectory.CurrentRow.Index].Cells["Name"].Value;//医保名称
            mapRecord.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");  //更新时间
            mapRecord.NationCode = nationCode;    //国家本位码
            mapRecord.NationName = dgvCenterDirectory.Rows[dgvCenterDirectory.CurrentRow.Index].Cells["Name"].Value;//目录名称NationName
            arr.Add(mapRecord);//添加一个对象到集合
            JObject query = new JObject();
            query.Add(new JProperty("params", arr));//添加一个参数params 
            query.Add("code", "09010040");
            InvokeHelper invokeHelper = new InvokeHelper();
            JObject resBody = invokeHelper.invokeInsuService(query.ToString(), "插入对照信息");
            // Success is only errorCode 0, and the reply's message is not shown in either case.
            if ((int)resBody["errorCode"] == 0)
            {
                dgvHISDirectory.Rows[dgvHISDirectoryRow].Cells["flag"].Value = "已对照";


            }
            else
            {
                dgvHISDirectory.Rows[dgvHISDirectoryRow].Cells["flag"].Value = "对照失败";
            }
        }
    }
}
