/*
 * Frees memory for the process: ClearMemory forces a garbage collection and, on Windows NT, asks
 * the OS to trim the working set. Start runs ClearMemory in a loop on a thread-pool thread every
 * GAppInfo.StorageTime until Stop, but only when the StartIntelligenceMemory common parameter is
 * "1".
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using ALVOFEN.Utility;
using ALVOFEN.Base.Comm;

namespace ALVOFEN.Base.Comm
{
	/// <summary>
	/// 总闪回收
	/// </summary>
	public class GStorage
	{
		/// <summary>
		/// Starts true, so a loop only runs after Start clears it; Stop sets it back.
		/// </summary>
		private static Boolean _IsStop = true;
		/// <summary>
		/// 系统应用 释放内存
		/// </summary>
		[DllImport("kernel32.dll")]
		public static extern int SetProcessWorkingSetSize(System.IntPtr process, int minSize, int maxSize);

		public static void ClearMemory()
		{
			GC.Collect();
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				// Passing -1 for both sizes asks Windows to trim the process working set as far as
				// it can.
				int currentProcessMaxWorkingSet = -1;
				int currentProcessMinWorkingSet = -1;
				IntPtr currentProcess = Process.GetCurrentProcess().Handle;
				SetProcessWorkingSetSize(currentProcess, currentProcessMinWorkingSet, currentProcessMaxWorkingSet);
			}
		}

		public  static  void Start()
		{
			// The flag is cleared before the parameter check, so it ends up false even when no
			// loop is started; a running loop sees Stop only after its current sleep.
			_IsStop = false;
			if (GParamHelper.GetCommParmByEnum(EnumCommParam.StartIntelligenceMemory) != "1") 
			{
				return;
			}
			ThreadPool.QueueUserWorkItem((object o) => { 
				while (!_IsStop)
				{
					ClearMemory();
					Thread.Sleep(GAppInfo.StorageTime);
				}
			});
		}

		public static void Stop()
		{
			_IsStop = true;
		}
	}
}
