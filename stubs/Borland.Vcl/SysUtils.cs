// Stand-in for VCL.NET's SysUtils unit (Borland.Vcl.SysUtils): string and file routines handed on
// to System.IO. Paths may use \ or /; "X:" means the folder that WINDRIVES gives drive X.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Borland.Vcl.SysUtils
{
  [AttributeUsage(AttributeTargets.All)] public sealed class TFileNameAttribute : Attribute { }

  public class EInOutError : Exception
  {
    public int ErrorCode;
    public EInOutError(int Code) : base("I/O error " + Code) { ErrorCode = Code; }
  }

  public struct TSearchRec
  {
    public long Size;
    public int Attr;
    public string Name;
    internal IEnumerator<KeyValuePair<string, FileSystemInfo>> FindHandle;
    internal Regex Pattern;
    internal int FindAttr;
  }

  public class Unit
  {
    public const int faReadOnly = 0x01, faHidden = 0x02, faSysFile = 0x04, faVolumeID = 0x08,
      faDirectory = 0x10, faArchive = 0x20;

    /// <summary>The folder of each drive letter in WINDRIVES ("E=cdrom=/tmp/disc;...", unset: C=fixed=/).</summary>
    internal static string DriveFolder(char Drive)
    {
      string table = Environment.GetEnvironmentVariable("WINDRIVES");
      if (string.IsNullOrEmpty(table)) table = "C=fixed=/";
      foreach (string entry in table.Split(';'))
      {
        string[] parts = entry.Split(new[] { '=' }, 3);
        if (parts.Length == 3 && parts[0].Length == 1 && char.ToUpperInvariant(parts[0][0]) == char.ToUpperInvariant(Drive))
          return parts[2];
      }
      return null;
    }

    /// <summary>A Windows path as the host's: the drive letter's folder, / for \.</summary>
    internal static string HostPath(string S)
    {
      if (string.IsNullOrEmpty(S)) return S;
      if (S.Length >= 2 && S[1] == ':')
      {
        string folder = DriveFolder(S[0]);
        if (folder == null) return "/nonexistent-drive-" + S[0] + "/" + S.Substring(2).Replace('\\', '/');
        string rest = S.Substring(2).TrimStart('\\', '/');
        return rest.Length == 0 ? folder : Path.Combine(folder, rest.Replace('\\', '/'));
      }
      return S.Replace('\\', '/');
    }

    public static bool FileExists(string FileName) { return !string.IsNullOrEmpty(FileName) && File.Exists(HostPath(FileName)); }
    public static bool DirectoryExists(string Directory) { return !string.IsNullOrEmpty(Directory) && global::System.IO.Directory.Exists(HostPath(Directory)); }
    public static bool ForceDirectories(string Dir)
    {
      if (string.IsNullOrEmpty(Dir)) return false;
      // A folder that cannot be created throws from System.IO here, whereas the SysUtils function
      // reports failure by returning false.
      global::System.IO.Directory.CreateDirectory(HostPath(Dir));
      return true;
    }

    public static string IntToStr(int Value) { return Value.ToString(); }
    public static string Trim(string S) { return S == null ? "" : S.Trim(' ', '\t', '\r', '\n', '\0'); }
    public static string UpperCase(string S) { return S == null ? "" : Regex.Replace(S, "[a-z]", m => m.Value.ToUpperInvariant()); }
    public static string LowerCase(string S) { return S == null ? "" : Regex.Replace(S, "[A-Z]", m => m.Value.ToLowerInvariant()); }
    public static int CompareStr(string S1, string S2) { return string.CompareOrdinal(S1 ?? "", S2 ?? ""); }
    public static int CompareText(string S1, string S2) { return string.CompareOrdinal(UpperCase(S1), UpperCase(S2)); }

    /// <summary>Format with Delphi's %s, %d and %%.</summary>
    public static string Format(string Fmt, object[] Args)
    {
      int n = 0;
      // Only %s, %d and %% are replaced, each by Convert.ToString of the next argument. Any other
      // specifier, width or index stays as literal text, unlike SysUtils.Format. A missing
      // argument throws IndexOutOfRangeException rather than EConvertError.
      return Regex.Replace(Fmt, "%[sd%]", m => m.Value == "%%" ? "%" : Convert.ToString(Args[n++]));
    }

    public static void FreeAndNil(ref object Obj)
    {
      object o = Obj;
      Obj = null;
      Borland.Delphi.System.TObjectHelper.Free(o);
    }

    private static int LastDelimiter(string Delimiters, string S)
    {
      return S == null ? -1 : S.LastIndexOfAny(Delimiters.ToCharArray());
    }
    public static string ExtractFilePath(string FileName) { return FileName == null ? "" : FileName.Substring(0, LastDelimiter("\\/:", FileName) + 1); }
    public static string ExtractFileName(string FileName) { return FileName == null ? "" : FileName.Substring(LastDelimiter("\\/:", FileName) + 1); }
    public static string ExtractFileExt(string FileName)
    {
      int i = LastDelimiter(".\\/:", FileName);
      return i >= 0 && FileName[i] == '.' ? FileName.Substring(i) : "";
    }
    public static string ExtractFileDrive(string FileName)
    {
      if (FileName != null && FileName.Length >= 2 && FileName[1] == ':') return FileName.Substring(0, 2);
      if (FileName != null && FileName.StartsWith("\\\\"))
      {
        int share = FileName.IndexOf('\\', 2);
        int end = share < 0 ? -1 : FileName.IndexOf('\\', share + 1);
        return share < 0 ? FileName : end < 0 ? FileName : FileName.Substring(0, end);
      }
      return "";
    }

    /// <summary>The full path of a name: a drive letter stays, a relative name joins the current folder.</summary>
    public static string ExpandFileName(string FileName)
    {
      string drive = ExtractFileDrive(FileName), rest = FileName.Substring(drive.Length).Replace('/', '\\');
      if (drive.Length == 0 && !rest.StartsWith("\\"))
      {
        string dir = null;
        Borland.Delphi.System.Unit.GetDir(0, ref dir);
        rest = dir.TrimEnd('\\') + "\\" + rest;
      }
      List<string> parts = new List<string>();
      foreach (string p in rest.Split('\\'))
        if (p == "..") { if (parts.Count > 0) parts.RemoveAt(parts.Count - 1); }
        else if (p != "." && p != "") parts.Add(p);
      string result = drive + "\\" + string.Join("\\", parts.ToArray());
      return rest.EndsWith("\\") && parts.Count > 0 ? result + "\\" : result;
    }

    /// <summary>FindFirst: the entries of a folder that match a mask, as Windows gives them
    /// (. and .. in a folder that is not the root; folders only when faDirectory is asked for).</summary>
    public static int FindFirst(string Path, int Attr, ref TSearchRec F)
    {
      string host = HostPath(Path);
      string dir = global::System.IO.Path.GetDirectoryName(host), mask = global::System.IO.Path.GetFileName(host);
      DirectoryInfo info = new DirectoryInfo(string.IsNullOrEmpty(dir) ? "." : dir);
      if (!info.Exists) return 3;
      List<KeyValuePair<string, FileSystemInfo>> entries = new List<KeyValuePair<string, FileSystemInfo>>();
      if (info.Parent != null)
      {
        entries.Add(new KeyValuePair<string, FileSystemInfo>(".", info));
        entries.Add(new KeyValuePair<string, FileSystemInfo>("..", info.Parent));
      }
      foreach (FileSystemInfo e in info.GetFileSystemInfos()) entries.Add(new KeyValuePair<string, FileSystemInfo>(e.Name, e));
      F.FindHandle = entries.GetEnumerator();
      F.FindAttr = Attr;
      string regex = "^" + Regex.Escape(mask).Replace("\\*", ".*").Replace("\\?", ".") + "$";
      if (mask.EndsWith(".*")) regex = regex.Substring(0, regex.Length - 5) + "(\\..*)?$";
      F.Pattern = new Regex(regex, RegexOptions.IgnoreCase);
      return FindNext(ref F);
    }

    public static int FindNext(ref TSearchRec F)
    {
      while (F.FindHandle != null && F.FindHandle.MoveNext())
      {
        string name = F.FindHandle.Current.Key;
        FileSystemInfo e = F.FindHandle.Current.Value;
        bool isDir = e is DirectoryInfo;
        // Hidden and system files are returned whatever Attr asks for, unlike SysUtils FindFirst,
        // which omits them unless faHidden or faSysFile is set. Every file also gets faArchive
        // (plus faReadOnly) instead of its real attribute bits.
        if (isDir && (F.FindAttr & faDirectory) == 0) continue;
        if (!F.Pattern.IsMatch(name)) continue;
        F.Name = name;
        F.Attr = isDir ? faDirectory : faArchive;
        if (!isDir && (e.Attributes & FileAttributes.ReadOnly) != 0) F.Attr |= faReadOnly;
        F.Size = isDir ? 0 : ((FileInfo)e).Length;
        return 0;
      }
      return 18; // ERROR_NO_MORE_FILES
    }

    public static void FindClose(ref TSearchRec F) { F.FindHandle = null; }
  }
}
