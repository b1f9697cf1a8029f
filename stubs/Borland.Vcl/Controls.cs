// Stand-in for VCL.NET's Controls unit (Borland.Vcl.Controls): controls that hold their state,
// own and free their components, and create their window once when Handle is first read.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;

namespace Borland.Vcl.Controls
{
  [AttributeUsage(AttributeTargets.All)] public sealed class TCaptionAttribute : Attribute { }
  [AttributeUsage(AttributeTargets.All)] public sealed class TImeNameAttribute : Attribute { }

  public enum TModalResult { mrNone, mrOk, mrCancel, mrAbort, mrRetry, mrIgnore, mrYes, mrNo, mrAll, mrNoToAll, mrYesToAll }
  public enum TAlign { alNone, alTop, alBottom, alLeft, alRight, alClient, alCustom }
  [Flags] public enum TAnchors { akLeft = 1, akTop = 2, akRight = 4, akBottom = 8 }
  [Flags] public enum TBevelEdges { beLeft = 1, beTop = 2, beRight = 4, beBottom = 8 }
  public enum TBevelCut { bvNone, bvLowered, bvRaised, bvSpace }
  public enum TBevelKind { bkNone, bkTile, bkSoft, bkFlat }
  public enum TDragMode { dmManual, dmAutomatic }
  public enum TImeMode { imDisable, imClose, imOpen, imDontCare, imSAlpha, imAlpha, imHira, imSKata, imKata, imChinese, imSHanguel, imHanguel }
  public enum TCursor : short { }
  public enum TTabOrder : short { }
  public enum TMouseButton { mbLeft, mbRight, mbMiddle }
  [Flags] public enum TShiftState { ssShift = 1, ssAlt = 2, ssCtrl = 4 }
  public class TSizeConstraints { public int MaxHeight, MaxWidth, MinHeight, MinWidth; }

  public delegate void TContextPopupEvent(object Sender, TPoint MousePos, ref bool Handled);
  public delegate void TDragDropEvent(object Sender, object Source, int X, int Y);
  public delegate void TDragOverEvent(object Sender, object Source, int X, int Y, int State, ref bool Accept);
  public delegate void TEndDragEvent(object Sender, object Target, int X, int Y);
  public delegate void TStartDragEvent(object Sender, ref object DragObject);
  public delegate void TKeyEvent(object Sender, ref ushort Key, TShiftState Shift);
  public delegate void TKeyPressEvent(object Sender, ref char Key);
  public delegate void TMouseEvent(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y);
  public delegate void TMouseMoveEvent(object Sender, TShiftState Shift, int X, int Y);

  public class EInvalidOperation : Exception { public EInvalidOperation(string Msg) : base(Msg) { } }

  /// <summary>A control's metaclass: it creates the control for an owner.</summary>
  public class MetaTControl : TClass
  {
    public virtual object Create(Component AOwner) { return Activator.CreateInstance(InstanceType, AOwner); }
  }

  public class TControl : Component
  {
    protected bool Disposed_;
    private TWinControl FParent;
    private System.Drawing.Bitmap FImage;
    private TCanvas FCanvas;
    public int Left, Top, Width, Height;
    public bool Visible = true, Enabled = true, ParentColor, ParentFont = true, ParentShowHint = true, ShowHint;
    public TColor Color = Borland.Vcl.Graphics.Unit.clWindow;
    public TFont Font = new TFont();
    public TAlign Align;
    public TAnchors Anchors = TAnchors.akLeft | TAnchors.akTop;
    public TSizeConstraints Constraints = new TSizeConstraints();
    public TCursor DragCursor = (TCursor)(-12);
    public TDragMode DragMode;
    public Borland.Vcl.Menus.TPopupMenu PopupMenu;
    public THelpContext HelpContext;
    public TNotifyEvent OnClick, OnDblClick;
    public TContextPopupEvent OnContextPopup;
    public TDragDropEvent OnDragDrop;
    public TDragOverEvent OnDragOver;
    public TEndDragEvent OnEndDrag;
    public TStartDragEvent OnStartDrag;
    public TMouseEvent OnMouseDown, OnMouseUp;
    public TMouseMoveEvent OnMouseMove;

    public TControl(Component AOwner) { TComponentHelper.Create(this, AOwner); }

    public Component Owner { get { return TComponentHelper.GetOwner(this); } }
    /// <summary>The components this one owns.</summary>
    public List<Component> Components { get { return TComponentHelper.Components(this); } }

    public TWinControl Parent
    {
      get { return FParent; }
      set
      {
        if (FParent != null) FParent.FControls.Remove(this);
        FParent = value;
        if (value != null) { value.FControls.Add(this); if (value.Showing) (this as TWinControl)?.CreateHandles(); }
      }
    }

