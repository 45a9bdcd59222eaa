/*
 * Builds the JSON input for one catalogue query, chosen by a numeric index, and hands back the
 * function number the caller sends it under. GetInput reads the form's text boxes when it is
 * called, so those boxes must already hold the wanted filter and paging values. Nothing is kept
 * between calls: each call fills a fresh object.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using System;
using System.Windows.Forms;

using DordaVik.Common;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        /// <summary>
        /// Index values outside 14 to 20 match no case, so funNo stays empty and an object with no
        /// properties is returned. A caller should check funNo before sending.
        /// </summary>
        private JObject GetInput(int Index, out string funNo)
        {
            // As an out parameter, funNo must be assigned on every path, and this empty default is
            // what an unmatched index produces.
            funNo = "";
            // Declared dynamic so that each assignment below adds a string property to the
            // JObject. JObject keeps insertion order, so the serialized body lists keys in the
            // order they are assigned here.
            dynamic simuObj = new JObject();

            switch (Index)
            {
                // Unused filters are sent as empty strings rather than left out, so every key is
                // present in the body.
                case 14:
                    funNo = "1304";
                    simuObj.med_list_codg = tbDirectoryCode.Text;
                    simuObj.genname_codg = "";
                    simuObj.drug_genname = "";
                    simuObj.drug_prodname = tbDircetoryName.Text;
                    simuObj.reg_name = "";
                    simuObj.tcmherb_name = "";
                    simuObj.mlms_name = "";
                    simuObj.vali_flag = "";
                    simuObj.rid = "";
                    simuObj.ver = "";
                    simuObj.ver_name = "";
                    simuObj.opt_begn_time = "";
                    simuObj.opt_end_time = "";
                    // updt_time, page_num and page_size are copied as raw text without parsing, so
                    // a non-numeric page box is sent unchanged as a string. Cases 15 to 19 end
                    // with this same three-key tail.
                    simuObj.updt_time = TexDate.Text;
                    simuObj.page_num = TexDQYS.Text;
                    simuObj.page_size = TexBYSJL.Text;
                    break;
                case 15:
                    funNo = "1312";
                    simuObj.query_date = "";
                    // Here the code box fills hilist_code rather than med_list_codg, and the name
                    // box fills hilist_name.
                    simuObj.hilist_code = tbDirectoryCode.Text;
                    simuObj.insu_admdvs = "";
                    simuObj.begndate = "";
                    simuObj.hilist_name = tbDircetoryName.Text;
                    simuObj.wubi = "";
                    simuObj.pinyin = "";
                    simuObj.med_chrgitm_type = "";
                    simuObj.chrgitm_lv = "";
                    simuObj.lmt_used_flag = "";
                    simuObj.list_type = "";
                    simuObj.med_use_flag = "";
                    simuObj.matn_used_flag = "";
                    simuObj.hilist_use_type = "";
                    simuObj.lmt_cpnd_type = "";
                    simuObj.vali_flag = "";
                    simuObj.updt_time = TexDate.Text;
                    simuObj.page_num = TexDQYS.Text;
                    simuObj.page_size = TexBYSJL.Text;
                    break;

                // Only the code box is read here; text in tbDircetoryName has no effect on this
                // request.
                case 16:
                    funNo = "1316";
                    simuObj.query_date = "";
                    simuObj.medins_list_codg = "";
                    simuObj.hilist_code = tbDirectoryCode.Text;
                    simuObj.list_type = "";
                    simuObj.insu_admdvs = "";
                    simuObj.begndate = "";
                    simuObj.vali_flag = "";
                    simuObj.updt_time = TexDate.Text;
                    simuObj.page_num = TexDQYS.Text;
                    simuObj.page_size = TexBYSJL.Text;
                    break;
                case 17:
                    funNo = "1317";
                    simuObj.query_date = "";
                    simuObj.fixmedins_code = "";
                    simuObj.medins_list_codg = "";
                    simuObj.medins_list_name = "";
                    simuObj.insu_admdvs = "";
                    simuObj.list_type = "";
                    // The code box goes into med_list_codg, while the institution-side code and
                    // name keys stay empty.
                    simuObj.med_list_codg = tbDirectoryCode.Text;
                    simuObj.begndate = "";
                    simuObj.vali_flag = "";
                    simuObj.updt_time = TexDate.Text;
                    simuObj.page_num = TexDQYS.Text;
                    simuObj.page_size = TexBYSJL.Text;
                    break;
                // Cases 18 and 19 send the same set of keys except for the two type keys that
                // follow hilist_code.
                case 18:
                    funNo = "1318";
                    simuObj.query_date = "";
                    simuObj.hilist_code = tbDirectoryCode.Text;
                    simuObj.hilist_lmtpric_type = "";
                    simuObj.overlmt_dspo_way = "";
                    simuObj.insu_admdvs = "";
                    simuObj.begndate = "";
                    simuObj.enddate = "";
                    simuObj.vali_flag = "";
                    simuObj.rid = "";
                    simuObj.tabname = "";
                    simuObj.poolarea_no = "";
                    simuObj.updt_time = TexDate.Text;
                    simuObj.page_num = TexDQYS.Text;
                    simuObj.page_size = TexBYSJL.Text;
                    break;
                case 19:
                    funNo = "1319";
                    simuObj.query_date = "";
                    simuObj.hilist_code = tbDirectoryCode.Text;
                    simuObj.selfpay_prop_psn_type = "";
                    simuObj.selfpay_prop_type = "";
                    simuObj.insu_admdvs = "";
                    simuObj.begndate = "";
                    simuObj.enddate = "";
                    simuObj.vali_flag = "";
                    simuObj.rid = "";
                    simuObj.tabname = "";
                    simuObj.poolarea_no = "";
                    simuObj.updt_time = TexDate.Text;
                    simuObj.page_num = TexDQYS.Text;
                    simuObj.page_size = TexBYSJL.Text;
                    break;
                case 20:
                    funNo = "1201";
                    simuObj.fixmedins_type = "1";
                    simuObj.fixmedins_name = TexYYMC.Text;
                    simuObj.fixmedins_code = "";
                    break;
            }

            // The dynamic value is a JObject at runtime, so it converts back to the declared
            // return type.
            return simuObj;
        }
    }
}
