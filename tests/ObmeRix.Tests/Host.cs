using System;
using System.IO;
using Microsoft.Win32;

namespace ObmeRix.Tests
{
  /// <summary>What a host machine gives the tests: a scratch folder, a drive table with a CD-ROM
  /// drive E (and F, a CD-ROM drive with no disc), Nero registered, standard error captured.</summary>
  public sealed class Host : IDisposable
  {
    /// <summary>
    /// Five levels above the test binaries' folder; stubs/NeroCmd is found from there.
    /// </summary>
    public static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
    /// <summary>
    /// A fresh folder per instance, so tests never share files.
    /// </summary>
    public readonly string Root = Path.Combine(Path.GetTempPath(), "obmerix-" + Guid.NewGuid().ToString("N"));
    public readonly string Disc, Data;
    private readonly StringWriter FErrors = new StringWriter();
    private readonly TextWriter FSavedError = Console.Error;
    private readonly string FSavedDir = Environment.CurrentDirectory;

    public Host()
    {
      Disc = Directory.CreateDirectory(Path.Combine(Root, "disc")).FullName;
      Data = Directory.CreateDirectory(Path.Combine(Root, "data")).FullName;
      // F's folder nodisc is never created, which makes F a CD-ROM drive with no disc; C is the
      // host's root.
      Environment.SetEnvironmentVariable("WINDRIVES", "C=fixed=/;E=cdrom=" + Disc + ";F=cdrom=" + Path.Combine(Root, "nodisc"));
      RegisterNero(Path.Combine(Repo, "stubs", "NeroCmd"));
      Console.SetError(FErrors);
      // A demo-version test leaves Terminated set; each new Host clears it.
      Borland.Vcl.Forms.Unit.Application.Terminated = false;
    }

    /// <summary>What Nero's installer writes: a file in Nero's folder, with \ separators.</summary>
    public static void RegisterNero(string Folder)
    {
      using (RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Software\ahead\Nero - Burning Rom\General"))
        k.SetValue("RegisteredTypesNeroPath", Path.Combine(Folder, "nero.exe").Replace('/', '\\'));
    }

    public string Errors { get { return FErrors.ToString(); } }

    public string File(string Name, string Text = "data")
    {
      string path = Path.Combine(Data, Name);
      Directory.CreateDirectory(Path.GetDirectoryName(path));
      System.IO.File.WriteAllText(path, Text);
      return path;
    }

    /// <summary>A path as a Windows program writes it.</summary>
    public static string Win(string Path) { return Path.Replace('/', '\\'); }

    public void Dispose()
    {
      Console.SetError(FSavedError);
      Environment.CurrentDirectory = FSavedDir;
      // Cleared so that one test's button-pressing handler cannot act on the next test's dialogs.
      Borland.Vcl.Forms.Unit.Application.OnIdle = null;
      Directory.Delete(Root, true);
    }
  }
}
