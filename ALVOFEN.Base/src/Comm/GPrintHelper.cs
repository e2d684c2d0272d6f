/*
 * Queues print jobs and sends them to receipt printers from one background thread.
 * PrintContent(PrinterQueue) adds a job to a locked list and starts the thread on first use; the
 * thread takes the first job with status 0, prints it and records the outcome in a status code, a
 * transaction log and, for jobs with a keyword, a per-sheet print count. Printing goes either to
 * every printer listed in the printer-settings table or to the single printer described by common
 * parameters, and within that to a port printer or a driver printer. PrintFormat builds the text
 * lines of a receipt from the paper settings file and queues one job per configured copy.
 * CheckPrinter tests the same settings in advance and returns a message instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ALVOFEN.Device;
using System.IO;
using System.Threading;
using ALVOFEN.Base.Properties;
using ALVOFEN.Base.Comm;
using ALVOFEN.Utility;
using ALVOFEN.Base.Entity;
using ALVOFEN.Base.SqliteDal;

namespace ALVOFEN.Base.Comm
{
	/// <summary>
	/// 打印内容
	/// </summary>
	public class PrinterQueue : ICloneable
	{
		public String Title { get; set; }
		/// <summary>
		/// 状态 0,未打印 1,正在打印 2,已打印 3,打印错误
		/// </summary>
		public int Status { get; set; }
		/// <summary>
		/// 打印类型
		/// </summary>
		public int PrintType { get; set; }
		/// <summary>
		/// 结果
		/// </summary>
		public String Result { get; set; }

		public DateTime PrintTime { get; set; }
		/// <summary>
		/// 关键字
		/// </summary>
		public String KeyWord { get; set; }

		/// <summary>
		/// 打印内容
		/// </summary>
		public List<PrintString> Content { get; set; }


		public PrinterQueue()
		{
			Title = string.Empty;
			Status = 0;
			Result = string.Empty;
			KeyWord = string.Empty;
			PrintTime = DateTime.Now;
			Content = new List<PrintString>();
		}

		/// <summary>
		/// MemberwiseClone gives a shallow copy, so the clone shares the original's Content list
		/// reference.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
	public class GPrintHelper
	{
		#region 单例

		/// <summary>
		/// Created once when the class is first used; every caller shares its queue and worker
		/// thread.
		/// </summary>
		protected static GPrintHelper _Singleton = new GPrintHelper();

		public static GPrintHelper Singleton
		{
			get
			{
				return _Singleton;
			}
		}

		#endregion
		/// <summary>
		/// Guards only the membership of _bingsource; a job's Status is changed by the worker
		/// outside this lock.
		/// </summary>
		private object _lockobj = new object();

		private SortBingingList<PrinterQueue> _bingsource = new SortBingingList<PrinterQueue>();

		#region 打印队列

		private Thread _thread;

		/// <summary>
		/// Runs forever on the background thread: each pass handles at most one job, then sleeps
		/// 300 ms, so one job takes at least its printing time plus 300 ms.
		/// </summary>
		private void PrintQueue()
		{
			while (true)
			{
				PrinterQueue printqueue = null;
				#region 获取队列中的打印内容
				lock (_lockobj)
				{
					// Jobs are taken in list order, so the earliest added job still at status 0
					// goes first.
					foreach (var p in _bingsource )
					{
						if (p.Status == 0)
						{
							printqueue = p;
							break;
						}
					}
				}
				#endregion
				if (printqueue != null)
				{
					try
					{
						printqueue.Status = 1;
						#region 具体的打印处理
						
						// A return of 0 means no printer succeeded; throwing moves the job to
						// status 3 through the catch below.
						if (this.PrintContent(printqueue.Content) == 0)
						{
							throw new Exception("没有打印机打印成功！");
						}

						#endregion
						printqueue.Status = 2;
						#region 插入打印历史
						// The keyword works as a sheet number: the first print creates a record
						// with PrintNum 1, and later prints go through Update with that sheet
						// number.
						if (!string.IsNullOrEmpty(printqueue.KeyWord))
						{
							var printinfo = SqliteProvider.Singleton.PrinterInfoDal.GetModel(printqueue.KeyWord);
							if (printinfo == null)
							{
								SqliteProvider.Singleton.PrinterInfoDal.Create(new PrinterInfo() { 
									 ModifyDate = DateTime.Now,  PrintNum = 1, SheetNo = printqueue.KeyWord
								});
							}
							else
							{
								SqliteProvider.Singleton.PrinterInfoDal.Update(printinfo.SheetNo);
							}
						}
						#endregion
					}
					catch (Exception ex)
					{
						// A failure in the history step also ends here, changing a status already
						// set to 2 into 3.
						printqueue.Status = 3;
						ALVOFEN.Main.Common.LogMange.WriteException("打印失败: " + ex.Message);
					}
					finally
					{
						lock (_lockobj)
						{
							// The job leaves the list whatever the outcome, so the list only ever
							// holds waiting jobs and the one in progress.
							_bingsource.Remove(printqueue);
						}
					}
				}
				Thread.Sleep(300);
			}
		}

		private int PrintContent(List<PrintString> list)
		{
			return PrintContent(list, GAppInfo.PrinterPath);
		}
		#endregion	

		#region 打印内容

		/// <summary>
		/// Returns how many printers took the job. For example, in list mode with three configured
		/// printers of which one throws, two transaction logs record success, one records failure,
		/// and 2 is returned. Empty content, or any failure in single-printer mode, is logged as a
		/// failure and thrown to the caller.
		/// </summary>
		private int PrintContent(List<PrintString> list, String filePath)
		{
			try
			{
				var printedCount = 0;
				if (list.Count == 0)
				{
					throw new Exception(Resources.Str_Print_EmtyExpection);
				}
				if (GParamHelper.GetCommParmByEnum(EnumCommParam.IsListPrint) == "1")
				{
					// A list with no printers skips the loop and returns 0, which PrintQueue then
					// turns into a failed job.
					List<PrinterInfoSetting> listprint = SqliteProvider.Singleton.PrinterInfoSettingDal.GetList(1);
					foreach (var pirinterinfo in listprint)
					{
						try
						{
							PrintContent(filePath, list, pirinterinfo);
							printedCount++;
							SqliteProvider.Singleton.TransLogDal.Create(new TransLog()
							{
								FlowID = 0,
								GroupNo = string.Empty,
								IsSuccess = 1,
								OperDate = DateTime.Now,
								TypeName = "打印机",
								Remark = string.Format("多打印机模式,打印机[{0}]打印成功！", (pirinterinfo.IsPortPrint == 1 ? pirinterinfo.PortPrintName : pirinterinfo.DrivePrintName))
							});
						}
						catch (Exception ex)
						{
							// A failing printer is logged and skipped, so the remaining printers
							// are still tried.
							SqliteProvider.Singleton.TransLogDal.Create(new TransLog()
							{
								FlowID = 0,
								GroupNo = string.Empty,
								IsSuccess = 0,
								OperDate = DateTime.Now,
								TypeName = "打印机",
								Remark = string.Format("多打印机模式,打印机[{0}]打印失败:{1}！", (pirinterinfo.IsPortPrint == 1 ? pirinterinfo.PortPrintName : pirinterinfo.DrivePrintName),ex.Message)
							});
						}
						// A 200 ms pause follows each printer, whether it succeeded or failed.
						Thread.Sleep(200);
					}
				}
				else
				{
					// In single mode the printer is assembled from common parameters on each call,
					// so a parameter change takes effect from the next job.
					var pirinterinfo = new PrinterInfoSetting() { FlowID = 0, IsPortPrint = StringEx.TryInt(GParamHelper.GetCommParmByEnum(EnumCommParam.IsPortPrint)), DrivePrintName = StringEx.TryStr(GParamHelper.GetCommParmByEnum(EnumCommParam.DrivePrintName)), IsUser = 1, ModifyDate = DateTime.Now, PortPrintName = StringEx.TryStr(GParamHelper.GetCommParmByEnum(EnumCommParam.PortPrintName)), PrintPort = StringEx.TryStr(GParamHelper.GetCommParmByEnum(EnumCommParam.PrintPort)), Remark = string.Empty };
					PrintContent(filePath, list, pirinterinfo);
					printedCount++;
					SqliteProvider.Singleton.TransLogDal.Create(new TransLog()
					{
						FlowID = 0,
						GroupNo = string.Empty,
						IsSuccess = 1,
						OperDate = DateTime.Now,
						TypeName = "打印机",
						Remark = string.Format("单打印机模式,打印机[{0}]打印成功！", (pirinterinfo.IsPortPrint == 1 ? pirinterinfo.PortPrintName : pirinterinfo.DrivePrintName))
					});
				}
				return printedCount;
			}
			catch (Exception ex)
			{
				SqliteProvider.Singleton.TransLogDal.Create(new TransLog()
				{
					FlowID = 0,
					GroupNo = string.Empty,
					IsSuccess = 0,
					OperDate = DateTime.Now,
					TypeName = "打印机",
					Remark = string.Format("打印失败:" + ex.Message)
				});
				// The failure is logged first and then rethrown, so PrintQueue sees it and marks
				// the job with status 3.
				throw ex;
			}
		}

		private void PrintContent(String filepath, List<PrintString> list, PrinterInfoSetting printerinfosetting)
		{
			// Port printing needs a printer name, a port other than empty or "NONE", and a printer
			// model found in the file at filepath; driver printing needs only a driver printer
			// name. Each missing item throws with its own resource message.
			if (list.Count == 0)
			{
				throw new Exception(Resources.Str_Print_EmtyExpection);
			}
			if (printerinfosetting.IsPortPrint == 1)
			{
				var portname = printerinfosetting.PortPrintName;
				if (string.IsNullOrEmpty(portname))
				{
					throw new Exception(string.Format(Resources.Str_Print_NotSetExpection, portname));
				}
				var port = printerinfosetting.PrintPort;
				if (string.IsNullOrEmpty(port) || port.Equals("NONE"))
				{
					throw new Exception(string.Format(Resources.Str_Print_NotSetPortExpection, portname));
				}
				var model = PrintHelper.GetModel(filepath, portname);
				if (model == null)
				{
					throw new Exception(string.Format(Resources.Str_Print_NotFind, portname));
				}
				PrintHelper.PortPrint(model, port, list);
			}
			else
			{
				string lp = printerinfosetting.DrivePrintName;
				if (string.IsNullOrEmpty(lp))
				{
					throw new Exception(string.Format(Resources.Str_Print_NotFindDrive, lp));
				}
				PrintHelper.DriverPrint(lp, list);
			}
		}

		#endregion

		#region 打印机设置

		public PaperSetting GetSet()
		{
			return GetSet(GAppInfo.PaperSetPath);
		}

		public PaperSetting GetSet(String filePath)
		{
			// A missing file, or XML that deserializes to null, yields a default PaperSetting; a
			// read or parse error is rethrown with the resource message prefixed to its own
			// message.
			if (File.Exists(filePath))
			{
				try
				{
					var xmlstr = FileUtil.Read(filePath);
					PaperSetting printset = XmlUtil.Deserialize(typeof(PaperSetting), xmlstr) as PaperSetting;
					if (printset == null)
					{
						return new PaperSetting();
					}
					return printset;
				}
				catch (Exception ex)
				{
					throw new Exception(Resources.Str_Print_GetSettingFail + ex.Message);
				}
			}
			else
			{
				return new PaperSetting();
			}
		}

		public void SaveSet(PaperSetting printSet)
		{
			SaveSet(printSet, GAppInfo.PaperSetPath);
		}

		public void SaveSet(PaperSetting printSet, string filePath)
		{
			try
			{
				// The settings are written as UTF-8 XML to the same kind of file GetSet reads; any
				// failure reaches the caller unchanged.
				var txt = XmlUtil.Serialize(typeof(PaperSetting), printSet);
				FileUtil.Write(filePath, txt, Encoding.UTF8);
			}
			catch
			{
				throw;
			}
		}

		#endregion

		#region Comm

		private class PrinterQueueEx
		{
			public PrinterQueue PrinterQueue { get; set; }
			public PrinterInfoSetting PrinterInfoSetting { get; set; }
		}

		public void PrintContent(PrinterQueue queue)
		{
			// The worker thread is created on the first call; as a background thread it does not
			// keep the process alive when the app exits.
			if (_thread == null)
			{
				_thread = new Thread(new ThreadStart(PrintQueue));
				_thread.IsBackground = true;
				_thread.Start();
			}
			lock (_lockobj)
			{
				// The call returns as soon as the job is queued; the outcome appears later in its
				// Status and the transaction log.
				_bingsource.Add(queue);
			}
		}

		public PaperPrint GetPaper(PaperContent content)
		{
			return new PaperPrint(GetSet(), content);
		}

		public int PrintFormat(PrinterQueue queue, PaperContent content,
						List<PrintString> listHead, List<DetailItem> listItem, List<PrintString> listFoot)
		{
			// Paper settings are read from GAppInfo.PaperSetPath on every call, so edits to that
			// file affect the next receipt.
			var paper = GetPaper(content);
			List<PrintString> list = new List<PrintString>();
			list.AddRange(paper.GetHeader());
			// Detail rows are added only when there are items; footer, image and trailing empty
			// rows are always added.
			if (listItem != null && listItem.Count > 0)
			{
				list.AddRange(paper.GetDetail(listItem));
			}
			list.AddRange(paper.GetFooter(listFoot));
			list.AddRange(paper.GetImage());
			list.AddRange(paper.GetEmptyRows(true));
			var queuedCount = 0;
			// One job is queued per configured copy, and the count returned is how many were
			// queued, not how many printed; a PrintCount of 0 queues nothing and returns 0.
			for (var i = 0; i < paper.PageSet.PrintCount; i++)
			{
				if (paper.PageSet.ShowPrintIndex)
				{
					// The copy-number line is inserted once and then overwritten, so with three
					// copies the top line reads copy 1, 2 and 3 in turn without the list growing.
					if (i == 0)
					{
						list.Insert(0, new PrintString(string.Format(Resources.Str_Print_SortID, i + 1), paper.PageSet.TotalLen, TextAlignEx.Right));
					}
					else
					{
						list[0] = new PrintString(string.Format(Resources.Str_Print_SortID, i + 1), paper.PageSet.TotalLen, TextAlignEx.Right);
					}
				}
				// Content is set before cloning, so each queued clone holds the list Format
				// returned in that iteration.
				queue.Content = paper.Format(list);
				this.PrintContent(queue.Clone() as PrinterQueue);
				queuedCount++;
			}
			return queuedCount;
		}
		#endregion

		#region 防重复打印机登记

		public int GetPrintNum(String SheetNo)
		{
			// An empty sheet number or one with no record counts as never printed.
			if (string.IsNullOrEmpty(SheetNo))
			{
				return 0;
			}
			var model = SqliteProvider.Singleton.PrinterInfoDal.GetModel(SheetNo);
			if (model == null)
			{
				return 0;
			}
			return model.PrintNum;
		}

		public string GetPrintStatus(String SheetNo)
		{
			var num = GetPrintNum(SheetNo);
			if (num <= 0)
			{
				return Resources.Str_Print_HadNotPrint;
			}
			return Resources.Str_Print_HadPrint;
		}

		#endregion

		#region 检查打印机是否已设置

		public SuccessReult<Boolean> CheckPrinter()
		{
			return CheckPrinter(GAppInfo.PrinterPath);
		}

		/// <summary>
		/// Tests the same settings PrintContent relies on and returns a message instead of
		/// throwing. In list mode it only checks that at least one printer is listed; in single
		/// mode it checks the port printer's name, port and model, or the driver printer's name,
		/// where "NONE" also counts as unset.
		/// </summary>
		public SuccessReult<Boolean> CheckPrinter(String filePath)
		{
			if (GParamHelper.GetCommParmByEnum(EnumCommParam.IsListPrint) == "1")
			{
				List<PrinterInfoSetting> listprint = SqliteProvider.Singleton.PrinterInfoSettingDal.GetList(1);
				if (listprint.Count == 0)
				{
					return new SuccessReult<bool> { IsSuccess = false, Message = "打印机还未设置,请先设置好再打印！" };
				}
			}
			else
			{
				var isPortPrint = GParamHelper.GetCommParmByEnum(EnumCommParam.IsPortPrint) == "1";
				var prinername = string.Empty;
				if (isPortPrint)
				{
					prinername = GParamHelper.GetCommParmByEnum(EnumCommParam.PortPrintName);
					if (string.IsNullOrEmpty(prinername))
					{
						return new SuccessReult<bool> { IsSuccess = false, Message = Resources.Str_Print_NotSet };
					}
					var port = GParamHelper.GetCommParmByEnum(EnumCommParam.PrintPort);
					if (string.IsNullOrEmpty(port) || port == "NONE")
					{
						return new SuccessReult<bool> { IsSuccess = false, Message = Resources.Str_Print_NotSetPort };
					}
					var model = PrintHelper.GetModel(filePath, prinername);
					if (model == null)
					{
						return new SuccessReult<bool> { IsSuccess = false, Message = string.Format(Resources.Str_Print_NotFind, prinername) };
					}
				}
				else
				{
					prinername = GParamHelper.GetCommParmByEnum(EnumCommParam.DrivePrintName);
					if (string.IsNullOrEmpty(prinername) || prinername == "NONE")
					{
						return new SuccessReult<bool> { IsSuccess = false, Message = Resources.Str_Print_NotSet2 };
					}
				}
			}

			return new SuccessReult<bool>() { IsSuccess = true };
		}

		#endregion
	}
}
