/*
 * Drives the folder pickers and path helpers against the drive table that Host sets up. Modal
 * dialogs are answered from Application.OnIdle, which runs while a dialog waits and clicks buttons
 * on the active form. The tests then check the returned flag, the path and what the dialog showed.
 * Disposing each test's Host resets the idle handler, standard error and the working folder.
 */
using System;
using System.ComponentModel;
using System.IO;
using Borland.Delphi.System;
using Borland.Vcl.FileCtrl;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using Xunit;
using FileCtrl = Borland.Vcl.FileCtrl.Unit;

namespace ObmeRix.Tests
{
  public class SelectDirectoryTests : IDisposable
  {
    private readonly Host FHost = new Host();
    private static TApplication Application { get { return Borland.Vcl.Forms.Unit.Application; } }
    private static TForm Active { get { return Borland.Vcl.Forms.Unit.Screen.ActiveForm; } }

    public void Dispose() { FHost.Dispose(); }

    /// <summary>
    /// Serves forms that are not a TSelectDirDlg, such as the create prompt and the shell browser,
    /// whose buttons can only be found by caption; a missing caption fails the test.
    /// </summary>
    private static void Press(TForm Form, string Caption)
    {
      foreach (Component c in Form.Components)
        if (c is TButton && ((TButton)c).Caption == Caption) { ((TButton)c).Click(); return; }
      throw new InvalidOperationException("no button " + Caption);
    }

    [Fact]
    public void DialogOpensAtADriveLettersFolderAndOkReturnsIt()
    {
      Directory.CreateDirectory(Path.Combine(FHost.Disc, "sub"));
      TSelectDirDlg seen = null;
      // The dialog is kept so that its caption and controls can be checked after SelectDirectory
      // returns.
      Application.OnIdle = (object s, ref bool done) => { seen = (TSelectDirDlg)Active; seen.OKButton.Click(); };
      string dir = "E:\\sub";

      Assert.True(FileCtrl.SelectDirectory(ref dir, 0, 0));
      // E:\sub resolves through the drive table to the disc folder, which comes back with
      // backslashes, so Host.Win is applied before \sub is added.
      Assert.Equal(Host.Win(FHost.Disc) + "\\sub", dir);
      Assert.Equal("Select Directory", seen.Caption);
      Assert.Equal("OK", seen.OKButton.Caption);
      Assert.False(seen.HelpButton.Visible);
      Assert.False(seen.DirEdit.Visible);
    }

    [Fact]
    public void DialogWithoutADriveLetterOpensAtTheCurrentFolder()
    {
      Environment.CurrentDirectory = FHost.Data;
      // A path with no drive letter is not used; the result is the working folder set above.
      string dir = "\\elsewhere";
      Assert.True(FileCtrl.SelectDirectory(ref dir, 0, 0));
      Assert.Equal(Host.Win(FHost.Data), dir);
    }

    [Fact]
    public void CancelReturnsFalseAndLeavesTheFolderAlone()
    {
      Application.OnIdle = (object s, ref bool done) => ((TSelectDirDlg)Active).CancelButton.Click();
      string dir = "E:\\";
      // Even with sdAllowCreate and a help context, Cancel returns false and leaves dir exactly as
      // it was passed in.
      Assert.False(FileCtrl.SelectDirectory(ref dir, TSelectDirOpts.sdAllowCreate, 5));
      Assert.Equal("E:\\", dir);
    }

    [Fact]
    public void ANewFolderIsCreatedAfterThePromptAndNoKeepsTheDialogOpen()
    {
      string target = Host.Win(Path.Combine(FHost.Data, "new", "nested"));
      int prompts = 0;
      Application.OnIdle = (object s, ref bool done) =>
      {
        TSelectDirDlg dialog = Active as TSelectDirDlg;
        // Any other active form is the create prompt. The first prompt gets No, which goes back to
        // the dialog, so this handler runs again and presses OK once more; the second prompt gets
        // Yes.
        if (dialog == null) { Press(Active, ++prompts == 1 ? "No" : "Yes"); return; }
        // The edit box and help button appear with sdAllowCreate; the first test passes no options
        // and sees both hidden.
        Assert.True(dialog.DirEdit.Visible);
        Assert.True(dialog.HelpButton.Visible);
        dialog.DirEdit.Text = target;
        dialog.OKButton.Click();
      };
      string dir = "E:\\";

      Assert.True(FileCtrl.SelectDirectory(ref dir, TSelectDirOpts.sdAllowCreate | TSelectDirOpts.sdPrompt | TSelectDirOpts.sdPerformCreate, 7));
      Assert.Equal(2, prompts);
      // The prompt's text is written to standard error, which Host captures.
      Assert.Contains("Confirmation: The specified directory does not exist. Create it?", FHost.Errors);
      Assert.Equal(target, dir);
      Assert.True(Directory.Exists(Path.Combine(FHost.Data, "new", "nested")));
    }