    public virtual string Caption { get; set; }
    public string Text { get { return Caption; } set { Caption = value; } }
    /// <summary>
    /// Equal to Width here; in VCL a windowed control's client area excludes its borders.
    /// </summary>
    public int ClientWidth { get { return Width; } set { Width = value; } }
    public int ClientHeight { get { return Height; } set { Height = value; } }
    public TRect ClientRect { get { return new TRect(0, 0, Width, Height); } }
    public TRect BoundsRect
    {
      get { return new TRect(Left, Top, Left + Width, Top + Height); }
      set { SetBounds(value.Left, value.Top, value.Right - value.Left, value.Bottom - value.Top); }
    }
    public virtual void SetBounds(int ALeft, int ATop, int AWidth, int AHeight) { Left = ALeft; Top = ATop; Width = AWidth; Height = AHeight; }
    /// <summary>
    /// Divides with truncation, where VCL's ChangeScale uses MulDiv, which rounds: 5 * 3 / 2 gives
    /// 7 here and 8 in VCL.
    /// </summary>
    public void ScaleBy(int M, int D) { SetBounds(Left * M / D, Top * M / D, Width * M / D, Height * M / D); }

    /// <summary>The canvas, drawing into a bitmap of the control's size.</summary>
    public TCanvas Canvas
    {
      get
      {
        if (FImage == null || FImage.Width != Math.Max(1, Width) || FImage.Height != Math.Max(1, Height))
          FImage = new System.Drawing.Bitmap(Math.Max(1, Width), Math.Max(1, Height));
        if (FCanvas == null) { FCanvas = new TCanvas(() => FImage); FCanvas.Font = Font; FCanvas.Brush.Color = Color; }
        return FCanvas;
      }
    }

    public bool stored_Anchors() { return true; }
    public bool stored_Color() { return true; }
    public bool stored_Ctl3D() { return true; }
    public bool stored_Enabled() { return true; }
    public bool stored_Font() { return true; }
    public bool stored_ShowHint() { return true; }
    public bool stored_Visible() { return true; }
    public bool stored_OnClick() { return OnClick != null; }

    protected internal virtual void Click() { if (OnClick != null) OnClick(this); }
    protected internal virtual void DblClick() { if (OnDblClick != null) OnDblClick(this); }
    /// <summary>As TComponent's: passes the notification on to every component this one owns.</summary>
    protected internal virtual void Notification(Component AComponent, TOperation Operation)
    {
      foreach (Component c in Components.ToArray())
        if (c != AComponent && c is TControl) ((TControl)c).Notification(AComponent, Operation);
    }
    public void FreeNotification(Component AComponent) { TComponentHelper.FreeNotification(this, AComponent); }
    public virtual void CMFontChanged(ref TMessage Message) { }
    /// <summary>
    /// Empty in this stub; VCL's Invalidate queues a repaint of the control.
    /// </summary>
    public void Invalidate() { }
    /// <summary>Paints the control into its canvas now.</summary>
    public virtual void Repaint() { }

    public virtual void Destroy()
    {
      if (Disposed_) return;
      TComponentHelper.Destroying(this);
      Parent = null;
      Disposed_ = true;
    }
    protected override void Dispose(bool disposing)
    {
      if (disposing) Destroy();
      base.Dispose(disposing);
    }
  }

  public class TWinControl : TControl
  {
    internal readonly List<TControl> FControls = new List<TControl>();
    private uint FHandle;
    internal bool Showing;
    public TTabOrder TabOrder = (TTabOrder)(-1);
    public bool TabStop, Ctl3D = true, ParentCtl3D = true;
    public TImeMode ImeMode = TImeMode.imDontCare;
    public string ImeName = "";
    public TBevelEdges BevelEdges = TBevelEdges.beLeft | TBevelEdges.beTop | TBevelEdges.beRight | TBevelEdges.beBottom;
    public TBevelCut BevelInner = TBevelCut.bvRaised, BevelOuter = TBevelCut.bvLowered;
    public TBevelKind BevelKind;
    public TNotifyEvent OnEnter, OnExit;
    public TKeyEvent OnKeyDown, OnKeyUp;
    public TKeyPressEvent OnKeyPress;

    public TWinControl(Component AOwner) : base(AOwner) { }

    public int ControlCount { get { return FControls.Count; } }
    public TControl get_Controls(int Index) { return FControls[Index]; }

    /// <summary>The window handle: reading it first creates the window.</summary>
    public uint Handle { get { if (FHandle == 0) CreateWnd(); return FHandle; } }
    public bool HandleAllocated() { return FHandle != 0; }
    protected internal virtual void CreateWnd() { if (FHandle == 0) FHandle = Borland.Vcl.Windows.Unit.NewHandle(this); }
    public void RecreateWnd()
    {
      if (FHandle == 0) return;
      Borland.Vcl.Windows.Unit.FreeHandle(FHandle);
      FHandle = 0;
      CreateWnd();
    }
    /// <summary>Creates the windows of this control and the controls on it, as showing a form does.</summary>
    internal void CreateHandles()
    {
      Showing = true;
      uint h = Handle;
      foreach (TControl c in FControls.ToArray())
      {
        TWinControl w = c as TWinControl;
        if (w != null) w.CreateHandles();
      }
    }
    /// <summary>A message with a text parameter sent to this window.</summary>
    internal virtual int TextMessage(uint Msg, int WParam, string LParam) { return 0; }
    protected internal virtual void KeyPress(ref char Key) { if (OnKeyPress != null) OnKeyPress(this, ref Key); }

    public override void Destroy()
    {
      if (Disposed_) return;
      base.Destroy();
      if (FHandle != 0) Borland.Vcl.Windows.Unit.FreeHandle(FHandle);
    }
  }

  public class Unit
  {
    public const TCursor crHourGlass = (TCursor)(-11);
  }
}
