/*
 * Exercises the FileCtrl list controls against a small folder tree set up through Host, with
 * sub-folders a and b, top-level files of four extensions, and a disc folder reached as drive E.
 * The tests check what each control lists, how linked controls follow one another, and that
 * freeing a control clears the references the others hold to it. xUnit builds a new instance for
 * each test, so every test gets a fresh tree and form. Dispose tears both down afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.FileCtrl;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Xunit;

namespace ObmeRix.Tests
{
  public class FileCtrlControlTests : IDisposable
  {
    private readonly Host FHost = new Host();
    private readonly TForm FForm = new TForm(Borland.Vcl.Forms.Unit.Application);
    private readonly TDirectoryListBox FDirs;
    private readonly TFileListBox FFiles;
    private readonly string FData;

    public FileCtrlControlTests()
    {
      // The files in b and a create the two sub-folders. The four top-level names cover .txt,
      // .dat, .exe and .doc, so the mask tests can select subsets.
      FHost.File("b/inner.txt");
      FHost.File("a/inner.txt");
      FHost.File("a/other.dat");
      FHost.File("x.txt");
      FHost.File("y.dat");
      FHost.File("run.exe");
      FHost.File("notes.doc");
      // The tests rely on FData starting with \ and using \ separators, because the directory test
      // drops its first character and splits the rest on \.
      FData = Host.Win(FHost.Data);
      FDirs = new TDirectoryListBox(FForm) { Parent = FForm };
      FFiles = new TFileListBox(FForm) { Parent = FForm };
    }

    /// <summary>
    /// Freeing the form frees every control it owns before the host is disposed.
    /// </summary>
    public void Dispose() { FForm.Free(); FHost.Dispose(); }

    private static string[] ItemsOf(TStrings Items)
    {
      string[] s = new string[Items.Count];
      for (int i = 0; i < s.Length; i++) s[i] = Items[i];
      return s;
    }

    [Fact]
    public void DirectoryListBoxShowsTheLevelsThenTheSortedSubfolders()
    {
      FDirs.Directory = FData;
      FForm.Show();

      // The expected items are the root \, then one item per level of FData, then the sub-folders
      // in sorted order. For example, \tmp\data gives \, tmp, data, a, b, with ItemIndex 2 on
      // data. Note that a sorts before b even though b was created first.
      List<string> expected = new List<string> { "\\" };
      expected.AddRange(FData.Substring(1).Split('\\'));
      int level = expected.Count - 1;
      expected.AddRange(new[] { "a", "b" });
      Assert.Equal(expected.ToArray(), ItemsOf(FDirs.Items));
      Assert.Equal(level, FDirs.ItemIndex);
      // GetItemPath rebuilds the path down to a level item, so level-1 gives FData's parent and 0
      // gives the root.
      Assert.Equal(FData.Substring(0, FData.LastIndexOf('\\')), FDirs.GetItemPath(level - 1));
      Assert.Equal("\\", FDirs.GetItemPath(0));
    }

    [Fact]
    public void DirectoryListBoxMovesAndUpdatesItsFileListLabelAndOnChange()
    {
      TLabel label = new TLabel(FForm) { Parent = FForm, AutoSize = false, Width = 2000 };
      int changes = 0;
      FDirs.FileList = FFiles;
      FDirs.DirLabel = label;
      FDirs.OnChange += s => changes++;
      FDirs.Directory = FData;
      FForm.Show();

      FDirs.ItemIndex = FDirs.Items.Count - 1; // the sub-folder b
      FDirs.DblClick();
      Assert.Equal(FData + "\\b", FDirs.Directory);
      Assert.Equal(new[] { "inner.txt" }, ItemsOf(FFiles.Items));
      Assert.Equal(FDirs.Directory, label.Caption);

      FDirs.ItemIndex = FDirs.Items.Count - 2; // the level above b: the data folder
      char enter = '\r';
      FDirs.KeyPress(ref enter);
      Assert.Equal(FData, FDirs.Directory);
      Assert.Equal(Host.Win(Path.GetFullPath(FHost.Data)), Host.Win(FFiles.Directory));
      // Three changes: setting Directory, the double-click into b, and Enter back up to the data
      // folder.
      Assert.Equal(3, changes);

      // With the label narrowed to 60 pixels, the caption set on the drive change must be the
      // MinimizeName result, which here begins with \...\.
      label.Width = 60;
      FDirs.Drive = 'E';
      Assert.Equal(Host.Win(FHost.Disc), FDirs.Directory);
      Assert.Equal(Borland.Vcl.FileCtrl.Unit.MinimizeName(FDirs.Directory, label.Canvas, 60), label.Caption);
      Assert.StartsWith("\\...\\", label.Caption);
      // The host sets up no drive Q, so changing to it raises EInOutError.
      Assert.Throws<Borland.Vcl.SysUtils.EInOutError>(() => FDirs.Drive = 'Q');
    }

    [Fact]
    public void FileListBoxListsTheMatchingFilesSorted()
    {
      FFiles.Directory = FData;
      FForm.Show();
      // The default mask lists every file but no folders, sorted by name.
      Assert.Equal(new[] { "notes.doc", "run.exe", "x.txt", "y.dat" }, ItemsOf(FFiles.Items));

      // A mask with ; holds several patterns, and a file matching any one of them is listed.
      FFiles.set_Mask("*.txt;*.dat");
      Assert.Equal(new[] { "x.txt", "y.dat" }, ItemsOf(FFiles.Items));

      FFiles.FileType = TFileType.ftNormal | TFileType.ftDirectory;
      FFiles.ShowGlyphs = true;
      FFiles.set_Mask("*.*");
      // With ftDirectory added, folders appear in brackets ahead of the files. [..] precedes [.]
      // because after "[." the next character '.' (46) is below ']' (93).
      Assert.Equal(new[] { "[..]", "[.]", "[a]", "[b]", "notes.doc", "run.exe", "x.txt", "y.dat" }, ItemsOf(FFiles.Items));
      // ShowGlyphs attaches a bitmap to each item's Objects. Item 2 is folder a, while items 4 and
      // 5 are a .doc and an .exe file, whose bitmaps must be distinct objects.
      Assert.IsType<TBitmap>(FFiles.Items.get_Objects(2));
      Assert.NotSame(FFiles.Items.get_Objects(4), FFiles.Items.get_Objects(5));
    }

    [Fact]
    public void FileListBoxFileNameSelectsAndItsFileEditFollows()
    {
      TEdit edit = new TEdit(FForm) { Parent = FForm };
      FFiles.Directory = FData;
      FFiles.FileEdit = edit;
      FForm.Show();
      // Linking a FileEdit shows the current mask in it.
      Assert.Equal("*.*", edit.Text);

      FFiles.FileName = "y.dat";
      Assert.Equal(FData + "\\y.dat", FFiles.FileName.Replace('/', '\\'));
      Assert.Equal("y.dat", edit.Text);

      // A FileName with a wildcard becomes the new mask rather than a selection, and it refilters
      // both the list and the edit.
      FFiles.FileName = FData + "\\*.txt";
      Assert.Equal("*.txt", FFiles.get_Mask());
      Assert.Equal(new[] { "x.txt" }, ItemsOf(FFiles.Items));
      Assert.Equal("*.txt", edit.Text);

      FFiles.Directory = FData + "\\a";
      Assert.Equal(new[] { "inner.txt", "other.dat" }, ItemsOf(FFiles.Items));
      // A FileName that names no existing file raises EInvalidOperation.
      Assert.Throws<Borland.Vcl.Controls.EInvalidOperation>(() => FFiles.FileName = FData + "\\missing.txt");
    }

    [Fact]
    public void DriveComboBoxListsTheDrivesAndMovesItsDirList()
    {
      TDriveComboBox drives = new TDriveComboBox(FForm) { Parent = FForm, DirList = FDirs };
      FForm.Show();
      // Each drive shows as its lower-case letter plus its volume label in brackets, and only E
      // has a label here.
      Assert.Equal(new[] { "c: []", "e: [disc]", "f: []" }, ItemsOf(drives.Items));

      drives.Drive = 'E';
      Assert.Equal(1, drives.ItemIndex);
      Assert.Equal(Host.Win(FHost.Disc), FDirs.Directory);

      drives.TextCase = TTextCase.tcUpperCase;
      // tcUpperCase recases the whole text, label included, and Drive still reads back 'E'.
      Assert.Equal(new[] { "C: []", "E: [DISC]", "F: []" }, ItemsOf(drives.Items));
      Assert.Equal('E', drives.Drive);
    }

    [Fact]
    public void FilterComboBoxSplitsItsFilterAndSetsTheFileListsMask()
    {
      TFilterComboBox filters = new TFilterComboBox(FForm) { Parent = FForm, FileList = FFiles };
      filters.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
      FFiles.Directory = FData;
      FForm.Show();
      // Only the description half of each |-separated pair becomes an item, and the pattern half
      // is what Click puts into Mask.
      Assert.Equal(new[] { "Text files (*.txt)", "All files (*.*)" }, ItemsOf(filters.Items));

      filters.ItemIndex = 0;
      filters.Click();
      Assert.Equal("*.txt", filters.Mask);
      Assert.Equal(new[] { "x.txt" }, ItemsOf(FFiles.Items));
      filters.ItemIndex = 1;
      filters.Click();
      // *.* brings back all four top-level files.
      Assert.Equal(4, FFiles.Items.Count);
    }

    [Fact]
    public void PathLabelPaintsItsCaptionShortenedToFit()
    {
      string path = "\\first folder\\second folder\\third folder\\file.txt";
      TPathLabel label = new TPathLabel(FForm) { Parent = FForm, Width = 120, Height = 20, Caption = path };
      string shortened = Borland.Vcl.FileCtrl.Unit.MinimizeName(path, label.Canvas, 120);
      TPathLabel expected = new TPathLabel(FForm) { Parent = FForm, Width = 120, Height = 20, Caption = shortened };
      label.Repaint();
      expected.Repaint();

      // The path must be too wide for 120 pixels, so the comparison tests a real shortening. The
      // ink flag requires some pixel to differ from the top-left background pixel, so two blank
      // labels cannot pass.
      Assert.NotEqual(path, shortened);
      bool ink = false;
      for (int x = 0; x < 120; x++)
        for (int y = 0; y < 20; y++)
        {
          Assert.Equal(expected.Canvas.get_Pixels(x, y), label.Canvas.get_Pixels(x, y));
          ink |= label.Canvas.get_Pixels(x, y) != label.Canvas.get_Pixels(0, 0);
        }
      Assert.True(ink);
    }

    [Fact]
    public void FreeingALinkedControlUnhooksIt()
    {
      TDriveComboBox drives = new TDriveComboBox(FForm) { Parent = FForm, DirList = FDirs };
      TFilterComboBox filters = new TFilterComboBox(FForm) { Parent = FForm, FileList = FFiles };
      TEdit edit = new TEdit(FForm) { Parent = FForm };
      TLabel label = new TLabel(FForm) { Parent = FForm };
      FDirs.FileList = FFiles;
      FDirs.DirLabel = label;
      FFiles.FileEdit = edit;

      // Freeing the edit and label must clear FileEdit and DirLabel. Freeing FDirs must clear both
      // DirList references and remove it from the form's Components. Freeing FFiles must clear the
      // filter's FileList.
      edit.Free();
      label.Free();
      Assert.Null(FFiles.FileEdit);
      Assert.Null(FDirs.DirLabel);
      FDirs.Free();
      Assert.Null(drives.DirList);
      Assert.Null(FFiles.FDirList);
      Assert.DoesNotContain(FDirs, FForm.Components);
      FFiles.Free();
      Assert.Null(filters.FileList);
    }
  }
}
