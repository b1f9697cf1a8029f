// Stand-in for VCL.NET's Forms and Dialogs units (Borland.Vcl.Forms, Borland.Vcl.Dialogs). There is
// no screen and no keyboard: ShowModal loops until ModalResult is set, calling Application.OnIdle
// each round (a host acts on Screen.ActiveForm there); with no OnIdle a round presses the default
// button, as Enter would. MessageDlg writes its type and text to standard error, then shows a
// message form with a button for each one asked for.
using System;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.StdCtrls;

namespace Borland.Vcl.Forms
{
  /// <summary>The marker that selects TForm's CreateNew constructor.</summary>
  public struct TCreateNew { }
  public enum TFormBorderStyle { bsNone, bsSingle, bsSizeable, bsDialog, bsToolWindow, bsSizeToolWin }
  public enum TPosition { poDesigned, poDefault, poDefaultPosOnly, poDefaultSizeOnly, poScreenCenter, poDesktopCenter, poMainFormCenter, poOwnerFormCenter }
  public enum TMonitorDefaultTo { mdNearest, mdNull, mdPrimary }
  public delegate void TIdleEvent(object Sender, ref bool Done);

  public class TForm : TWinControl
  {
    public TFormBorderStyle BorderStyle = TFormBorderStyle.bsSizeable;
    public TPosition Position;
    public TWinControl ActiveControl;
    public TModalResult ModalResult;

    public TForm(Component AOwner) : base(AOwner) { Width = 320; Height = 240; Color = Borland.Vcl.Graphics.Unit.clBtnFace; }
    public TForm(Component AOwner, int Dummy, TCreateNew CreateNew) : this(AOwner) { }

    /// <summary>Shows the form: creates its window and those of its controls.</summary>
    public void Show()
    {
      CreateHandles();
      Visible = true;
      Unit.Screen.ActiveForm = this;
    }

    public int ShowModal()
    {
      TForm saved = Unit.Screen.ActiveForm;
      Show();
      ModalResult = TModalResult.mrNone;
      try
      {
        while (ModalResult == TModalResult.mrNone)
        {
          if (Unit.Application.OnIdle != null)
          {
            bool done = true;
            Unit.Application.OnIdle(Unit.Application, ref done);
          }
          else
          {
            TButton b = DefaultButton(this);
            if (b == null) ModalResult = TModalResult.mrCancel;
            else b.Click();
          }
        }
      }
      finally
      {
        Visible = false;
        Unit.Screen.ActiveForm = saved;
      }
      return (int)ModalResult;
    }

    private static TButton DefaultButton(TWinControl Control)
    {
      for (int i = 0; i < Control.ControlCount; i++)
      {
        TButton b = Control.get_Controls(i) as TButton;
        if (b != null && b.Default && b.Visible) return b;
        TWinControl w = Control.get_Controls(i) as TWinControl;
        if (w != null && (b = DefaultButton(w)) != null) return b;
      }
      return null;
    }
  }

  public class TApplication : Component
  {
    private uint FHandle;
    public TForm MainForm;
    public TIdleEvent OnIdle;
    public bool Terminated;
    public uint Handle { get { return FHandle != 0 ? FHandle : FHandle = Borland.Vcl.Windows.Unit.NewHandle(this); } }
    /// <summary>Creates a form owned by the application; the first one becomes the main form.</summary>
    public void CreateForm(Type InstanceClass, out TForm Reference)
    {
      Reference = (TForm)Activator.CreateInstance(InstanceClass, this);
      if (MainForm == null) MainForm = Reference;
    }
    /// <summary>VCL posts a quit message; the process goes on.</summary>
    public void Terminate() { Terminated = true; }
    /// <summary>
    /// Only writes the context number to standard error and reports success, whereas the VCL method
    /// passes the context to the help system.
    /// </summary>
    public bool HelpContext(THelpContext Context) { Console.Error.WriteLine("Help: context " + (int)Context); return true; }
  }

  public class TMonitor { public int Left, Top, Width, Height; }

  public class TScreen
  {
    /// <summary>
    /// These are fixed values, whereas the VCL TScreen reads them from the display.
    /// </summary>
    public int PixelsPerInch = 96, Width = 1024, Height = 768;
    public TCursor Cursor;
    public TForm ActiveForm;
    public TMonitor MonitorFromWindow(int Handle, TMonitorDefaultTo MonitorDefault)
    {
      // Handle and MonitorDefault are ignored, and the monitor always has Screen's size at the
      // origin. VCL asks Windows for the monitor that holds the window.
      return new TMonitor { Width = Width, Height = Height };
    }
  }

  public class Unit
  {
    public static readonly TApplication Application = new TApplication();
    public static readonly TScreen Screen = new TScreen();
    /// <summary>
    /// VCL disables every other top-level window and returns their list for EnableTaskWindows to
    /// re-enable. Here nothing is disabled, and EnableTaskWindows does nothing.
    /// </summary>
    public static object DisableTaskWindows(uint ActiveWindow) { return Screen.ActiveForm; }
    public static void EnableTaskWindows(object WindowList) { }
  }
}

namespace Borland.Vcl.Dialogs
{
  using Borland.Vcl.Forms;

  public enum TMsgDlgType { mtWarning, mtError, mtInformation, mtConfirmation, mtCustom }
  public enum TMsgDlgBtn { mbYes, mbNo, mbOK, mbCancel, mbAbort, mbRetry, mbIgnore, mbAll, mbNoToAll, mbYesToAll, mbHelp }
  [Flags] public enum TMsgDlgButtons : ushort { }

  public class Unit
  {
    private static readonly TModalResult[] Results = { TModalResult.mrYes, TModalResult.mrNo, TModalResult.mrOk,
      TModalResult.mrCancel, TModalResult.mrAbort, TModalResult.mrRetry, TModalResult.mrIgnore, TModalResult.mrAll,
      TModalResult.mrNoToAll, TModalResult.mrYesToAll, TModalResult.mrNone };

    public static int MessageDlg(string Msg, TMsgDlgType DlgType, TMsgDlgButtons Buttons, int HelpCtx)
    {
      Console.Error.WriteLine(DlgType.ToString().Substring(2) + ": " + Msg);
      TForm form = new TForm(Borland.Vcl.Forms.Unit.Application);
      try
      {
        form.Caption = DlgType.ToString().Substring(2);
        TLabel text = new TLabel(form);
        text.Parent = form;
        text.Caption = Msg;
        TButton first = null, ok = null, yes = null;
        for (TMsgDlgBtn b = TMsgDlgBtn.mbYes; b <= TMsgDlgBtn.mbHelp; b++)
          if (((int)Buttons & (1 << (int)b)) != 0)
          {
            TButton button = new TButton(form);
            button.Parent = form;
            button.Caption = b.ToString().Substring(2);
            button.ModalResult = Results[(int)b];
            if (first == null) first = button;
            if (b == TMsgDlgBtn.mbOK) ok = button;
            if (b == TMsgDlgBtn.mbYes) yes = button;
          }
        TButton def = ok ?? yes ?? first;
        if (def != null) def.Default = true;
        return form.ShowModal();
      }
      finally
      {
        form.Free();
      }
    }
  }
}
