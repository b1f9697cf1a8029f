// A host application's part: what a VCL form does with ObmeRix's components.
// Usage: Example.exe FILE FOLDER  (MONO_IOMAP=all; WINDRIVES names a cdrom drive; NeroCmd installed)
using System;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.FileCtrl;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using ObmeRix;

class Program
{
  static void Print(string name, TStrings items)
  {
    Console.WriteLine(name + ":");
    for (int i = 0; i < items.Count; i++) Console.WriteLine("  " + items[i]);
  }

  static int Main(string[] args)
  {
    if (args.Length < 2) { Console.Error.WriteLine("usage: Example FILE FOLDER"); return 2; }

    // The IDE's part: take the components that Register puts on the palette.
    Borland.Vcl.Classes.Unit.RegisterComponentsProc = (page, classes) =>
      Console.WriteLine("palette page \"" + page + "\": " + string.Join(", ", Array.ConvertAll(classes, c => c.InstanceType.Name)));
    ObmeRix.Unit.Register();

    TForm form;
    Borland.Vcl.Forms.Unit.Application.CreateForm(typeof(TForm), out form);

    // FileCtrl: the four list controls and a path label, linked, at FOLDER.
    TDriveComboBox drives = new TDriveComboBox(form) { Parent = form };
    TDirectoryListBox dirs = new TDirectoryListBox(form) { Parent = form };
    TFileListBox files = new TFileListBox(form) { Parent = form };
    TFilterComboBox filters = new TFilterComboBox(form) { Parent = form };
    TPathLabel path = new TPathLabel(form) { Parent = form, Width = 200 };
    drives.DirList = dirs;
    dirs.FileList = files;
    filters.FileList = files;
    filters.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
    dirs.OnChange += sender => path.Caption = dirs.Directory;
    form.Show();
    dirs.Directory = args[1];
    path.Repaint();
    Print("drives", drives.Items);
    Print("directories", dirs.Items);
    Print("files (" + files.get_Mask() + ")", files.Items);
    Print("filters", filters.Items);
    Console.WriteLine("path label: " + path.Caption);

    // TObmeRix: burn FILE and FOLDER to the CD-ROM drive.
    char drive = '\0';
    for (char c = 'A'; c <= 'Z' && drive == '\0'; c++)
      if (Borland.Vcl.Windows.Unit.GetDriveType(c + ":\\") == Borland.Vcl.Windows.Unit.DRIVE_CDROM) drive = c;
    TObmeRix burner = new TObmeRix(form);
    burner.Files.Add(args[0]);
    burner.Files.Add(args[1]);
    burner.VolumeLabel = "EXAMPLE";
    burner.Synchronous = true;
    burner.OnSuccess += sender => Console.WriteLine("burned");
    burner.OnError += (sender, code) => Console.WriteLine("burn failed: " + code);
    int result = burner.BurnData(drive);
    Console.WriteLine("BurnData(" + drive + ") = " + result);
    form.Free();
    return 0;
  }
}
