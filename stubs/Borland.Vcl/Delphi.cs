// Stand-in for the Delphi for .NET RTL (Borland.Delphi, Borland.Delphi.System): the attributes,
// metaclasses, TObject helper and the System unit routines that ObmeRix's files call.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ObmeRix")]
[assembly: InternalsVisibleTo("ObmeRix.Tests")]

namespace Borland.Delphi
{
  [AttributeUsage(AttributeTargets.All)] public sealed class TUnitNameAttribute : Attribute { public TUnitNameAttribute(string Name) { } }
  [AttributeUsage(AttributeTargets.All)] public sealed class THandleAttribute : Attribute { }
  [AttributeUsage(AttributeTargets.All)] public sealed class TSetElementTypeAttribute : Attribute { public TSetElementTypeAttribute(Type ElementType) { } }

  /// <summary>Delphi's LongBool: a 32-bit Windows BOOL, any non-zero value is true.</summary>
  public struct LongBool
  {
    private readonly int FValue;
    private LongBool(int Value) { FValue = Value; }
    public static explicit operator LongBool(int Value) { return new LongBool(Value); }
    public static implicit operator bool(LongBool Value) { return Value.FValue != 0; }
    public static bool operator ==(LongBool A, LongBool B) { return (A.FValue != 0) == (B.FValue != 0); }
    public static bool operator !=(LongBool A, LongBool B) { return !(A == B); }
    public override bool Equals(object Obj) { return Obj is LongBool && this == (LongBool)Obj; }
    public override int GetHashCode() { return FValue != 0 ? 1 : 0; }
  }
}

namespace Borland.Delphi.System
{
  [AttributeUsage(AttributeTargets.Method)] public sealed class MessageMethodAttribute : Attribute { public MessageMethodAttribute(int Message) { } }

  /// <summary>A Delphi metaclass ("class of"): the type it stands for and its parent's metaclass.</summary>
  public class _TClass
  {
    protected RuntimeTypeHandle FInstanceTypeHandle;
    protected _TClass FClassParent;
    public _TClass() { }
    public _TClass(RuntimeTypeHandle InstanceTypeHandle) { FInstanceTypeHandle = InstanceTypeHandle; }
    public Type InstanceType { get { return Type.GetTypeFromHandle(FInstanceTypeHandle); } }
  }

  public class TClass : _TClass { }

  /// <summary>TObject's helper: Free for every object.</summary>
  public static class TObjectHelper
  {
    public static void Free(this object Self)
    {
      IDisposable d = Self as IDisposable;
      if (d != null) d.Dispose();
    }
  }

  /// <summary>The System unit.</summary>
  public class Unit
  {
    internal static int InOutRes;

    public static int Pos(string Substr, string S)
    {
      if (string.IsNullOrEmpty(S) || string.IsNullOrEmpty(Substr)) return 0;
      return S.IndexOf(Substr, StringComparison.Ordinal) + 1;
    }

    public static char UpCase(char Ch) { return Ch >= 'a' && Ch <= 'z' ? (char)(Ch - 32) : Ch; }

    /// <summary>ChDir: a failure sets the I/O result that the next I/O check raises.</summary>
    public static void ChDir(string S)
    {
      // Any failure sets result 3 here, whereas Delphi stores the operating system's own error
      // code.
      try { global::System.IO.Directory.SetCurrentDirectory(Borland.Vcl.SysUtils.Unit.HostPath(S)); }
      catch (Exception) { InOutRes = 3; } // ERROR_PATH_NOT_FOUND
    }

    /// <summary>GetDir: the current folder of the host's one volume, with \ separators.</summary>
    public static void GetDir(byte Drive, ref string S)
    {
      // Drive is ignored and the current folder is always returned, unlike Delphi, where a
      // non-zero Drive selects that drive's folder.
      S = Environment.CurrentDirectory.Replace('/', '\\');
    }

    /// <summary>The I/O check after an I/O call ({$I+}): raises EInOutError for a failed one.</summary>
    public static void IOCheck()
    {
      int code = InOutRes;
      InOutRes = 0;
      if (code != 0) throw new Borland.Vcl.SysUtils.EInOutError(code);
    }

    /// <summary>Copy(S, Index, Count) with Delphi's 1-based index and clipping.</summary>
    public static string Copy(string S, int Index, int Count)
    {
      if (S == null) return "";
      if (Index < 1) Index = 1;
      if (Index > S.Length || Count <= 0) return "";
      return S.Substring(Index - 1, Math.Min(Count, S.Length - Index + 1));
    }

    /// <summary>Delete(S, Index, Count) with Delphi's 1-based index and clipping.</summary>
    public static void Delete(ref string S, int Index, int Count)
    {
      if (S == null || Index < 1 || Index > S.Length || Count <= 0) return;
      S = S.Remove(Index - 1, Math.Min(Count, S.Length - Index + 1));
    }

    /// <summary>LoadResString: the resource string "Unit:Name" of a unit class.</summary>
    public static string LoadResString(Type UnitType, string Ident)
    {
      string name = Ident.Substring(Ident.LastIndexOf(':') + 1);
      global::System.Reflection.FieldInfo field = UnitType.GetField(name);
      return field == null ? "" : (string)field.GetValue(null);
    }
  }
}
