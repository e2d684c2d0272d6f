/*
 * Fills an RDLC template with a header object and detail data, then previews, prints or exports it
 * through a ReportViewer. Print checks the inputs, reads the template XML for the first dataset
 * name and the declared parameter names, turns matching header properties into report parameters,
 * binds everything to a viewer and then acts on functionNo. The reportPrms field is shared state:
 * PrintCheck (through ParamtersCheck) fills it and SetReceiptData reads it, so the check must run
 * before the data is set on the same instance. PrtDesign does the same check but passes the work
 * to PrintFrm.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ALVOFEN.Base;
using System.Drawing;
using System.IO;
using ALVOFEN.Main.Common;
using ALVOFEN.WinControl.BaseForm;

namespace ALVOFEN.Main.Print.RdlDesign
{
    /// <summary>
    /// Holds the parameter list from the last check, so one instance carries state between the
    /// check and binding steps of a single print.
    /// </summary>
    public class ReportPrint
    {
        /// <summary>
        /// 单据打印
        /// </summary>
        /// <param name="headData">表头数据;</param>
        /// <param name="detailDatadt">表身数据;</param>
        /// <param name="templatePath">模板路径;</param>
        /// <param name="functionNo">
        /// 预览:0 
        /// 打印:1
        /// 导出excel:2
        /// 导出pdf:3
        /// </param>
        /// <param name="frmParent">父窗体;</param>
        public void Print(object headData, object detailDatadt, string templatePath, int functionNo, Form frmParent)
        {
            // The whole job runs inside this delegate so that Invoke at the end creates the form
            // and viewer on the parent form's UI thread.
            EventHandler handler = delegate
            {
                // Besides validating, this call refills reportPrms, which SetReceiptData reads
                // further down.
                RutModel<bool> chkRet = PrintCheck(headData, detailDatadt, templatePath);
                if (!chkRet.Isuccess)
                {
                    MessageBox.Show(chkRet.Msg);
                    return;
                }

                //窗体
                FrmChild frm = new FrmChild();
                ReportViewer rv = new ReportViewer();

                // The viewer binds the detail data under this name, so it must match the first
                // DataSet declared in the template.
                RutModel<string> dataSoruseNameRet = GetDataSoruseName(templatePath);

                if (!dataSoruseNameRet.Isuccess)
                {
                    MessageBox.Show(dataSoruseNameRet.Msg);
                    return;
                }

                //数据设置
                SetReceiptData(headData, detailDatadt, templatePath, dataSoruseNameRet.Data, rv);

                //属性
                frm.BackColor = Color.Wheat;
                frm.Text = "单据打印";
                // This size is replaced below by one taken from the parent window.
                frm.Size = new Size(800, 600);

                //控件
                frm.Controls.Add(rv);

                //窗体
                frm.Size = new Size(frmParent.Size.Width - 40, frmParent.Size.Height - 40);
                frm.MaximizeBox = true;
                frm.FormBorderStyle = FormBorderStyle.Sizable;
                frm.StartPosition = FormStartPosition.CenterScreen;
                rv.Dock = DockStyle.Fill;

                // Case 0 shows the viewer modally. Cases 1 to 3 act once the viewer raises
                // RenderingComplete. Cases 2 and 3 never show frm. Any other value builds the
                // viewer but shows nothing.
                switch (functionNo)
                {
                    case 0:
                        //预览
                        frm.ShowDialog(frmParent);
                        break;
                    case 1:
                        //打印
                        rv.RenderingComplete += delegate(object sender, RenderingCompleteEventArgs e)
                        {
                            // The child is shown non-modally before the print dialog opens from
                            // the rendered viewer.
                            frm.Show(frmParent);
                            (sender as ReportViewer).PrintDialog();
                        };
                        break;
                    case 2:
                        //导出Excel
                        rv.RenderingComplete += delegate(object sender, RenderingCompleteEventArgs e)
                        {
                            Export(sender, ExprotFileType.Excel, "Excel 97-2003 工作博(*.xls)|*.xls");
                        };
                        break;
                    case 3:
                        rv.RenderingComplete += delegate(object sender, RenderingCompleteEventArgs e)
                        {
                            Export(sender, ExprotFileType.PDF, "PDF(*.pdf)|*.pdf");
                        };
                        break;
                }
            };

            // An exception inside the delegate comes back through Invoke and is only logged by
            // message. The caller gets no error and no return value.
            try
            {
                frmParent.Invoke(handler);
            }
            catch (Exception ex)
            {
                LogMange.WriteException(ex.Message);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileType"></param>
        /// <param name="fileFilter"></param>
        private void Export(object sender, ExprotFileType fileType, string fileFilter)
        {
            Warning[] warnings;
            string[] streamids;
            string mimeType, encoding, extension;

            // The format name passed to Render is the enum member's name, "Excel" or "PDF". A null
            // device info string means default render settings.
            ReportViewer rvSender = sender as ReportViewer;
            //创建excel文档,注意filename - 必须指定扩展名 
            byte[] bytes = rvSender.LocalReport.Render(fileType.ToString(), null, out mimeType, out encoding, out extension, out streamids, out warnings);
            string strFilename = "";

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = fileFilter;

            // If the dialog is cancelled, the rendered bytes are discarded and nothing is written.
            if (dialog.ShowDialog() != DialogResult.OK)
            { }
            else
            {
                strFilename = dialog.FileName;
                // FileMode.Create overwrites a file that already exists at the chosen path.
                using (FileStream fs = new FileStream(strFilename, FileMode.Create))
                {
                    fs.Write(bytes, 0, bytes.Length);
                }
                if (MessageBox.Show("报表打印：\r\n " + fileType.ToString() + "导出成功!" + strFilename + "\r\n 是否立即打开？", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Opens the saved file with the application the shell associates with its
                    // extension.
                    System.Diagnostics.Process.Start(strFilename);
                }
            }
        }

        /// <summary>
        /// 打印设计界面
        /// </summary>
        /// <param name="file">模板目录</param>
        /// <param name="headData">表头数据行</param>
        /// <param name="detailData">表身数据表</param>
        /// <param name="parents">调用父窗体</param>
        /// <param name="functionNo">
        /// 预览:0 
        /// 打印:1
        /// 导出excel:2
        /// 导出pdf:3
        /// </param>
        /// <param name="resetTemplate">候选模板</param>
        /// <param name="templateType">模板类型 0:单据;1:报表</param>
        public void PrtDesign(string file, object headData, object detailData, Form parents, int functionNo, byte[] resetTemplate, string templateType)
        {
            try
            {
                // The form is built before the check, but it is only shown or used if the check
                // passes.
                PrintFrm frm = new PrintFrm(file, headData, detailData, resetTemplate, templateType);

                //打印前检查
                RutModel<bool> chkRet = PrintCheck(headData, detailData, file);
                if (!chkRet.Isuccess)
                {
                    MessageBox.Show(chkRet.Msg);
                    return;
                }

                //窗口参数设置
                frm.Size = new Size(parents.Size.Width - 40, parents.Size.Height - 40);
                // The parent is stored in Tag so PrintFrm can reach it.
                frm.Tag = parents;

                EventHandler handler = delegate
                {
                    frm.ShowDialog(parents);
                };

                // Only preview (0) is marshalled to the parent's thread and shown modally. Every
                // other value calls frm.Funcations directly on the calling thread, without showing
                // frm.
                switch (functionNo)
                {
                    case 0:
                        parents.Invoke(handler);
                        break;
                    default:
                        frm.Funcations(functionNo);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogMange.WriteException(ex.Message);
            }
        }

        /// <summary>
        /// Cleared and refilled by each ParamtersCheck, so it only ever holds the parameters from
        /// the most recent check.
        /// </summary>
        private List<ReportParameter> reportPrms = new List<ReportParameter>();

        /// <summary>
        /// 打印数据检查
        /// </summary>
        /// <param name="headData"></param>
        /// <param name="detailDatadt"></param>
        /// <param name="templatePath"></param>
        private RutModel<bool> PrintCheck(object headData, object detailDatadt, string templatePath)
        {
            // Failures accumulate rather than stopping at the first one. Each message starts with
            // a line break, and Isuccess ends false if any check fails.
            RutModel<bool> res = new RutModel<bool>() { Data = true, Isuccess = true, Msg = "" };

            if (headData == null)
            {
                res.Isuccess = false;
                res.Msg += "\r\n单头数据,不能为空.";
            }

            if (detailDatadt == null)
            {
                res.Isuccess = false;
                res.Msg += "\r\n列表数据,不能为空.";
            }

            //检查模板
            if (!File.Exists(templatePath))
            {
                res.Isuccess = false;
                res.Msg += string.Format("\r\n指定的模板路径[{0}]不存在.", templatePath);
            }

            //检查模板参数
            RutModel<bool> chkRes = ParamtersCheck(headData, templatePath);
            if (!chkRes.Isuccess)
            {
                res.Isuccess = false;
                res.Msg = res.Msg + "\r\n" + chkRes.Msg;
            }

            return res;
        }

        /// <summary>
        /// 获取数据源名称[Dataset  Name]
        /// </summary>
        /// <param name="rdlcPaht"></param>
        private RutModel<string> GetDataSoruseName(string rdlcPaht)
        {
            RutModel<string> res = new RutModel<string>() { Data = "", Isuccess = true, Msg = "" };

            XmlDocument doc = new XmlDocument();
            // With no resolver, the loaded template cannot pull in external DTDs or entities.
            doc.XmlResolver = null;
            try
            {
                doc.Load(rdlcPaht);
                XmlNamespaceManager xmlNsTable = new XmlNamespaceManager(doc.NameTable);
                // Only templates using this 2005 report-definition namespace match the XPath
                // queries. Templates with another namespace find no nodes and are reported as
                // malformed.
                xmlNsTable.AddNamespace("ns", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");

                // The [1] predicate takes the first DataSet. If that node has no Name attribute,
                // the indexer returns null, the access throws, and the catch below reports a
                // format error.
                XmlNodeList parameters = doc.SelectNodes("//ns:DataSets/ns:DataSet[1]", xmlNsTable);
                if (parameters.Count > 0)
                {
                    res.Data = parameters[0].Attributes["Name"].Value;
                }
                else
                {
                    res.Isuccess = false;
                    res.Msg += string.Format("指定的模板[{0}]格式有误.", rdlcPaht);
                }
            }
            catch (Exception ex)
            {
                res.Isuccess = false;
                res.Msg += string.Format("指定的模板[{0}]格式有误。错误信息：{1}", rdlcPaht,ex.Message);
            }

            return res;
        }

        /// <summary>
        /// 反获取参数
        /// </summary>
        /// <param name="rdlcPaht"></param>
        /// <returns></returns>
        private RutModel<List<string>> GetParameters(string rdlcPaht)
        {
            RutModel<List<string>> res = new RutModel<List<string>>() { Data = new List<string>(), Isuccess = true, Msg = "" };

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.Load(rdlcPaht);
                XmlNamespaceManager xmlNsTable = new XmlNamespaceManager(doc.NameTable);
                xmlNsTable.AddNamespace("ns", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");

                // A template that declares no ReportParameter at all is treated as malformed, so
                // PrintCheck fails for parameterless templates.
                XmlNodeList parameters = doc.SelectNodes("//ns:ReportParameters/ns:ReportParameter", xmlNsTable);
                if (parameters.Count > 0)
                {
                    foreach (XmlNode item in parameters)
                        res.Data.Add(item.Attributes["Name"].Value);
                }
                else
                {
                    res.Isuccess = false;
                    res.Msg += string.Format("指定的模板[{0}]格式有误.", rdlcPaht);
                }
            }
            catch (Exception ex)
            {
                res.Isuccess = false;
                res.Msg += string.Format("指定的模板[{0}]格式有误。错误信息：{1}", rdlcPaht,ex.Message);
            }

            return res;

        }

        /// <summary>
        /// 模板参数检查
        /// </summary>
        /// <param name="headData"></param>
        /// <param name="templatePath"></param>
        /// <returns></returns>
        private RutModel<bool> ParamtersCheck(object headData, string templatePath)
        {
            RutModel<bool> res = new RutModel<bool>() { Data = true, Isuccess = true, Msg = "" };

            // This runs before the parameter lookup, so a failed lookup leaves reportPrms empty
            // rather than holding values from an earlier template.
            reportPrms.Clear();
            RutModel<List<string>> getParamRes = GetParameters(templatePath);

            if (!getParamRes.Isuccess)
            {
                res.Isuccess = false;
                res.Msg = res.Msg + "\r\n" + getParamRes.Msg;
                return res;
            }

            if (headData != null)
            {
                // Only public properties are read. Names are matched exactly, case-sensitive,
                // against the template's parameter names, and header properties the template does
                // not declare are ignored.
                PropertyInfo[] headProperty = headData.GetType().GetProperties();
                foreach (var item in headProperty)
                {
                    if(getParamRes.Data.Contains(item.Name))
                    {
                        // Convert.ToString turns a null property value into an empty string, so a
                        // null still counts as a supplied parameter.
                        reportPrms.Add(new ReportParameter(item.Name, Convert.ToString(item.GetValue(headData, null))));
                    }

                }
            }

            // Every template parameter without a matching property is added to the message. For
            // example, template parameters A, B and C with a header that only has A give "缺少参数: B
            // C".
            foreach (var name in getParamRes.Data)
            {
                // Checks against the parameters collected into reportPrms in this call.
                if (!reportPrms.Exists(d => d.Name == name))
                {
                    res.Msg = res.Msg + " " + name;
                }
            }

            // The message stays empty only when every declared parameter was matched.
            if (res.Msg != "")
            {
                res.Isuccess = false;
                res.Msg = "缺少参数:" + res.Msg;
            }

            return res;
        }

        /// <summary>
        /// 数据设置
        /// </summary>
        /// <param name="headData">表头数据行</param>
        /// <param name="detailDatadt">明细数据</param>
        /// <param name="templatePath">模板路径</param>
        /// <param name="dataSoruseName">数据源名称</param>
        /// <param name="rv">报表viewer控件</param>
        private void SetReceiptData(object headData, object detailDatadt, string templatePath, string dataSoruseName, ReportViewer rv)
        {
            // The report path is set first so the definition is loaded before the data source and
            // parameters are applied. RefreshReport then starts the rendering that raises
            // RenderingComplete.
            rv.LocalReport.ReportPath = templatePath;
            // The detail data is passed through as an object, under the dataset name read from the
            // template.
            rv.LocalReport.DataSources.Add(new ReportDataSource(dataSoruseName, detailDatadt));
            rv.LocalReport.SetParameters(reportPrms.ToArray());
            rv.RefreshReport();
        }

        /// <summary>
        /// Member names are passed as LocalReport render format strings, so renaming a member
        /// changes the format requested.
        /// </summary>
        private enum ExprotFileType
        {
            Excel,
            PDF
        }
    }
}
