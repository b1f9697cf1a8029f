// Stand-in for the Windows shell's folder browser (Borland.Vcl.ShlObj: SHBrowseForFolder and its
// callback, item ID lists, IMalloc, the desktop IShellFolder). An item ID list here is a block of
// memory holding the folder's path; the browser is a modal form with OK (default) and Cancel that
// starts at the root, takes BFFM_SETSELECTION from the callback, and returns its selection.
using System;
using System.ComponentModel;
using Borland.Delphi.System;
using System.Runtime.InteropServices;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;

namespace Borland.Vcl.ShlObj
{
  public delegate int BFFCALLBACK(uint Wnd, uint uMsg, int lParam, int lpData);

  public struct _browseinfo
  {
    public uint hwndOwner;
    public IntPtr pidlRoot;
    public IntPtr pszDisplayName;
    public string lpszTitle;
    public uint ulFlags;
    public BFFCALLBACK lpfn;
    public int lParam;
    public int iImage;
  }

  public interface IMalloc
  {
    IntPtr Alloc(uint cb);
    void Free(IntPtr pv);
  }

  public interface IShellFolder
  {
    int ParseDisplayName(uint hwnd, IntPtr pbc, string pszDisplayName, out uint pchEaten, out IntPtr ppidl, ref uint pdwAttributes);
  }

  internal class TShellMalloc : IMalloc
  {
    public IntPtr Alloc(uint cb) { return Marshal.AllocHGlobal((int)cb); }
    public void Free(IntPtr pv) { Marshal.FreeHGlobal(pv); }
  }

  internal class TDesktopFolder : IShellFolder
  {
    public int ParseDisplayName(uint hwnd, IntPtr pbc, string pszDisplayName, out uint pchEaten, out IntPtr ppidl, ref uint pdwAttributes)
    {
      pchEaten = (uint)pszDisplayName.Length;
      // Only an existing folder parses here, and pdwAttributes is left alone; the Windows desktop
      // folder also parses files and fills in the requested attributes.
      ppidl = Borland.Vcl.SysUtils.Unit.DirectoryExists(pszDisplayName) ? Marshal.StringToHGlobalUni(pszDisplayName) : IntPtr.Zero;
      return ppidl == IntPtr.Zero ? unchecked((int)0x80070057) : 0; // E_INVALIDARG
    }
  }

  /// <summary>The folder browser's window.</summary>
  internal class TShellBrowser : TForm
  {
    public string Selection;
    public TShellBrowser() : base(Borland.Vcl.Forms.Unit.Application)
    {
      TButton ok = new TButton(this) { Caption = "OK", ModalResult = TModalResult.mrOk, Default = true };
      ok.Parent = this;
      TButton cancel = new TButton(this) { Caption = "Cancel", ModalResult = TModalResult.mrCancel, Cancel = true };
      cancel.Parent = this;
    }
    internal override int TextMessage(uint Msg, int WParam, string LParam)
    {
      if (Msg == 1126 || Msg == 1127) Selection = LParam; // BFFM_SETSELECTIONA/W
      return 0;
    }
  }

  public class Unit
  {
    public static int SHGetMalloc(ref IMalloc ppMalloc) { ppMalloc = new TShellMalloc(); return 0; }
    public static int SHGetDesktopFolder(ref IShellFolder ppshf) { ppshf = new TDesktopFolder(); return 0; }

    public static IntPtr SHBrowseForFolder(ref _browseinfo lpbi)
    {
      TShellBrowser browser = new TShellBrowser();
      try
      {
        browser.Caption = lpbi.lpszTitle;
        browser.SetBounds(0, 0, 320, 400);
        if (lpbi.pidlRoot != IntPtr.Zero) browser.Selection = Marshal.PtrToStringUni(lpbi.pidlRoot);
        // Only BFFM_INITIALIZED reaches the callback and ulFlags is ignored; the Windows browser
        // also sends BFFM_SELCHANGED and honours the flags.
        if (lpbi.lpfn != null) lpbi.lpfn(browser.Handle, 1, 0, lpbi.lParam); // BFFM_INITIALIZED
        if (browser.ShowModal() != (int)TModalResult.mrOk || string.IsNullOrEmpty(browser.Selection)) return IntPtr.Zero;
        if (lpbi.pszDisplayName != IntPtr.Zero) WriteString(lpbi.pszDisplayName, Borland.Vcl.SysUtils.Unit.ExtractFileName(browser.Selection));
        return Marshal.StringToHGlobalUni(browser.Selection);
      }
      finally
      {
        browser.Free();
      }
    }

    /// <summary>The folder's path, in the system's default character size, into a MAX_PATH buffer.</summary>
    public static bool SHGetPathFromIDList(IntPtr pidl, IntPtr pszPath)
    {
      if (pidl == IntPtr.Zero) return false;
      WriteString(pszPath, Marshal.PtrToStringUni(pidl));
      return true;
    }

    private static void WriteString(IntPtr Buffer, string S)
    {
      byte[] bytes = Marshal.SystemDefaultCharSize == 1 ? System.Text.Encoding.UTF8.GetBytes(S + "\0") : System.Text.Encoding.Unicode.GetBytes(S + "\0");
      Marshal.Copy(bytes, 0, Buffer, Math.Min(bytes.Length, 260 * Marshal.SystemDefaultCharSize));
    }
  }
}
