// Stand-in for the smaller VCL.NET units that ObmeRix's files use: Types, StrUtils, WinUtils,
// Consts and RTLConsts (resource strings), Registry (on Microsoft.Win32.Registry, which Mono keeps
// in ~/.mono/registry), Messages, ActiveX, Menus, Buttons, Variants, and the Delphi 2005 unit
// classes (Borland.Vcl.Units.*) that hand on to them.
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Win32;

namespace Borland.Vcl.Types
{
  public struct TRect
  {
    public int Left, Top, Right, Bottom;
    public TRect(int ALeft, int ATop, int ARight, int ABottom) { Left = ALeft; Top = ATop; Right = ARight; Bottom = ABottom; }
  }
  public struct TPoint { public int X, Y; }
  public class Unit
  {
    public static TRect Bounds(int ALeft, int ATop, int AWidth, int AHeight) { return new TRect(ALeft, ATop, ALeft + AWidth, ATop + AHeight); }
  }
}

namespace Borland.Vcl.StrUtils
{
  public class Unit
  {
    /// <summary>The 1-based position of SubStr in S from Offset on, 0 when absent.</summary>
    public static int PosEx(string SubStr, string S, int Offset = 1)
    {
      if (string.IsNullOrEmpty(S) || string.IsNullOrEmpty(SubStr) || Offset < 1 || Offset > S.Length) return 0;
      return S.IndexOf(SubStr, Offset - 1, StringComparison.Ordinal) + 1;
    }
  }
}

namespace Borland.Vcl.WinUtils
{
  public class Unit
  {
    internal static readonly List<Assembly> Modules = new List<Assembly>();

    /// <summary>The module handle of the calling assembly, where its resources are.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static uint HInstance()
    {
      Assembly a = Assembly.GetCallingAssembly();
      if (!Modules.Contains(a)) Modules.Add(a);
      return (uint)(0x400000 + Modules.IndexOf(a) * 0x10000);
    }
  }
}

namespace Borland.Vcl.Consts
{
  public class Unit
  {
    public const string SDefaultFilter = "All files (*.*)|*.*";
    public const string SInvalidPath = "'%s' is an invalid path";
    public const string SConfirmCreateDir = "The specified directory does not exist. Create it?";
    public const string SSelectDirCap = "Select Directory";
    public const string SDirNameCap = "Directory &Name:";
    public const string SDrivesCap = "D&rives:";
    public const string SDirsCap = "&Directories:";
    public const string SFilesCap = "&Files: (*.*)";
    public const string SNetworkCap = "Ne&twork...";
    public const string SOKButton = "OK";
    public const string SCancelButton = "Cancel";
    public const string SHelpButton = "&Help";
    public const string SRegisterError = "Invalid component registration";
  }
}

namespace Borland.Vcl.RTLConsts
{
  public class Unit
  {
    public const string SInvalidFileName = "Invalid file name - %s";
  }
}

namespace Borland.Vcl.Registry
{
  /// <summary>TRegistry on the host's registry.</summary>
  public class TRegistry : IDisposable
  {
    private RegistryKey FCurrentKey;
    public uint RootKey = Borland.Vcl.Windows.Unit.HKEY_CURRENT_USER;

    private RegistryKey Root()
    {
      switch (RootKey)
      {
        case Borland.Vcl.Windows.Unit.HKEY_CLASSES_ROOT: return Microsoft.Win32.Registry.ClassesRoot;
        case Borland.Vcl.Windows.Unit.HKEY_LOCAL_MACHINE: return Microsoft.Win32.Registry.LocalMachine;
        case Borland.Vcl.Windows.Unit.HKEY_USERS: return Microsoft.Win32.Registry.Users;
        // Any other root key value falls back to HKEY_CURRENT_USER here; VCL opens the root it is
        // given.
        default: return Microsoft.Win32.Registry.CurrentUser;
      }
    }
    public bool OpenKey(string Key, bool CanCreate)
    {
      CloseKey();
      FCurrentKey = CanCreate ? Root().CreateSubKey(Key) : Root().OpenSubKey(Key, true);
      return FCurrentKey != null;
    }
    public string ReadString(string Name)
    {
      // Any value type is turned into text here; VCL's ReadString raises ERegistryException for a
      // value that is not a string.
      object value = FCurrentKey == null ? null : FCurrentKey.GetValue(Name);
      return value == null ? "" : value.ToString();
    }
    public void CloseKey()
    {
      if (FCurrentKey != null) FCurrentKey.Close();
      FCurrentKey = null;
    }
    public void Dispose() { CloseKey(); }
  }
  public class Unit { }
}

namespace Borland.Vcl.Messages
{
  public struct TMessage { public int Msg; public int WParam; public int LParam; public int Result; }

  public class Unit
  {
    public const int CM_FONTCHANGED = 0xB000 + 14;
    public const uint LB_FINDSTRINGEXACT = 0x01A2;

    public static int SendTextMessage(uint Handle, uint Msg, int WParam, string LParam)
    {
      Borland.Vcl.Controls.TWinControl window = Borland.Vcl.Windows.Unit.FromHandle(Handle) as Borland.Vcl.Controls.TWinControl;
      return window == null ? 0 : window.TextMessage(Msg, WParam, LParam);
    }
  }
}

namespace Borland.Vcl.ActiveX
{
  public class Unit
  {
    private static int FInitCount;
    /// <summary>COM on this thread: S_OK the first time, S_FALSE when already initialized.</summary>
    public static int CoInitializeEx(IntPtr pvReserved, int coInit) { return FInitCount++ == 0 ? 0 : 1; }
    public static void CoUninitialize() { if (FInitCount > 0) FInitCount--; }
  }
}

namespace Borland.Vcl.Menus
{
  public class TPopupMenu : System.ComponentModel.Component { }
  public class Unit { }
}

namespace Borland.Vcl.Buttons { public class Unit { } }

namespace Borland.Vcl.Variants { public class Unit { } }

namespace Borland.Vcl.Units
{
  public sealed class Classes
  {
    public static void RegisterComponents(string Page, Borland.Delphi.System._TClass[] ComponentClasses) { Borland.Vcl.Classes.Unit.RegisterComponents(Page, ComponentClasses); }
  }
  public sealed class SysUtils
  {
    public static bool FileExists(string FileName) { return Borland.Vcl.SysUtils.Unit.FileExists(FileName); }
    public static bool DirectoryExists(string Directory) { return Borland.Vcl.SysUtils.Unit.DirectoryExists(Directory); }
    public static string IntToStr(int Value) { return Borland.Vcl.SysUtils.Unit.IntToStr(Value); }
    public static string Trim(string S) { return Borland.Vcl.SysUtils.Unit.Trim(S); }
  }
  public sealed class Dialogs
  {
    public static int MessageDlg(string Msg, Borland.Vcl.Dialogs.TMsgDlgType DlgType, Borland.Vcl.Dialogs.TMsgDlgButtons Buttons, int HelpCtx)
    {
      return Borland.Vcl.Dialogs.Unit.MessageDlg(Msg, DlgType, Buttons, HelpCtx);
    }
  }
  public sealed class Forms
  {
    public static Borland.Vcl.Forms.TApplication Application { get { return Borland.Vcl.Forms.Unit.Application; } }
  }
}