    /// <summary>
    /// The Application is shared by every test, so the main form is created at most once, however
    /// many tests call this.
    /// </summary>
    private static void EnsureMainForm()
    {
      if (Application.MainForm == null)
      {
        TForm main;
        Application.CreateForm(typeof(TForm), out main);
      }
    }

    [Fact]
    public void ShellBrowserCentresItselfSelectsTheFolderAndReturnsIt()
    {
      EnsureMainForm();
      string dir = FHost.Data, caption = null;
      int left = 0, top = 0;
      Application.OnIdle = (object s, ref bool done) =>
      {
        caption = Active.Caption;
        left = Active.Left;
        top = Active.Top;
        Press(Active, "OK");
      };

      Assert.True(FileCtrl.SelectDirectory("Pick a folder", "", ref dir, TSelectDirExtOpts.sdNewUI));
      Assert.Equal(FHost.Data, dir);
      Assert.Equal("Pick a folder", caption);
      // The expected values are left 352 and top 184, half of each difference.
      Assert.Equal((1024 - 320) / 2, left);
      Assert.Equal((768 - 400) / 2, top);

      Application.OnIdle = (object s, ref bool done) => Press(Active, "Cancel");
      Assert.False(FileCtrl.SelectDirectory("Pick a folder", "", ref dir, TSelectDirExtOpts.sdNewUI));
      Assert.Equal(FHost.Data, dir);
    }

    [Fact]
    public void ShellBrowserStartsFromNoSelectionWhenTheFolderDoesNotExist()
    {
      EnsureMainForm();
      string dir = Path.Combine(FHost.Data, "missing");
      // With no root and a missing folder the browser returns false and clears dir; given a root,
      // it returns true and dir becomes that root.
      Assert.False(FileCtrl.SelectDirectory("Pick", "", ref dir, 0));
      Assert.Equal("", dir);

      dir = Path.Combine(FHost.Data, "missing");
      Assert.True(FileCtrl.SelectDirectory("Pick", FHost.Root, ref dir, 0));
      Assert.Equal(FHost.Root, dir);
    }

    [Fact]
    public void MinimizeNameCutsLeadingFoldersUntilTheNameFits()
    {
      TForm form = new TForm(Application);
      try
      {
        Borland.Vcl.Graphics.TCanvas canvas = form.Canvas;
        string name = "\\first\\second\\third\\file.txt";
        int full = canvas.TextWidth(name);

        // A width that fits the whole name returns it unchanged. One pixel less replaces the first
        // folder with ..., and each narrower limit drops one more folder.
        Assert.Equal(name, FileCtrl.MinimizeName(name, canvas, full));
        string shorter = FileCtrl.MinimizeName(name, canvas, full - 1);
        Assert.Equal("\\...\\second\\third\\file.txt", shorter);
        Assert.Equal("\\...\\third\\file.txt", FileCtrl.MinimizeName(name, canvas, canvas.TextWidth(shorter) - 1));
        Assert.Equal("file.txt", FileCtrl.MinimizeName(name, canvas, 1));
        // With a drive letter, the part that is cut becomes ... with no leading backslash, unlike
        // the \... of a rooted path.
        Assert.Equal("...\\file.txt", FileCtrl.MinimizeName("C:\\dir\\file.txt", canvas, canvas.TextWidth("...\\file.txt")));
      }
      finally
      {
        // The canvas belongs to the form, so the form is freed only after every measurement.
        form.Free();
      }
    }

    [Fact]
    public void ForceDirectoriesCreatesANestedPathThatDirectoryExistsThenSees()
    {
      string path = Host.Win(Path.Combine(FHost.Data, "one", "two", "three"));
      Assert.False(FileCtrl.DirectoryExists(path));
      Assert.True(FileCtrl.ForceDirectories(path));
      Assert.True(FileCtrl.DirectoryExists(path));
      Assert.False(FileCtrl.DirectoryExists(path + "\\four"));
    }
  }
}
