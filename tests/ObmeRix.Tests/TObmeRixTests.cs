/*
 * Runs each burner job end to end and checks its effect as the entries under the disc folder that
 * E maps to. The return code and the success or error events are checked too. Burner() builds a
 * synchronous instance whose events are recorded in FEvents. A fresh Host per test supplies the
 * drive table, the registry entry and the captured standard error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Borland.Delphi.System;
using Borland.Vcl.Forms;
using Xunit;

namespace ObmeRix.Tests
{
  public class TObmeRixTests : IDisposable
  {
    private readonly Host FHost = new Host();
    private readonly TForm FForm = new TForm(Borland.Vcl.Forms.Unit.Application);
    private readonly List<string> FEvents = new List<string>();

    private TObmeRix Burner()
    {
      // Synchronous makes each call wait for the burn, so its exit code is returned and the events
      // fire before the asserts; with it off, no event is recorded.
      TObmeRix b = new TObmeRix(FForm);
      b.Synchronous = true;
      b.OnSuccess += s => FEvents.Add("success");
      b.OnError += (s, code) => FEvents.Add("error " + code);
      return b;
    }

    private string[] DiscContents()
    {
      // Entries are made relative by cutting off the disc folder and one separator, so nested ones
      // read like docs/a.txt.
      return Array.ConvertAll(Directory.GetFileSystemEntries(FHost.Disc, "*", SearchOption.AllDirectories), p => p.Substring(FHost.Disc.Length + 1));
    }

    public void Dispose() { FForm.Free(); FHost.Dispose(); }

    [Fact]
    public void BurnDataWritesTheFilesAndFoldersToTheDisc()
    {
      TObmeRix b = Burner();
      b.Files.Add(FHost.File("readme.txt"));
      FHost.File("docs/a.txt");
      b.Files.Add(Host.Win(Path.Combine(FHost.Data, "docs")));
      // A file that does not exist is left out without failing the burn, and the quoted volume
      // label and the artist do not break the job.
      b.Files.Add(Path.Combine(FHost.Data, "missing.txt"));
      b.VolumeLabel = "BACKUP \"1\"";
      b.Artist = "Someone";

      Assert.Equal(0, b.BurnData('E'));
      Assert.Equal(new[] { "docs", "docs/a.txt", "readme.txt" }, DiscContents().OrderBy());
      Assert.Equal(new[] { "success" }, FEvents);
    }

    [Theory]
    [InlineData(TDiskType.dtAudio)]
    [InlineData(TDiskType.dtVideo)]
    [InlineData(TDiskType.dtSuperVideo)]
    [InlineData(TDiskType.dtDVDVideo)]
    public void BurnPicksTheJobByDiskType(TDiskType DiskType)
    {
      TObmeRix b = Burner();
      b.DiskType = DiskType;
      b.Files.Add(FHost.File("track 1.wav"));

      // A lower-case drive letter is accepted, and every disk type puts the file, spaces in its
      // name included, on the disc.
      Assert.Equal(0, b.Burn('e'));
      Assert.Equal(new[] { "track 1.wav" }, DiscContents());
      Assert.Equal(new[] { "success" }, FEvents);
    }

    [Fact]
    public void DetectNonEmptyDiskStopsADataBurnOnAFullDiscUnlessForceEraseDisk()
    {
      File.WriteAllText(Path.Combine(FHost.Disc, "old.txt"), "old");
      TObmeRix b = Burner();
      b.Files.Add(FHost.File("new.txt"));
      b.DetectNonEmptyDisk = true;

      // The disc already holds old.txt, so the check fails the burn with 3 and writes nothing;
      // ForceEraseDisk erases first, leaving only new.txt.
      Assert.Equal(3, b.BurnData('E'));
      Assert.Equal(new[] { "old.txt" }, DiscContents());
      b.ForceEraseDisk = true;
      Assert.Equal(0, b.BurnData('E'));
      Assert.Equal(new[] { "new.txt" }, DiscContents());
      // Audio discs take no such check.
      b.ForceEraseDisk = false;
      Assert.Equal(0, b.BurnAudio('E'));
      Assert.Equal(new[] { "error 3", "success", "success" }, FEvents);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void EraseEmptiesTheDisc(bool FullErase)
    {
      File.WriteAllText(Path.Combine(FHost.Disc, "old.txt"), "old");
      Directory.CreateDirectory(Path.Combine(FHost.Disc, "folder"));

      Assert.Equal(0, Burner().Erase('E', FullErase));
      Assert.Empty(DiscContents());
      Assert.Equal(new[] { "success" }, FEvents);
    }

    [Fact]
    public void BurnImageWritesTheImageAndAMissingImageReturnsMinus3()
    {
      TObmeRix b = Burner();
      Assert.Equal(0, b.BurnImage(FHost.File("disc.iso", "ISO"), 'E'));
      Assert.Equal(new[] { "disc.iso" }, DiscContents());

      // A missing image returns -3 with a message and fires no event, so only one success is
      // recorded.
      Assert.Equal(-3, b.BurnImage(Path.Combine(FHost.Data, "none.iso"), 'E'));
      Assert.Contains("Error: Image file not found.", FHost.Errors);
      Assert.Equal(new[] { "success" }, FEvents);
    }

    [Fact]
    public void EjectSucceedsAlsoWithNeroInAFolderWithSpaces()
    {
      Assert.Equal(0, Burner().Eject('E'));
      string nero = Directory.CreateDirectory(Path.Combine(FHost.Root, "Nero Burning ROM")).FullName;
      File.Copy(Path.Combine(Host.Repo, "stubs", "NeroCmd", "NeroCmd.exe"), Path.Combine(nero, "NeroCmd.exe"));
      // The program's path is read when the burner is built, so the registry is restored straight
      // away and the eject still runs from the folder with spaces.
      Host.RegisterNero(nero);
      TObmeRix b = Burner();
      Host.RegisterNero(Path.Combine(Host.Repo, "stubs", "NeroCmd"));

      Assert.Equal(0, b.Eject('E'));
      Assert.Equal(new[] { "success", "success" }, FEvents);
    }

    [Fact]
    public void NoDiscFiresOnErrorWithNeroCmdsExitCode()
    {
      TObmeRix b = Burner();
      b.Files.Add(FHost.File("a.txt"));
      // F is a CD-ROM drive whose folder does not exist; exit code 1 is both returned and passed
      // to OnError.
      Assert.Equal(1, b.BurnData('F'));
      Assert.Equal(new[] { "error 1" }, FEvents);
    }

    [Fact]
    public void WithoutSynchronousNeroCmdRunsOnItsOwnAndTheCallReturns0()
    {
      TObmeRix b = Burner();
      b.Synchronous = false;
      b.Files.Add(FHost.File("later.txt"));

      Assert.Equal(0, b.BurnData('E'));
      // Polls up to 100 times at 100 ms intervals, because the call returns before the copy is
      // made.
      for (int i = 0; i < 100 && !File.Exists(Path.Combine(FHost.Disc, "later.txt")); i++) Thread.Sleep(100);
      Assert.True(File.Exists(Path.Combine(FHost.Disc, "later.txt")));
      Assert.Empty(FEvents);
    }

    [Fact]
    public void WithoutSynchronousANeroCmdThatCannotStartReturnsMinus1()
    {
      string nero = Directory.CreateDirectory(Path.Combine(FHost.Root, "Nero")).FullName;
      File.WriteAllText(Path.Combine(nero, "NeroCmd.exe"), "not a program");
      Host.RegisterNero(nero);
      TObmeRix b = Burner();
      b.Synchronous = false;

      // A file that cannot run as a program makes the asynchronous start fail with -1.
      Assert.Equal(-1, b.Eject('E'));
      Assert.Empty(FEvents);
    }

    [Fact]
    public void ADriveThatIsNotACdRomReturnsMinus2WithItsMessageOnlyWhenShowMessages()
    {
      TObmeRix b = Burner();
      Assert.Equal(-2, b.BurnData('C'));
      // C is a fixed drive and Q is not in the table; both return -2 and fire no event.
      Assert.Equal(-2, b.Eject('Q'));
      Assert.Contains("Error: Invalid drive C.", FHost.Errors);
      Assert.Contains("Error: Invalid drive Q.", FHost.Errors);

      b.ShowMessages = false;
      // With ShowMessages off the result is still -2, but no message is written.
      Assert.Equal(-2, b.Erase('D'));
      Assert.DoesNotContain("Invalid drive D.", FHost.Errors);
      Assert.Empty(FEvents);
    }

    [Fact]
    public void NoNeroCmdWhereTheRegistrySaysNeroIsReturnsMinus1()
    {
      Host.RegisterNero(FHost.Data);
      TObmeRix b = Burner();
      Host.RegisterNero(Path.Combine(Host.Repo, "stubs", "NeroCmd"));

      Assert.Equal(-1, b.BurnData('E'));
      Assert.Contains("Error: Invalid path to NeroCmd.exe.", FHost.Errors);
      // A burner built after the registry is restored finds the program again.
      Assert.Equal(0, new TObmeRix(FForm).Eject('E'));
    }

    [Fact]
    public void TheDemoVersionShowsItsMessagesAndTerminatesOutsideTheIde()
    {
      TObmeRix b = Burner();
      Assert.Equal(0, b.Eject('E'));
      Assert.Contains("Information: ObmeRix - Demo version by Pelnotix Soft.", FHost.Errors);
      Assert.Contains("Information: ObmeRix - Demo version runs only with Delphi IDE.", FHost.Errors);
      // Host resets Terminated whenever it is built, so this flag comes from the eject alone.
      Assert.True(Borland.Vcl.Forms.Unit.Application.Terminated);
    }

    [Fact]
    public void BothUnitsRegisterTObmeRixOnThePelnotixSoftPage()
    {
      List<string> palette = new List<string>();
      // The palette hook is swapped for a recorder and set back to null in finally, so other tests
      // see it unset.
      Borland.Vcl.Classes.Unit.RegisterComponentsProc = (page, classes) =>
        palette.Add(page + ": " + string.Join(",", Array.ConvertAll(classes, c => c.InstanceType.FullName)));
      try
      {
        ObmeRix.Unit.Register();
        ObmeRix.Units.ObmeRix.Register();
      }
      finally
      {
        Borland.Vcl.Classes.Unit.RegisterComponentsProc = null;
      }
      Assert.Equal(new[] { "Pelnotix Soft: ObmeRix.TObmeRix", "Pelnotix Soft: ObmeRix.TObmeRix" }, palette);
      // With the hook null again, registering throws EInvalidOperation.
      Assert.Throws<Borland.Vcl.Controls.EInvalidOperation>(() => ObmeRix.Unit.Register());
    }
  }

  static class Sorting
  {
    /// <summary>
    /// Sorts a copy with ordinal comparison, so the given array is left unchanged and the order
    /// does not depend on culture.
    /// </summary>
    public static string[] OrderBy(this string[] Items) { string[] s = (string[])Items.Clone(); Array.Sort(s, StringComparer.Ordinal); return s; }
  }
}
