/*
 * Exports the rows of the HIS settlement grid to a tab-separated text file, zips it, sends the zip
 * to the center as a JSON array of signed byte values (service 9101), and requests detail
 * reconciliation (3202), download (9102), unzipping and import of the center's result file. The
 * menu handlers share the form fields txtName, txtPath, finalAchPath and jo9102Rtn. They must run
 * in order: export sets the name and path, compress sets finalAchPath for the upload and
 * ZIP-to-signed handlers, and download fills jo9102Rtn for unzip. exportAndCompress and
 * uploadFileToCenter do the same work without message boxes and return 0 or -1 with the error text
 * in their out parameter.
 */
using Newtonsoft.Json.Linq;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using static DordaVik.Variables.Global;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        /// <summary>
        /// Builds a folder named after fileName inside filePath and appends content as one line to
        /// fileName.txt inside it, creating folder and file first when absent. With filePath "D"
        /// and fileName "N", the text goes to D\N\N.txt. That folder is what the compress step zips
        /// into D\N.zip.
        /// </summary>
        public static void writeToTxt(string content, string filePath, string fileName)
        { //string filePath表示txt文件需要放置的资料夹名称，fileName表示txt文件名，不包括后缀。
            //路径
            string targetPath = filePath + "\\" + fileName;

            //没有此路径，则创建
            if (!Directory.Exists(targetPath))
            {
                DirectoryInfo directoryInfo = Directory.CreateDirectory(targetPath);
            }

            // 次路径不是文件路径而是文件夹路径，这里事先定义一个文件路径
            string filePathName = targetPath + "\\" + fileName + ".txt";

            // 判断文件存在  
            if (!File.Exists(filePathName))
            {
                FileStream file = File.Create(filePathName);
                file.Close();
            }

            // 写入txt文件  
            FileStream fileStream = new FileStream(filePathName, FileMode.Append, FileAccess.Write);

            StreamWriter sw = new StreamWriter(fileStream);
            sw.WriteLine(content);
            sw.Close();
            fileStream.Close();

        }

        /// <summary>
        /// Reads a whole file into memory; on any failure, such as a missing path, it returns an
        /// empty array instead of throwing. The finally block closes the stream on both paths.
        /// </summary>
        public static byte[] ReadFileToByte(string fileName)
        {

            FileStream fileStream = null;
            byte[] bytes = new byte[0];

            try
            {
                fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader binaryReader = new BinaryReader(fileStream);
                binaryReader.BaseStream.Seek(0, SeekOrigin.Begin); //文件起始第一个bit;
                bytes = binaryReader.ReadBytes((int)binaryReader.BaseStream.Length); //整个的字节长度
                return bytes;
            }
            catch
            {
                return bytes;
            }
            finally
            {
                if (fileStream != null) fileStream.Close();
            }

        }

        /// <summary>
        /// Writes each byte as a signed decimal followed by a comma, so bytes 0x50 and 0xC8 become
        /// "80,-56,". Trim removes only whitespace, so the trailing comma stays. Callers wrap the
        /// result in brackets to parse it as a JSON array.
        /// </summary>
        public string byteArrayToDecString(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sb.Append(((sbyte)data[i]).ToString() + ",");
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Returns 0 on success; on any exception it shows the message and returns -1.
        /// </summary>
        private int HISDetailDataExport(string filePath, string fileName)
        {
            try
            {
                DataTable dt = (DataTable)dgvHisSettlRec.DataSource;
                string content = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string chekFlag = "";
                    // A ValidFlag of "-1" is written as check flag 1; every other value is written
                    // as 0.
                    if (dt.Rows[i]["ValidFlag"].ToString() == "-1")
                        chekFlag = "1";
                    else
                        chekFlag = "0";
                    // Each row is put in front of the text built so far, so the file lists the
                    // grid rows from last to first. Each row starts with "\r\n" and has seven
                    // tab-separated fields.
                    content = "\r\n" + dt.Rows[i]["SettlementID"].ToString() + "\t" + dt.Rows[i]["MdtrtID"].ToString() + "\t" + dt.Rows[i]["PersonnelNO"].ToString() + "\t" + dt.Rows[i]["Sumamt"].ToString() + "\t" + dt.Rows[i]["FundPaySumamt"].ToString() + "\t" + dt.Rows[i]["AccountPaySumamt"].ToString() + "\t" + chekFlag + content;
                }
                // Drops the leading "\r\n" of the first record. With an empty table the content is
                // "", so Remove throws and the method returns -1.
                string trueContent = content.Remove(0, 2); //得到content
                writeToTxt(trueContent, filePath, fileName); //路径，文件名
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
        }

        private void tsmExport_Click(object sender, EventArgs e) //导出文件
        {
            // An 18-digit timestamp down to ten-thousandths of a second, so each export gets a new
            // folder and file name. Compress and upload read these two fields later.
            txtName = DateTime.Now.ToString("yyyyMMddHHmmssffff");
            txtPath = currentDirectory + "\\Download";
            if (HISDetailDataExport(txtPath, txtName) != 0)  //路径，文件名
                MessageBox.Show("导出TXT失败！");
            else
                MessageBox.Show("导出TXT成功！");
        }

        /// <summary>
        /// The folder to zip comes from txtPath and txtName, so export must run first.
        /// CreateFromDirectory throws if the zip already exists.
        /// </summary>
        private void tsmCompress_Click(object sender, EventArgs e) //压缩
        {
            //生成压缩文件,ZIP格式
            string sPath = txtPath + "\\" + txtName; //sPath表示要压缩的文件夹,包括文件夹
            finalAchPath = sPath + ".zip"; //finalAchPath表示压缩后的文件
            ZipFile.CreateFromDirectory(sPath, finalAchPath);
            MessageBox.Show("将TXT压缩为ZIP成功！");

        }

        /// <summary>
        /// Writes the zip's signed-byte text to the log so it can be checked against what the
        /// upload sends.
        /// </summary>
        private void tsmZIPToSDec_Click(object sender, EventArgs e) //ZIP转有符号整型数组
        {
            byte[] zipBytes = ReadFileToByte(finalAchPath);
            string decString = byteArrayToDecString(zipBytes);
            Global.writeLog(decString);
            MessageBox.Show("ZIP转为有符号整数成功！");

        }

        /// <summary>
        /// Sends the zip made by the compress step (finalAchPath) as a JSON array of signed bytes,
        /// along with its file name and the institution code. The same file name is also stored in
        /// Global.inf.fileName.
        /// </summary>
        private void tsmUploadZIP_Click(object sender, EventArgs e) //9101：文件上传
        {
            string errMsg = "";

            byte[] zipBytes = ReadFileToByte(finalAchPath);
            string OutString = "[" + byteArrayToDecString(zipBytes) + "]";

            JObject fsUploadIn = new JObject();
            fsUploadIn.Add("in", JArray.Parse(OutString));
            fsUploadIn.Add("filename", txtName + ".zip");
            Global.inf.fileName = txtName + ".zip";
            fsUploadIn.Add("fixmedins_code", Global.inf.hospitalNO);

            JObject middle = new JObject();
            middle.Add("fsUploadIn", fsUploadIn);

            InvokeHelper invokeHelper = new InvokeHelper();
            JObject jo9101Rtn = invokeHelper.invokeCenterService("9101", JsonHelper.setCenterInpar("9101", middle.ToString()));

            if (JsonHelper.parseCenterRtnValue(jo9101Rtn, out errMsg) != 0)
            {
                errMsg = JsonHelper.setExceptionJson(-1, "【9101】文件上传失败", errMsg).ToString();
                MessageBox.Show(errMsg);
            }
            else
            {
                MessageBox.Show("【9101】文件上传成功");
            }
        }

        /// <summary>
        /// The manual 3202 request uses the currently selected summary row. Its file_qury_no is
        /// parsed from tbTmp as a JSON object, so that text must be valid JSON or JObject.Parse
        /// throws.
        /// </summary>
        private void tsm3202_Click(object sender, EventArgs e)
        {
            string errMsg = "";

            DataTable dt = (DataTable)dgvSettlSummary.DataSource;
            // Maps the grid's current row back to its index in the bound DataTable. This works
            // only when the grid is bound to a DataTable and a row is selected.
            int index = dt.Rows.IndexOf(((DataRowView)dgvSettlSummary.CurrentRow.DataBoundItem).Row);
            MessageBox.Show(dt.Rows[index]["clr_type"].ToString());

            dynamic fsFileCheckIn = new JObject();
            fsFileCheckIn.file_qury_no = JObject.Parse(tbTmp.Text);
            fsFileCheckIn.clr_type = dt.Rows[index]["clr_type"].ToString();
            fsFileCheckIn.setl_optins = dt.Rows[index]["setl_optins"].ToString();
            fsFileCheckIn.stmt_begndate = dpST.Value.ToString("yyyy-MM-dd HH:mm:ss");
            fsFileCheckIn.stmt_enddate = dpED.Value.ToString("yyyy-MM-dd HH:mm:ss");
            //02费用总额
            fsFileCheckIn.medfee_sumamt = dt.Rows[index]["medfee_sumamt"].ToString();

            //29基金支付总额
            fsFileCheckIn.fund_pay_sumamt = dt.Rows[index]["fund_pay_sumamt"].ToString();
            //62现金支付金额
            fsFileCheckIn.cash_payamt = dt.Rows[index]["cash_payamt"].ToString();
            //医药机构结算笔数
            fsFileCheckIn.fixmedins_setl_cnt = dt.Rows[index]["fixmedins_setl_cnt"].ToString();

            JObject middle = new JObject();
            middle.Add("data", fsFileCheckIn);

            InvokeHelper invokeHelper = new InvokeHelper();
            JObject jo3202Rtn = invokeHelper.invokeCenterService("3202", JsonHelper.setCenterInpar("3202", middle.ToString()));

            if (JsonHelper.parseCenterRtnValue(jo3202Rtn, out errMsg) != 0)
            {
                errMsg = JsonHelper.setExceptionJson(-1, "【3202】医保明细对账失败", errMsg).ToString();
                MessageBox.Show(errMsg);
            }
            else
            {
                MessageBox.Show("【3202】医保明细对账成功");
            }
        }

        /// <summary>
        /// The query number comes from tbTmp, with doubled backslashes collapsed before JSON
        /// parsing. The reply is kept in jo9102Rtn for the unzip step. It is checked with
        /// parseIrisRtnValue, not the center parser, because DownloadCenterFile returns its own
        /// result.
        /// </summary>
        private void tsmDownload_Click(object sender, EventArgs e)
        {
            string errMsg = "";

            JObject fsDownloadIn = new JObject();
            fsDownloadIn.Add("file_qury_no", JObject.Parse(tbTmp.Text.Replace("\\\\", @"\")));
            fsDownloadIn.Add("filename", txtName + ".zip");
            fsDownloadIn.Add("fixmedins_code", Global.inf.hospitalNO);

            JObject middle = new JObject();
            middle.Add("fsDownloadIn", fsDownloadIn);

            InvokeHelper invokeHelper = new InvokeHelper();
            jo9102Rtn = invokeHelper.DownloadCenterFile(JsonHelper.setCenterInpar("9102", middle).ToString()); //中心返回文件本身，存入Download，返回filePath

            if (JsonHelper.parseIrisRtnValue(jo9102Rtn, out errMsg) != 0)
            {
                errMsg = JsonHelper.setExceptionJson(-1, "【9102】文件下载失败", errMsg).ToString();
                MessageBox.Show(errMsg);
            }
            else
            {
                MessageBox.Show("【9102】文件下载成功");
            }
        }

        /// <summary>
        /// Extracts the file saved by the download step, read from jo9102Rtn["filePath"], into the
        /// Download folder under the process's current directory. Download must therefore run
        /// first, or jo9102Rtn holds no result.
        /// </summary>
        private void tsmUnCompress_Click(object sender, EventArgs e)
        {
            string fPath = jo9102Rtn["filePath"].ToString();
            string savePath = Environment.CurrentDirectory + "\\Download";
            string outPath = savePath;
            if (System.IO.File.Exists(outPath)) //如果文件存在则删除文件
            {
                System.IO.File.Delete(outPath);
            }
            ZipFile.ExtractToDirectory(fPath, savePath);
        }

        /// <summary>
        /// Loads a tab-separated result file, named in tbTmp, into dgvCenterSettlRec. The running
        /// line index is used as sn.
        /// </summary>
        private void tsmImport_Click(object sender, EventArgs e) //导入结果明细文件
        {
            GridViewSetter gs = new GridViewSetter();
            gs.SetHeaderTextOfDgvCenterSetlRec(dgvCenterSettlRec);
            string path = tbTmp.Text;
            string[] lines = System.IO.File.ReadAllLines(path);
            Global.writeLog(lines.ToString());
            DataTable DtTxt = new DataTable();//创建DataTable
            DtTxt.Columns.Add("sn", typeof(int));
            DtTxt.Columns.Add("psn_no", typeof(string));
            DtTxt.Columns.Add("mdtrt_id", typeof(string));
            DtTxt.Columns.Add("setl_id", typeof(string));
            DtTxt.Columns.Add("msgid", typeof(string));
            DtTxt.Columns.Add("stmt_rslt", typeof(string));
            DtTxt.Columns.Add("refd_setl_flag", typeof(string));
            DtTxt.Columns.Add("memo", typeof(string));
            DtTxt.Columns.Add("medfee_sumamt", typeof(string));
            DtTxt.Columns.Add("fund_pay_sumamt", typeof(string));
            DtTxt.Columns.Add("acct_pay", typeof(string));
            for (int k = 0; k < lines.Length; k++)
            {
                // The extra tab means a line with only nine fields still splits into ten parts,
                // with acct_pay left empty. A line with fewer than nine fields throws when the
                // missing index is read.
                string[] oneLine = (lines[k] + "\t").Split('\t');
                DataRow RowN = DtTxt.NewRow();
                RowN["sn"] = k;
                RowN["psn_no"] = oneLine[0];
                RowN["mdtrt_id"] = oneLine[1];
                RowN["setl_id"] = oneLine[2];
                RowN["msgid"] = oneLine[3];
                RowN["stmt_rslt"] = oneLine[4];
                RowN["refd_setl_flag"] = oneLine[5];
                RowN["memo"] = oneLine[6];
                RowN["medfee_sumamt"] = oneLine[7];
                RowN["fund_pay_sumamt"] = oneLine[8];
                RowN["acct_pay"] = oneLine[9];
                DtTxt.Rows.Add(RowN);//增加行
            }
            dgvCenterSettlRec.DataSource = DtTxt;
        }

        /// <summary>
        /// Runs the export and zip steps under a fresh timestamp name without touching txtName or
        /// txtPath. It returns the zip path, or -1 with the error text placed in zipPath.
        /// </summary>
        private int exportAndCompress(out string zipPath)
        {
            zipPath = "";
            try
            {
                string _txtName = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                string _txtPath = currentDirectory + "\\Download";
                HISDetailDataExport(_txtPath, _txtName); //导出

                string sPath = _txtPath + "\\" + _txtName;
                zipPath = sPath + ".zip"; //返回值
                ZipFile.CreateFromDirectory(sPath, zipPath); //压缩
                return 0;
            }
            catch (Exception ex)
            {
                zipPath = "exportAndCompress:" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// The upload's file name comes from the txtName field, not from zipPath, so the caller
        /// must set txtName to the zip's base name first. On success the center's
        /// output.file_qury_no is returned; on failure the error text takes its place.
        /// </summary>
        private int uploadFileToCenter(string zipPath, out string file_qury_no) //上传
        {
            string errMsg = "";
            try
            {
                byte[] zipBytes = ReadFileToByte(zipPath);
                string OutString = "[" + byteArrayToDecString(zipBytes) + "]";

                JObject fsUploadIn = new JObject();
                fsUploadIn.Add("in", JArray.Parse(OutString));
                fsUploadIn.Add("filename", txtName + ".zip");
                fsUploadIn.Add("fixmedins_code", Global.inf.hospitalNO);

                JObject middle = new JObject();
                middle.Add("fsUploadIn", fsUploadIn);

                InvokeHelper invokeHelper = new InvokeHelper();
                JObject jo9101Rtn = invokeHelper.invokeCenterService("9101", JsonHelper.setCenterInpar("9101", middle.ToString()));

                if (JsonHelper.parseCenterReturnJson(jo9101Rtn, out errMsg) != 0)
                {
                    file_qury_no = errMsg;
                    return -1;
                }

                file_qury_no = JsonHelper.getDestValue(jo9101Rtn, "output.file_qury_no");
                return 0;
            }
            catch (Exception ex)
            {
                file_qury_no = "uploadFileToCenter:" + ex.Message;
                return -1;
            }
        }

        
    }
}
