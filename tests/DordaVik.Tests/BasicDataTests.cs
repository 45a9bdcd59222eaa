/*
 * Drives the BasicData maintenance dialog end to end through s.Call("AgentFun", ...). An Answer
 * callback finds controls by name, presses buttons, sets the current grid row and fires
 * context-menu items, then closes the form so the call can return. Each test starts from a fresh
 * StandIns: its server database is seeded before the call and queried afterwards to check
 * HB_DirectoryMapping, center_mapping, HB_MedInsuDirectory and the dictionary tables. Grid values
 * are copied into locals inside the callback, because the form is closed before the asserts run.
 * s.Messages is compared as a whole, so any extra recorded message fails a test.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// Each test opens the dialog once and ends it by closing the form. The reply always carries
    /// the exit prompt as errorMessage, even when every action succeeded.
    /// </summary>
    public class BasicDataTests
    {
        [Fact]
        public void TheCashierMapsAHisDrugToACentreEntryAndUploadsTheMapping()
        {
            // Disposing the StandIns at the end of the block releases what the test set up, so no
            // state reaches the next test.
            using (var s = new StandIns())
            {
                // The lambda runs while the dialog is open; the JObject comes back only after
                // f.Close.
                JObject r = s.Call("AgentFun", s.Input("BasicData", null), new Answer("BasicData", f =>
                {
                    Answer.Press(f, "btnQueryHISDirectory");                           // 全部药品
                    // Row indexes start at 0, so 1 is the second row.
                    Select(f, "dgvHISDirectory", 1);                                   // Y0002 注射用头孢呋辛钠
                    // The filter has to be set before the centre query, so the current centre row
                    // is one of the rows that match it.
                    Answer.Find(f, "tbCenterDirectoryFilter").Text = "阿莫";
                    Answer.Press(f, "btnQueryCenterDirectory");
                    // Mapping takes the current HIS row and the current centre row, so both
                    // selections must already be made.
                    Menu(f, "tsmiMapping");
                    ((RadioButton)Answer.Find(f, "rbMaped")).Checked = true;
                    // Querying again after ticking rbMaped loads the mapped rows, so the upload
                    // below acts on a row that now has a mapping.
                    Answer.Press(f, "btnQueryHISDirectory");
                    Menu(f, "ToolStripMenuItem_Upload");                               // 3301
                    f.Close();
                }));
                Assert.Equal("提示：已退出基础数据维护界面", (string)r["errorMessage"]);
                // One message in total, so the mapping step itself records none.
                Assert.Equal(new[] { "目录对照关系上传成功！" }, s.Messages);
                // Single fails on zero rows and on more than one, so the mapping step must insert
                // exactly one row.
                DataRow map = s.Server.Db.Query("select * from HB_DirectoryMapping").Rows.Cast<DataRow>().Single();
                // Every column goes through ToString, so numeric and text columns compare the same
                // way. HISCode Y0002 points at the centre code picked by the filter, with State
                // "1".
                Assert.Equal(new[] { "Y0002", "1", "XJ01CAA040A001010104459", "1", "1", "86900815000451" },
                    new[] { "HISCode", "HisType", "InsuCode", "DiretoryDr", "State", "NationCode" }.Select(c => map[c].ToString()));
                // The upload writes a server-side row keyed by the HIS code, holding the same
                // centre code with vali_flag "1".
                DataRow up = s.Server.Db.Query("select * from center_mapping where medins_list_codg='Y0002'").Rows.Cast<DataRow>().Single();
                Assert.Equal(new[] { "XJ01CAA040A001010104459", "101", "1" }, new[] { "med_list_codg", "list_type", "vali_flag" }.Select(c => up[c].ToString()));
            }
        }

        [Fact]
        public void CancellingUndoesAMappingAndItsUploadButNotAnUnmappedRowAndAnEmptyCentreQueryDoesNothing()
        {
            // The seed below is one mapping for Y0001 that is already uploaded: State "1" locally
            // and vali_flag "1" on the server.
            using (var s = new StandIns())
            {
                s.Server.Db.Exec("insert into HB_DirectoryMapping (HospitalDr, InterfaceDr, HISCode, HISName, ChargeItemDr, DiretoryDr, State, HisType, InsuCode, InsuName)"
                    + " values ('1', '1', 'Y0001', '左氧氟沙星滴眼液', '1', '1', '1', '1', 'XJ01CAA040A001010104459', '阿莫西林胶囊')");
                s.Server.Db.Exec("insert into center_mapping (fixmedins_code, medins_list_codg, list_type, med_list_codg, vali_flag) values ('H41010200001', 'Y0001', '101', 'XJ01CAA040A001010104459', '1')");
                // Filled inside the callback from the flag cell of the never-mapped row; after the
                // form closes the grid can no longer be read.
                string unmapped = null;
                // Starts true, so the final Assert.False passes only if the callback really ran
                // and saw neither a bound centre grid nor a visible LabExplain.
                bool centreQueried = true;
                s.Call("AgentFun", s.Input("BasicData", null), new Answer("BasicData", f =>
                {
                    ((RadioButton)Answer.Find(f, "rbMaped")).Checked = true;
                    Answer.Press(f, "btnQueryHISDirectory");
                    // The upload is cancelled before the mapping is, so the server row and the
                    // local row are both undone in the same pass.
                    Menu(f, "ToolStripMenuItem_CancelUpload");                         // 3302
                    Menu(f, "toolStripMenuItem2");                                     // 取消对照
                    ((RadioButton)Answer.Find(f, "rbAll")).Checked = true;
                    Answer.Press(f, "btnQueryHISDirectory");
                    // The grid is re-queried with rbAll first, so row 1 is the unmapped Y0002 and
                    // not a mapped row.
                    Select(f, "dgvHISDirectory", 1);                                   // Y0002, never mapped
                    Menu(f, "toolStripMenuItem2");
                    unmapped = Convert.ToString(((DataGridView)Answer.Find(f, "dgvHISDirectory")).Rows[1].Cells["flag"].Value);
                    // With every filter empty the query does nothing: no data source is bound and
                    // the explain label stays hidden.
                    Answer.Press(f, "btnQueryCenterDirectory");                        // every filter empty
                    centreQueried = ((DataGridView)Answer.Find(f, "dgvCenterDirectory")).DataSource != null || Answer.Find(f, "LabExplain").Visible;
                    f.Close();
                }));
                // The failed cancel on Y0002 leaves no message; it shows only in the grid's flag
                // cell.
                Assert.Equal(new[] { "目录对照撤销成功！" }, s.Messages);
                // Cancelling the upload keeps the server row and sets vali_flag to "0".
                Assert.Equal("0", s.Server.Db.Query("select vali_flag from center_mapping where medins_list_codg='Y0001'").Rows[0][0]);
                DataRow map = s.Server.Db.Query("select * from HB_DirectoryMapping").Rows.Cast<DataRow>().Single();
                // Cancelling the mapping also keeps the row: InsuCode becomes empty and State
                // becomes "0".
                Assert.Equal(new[] { "Y0001", "0", "" }, new[] { "HISCode", "State", "InsuCode" }.Select(c => map[c].ToString()));
                Assert.Equal("取消失败", unmapped);
                Assert.False(centreQueried);
            }
        }

        [Fact]
        public void TheCatalogueGoesOutAsAnInFileAndComesBackFromTheOutFiles()
        {
            using (var s = new StandIns())
            {
                // D:\MLDR is D:/MLDR under the working directory with MONO_IOMAP; the centre client's .out files are GB2312
                string dir = Path.Combine(s.Dir, "D:", "MLDR");
                Directory.CreateDirectory(dir);
                // The .out files are written, and yp.in read back, in the same GB2312 encoding the
                // comment above describes.
                Encoding gb = Encoding.GetEncoding("gb2312");
                // One pipe-separated drug line: the first field is the HIS code and the third the
                // centre code, as the asserts on the mapping and directory rows show.
                File.WriteAllText(Path.Combine(dir, "yp.out"), "Y0003|玻璃酸钠滴眼液|XS01XAB001A001010100001|玻璃酸钠滴眼液|0.1%*5ml|支|36.00\r\n", gb);
                // One dictionary line; its third and fourth fields become Code "05" and Descripts
                // "颗粒剂" under HBDictionary_Dr "4", as the last assert shows.
                File.WriteAllText(Path.Combine(dir, "zddc.out"), "AKA070|剂型|05|颗粒剂\r\n", gb);
                // The call is wrapped in s.InDir, so the dialog's relative file paths land under
                // s.Dir.
                s.InDir(() => s.Call("AgentFun", s.Input("BasicData", null), new Answer("BasicData", f =>
                {
                    // Export writes yp.in, and import then reads yp.out; tab 2 is selected before
                    // btnImportDC reads zddc.out.
                    Answer.Press(f, "btnExport");
                    Answer.Press(f, "btnImport");
                    ((TabControl)Answer.Find(f, "tabControl1")).SelectedIndex = 2;
                    Answer.Press(f, "btnImportDC");
                    f.Close();
                })));
                // One success message for each of the three file steps, in the order they ran.
                Assert.Equal(new[] { "【药品】医保目录【全部】信息导出成功", @"导入【药品】D:\MLDR\yp.out文件成功！", "导入医保字典out文件成功！" }, s.Messages);
                // Y0001 goes out with an empty third field, since it has no centre code yet.
                Assert.Equal("Y0001|左氧氟沙星滴眼液||5ml:24.4mg|支|18.50", File.ReadLines(Path.Combine(dir, "yp.in"), gb).First());
                DataRow dirRow = s.Server.Db.Query("select * from HB_MedInsuDirectory where Code='XS01XAB001A001010100001'").Rows.Cast<DataRow>().Single();
                Assert.Equal(new[] { "1", "玻璃酸钠滴眼液" }, new[] { "HisType", "Name" }.Select(c => dirRow[c].ToString()));
                // The imported line adds a directory row and a mapping row; the mapping's
                // DiretoryDr points at the new directory row's ID.
                DataRow map = s.Server.Db.Query("select * from HB_DirectoryMapping").Rows.Cast<DataRow>().Single();
                Assert.Equal(new[] { "Y0003", "XS01XAB001A001010100001", dirRow["ID"].ToString(), "1" }, new[] { "HISCode", "InsuCode", "DiretoryDr", "State" }.Select(c => map[c].ToString()));
                Assert.Equal(1, s.Server.Db.Query("select * from HB_DictionaryDataDetail where HBDictionary_Dr='4' and Code='05' and Descripts='颗粒剂'").Rows.Count);
            }
        }

        [Fact]
        public void TheDictionaryTabTakesTheHisChargeTypesMapsOneAndCancelsIt()
        {
            using (var s = new StandIns())
            {
                // Both locals are set in the callback, because the charge-type grids and the
                // mapping row change before the form closes.
                int hisRows = 0;
                string mapped = null;
                s.Call("AgentFun", s.Input("BasicData", null), new Answer("BasicData", f =>
                {
                    ((TabControl)Answer.Find(f, "tabControl1")).SelectedIndex = 2;     // 收费类别
                    Answer.Press(f, "btn_InsertDr");                                   // 06010114 → 09010040, unmapped
                    // Read right after btn_InsertDr, before any mapping, so 8 counts the HIS
                    // charge types as loaded.
                    hisRows = ((DataGridView)Answer.Find(f, "dgv_RelationShipDr")).RowCount;
                    Answer.Press(f, "btnMedInsuDr");                                   // 09010014: AKA063
                    Select(f, "dgv_RelationShipDr", 1);                                // 02 中成药费
                    Select(f, "dgv_InsuDr", 2);                                        // 03 检查费
                    Answer.Press(f, "btnMap");
                    // Captured between btnMap and btnCancelMap; the final assert can only see the
                    // state after the cancel.
                    mapped = string.Join(",", s.Server.Db.Query("select InsuCode, State from HB_DirectoryMapping where HisType='63' and HISCode='02'").Rows[0].ItemArray);
                    Answer.Press(f, "btnCancelMap");
                    f.Close();
                }));
                // Neither mapping nor cancelling a charge type records a message.
                Assert.Empty(s.Messages);
                Assert.Equal(8, hisRows);
                Assert.Equal("03,1", mapped);
                // The cancel keeps the HisType 63 row for HISCode 02, with InsuCode empty and
                // State "0".
                Assert.Equal(new object[] { "", "0" }, s.Server.Db.Query("select InsuCode, State from HB_DirectoryMapping where HisType='63' and HISCode='02'").Rows[0].ItemArray);
            }
        }

        [Fact]
        public void SortedGridsMapUploadUpdateAndCancelTheSelectedRowAndAnEditKeepsTheCategory()
        {
            using (var s = new StandIns())
            {
                // Y0001 is seeded as mapped and uploaded, so the mapped view holds two rows and
                // the selection decides which one the menus act on.
                s.Server.Db.Exec("insert into HB_DirectoryMapping (HospitalDr, InterfaceDr, HISCode, HISName, ChargeItemDr, DiretoryDr, State, HisType, InsuCode, InsuName)"
                    + " values ('1', '1', 'Y0001', '左氧氟沙星滴眼液', '1', '1', '1', '1', 'XJ01CAA040A001010104459', '阿莫西林胶囊')");
                s.Server.Db.Exec("insert into center_mapping (fixmedins_code, medins_list_codg, list_type, med_list_codg, vali_flag) values ('H41010200001', 'Y0001', '101', 'XJ01CAA040A001010104459', '1')");
                // This sets the category that the btnUpdate edit below must leave as "甲类".
                s.Server.Db.Exec("update HB_MedInsuDirectory set CategoryName='甲类' where Code='XN02BEA015A001010100155'");
                string mapped = null, dictMapped = null;
                s.Call("AgentFun", s.Input("BasicData", null), new Answer("BasicData", f =>
                {
                    // The finally makes sure the form is closed even when a step throws, so s.Call
                    // can return and the failure shows up.
                    try
                    {
                        Answer.Press(f, "btnQueryHISDirectory");
                        // The descending sort on itemCode puts Y0004 first, so the mapping must
                        // follow the row shown on screen and not its place in the data source.
                        SortAndSelectFirst(f, "dgvHISDirectory", "itemCode");                   // Y0004 盐酸二甲双胍片
                        Answer.Find(f, "tbInsuCode").Text = "X";
                        Answer.Press(f, "btnQueryCenterDirectory");
                        SortAndSelectFirst(f, "dgvCenterDirectory", "Code");                    // XN02… 对乙酰氨基酚片
                        Menu(f, "tsmiMapping");
                        // Reads the internal IDs here; they are checked later against the IDs of
                        // HIS_Item Y0004 and directory XN02BEA015A001010100155.
                        mapped = string.Join(",", s.Server.Db.Query("select ChargeItemDr, DiretoryDr from HB_DirectoryMapping where HISCode='Y0004'").Rows[0].ItemArray);
                        ((RadioButton)Answer.Find(f, "rbMaped")).Checked = true;
                        // Sorted again in descending order, Y0004 comes before Y0001. Upload and
                        // cancel-upload act on Y0004, and Y0001 keeps vali_flag "1".
                        Answer.Press(f, "btnQueryHISDirectory");                               // Y0001, Y0004
                        SortAndSelectFirst(f, "dgvHISDirectory", "itemCode");
                        Menu(f, "ToolStripMenuItem_Upload");                                   // 3301
                        Menu(f, "ToolStripMenuItem_CancelUpload");                             // 3302
                        Menu(f, "tlpmp_NationInfo");                                           // 更新国家编码
                        Menu(f, "toolStripMenuItem2");                                         // 取消对照
                        Answer.Find(f, "tbInsuCode").Text = "XN02";
                        // The extra Answer.Click on AddMedInsuDirectory's btnYes confirms the edit
                        // dialog, which shows the code typed into tbInsuCode.
                        Answer.Press(f, "btnUpdate");                                          // 修改 → OK unchanged
                        ((TabControl)Answer.Find(f, "tabControl1")).SelectedIndex = 2;
                        Answer.Press(f, "btn_InsertDr");
                        Answer.Press(f, "btnMedInsuDr");
                        // On both charge-type grids the descending sort puts the last code first,
                        // so btnMap maps 08 to 09.
                        SortAndSelectFirst(f, "dgv_RelationShipDr", "HISCode");                 // 08 诊查费
                        SortAndSelectFirst(f, "dgv_InsuDr", "Code");                            // 09 西药费
                        Answer.Press(f, "btnMap");
                        dictMapped = string.Join(",", s.Server.Db.Query("select HISCode, InsuCode from HB_DirectoryMapping where HisType='63' and State='1'").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]));
                        Answer.Press(f, "btnCancelMap");
                    }
                    finally { f.Close(); }
                }), Answer.Click("AddMedInsuDirectory", "btnYes"));
                // One message each for upload, cancel-upload, the national-code update and the
                // edit, in that order; mapping and the dictionary steps add none.
                Assert.Equal(new[] { "目录对照关系上传成功！", "目录对照撤销成功！", "国家编码更新成功", "修改成功" }, s.Messages);
                string his4 = s.Server.Db.Query("select ID from HIS_Item where Code='Y0004'").Rows[0][0].ToString();
                string dir = s.Server.Db.Query("select ID from HB_MedInsuDirectory where Code='XN02BEA015A001010100155'").Rows[0][0].ToString();
                Assert.Equal(his4 + "," + dir, mapped);
                Assert.Equal(new object[] { "XN02BEA015A001010100155", "0" }, s.Server.Db.Query("select med_list_codg, vali_flag from center_mapping where medins_list_codg='Y0004'").Rows[0].ItemArray);
                Assert.Equal("1", s.Server.Db.Query("select vali_flag from center_mapping where medins_list_codg='Y0001'").Rows[0][0]);
                // Ordered by HISCode. Y0004's cancel clears InsuCode and sets State "0", while the
                // seeded Y0001 stays mapped.
                Assert.Equal(new[] { "Y0001,1,XJ01CAA040A001010104459", "Y0004,0," },
                    s.Server.Db.Query("select HISCode, State, InsuCode from HB_DirectoryMapping where HisType='1' order by HISCode").Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));
                Assert.Equal("甲类", s.Server.Db.Query("select CategoryName from HB_MedInsuDirectory where Code='XN02BEA015A001010100155'").Rows[0][0]);
                Assert.Equal("08:09", dictMapped);
                // After btnCancelMap no HisType 63 row is still active or keeps a centre code.
                Assert.Equal(0, s.Server.Db.Query("select * from HB_DirectoryMapping where HisType='63' and (State='1' or InsuCode<>'')").Rows.Count);
            }
        }

        [Fact]
        public void TheDialogOpensForAHisWithoutDrugsAndMappingThenAsksForTheHisQuery()
        {
            using (var s = new StandIns())
            {
                // Removes every drug item, so the HIS grid opens with no rows.
                s.Server.Db.Exec("delete from HIS_Item where Type='drugs'");
                // Starts at -1, so the assert of 0 proves the grid was actually read.
                int rows = -1;
                JObject r = s.Call("AgentFun", s.Input("BasicData", null), new Answer("BasicData", f =>
                {
                    try
                    {
                        rows = ((DataGridView)Answer.Find(f, "dgvHISDirectory")).RowCount;
                        // Mapping with nothing selected records the "请查询HIS目录" prompt and does not
                        // throw.
                        Menu(f, "tsmiMapping");
                    }
                    finally { f.Close(); }
                }));
                Assert.Equal("提示：已退出基础数据维护界面", (string)r["errorMessage"]);
                Assert.Equal(0, rows);
                Assert.Equal(new[] { "请查询HIS目录" }, s.Messages);
            }
        }

        // 右键菜单项
        static void Menu(Form f, string item)
        {
            ((ToolStripItem)f.GetType().GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
        }

        // 点列头降序排序后选中第一行
        static void SortAndSelectFirst(Form f, string grid, string column)
        {
            var g = (DataGridView)Answer.Find(f, grid);
            // The sort runs on the bound grid itself, so Rows[0] is the first row shown after
            // sorting.
            g.Sort(g.Columns[column], System.ComponentModel.ListSortDirection.Descending);
            // Setting CurrentCell is the selection that the menus and buttons read.
            g.CurrentCell = g.Rows[0].Cells[column];
        }

        static void Select(Form f, string grid, int row)
        {
            var g = (DataGridView)Answer.Find(f, grid);
            // Cell 1 of the given row becomes current; row is zero-based.
            g.CurrentCell = g.Rows[row].Cells[1];
        }
    }
}
