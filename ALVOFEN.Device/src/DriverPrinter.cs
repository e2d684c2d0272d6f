/*
 * Sends a list of PrintString lines to a named Windows printer through a PrintDocument. PrintOut
 * keeps the list in _listStr and starts printing. Printing raises PrintPage, and doc_PrintPage
 * reads that field to draw each entry's text and optional image from top to bottom. Print failures
 * are shown in a message box and are not passed to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;
using ALVOFEN.Utility;

namespace ALVOFEN.Device
{
    public class DriverPrinter
    {
        /// <summary>
        /// Set by PrintOut just before printing and read by doc_PrintPage, so each PrintOut call
        /// replaces the list the handler draws.
        /// </summary>
        private List<PrintString> _listStr;
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="printerName">打印机名称</param>
        /// <param name="listStr">打印内容</param>
        public void PrintOut(string printerName, List<PrintString> listStr)
        {
            // A missing printer name is thrown to the caller. An empty list just returns before
            // any document is created.
            if (string.IsNullOrEmpty(printerName))
            {
                throw new Exception("打印机未设置！");
            }
            if (listStr.Count == 0)
            {
                return;
            }
            _listStr = listStr;
            PrintDialog pdlg = null;
            PrintDocument doc = null;
            try
            {
                pdlg = new PrintDialog();
                doc = new PrintDocument();
                doc.DocumentName = "打印内容";
                doc.PrinterSettings.PrinterName = printerName;
                // Zero margins put MarginBounds at the page origin, which doc_PrintPage uses as
                // its starting point. StandardPrintController prints without a status dialog.
                doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                doc.PrintController = new StandardPrintController();
                doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
                pdlg.Document = doc;
                // Print raises PrintPage before it returns, so _listStr is drawn before the
                // finally block disposes the document.
                doc.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印异常:" + ex.Message, DeviceVar.AppName);
            }
            finally
            {
                if (doc != null)
                {
                    doc.Dispose();
                }
                if (pdlg != null)
                {
                    pdlg.Dispose();
                }
            }
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Lines stack downward from the top margin. HasMorePages is left false, so everything
            // is drawn on one page.
            float yPos = e.MarginBounds.Y;
            float itemHeight = 0;
            foreach (var item in _listStr)
            {
                itemHeight = item.Font.GetHeight();
                if (!string.IsNullOrEmpty(item.Text))
                {
                    e.Graphics.DrawString(item.Text, item.Font, new SolidBrush(item.ForeColor), e.MarginBounds.X, yPos);
                }
                if (item.DispplayImage != null
                    && item.DispplayImage.Width > 0
                    && item.DispplayImage.Height > 0)
                {
                    var imgx = 0;
                    var imgy = 0;
                    // An offset of (0,0) equals Point.Empty, so it acts the same as no offset.
                    if (item.ImagePoint != Point.Empty)
                    {
                        var ip = item.ImagePoint;
                        imgx = ip.X;
                        imgy = ip.Y;
                    }
                    e.Graphics.DrawImage(item.DispplayImage,
                        new Rectangle(e.MarginBounds.X + imgx,
                            imgy + (int)yPos,
                            item.DispplayImage.Width,
                            item.DispplayImage.Height),
                        new Rectangle(0, 0, item.DispplayImage.Width, item.DispplayImage.Height), GraphicsUnit.Pixel);
                    // Advances by the larger of image height and font line height. For example, a
                    // 60-high image on a 14-high line moves down 60.
                    if (item.DispplayImage.Height > itemHeight)
                    {
                        yPos += item.DispplayImage.Height;
                    }
                    else
                    {
                        yPos += itemHeight;
                    }
                }
                else
                {
                    yPos += itemHeight;
                }
            }
        }
    }
}
