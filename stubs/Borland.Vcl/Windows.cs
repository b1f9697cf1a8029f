// Stand-in for VCL.NET's Windows unit (Borland.Vcl.Windows): the drive and volume functions are
// kernel32/mpr imports served by stubs/winapi (libwinapi.so, via Borland.Vcl.dll.config); window,
// device context and bitmap functions work on this stand-in's own managed windows and canvases.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Vcl.Types;

namespace Borland.Vcl.Windows
{
  /// <summary>
  /// Imitates parts of the Windows API: drive and volume calls are platform imports, while device
  /// contexts, fonts and bitmaps are managed objects kept in a handle table.
  /// </summary>
  [AttributeUsage(AttributeTargets.All)] public sealed class HWNDAttribute : Attribute { }

  [Flags] public enum TOwnerDrawState : ushort { odSelected = 1, odGrayed = 2, odDisabled = 4, odChecked = 8, odFocused = 16 }

  [StructLayout(LayoutKind.Sequential)]
  public struct _SECURITY_ATTRIBUTES { public uint nLength; public IntPtr lpSecurityDescriptor; public int bInheritHandle; }

  [StructLayout(LayoutKind.Sequential)]
  public struct _STARTUPINFO
  {
    public uint cb; public IntPtr lpReserved, lpDesktop, lpTitle;
    public uint dwX, dwY, dwXSize, dwYSize, dwXCountChars, dwYCountChars, dwFillAttribute, dwFlags;
    public ushort wShowWindow, cbReserved2; public IntPtr lpReserved2, hStdInput, hStdOutput, hStdError;
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct _PROCESS_INFORMATION { public IntPtr hProcess; public IntPtr hThread; public uint dwProcessId; public uint dwThreadId; }

  public struct tagTEXTMETRIC { public int tmHeight; }

  public class Unit
  {
    public const uint HKEY_CLASSES_ROOT = 0x80000000, HKEY_CURRENT_USER = 0x80000001,
      HKEY_LOCAL_MACHINE = 0x80000002, HKEY_USERS = 0x80000003;
    public const int DRIVE_CDROM = 5;

    [DllImport("kernel32.dll")] public static extern uint GetLogicalDrives();
    [DllImport("kernel32.dll")] public static extern uint GetDriveType(string lpRootPathName);
    [DllImport("kernel32.dll")] public static extern uint SetErrorMode(uint uMode);
    [DllImport("kernel32.dll")]
    public static extern bool GetVolumeInformation(string lpRootPathName, StringBuilder lpVolumeNameBuffer,
      uint nVolumeNameSize, IntPtr lpVolumeSerialNumber, out uint lpMaximumComponentLength,
      out uint lpFileSystemFlags, StringBuilder lpFileSystemNameBuffer, uint nFileSystemNameSize);
    [DllImport("mpr.dll")] public static extern uint WNetGetConnection(string lpLocalName, StringBuilder lpRemoteName, ref uint lpnLength);

    // Handles of this stand-in's windows, device contexts, fonts and bitmaps.
    private static readonly Dictionary<uint, object> Objects = new Dictionary<uint, object>();
    private static uint FNextHandle = 0x10000;
    internal static uint NewHandle(object Obj) { uint h = FNextHandle += 4; Objects[h] = Obj; return h; }
    internal static object FromHandle(uint Handle) { object o; return Objects.TryGetValue(Handle, out o) ? o : null; }
    internal static void FreeHandle(uint Handle) { Objects.Remove(Handle); }

    /// <summary>A device context: a canvas, or the screen's with the object selected into it.</summary>
    internal class TDeviceContext { public Borland.Vcl.Graphics.TCanvas Canvas; public uint Selected; }

    /// <summary>
    /// The window argument is ignored and the new context has no canvas, unlike Windows, which
    /// returns a context that draws on that window.
    /// </summary>
    public static uint GetDC(uint hWnd) { return NewHandle(new TDeviceContext()); }
    public static int ReleaseDC(uint hWnd, uint hDC) { FreeHandle(hDC); return 1; }
    /// <summary>
    /// One slot holds whatever was selected last, unlike Windows, which keeps and returns the
    /// previous object of the same kind.
    /// </summary>
    public static uint SelectObject(uint DC, uint p2)
    {
      TDeviceContext dc = (TDeviceContext)FromHandle(DC);
      uint old = dc.Selected;
      dc.Selected = p2;
      return old;
    }
    public static bool GetTextMetrics(uint DC, out tagTEXTMETRIC TM)
    {
      TDeviceContext dc = (TDeviceContext)FromHandle(DC);
      Borland.Vcl.Graphics.TFont font = FromHandle(dc.Selected) as Borland.Vcl.Graphics.TFont ?? new Borland.Vcl.Graphics.TFont();
      using (Font f = font.ToFont())
      {
        TM = new tagTEXTMETRIC();
        TM.tmHeight = (int)Math.Ceiling(f.GetHeight(96));
      }
      return true;
    }

    /// <summary>DrawText on a canvas: one line, clipped to the rectangle, aligned by DT_CENTER/DT_RIGHT/DT_VCENTER.</summary>
    public static int DrawText(uint hDC, string lpString, int nCount, ref TRect lpRect, uint uFormat)
    {
      TDeviceContext dc = (TDeviceContext)FromHandle(hDC);
      string s = nCount < 0 || lpString == null ? lpString ?? "" : lpString.Substring(0, Math.Min(nCount, lpString.Length));
      int w = dc.Canvas.TextWidth(s), h = dc.Canvas.TextHeight(s);
      int x = (uFormat & 2) != 0 ? lpRect.Right - w : (uFormat & 1) != 0 ? (lpRect.Left + lpRect.Right - w) / 2 : lpRect.Left;
      int y = (uFormat & 4) != 0 ? (lpRect.Top + lpRect.Bottom - h) / 2 : lpRect.Top;
      dc.Canvas.TextRect(lpRect, x, y, s);
      return h;
    }

    /// <summary>A bitmap resource of a module: the embedded resource named *.Name.bmp.</summary>
    public static uint LoadBitmap(uint hInstance, string lpBitmapName)
    {
      int index = (int)(hInstance - 0x400000) / 0x10000;
      if (index < 0 || index >= Borland.Vcl.WinUtils.Unit.Modules.Count) return 0;
      Assembly a = Borland.Vcl.WinUtils.Unit.Modules[index];
      foreach (string name in a.GetManifestResourceNames())
        if (name == lpBitmapName + ".bmp" || name.EndsWith("." + lpBitmapName + ".bmp"))
          return NewHandle(new Bitmap(a.GetManifestResourceStream(name)));
      return 0;
    }

    public static bool GetWindowRect(uint hWnd, out TRect lpRect)
    {
      Borland.Vcl.Controls.TControl c = FromHandle(hWnd) as Borland.Vcl.Controls.TControl;
      lpRect = c == null ? new TRect() : c.BoundsRect;
      return c != null;
    }

    public static bool SetWindowPos(uint hWnd, uint hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
    {
      Borland.Vcl.Controls.TControl c = FromHandle(hWnd) as Borland.Vcl.Controls.TControl;
      if (c == null) return false;
      // Only SWP_NOSIZE is honoured; SWP_NOMOVE, the other flags and the insert-after window are
      // ignored, unlike Windows.
      if ((uFlags & 1) != 0) { cx = c.Width; cy = c.Height; } // SWP_NOSIZE
      c.SetBounds(X, Y, cx, cy);
      return true;
    }
  }
}
