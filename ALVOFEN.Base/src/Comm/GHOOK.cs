/*
 * Registers system-wide hotkeys on the main form's window through the Win32 RegisterHotKey API,
 * and keeps the atom used as the hotkey id for each key type the caller chooses. SetHotKey first
 * unregisters any earlier hotkey for that type. It then adds a new global atom named from the type
 * plus the current time, stores it under the lock, and registers it with Alt as the modifier.
 * RemoveHotKey and GetHotKeyID look that id up again. Nothing is registered or removed until
 * GWinform.Singleton holds a main form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ALVOFEN.Base.Comm
{
    public class GHOOK
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "RegisterHotKey", SetLastError = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, int vk);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "UnregisterHotKey", SetLastError = true)]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GlobalAddAtomA", SetLastError = true)]
        private static extern int GlobalAddAtom(ref string lpString);
        protected static GHOOK _Singleton = null;
        /// <summary>
        /// Values match the Win32 MOD_ constants and can be combined with |, for example Alt | Ctrl
        /// gives 3.
        /// </summary>
        [Flags()]
        private enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }
        /// <summary>
        /// 键盘热键集合
        /// </summary>
        private Dictionary<string, int> ListHotKey = new Dictionary<string, int>();

        /// <summary>
        /// Guards ListHotKey only; the native register and unregister calls run outside it.
        /// </summary>
        private object _lockobj = new object();
        /// <summary>
        /// GHOOK的单例实体对象
        /// </summary>
        public static GHOOK Singleton
        {
            get
            {
                if (_Singleton == null)
                {
                    _Singleton = new GHOOK();
                }
                return _Singleton;
            }
        }


        /// <summary>
        /// Returns false only when no main form is set. Once the form exists it returns true even
        /// if RegisterHotKey fails, and the failure only shows up in the exception log.
        /// </summary>
        public bool SetHotKey(string keytype, int key)
        {
            Form mainform = GWinform.Singleton.GetMainForm();
            if (mainform != null)
            {
                // Unregisters the id held for this key type before a new one replaces it, so
                // setting a type again doesn't leave the old hotkey active.
                RemoveHotKey(keytype);
                string m_hotKeyName;
                int m_hotKeyAtom = 0;
                // The time stamp makes the atom name differ from earlier calls for the same key
                // type, so each call asks for a fresh atom.
                m_hotKeyName = keytype + DateTime.Now.ToString("yyyy-mm-dd hh:mm:ss:fff");
                m_hotKeyAtom = GlobalAddAtom(ref m_hotKeyName);
                lock (_lockobj)
                {
                    // Keeps exactly one id per key type: an existing entry is overwritten, not
                    // duplicated.
                    if (ListHotKey.ContainsKey(keytype))
                    {
                        ListHotKey[keytype] = m_hotKeyAtom;
                    }
                    else
                    {
                        ListHotKey.Add(keytype, m_hotKeyAtom);
                    }
                }
                // The main form's window receives the hotkey message with this atom as its id,
                // which handlers can compare with GetHotKeyID.
                bool messageResult = RegisterHotKey(mainform.Handle, m_hotKeyAtom, KeyModifiers.Alt, key);
                if (!messageResult)
                {
                    ALVOFEN.Main.Common.LogMange.WriteException("注册热键失败!");
                }
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 移除热键
        /// </summary>
        public void RemoveHotKey(string keytype)
        {
            Form mainform = GWinform.Singleton.GetMainForm();
            if (mainform == null) { return; }
            int m_hotKeyAtom = 0;
            lock (_lockobj)
            {
                // An unknown key type leaves the id at 0.
                if (ListHotKey.ContainsKey(keytype))
                {
                    m_hotKeyAtom = ListHotKey[keytype];
                }
            }
            try
            {
                // An id of 0 means the type was never set, so nothing is unregistered. The
                // dictionary entry itself stays and is overwritten by the next SetHotKey.
                if (mainform != null && m_hotKeyAtom > 0)
                {
                    UnregisterHotKey(mainform.Handle, m_hotKeyAtom);//销毁已注册的热键
                }
                m_hotKeyAtom = 0;

            }
            catch (Exception ee)
            {
                ALVOFEN.Main.Common.LogMange.WriteException("移除热键失败!" + ee.Message);
            }
        }

        /// <summary>
        /// 获取热键ID
        /// </summary>
        /// <param name="keytype"></param>
        /// <returns></returns>
        public int GetHotKeyID(string keytype)
        {
            // Returns 0 for a key type that has never been set.
            int m_hotKeyAtom = 0;
            lock (_lockobj)
            {
                if (ListHotKey.ContainsKey(keytype))
                {
                    m_hotKeyAtom = ListHotKey[keytype];
                }
            }
            return m_hotKeyAtom;
        }

    }
}
