/*
 * Handles messages from the shell folder-browse dialog. On initialization it centres the dialog on
 * the monitor nearest the application's main form and preselects FDirectory, which the constructor
 * fixes before the callback is used. On a failed path validation it shows an error and returns 1,
 * which keeps the browse dialog open.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Forms;
using Borland.Vcl.Types;

namespace Borland.Vcl.FileCtrl
{
    class TSelectDirCallback
    {
        private const uint BFFM_INITIALIZED = 1;
        private const uint BFFM_VALIDATEFAILEDA = 3;
        private const uint BFFM_VALIDATEFAILEDW = 4;
        private const uint BFFM_SETSELECTIONA = 1126;
        private const uint BFFM_SETSELECTIONW = 1127;
        private const uint SWP_NOSIZE = 1;
        private const uint SWP_NOZORDER = 4;

        internal string FDirectory;

        /// <summary>
        /// Returns 0 for every message except a validation failure.
        /// </summary>
        protected internal int SelectDirCB([Windows.HWND] uint Wnd, uint uMsg, int lParam, int lpData)
        {
            TMonitor M;
            TRect R;
            int Result = 0;

            if (uMsg == BFFM_INITIALIZED)
            {
                // Application.MainForm must exist here. Its monitor is the target, not the
                // dialog's own.
                M = Forms.Unit.Screen.MonitorFromWindow((int)Forms.Unit.Application.MainForm.Handle, TMonitorDefaultTo.mdNearest);

                Windows.Unit.GetWindowRect(Wnd, out R);

                // For example, a monitor with Left 0 and Width 1920 and a dialog 400 pixels wide
                // give x = 0 + (1920 - 400) / 2 = 760. SWP_NOSIZE makes the zero width and height
                // be ignored, and SWP_NOZORDER keeps the stacking order.
                Windows.Unit.SetWindowPos(Wnd, 0, M.Left + (M.Width - (R.Right - R.Left)) / 2, M.Top + (M.Height - (R.Bottom - R.Top)) / 2, 0, 0, SWP_NOSIZE | SWP_NOZORDER);

                // A wParam of 1 marks lParam as a path string. The wide or ANSI message is chosen
                // by the default character size, where 2 means Unicode.
                if (!string.IsNullOrEmpty(FDirectory))
                    if (Marshal.SystemDefaultCharSize == 2)
                        Messages.Unit.SendTextMessage(Wnd, BFFM_SETSELECTIONW, 1, FDirectory);
                    else
                        Messages.Unit.SendTextMessage(Wnd, BFFM_SETSELECTIONA, 1, FDirectory);
            }
            else if (uMsg == BFFM_VALIDATEFAILEDW || uMsg == BFFM_VALIDATEFAILEDA)
            {
                // lParam points to the rejected text, which is read with PtrToStringAuto and
                // inserted into the SInvalidPath message.
                Dialogs.Unit.MessageDlg(SysUtils.Unit.Format(Borland.Delphi.System.Unit.LoadResString(typeof(Borland.Vcl.Consts.Unit), "Borland.Vcl.Consts:SInvalidPath"), new object[]{Marshal.PtrToStringAuto(new System.IntPtr(lParam))}), Dialogs.TMsgDlgType.mtError, (Dialogs.TMsgDlgButtons)(1 << (int)Dialogs.TMsgDlgBtn.mbOK), 0);
                Result = 1;
            }

            return Result;
        }

        public TSelectDirCallback([In]string ADirectory)
        {
            FDirectory = ADirectory;
        }
    }

}
