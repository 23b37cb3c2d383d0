using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Seltevel.Windows;

namespace Seltevel.ApplicationServices
{
    public sealed partial class Application
    {
        public static event EventHandler BeginQuit
        {
            add { m_pBeginQuitEvent += value; }
            remove { m_pBeginQuitEvent -= value; }
        }

        public static event EventHandler QuitAborted
        {
            add { m_pQuitAbortedEvent += value; }
            remove { m_pQuitAbortedEvent -= value; }
        }

        public static event EventHandler QuitWillStart
        {
            add { m_pQuitWillStartEvent += value; }
            remove { m_pQuitWillStartEvent -= value; }
        }

        /// <summary>
        /// The host calls OnIdleCallback when it is idle.
        /// </summary>
        public static event EventHandler Idle
        {
            add { m_pOnIdle += value; }
            remove { m_pOnIdle -= value; }
        }

        /// <summary>
        /// The host raises it for each message before it is dispatched.
        /// </summary>
        public static event PreTranslateMessageEventHandler PreTranslateMessage
        {
            add { m_pOnPreTranslateMessage += value; }
            remove { m_pOnPreTranslateMessage -= value; }
        }

        public static event SystemVariableChangedEventHandler SystemVariableChanged
        {
            add { m_pSystemVariableChangedEvent += value; }
            remove { m_pSystemVariableChangedEvent -= value; }
        }

        public static event SystemVariableChangingEventHandler SystemVariableChanging
        {
            add { m_pSystemVariableChangingEvent += value; }
            remove { m_pSystemVariableChangingEvent -= value; }
        }

        public static event BeginDoubleClickEventHandler BeginDoubleClick
        {
            add { m_hBeginDoubleClickEvent += value; }
            remove { m_hBeginDoubleClickEvent -= value; }
        }

        /// <summary>
        /// Get the value of a system variable; an unknown name throws.
        /// </summary>
        public static object GetSystemVariable(string name)
        {
            object value;
            Seltevel.Runtime.CyvivikInterop.CheckErrStat(Module1.acedGetSysVar(name, out value));
            return value;
        }

        /// <summary>
        /// Display either a Windows Form or an MFC CDialog as a modeless dialog box with a given owner handle and persistence.
        /// </summary>
        public static void ShowModelessDialog(IWin32Window owner, Form formToShow, [MarshalAs(UnmanagedType.U1)] bool persist)
        {
            if (persist)
            {
                formToShow.Load += new EventHandler(DialogPersistence.FormLoadHandler);
                formToShow.Closed += new EventHandler(DialogPersistence.FormCloseHandler);
            }
            formToShow.Load += new EventHandler(FormsMessageLoop.OnWinformOpened);
            formToShow.Closed += new EventHandler(FormsMessageLoop.OnWinformClosed);
            formToShow.Show(owner);
        }
    }
}
