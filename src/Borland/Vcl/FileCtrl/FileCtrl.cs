/*
 * Provides file-control helpers: shortening paths for display, bracketed volume labels and network
 * names, folder depth, splitting a typed path into drive, folder and mask, and two folder pickers,
 * one built on a VCL dialog form and one on the shell's folder browser. MinimizeName calls
 * CutFirstDirectory, and both rely on the 1-based Delete. ProcessPath uses SlashSep and
 * DirectoryExists, and NetworkVolume falls back to VolumeID. Several routines change process-wide
 * state (error mode, current directory, COM apartment, enabled task windows) and put it back in
 * finally blocks, so those pairs must stay matched. The static constructor runs the class
 * constructors of the listed units in a fixed order.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.ActiveX;
using Borland.Vcl.Buttons;
using Borland.Vcl.Classes;
using Borland.Vcl.Consts;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.RTLConsts;
using Borland.Vcl.ShlObj;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using Borland.Vcl.WinUtils;

namespace Borland.Vcl.FileCtrl
{

  public enum TDriveType : byte { dtUnknown, dtNoDrive, dtFloppy, dtFixed, dtNetwork,
    dtCDROM, dtRAM };
  /// <summary>
  /// The ordinals of TFileAttr match the TFileType bits (ordinal n is bit 1&lt;&lt;n) and the
  /// entries of Attributes. Reordering any one of these three breaks the others.
  /// </summary>
  public enum TFileAttr : byte { ftReadOnly, ftHidden, ftSystem, ftVolumeID, ftDirectory,
    ftArchive, ftNormal };
  [Serializable][Flags][TSetElementType(typeof(TFileAttr))]
  public enum TFileType : byte {
    ftReadOnly = 0x01,
    ftHidden = 0x02,
    ftSystem = 0x04,
    ftVolumeID = 0x08,
    ftDirectory = 0x10,
    ftArchive = 0x20,
    ftNormal = 0x40
  }
  /// <summary>
  /// Same pairing as the file types: TSelectDirExtOpt ordinal n is the TSelectDirExtOpts bit
  /// 1&lt;&lt;n, and the shell-based SelectDirectory overload tests those bits.
  /// </summary>
  public enum TSelectDirExtOpt : byte { sdNewFolder, sdShowEdit, sdShowShares, sdNewUI,
     sdShowFiles, sdValidateDir };
  [Serializable][Flags][TSetElementType(typeof(TSelectDirExtOpt))]
  public enum TSelectDirExtOpts : byte { 
    sdNewFolder = 0x01,
    sdShowEdit = 0x02,
    sdShowShares = 0x04,
    sdNewUI = 0x08,
    sdShowFiles = 0x10,
    sdValidateDir = 0x20
  }
  /// <summary>
  /// Ordinal n of TSelectDirOpt is bit 1&lt;&lt;n of TSelectDirOpts, and the dialog-based
  /// SelectDirectory overload tests those bits.
  /// </summary>
  public enum TSelectDirOpt : byte { sdAllowCreate, sdPerformCreate, sdPrompt };
  [Serializable][Flags][TSetElementType(typeof(TSelectDirOpt))]
  public enum TSelectDirOpts : byte { 
    sdAllowCreate = 0x01,
    sdPerformCreate = 0x02,
    sdPrompt = 0x04
  }
  public enum TTextCase : byte { tcLowerCase, tcUpperCase };
  internal delegate int TWNetConnectDialog([HWND] uint WndParent, int IType);
  public class Unit
  {
    public const byte WNTYPE_DRIVE = 0x00000001;
    private const int RPC_E_CHANGED_MODE = unchecked((int) 0x80010106);
    /// <summary>
    /// Indexed by TFileAttr ordinal, so element n is the SysUtils attribute constant for that
    /// attribute. ftNormal has no attribute bit and maps to 0.
    /// </summary>
    internal static readonly ushort[] Attributes = new ushort[] {
      Borland.Vcl.SysUtils.Unit.faReadOnly,
      Borland.Vcl.SysUtils.Unit.faHidden,
      Borland.Vcl.SysUtils.Unit.faSysFile,
      Borland.Vcl.SysUtils.Unit.faVolumeID,
      Borland.Vcl.SysUtils.Unit.faDirectory,
      Borland.Vcl.SysUtils.Unit.faArchive,
      0
    };
    /// <summary>
    /// Delphi-style Delete with a 1-based Index. For example, "abcdef" with Index 2 and Count 3
    /// gives "aef". A Count running past the end is clamped, so "abc" with Index 2 and Count 10
    /// gives "a".
    /// </summary>
    private static void Delete(ref string S, int Index, int Count)
    {
      if (S == null) return;
      int Start = Index - 1;
      // An out-of-range start or a non-positive count leaves S unchanged instead of throwing.
      if (Start < 0 || Start >= S.Length || Count <= 0) return;
      if (Count > S.Length - Start) Count = S.Length - Start;
      S = S.Remove(Start, Count);
    }
    /// <summary>
    /// Joins with exactly one backslash: "C:\" and "x" give "C:\x", and "C:\Dir" and "x" give
    /// "C:\Dir\x". Path must be non-empty because its last character is read.
    /// </summary>
    internal static string SlashSep([In] string Path, [In] string S)
    {
      if (Path[Path.Length - 1] != '\\') return string.Concat(Path, "\\", S);
      else return string.Concat(Path, S);
    }
    /// <summary>
    /// Replaces the first real folder of S with "...\" and keeps a leading backslash. For example,
    /// "\Windows\System\" becomes "\...\System\", and a second call gives "\...\". S must be
    /// non-empty, since S[0] is read.
    /// </summary>
    internal static void CutFirstDirectory([TFileName] ref string S)
    {
      if (S == "\\") 
      {
        S = "";
      }
      else
      {
        bool HasSlash = false;
        if (S[0] == '\\')
        {
          HasSlash = true;
          Delete(ref S, 1, 1);
        }
        // A leading '.' is taken as an earlier "...\" marker. Deleting four characters drops that
        // marker so the next folder can be cut.
        if (S[0] == '.') Delete(ref S, 1, 4);
        int I = Borland.Delphi.System.Unit.Pos("\\", S);
        if (I != 0)
        {
          Delete(ref S, 1, I);
          S = string.Concat(@"...\", S);
        }
        else S = "";
        if (HasSlash) S = string.Concat(@"\", S);
      }
    }
    
    /// <summary>
    /// Shortens Filename until Canvas.TextWidth fits MaxLen (in the canvas's units) or nothing is
    /// left to cut. For example, "C:\Windows\System\f.txt" goes to "C:\...\System\f.txt", then
    /// "C:\...\f.txt", then "...\f.txt", then "f.txt". The file name is never shortened, so the
    /// result can still be wider than MaxLen.
    /// </summary>
    [return: TFileName]
    public static string MinimizeName([In][TFileName] string Filename, TCanvas Canvas,
      int MaxLen)
    {
      string Dir;
      string Drive;
      string S = Filename;
      Dir = Borland.Vcl.SysUtils.Unit.ExtractFilePath(S);
      string FName = Borland.Vcl.SysUtils.Unit.ExtractFileName(S);
      if ((Dir == null ? 0 : Dir.Length) >= 2 && Dir[1] == ':') {
        Drive = Dir.Substring(0, 2);
        Delete(ref Dir, 1, 2);
      }
      else Drive = "";
      while ((!string.IsNullOrEmpty(Dir) || !string.IsNullOrEmpty(Drive)) && 
        Canvas.TextWidth(S) > MaxLen)
      {
        // When only the ellipsis is left after the drive, this step drops the drive and the
        // leading backslash together.
        if (Dir == "\\...\\") 
        {
          Drive = "";
          Dir = @"...\";
        }
        else if (string.IsNullOrEmpty(Dir))
          Drive = "";
        else CutFirstDirectory(ref Dir);
        S = string.Concat(Drive, Dir, FName);
      }
      return S;
    }
    
    /// <summary>
    /// Returns the volume label of DriveChar's root in brackets, for example "[DATA]". It returns
    /// "[]" when GetVolumeInformation fails.
    /// </summary>
    internal static string VolumeID(char DriveChar)
    {
      string Result;
      // The error mode is changed only for the duration of the query and is always restored in the
      // finally block.
      uint OldMode = Borland.Vcl.Windows.Unit.SetErrorMode(1);
      try
      {
        StringBuilder Buffer = new StringBuilder(260);
        uint MaxComponentLength;
        uint FileSystemFlags;
        if (Borland.Vcl.Windows.Unit.GetVolumeInformation(string.Concat(
          DriveChar.ToString(), ":\\"), 
          Buffer, (uint) Buffer.Capacity, IntPtr.Zero, out MaxComponentLength, 
          out FileSystemFlags, null, 0)) Result = Buffer.ToString();
        else Result = "";
        // The label's case follows the letter's case: 'c' gives a lower-case label and 'C' an
        // upper-case one.
        if (DriveChar < 'a')
          Result = Borland.Vcl.SysUtils.Unit.UpperCase(Result);
        else Result = Borland.Vcl.SysUtils.Unit.LowerCase(Result);
        Result = Borland.Vcl.SysUtils.Unit.Format("[%s]", new object[]
          {Result});
      }
      finally
      {
        Borland.Vcl.Windows.Unit.SetErrorMode(OldMode);
      }
      return Result;
    }
    
    /// <summary>
    /// Returns the remote name mapped to the drive letter, in the same case as DriveChar. If
    /// WNetGetConnection returns nonzero, it falls back to the bracketed VolumeID text.
    /// </summary>
    internal static string NetworkVolume(char DriveChar)
    {
      StringBuilder Buffer = new StringBuilder(260);
      string Result;
      string DevName = new string(new char[] {
        Borland.Delphi.System.Unit.UpCase(DriveChar), ':', '\0' });
      uint BufferLength = (uint) Buffer.Capacity;
      if (Borland.Vcl.Windows.Unit.WNetGetConnection(DevName, Buffer, ref BufferLength) == 0) {
        Result = Buffer.ToString();
        if (DriveChar < 'a') Result = Borland.Vcl.SysUtils.Unit.UpperCase(Result);
        else Result = Borland.Vcl.SysUtils.Unit.LowerCase(Result);
      }
      else Result = VolumeID(DriveChar);
      return Result;
    }
    
    /// <summary>
    /// Measures the font's text height by selecting it into the screen DC and reading tmHeight from
    /// the text metrics.
    /// </summary>
    internal static int GetItemHeight(TFont Font)
    {
      int Result;
      uint DC = Borland.Vcl.Windows.Unit.GetDC(0);
      uint SaveFont = Borland.Vcl.Windows.Unit.SelectObject(DC, Font.Handle);
      tagTEXTMETRIC SysMetrics;
      Borland.Vcl.Windows.Unit.GetTextMetrics(DC, out SysMetrics);
      // The original font is selected back before the DC is released, so the screen DC is returned
      // in its prior state.
      Borland.Vcl.Windows.Unit.SelectObject(DC, SaveFont);
      Borland.Vcl.Windows.Unit.ReleaseDC(0, DC);
      Result = SysMetrics.tmHeight;
      return Result;
    }
    
    /// <summary>
    /// Counts the backslashes in PathName. Each PosEx search starts just after the last hit. For
    /// example, "C:\Windows\System" finds positions 3 and 11, giving 2; "C:\" gives 1.
    /// </summary>
    internal static int DirLevel([In] string PathName)
    {
      int Result = 0;
      int Len = PathName == null ? 0 : PathName.Length;
      int Start = Borland.Delphi.System.Unit.Pos("\\", PathName) - 1;
      if (Start >= 0)
        do
        {
          Result++;
          if (Start < Len - 1)
            Start = Borland.Vcl.StrUtils.Unit.PosEx("\\", PathName, Start + 2) - 1;
          else Start = -1;
        }
      while (!(Start < 0));
      return Result;
    }
    
    // Splits what a user typed into its drive letter (#0 when it names none), its folder and its
    // file or mask part. A drive letter stands for that drive's folder; a bare folder gives *.*.
    internal static void ProcessPath([In] string EditText, ref char Drive, ref string DirPart,
      ref string FilePart)
    {
      string Path = EditText;
      Drive = '\0';
      if (Path.Length >= 2 && Path[1] == ':' && Path[0] == '\0')
        Path = Path.Substring(2);  // #0: the volume without a letter, at its current folder
      else if (Path.Length >= 2 && Path[1] == ':')
      {
        string SaveDir = null, Root = null;
        Drive = Path[0];
        // Saves the current folder, switches to the typed drive to learn that drive's current
        // folder, and then switches back.
        Borland.Delphi.System.Unit.GetDir(0, ref SaveDir);
        try
        {
          Borland.Delphi.System.Unit.ChDir(Path.Substring(0, 2));
          Borland.Delphi.System.Unit.IOCheck();
          Borland.Delphi.System.Unit.GetDir(0, ref Root);
        }
        finally
        {
          // Runs even when IOCheck raises for a bad drive, so the process's current folder is
          // always restored.
          Borland.Delphi.System.Unit.ChDir(SaveDir);
        }
        // For example, "D:sub\x.txt" with D's current folder "D:\Work" becomes
        // "D:\Work\sub\x.txt".
        string Rest = Path.Substring(2).TrimStart('\\');
        Path = Rest.Length == 0 ? Root : SlashSep(Root, Rest);
      }
      Path = Borland.Vcl.SysUtils.Unit.ExpandFileName(Path);
      if (DirectoryExists(Path))
      {
        DirPart = Path;
        FilePart = "*.*";
      }
      else
      {
        FilePart = Borland.Vcl.SysUtils.Unit.ExtractFileName(Path);
        DirPart = Borland.Vcl.SysUtils.Unit.ExtractFilePath(Path);
        // Drops the trailing backslash unless it follows a colon. "C:\Dir\" becomes "C:\Dir",
        // while "C:\" stays as it is.
        if (DirPart.Length > 1 && DirPart[DirPart.Length - 2] != ':') Delete(ref DirPart, DirPart.Length, 1);
      }
    }

    /// <summary>
    /// Shows a TSelectDirDlg owned by Application and frees it in finally. Directory is written
    /// back only when the dialog returns mrOk.
    /// </summary>
    public static bool SelectDirectory(ref string Directory, TSelectDirOpts Options,
      int HelpCtx)
    {
      TSelectDirDlg FileCtl = new TSelectDirDlg(
        Borland.Vcl.Forms.Unit.Application);
      bool Result;
      try
      {
        FileCtl.Directory = Directory;
        FileCtl.AllowCreate = (Options & TSelectDirOpts.sdAllowCreate) != 0;
        FileCtl.Prompt = (Options & TSelectDirOpts.sdPrompt) != 0;
        // At a non-96 DPI, the form is scaled by PixelsPerInch/96 and then recentred, because
        // scaling changes Width and Height.
        if (Borland.Vcl.Forms.Unit.Screen.PixelsPerInch != 96)
        {
          FileCtl.ScaleBy(Borland.Vcl.Forms.Unit.Screen.PixelsPerInch, 96);
          FileCtl.FileList.ParentFont = true;
          FileCtl.Left = Borland.Vcl.Forms.Unit.Screen.Width / 2 - 
            FileCtl.Width / 2;
          FileCtl.Top = Borland.Vcl.Forms.Unit.Screen.Height / 2 - 
            FileCtl.Height / 2;
          FileCtl.FileList.Font.Color = Borland.Vcl.Graphics.Unit.clGrayText;
        }
        // With no help context, the Help button is hidden, and OK and Cancel each move one slot
        // right to fill its place.
        if (HelpCtx == 0)
        {
          FileCtl.HelpButton.Visible = false;
          FileCtl.OKButton.Left = FileCtl.CancelButton.Left;
          FileCtl.CancelButton.Left = FileCtl.HelpButton.Left;
        }
        else FileCtl.HelpContext = (THelpContext) HelpCtx;
        Result = FileCtl.ShowModal() == (int)TModalResult.mrOk;
        if (Result)
        {
          Directory = FileCtl.Directory;
          // With sdPerformCreate, the chosen folder and any missing parents are created. The
          // ForceDirectories result is not checked.
          if ((Options & TSelectDirOpts.sdPerformCreate) != 0)
            ForceDirectories(Directory);
        }
      }
      finally
      {
        FileCtl.Free();
      }
      return Result;
    }
    
    /// <summary>
    /// Runs the shell folder browser. It returns false, leaving Directory alone apart from the
    /// existence check, when SHGetMalloc fails or the user cancels.
    /// </summary>
    public static bool SelectDirectory([In] string Caption, [In] string Root, ref string Directory,
      [DefaultParameterValue(TSelectDirExtOpts.sdNewUI)] TSelectDirExtOpts Options)
    {
      TSelectDirCallback Callback;
      object WindowList;
      uint SaveMode;
      System.IntPtr pidlBrowse;
      IMalloc ShellMalloc = null;
      IShellFolder DesktopFolder = null;
      uint Eaten;
      uint Flags = 0;
      bool Result = false;
      // A Directory that does not exist is cleared before the browser opens, and this also happens
      // when the method returns false.
      if (!DirectoryExists(Directory)) Directory = "";
      if (Borland.Vcl.ShlObj.Unit.SHGetMalloc(ref ShellMalloc) == 0 && 
        ShellMalloc != null)
      {
        // The buffer holds 260 native characters. It receives the display name and later the
        // chosen path, and it is freed in the outer finally.
        System.IntPtr pszBuffer = Marshal.AllocHGlobal(260 * Marshal.SystemDefaultCharSize);
        try
        {
          System.IntPtr pidlRoot = IntPtr.Zero;
          // An empty Root leaves pidlRoot zero. Otherwise Root is parsed through the desktop
          // folder into an item ID list that the browser uses as its top.
          if (!string.IsNullOrEmpty(Root))
          {
            Borland.Vcl.ShlObj.Unit.SHGetDesktopFolder(ref DesktopFolder);
            DesktopFolder.ParseDisplayName(Borland.Vcl.Forms.Unit.Application.Handle, IntPtr.Zero, Root, out Eaten, 
              out pidlRoot, ref Flags);
          }
          _browseinfo lpbrowseinfo = new _browseinfo();
          lpbrowseinfo.hwndOwner = Borland.Vcl.Forms.Unit.Application.Handle;
          lpbrowseinfo.pidlRoot = pidlRoot;
          lpbrowseinfo.pszDisplayName = pszBuffer;
          lpbrowseinfo.lpszTitle = Caption;
          lpbrowseinfo.ulFlags = 1;
          // Each option bit adds one flag to the base value. sdNewFolder works inversely: its flag
          // is added when sdNewFolder is absent.
          if ((Options & TSelectDirExtOpts.sdNewUI) != 0)
            lpbrowseinfo.ulFlags = lpbrowseinfo.ulFlags | 0x00000040;
          if ((Options & TSelectDirExtOpts.sdNewFolder) == 0)
            lpbrowseinfo.ulFlags = lpbrowseinfo.ulFlags | 0x00000200;
          if ((Options & TSelectDirExtOpts.sdShowEdit) != 0) lpbrowseinfo.ulFlags = lpbrowseinfo.ulFlags | 
            0x00000010;
          if ((Options & TSelectDirExtOpts.sdShowShares) != 0) lpbrowseinfo.ulFlags = lpbrowseinfo.ulFlags | 
            0x00008000;
          if ((Options & TSelectDirExtOpts.sdShowFiles) != 0) lpbrowseinfo.ulFlags = lpbrowseinfo.ulFlags | 
            0x00004000;
          if ((Options & TSelectDirExtOpts.sdValidateDir) != 0) lpbrowseinfo.ulFlags = lpbrowseinfo.ulFlags | 
            0x00000020;
          // The callback object carries the starting Directory into the browser and is freed once
          // the browser returns.
          Callback = new TSelectDirCallback(Directory);
          try
          {
            lpbrowseinfo.lpfn = new Borland.Vcl.ShlObj.BFFCALLBACK(Callback.SelectDirCB);
            lpbrowseinfo.lParam = 0;
            if ((Options & TSelectDirExtOpts.sdNewUI) != 0)
            {
              // If the thread already has an incompatible COM apartment, CoInitializeEx returns
              // RPC_E_CHANGED_MODE. The flag added for sdNewUI is then removed again.
              int OleResult = Borland.Vcl.ActiveX.Unit.CoInitializeEx(IntPtr.Zero,
                2);
              if (OleResult == RPC_E_CHANGED_MODE)
                lpbrowseinfo.ulFlags = lpbrowseinfo.ulFlags & ~0x00000040u;
            }
            try
            {
              // Other application windows are disabled while the browser is open and re-enabled in
              // finally, after the error mode is restored.
              WindowList = Borland.Vcl.Forms.Unit.DisableTaskWindows(0);
              SaveMode = Borland.Vcl.Windows.Unit.SetErrorMode(
                1);
              try
              {
                pidlBrowse = Borland.Vcl.ShlObj.Unit.SHBrowseForFolder(ref lpbrowseinfo);
              }
              finally
              {
                Borland.Vcl.Windows.Unit.SetErrorMode(SaveMode);
                Borland.Vcl.Forms.Unit.EnableTaskWindows(WindowList);
              }
            }
            finally
            {
              // CoUninitialize is called only for sdNewUI and only when the thread is in an STA.
              if ((Options & TSelectDirExtOpts.sdNewUI) != 0 && System.
                Threading.Thread.CurrentThread.ApartmentState == System.Threading.
                ApartmentState.STA)
                Borland.Vcl.ActiveX.Unit.CoUninitialize();
            }
          }
          finally
          {
            Callback.Free();
          }
          // A zero item list means the user cancelled. Otherwise the path is copied into the
          // buffer, and the list is freed with the shell allocator before the buffer is read.
          Result = pidlBrowse != System.IntPtr.Zero;
          if (Result)
          {
            Borland.Vcl.ShlObj.Unit.SHGetPathFromIDList(pidlBrowse, pszBuffer);
            ShellMalloc.Free(pidlBrowse);
            Directory = Marshal.PtrToStringAuto(pszBuffer);
          }
        }
        finally
        {
          Marshal.FreeHGlobal(pszBuffer);
        }
      }
      return Result;
    }
    
    public static bool DirectoryExists([In] string Name)
    {
      return Borland.Vcl.SysUtils.Unit.DirectoryExists(Name);
    }
    public static bool ForceDirectories([In] string Dir)
    {
      return Borland.Vcl.SysUtils.Unit.ForceDirectories(Dir);
    }
    /// <summary>
    /// Runs the listed units' class constructors in this order before FileCtrl is called.
    /// </summary>
    static Unit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Delphi.System.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Windows.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Messages.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.SysUtils.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Classes.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Controls.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Graphics.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Forms.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Menus.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.StdCtrls.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Buttons.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Dialogs.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.ShlObj.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.ActiveX.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.RTLConsts.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Consts.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Types.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.WinUtils.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.StrUtils.Unit).TypeHandle);
      FileCtrl();
    }
    public static void FileCtrl()
    {
    }
  }
}
