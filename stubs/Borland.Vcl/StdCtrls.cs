// Stand-in for VCL.NET's StdCtrls unit (Borland.Vcl.StdCtrls): list boxes, combo boxes, labels,
// edits and buttons that hold their state; Repaint draws each item or the caption into the canvas.
using System;
using System.ComponentModel;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;

namespace Borland.Vcl.StdCtrls
{
  public enum TListBoxStyle { lbStandard, lbOwnerDrawFixed, lbOwnerDrawVariable, lbVirtual, lbVirtualOwnerDraw }
  public enum TComboBoxStyle { csDropDown, csSimple, csDropDownList, csOwnerDrawFixed, csOwnerDrawVariable }

  /// <summary>What list boxes and combo boxes share: the items, the chosen one, drawing each.</summary>
  public class TCustomListControl : TWinControl
  {
    protected readonly TStringList FItems = new TStringList();
    private int FItemIndex = -1;
    public int ItemHeight = 13;

    public TCustomListControl(Component AOwner) : base(AOwner) { TabStop = true; }

    /// <summary>The items, held by the window as in VCL: reading them first creates it.</summary>
    public TStrings Items { get { uint h = Handle; return FItems; } }
    public int ItemIndex
    {
      get { return Items.Count > FItemIndex ? FItemIndex : -1; }
      set { FItemIndex = value >= 0 && value < Items.Count ? value : -1; }
    }
    public void Clear() { FItems.Clear(); FItemIndex = -1; }

    protected internal virtual void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
    {
      Canvas.FillRect(Rect);
      Canvas.TextOut(Rect.Left + 2, Rect.Top, FItems[Index]);
    }
    public override void Repaint()
    {
      for (int i = 0; i < FItems.Count; i++)
        DrawItem(i, Borland.Vcl.Types.Unit.Bounds(0, i * ItemHeight, Width, ItemHeight), i == ItemIndex ? TOwnerDrawState.odSelected : 0);
    }
  }

  public class TCustomListBox : TCustomListControl
  {
    public class MetaTCustomListBox : MetaTControl
    {
      public static readonly MetaTCustomListBox Instance = new MetaTCustomListBox();
      public MetaTCustomListBox() { FInstanceTypeHandle = typeof(TCustomListBox).TypeHandle; }
    }

    public int Columns;
    public TListBoxStyle Style;
    public bool MultiSelect, ExtendedSelect = true, IntegralHeight, AutoComplete = true;

    public TCustomListBox(Component AOwner) : base(AOwner) { Width = 121; Height = 97; }

    public bool Sorted { get { return FItems.Sorted; } set { FItems.Sorted = value; } }
    /// <summary>
    /// True only for ItemIndex here; in VCL a MultiSelect list box can report several selected
    /// items.
    /// </summary>
    public bool get_Selected(int Index) { return Index == ItemIndex; }
    internal override int TextMessage(uint Msg, int WParam, string LParam)
    {
      // Searches from WParam itself and stops at the end; Windows starts after WParam, wraps to
      // the top, and with -1 searches the whole list.
      if (Msg == Borland.Vcl.Messages.Unit.LB_FINDSTRINGEXACT)
        for (int i = Math.Max(0, WParam); i < FItems.Count; i++)
          if (string.Compare(FItems[i], LParam, StringComparison.OrdinalIgnoreCase) == 0) return i;
      return -1; // LB_ERR
    }
  }

  public class TCustomComboBox : TCustomListControl
  {
    public class MetaTCustomComboBox : MetaTControl
    {
      public static readonly MetaTCustomComboBox Instance = new MetaTCustomComboBox();
      public MetaTCustomComboBox() { FInstanceTypeHandle = typeof(TCustomComboBox).TypeHandle; }
    }

    public TComboBoxStyle Style;
    public bool AutoComplete = true, AutoDropDown;
    public TNotifyEvent OnChange, OnDropDown;

    public TCustomComboBox(Component AOwner) : base(AOwner) { Width = 145; Height = 21; ItemHeight = 16; }

    /// <summary>The text: the chosen item's.</summary>
    public override string Caption
    {
      get { int i = ItemIndex; return i >= 0 ? FItems[i] : base.Caption; }
      set { base.Caption = value; }
    }
    protected internal virtual void Change() { if (OnChange != null) OnChange(this); }
  }

  public class TCustomLabel : TControl
  {
    protected static readonly uint[] Alignments = { 0, 2, 1 }; // DT_LEFT, DT_RIGHT, DT_CENTER
    public bool AutoSize = true, WordWrap, ShowAccelChar = true, Transparent;
    public TAlignment Alignment;
    public TWinControl FocusControl;

    public TCustomLabel(Component AOwner) : base(AOwner) { Width = 65; Height = 17; Color = Borland.Vcl.Graphics.Unit.clBtnFace; }

    public bool stored_Transparent() { return true; }
    /// <summary>
    /// Ignores AutoSize, WordWrap and ShowAccelChar, which VCL's label honours when sizing and
    /// drawing.
    /// </summary>
    protected internal virtual void Paint()
    {
      TRect r = ClientRect;
      if (!Transparent) { Canvas.Brush.Color = Color; Canvas.FillRect(r); }
      Borland.Vcl.Windows.Unit.DrawText(Canvas.Handle, Caption, -1, ref r, Alignments[(int)Alignment]);
    }
    public override void Repaint() { Paint(); }
  }

  public class TLabel : TCustomLabel
  {
    public TLabel(Component AOwner) : base(AOwner) { }
  }

  public class TEdit : TWinControl
  {
    public int SelStart, SelLength;
    public TEdit(Component AOwner) : base(AOwner) { Width = 121; Height = 21; TabStop = true; Caption = ""; }
    public void SelectAll() { SelStart = 0; SelLength = Text == null ? 0 : Text.Length; }
  }

  public class TButton : TWinControl
  {
    public TModalResult ModalResult;
    public bool Default, Cancel;
    public TButton(Component AOwner) : base(AOwner) { Width = 75; Height = 25; TabStop = true; }

    /// <summary>A click closes a modal form with the button's ModalResult, then fires OnClick.</summary>
    protected internal override void Click()
    {
      TWinControl p = Parent;
      while (p != null && !(p is Borland.Vcl.Forms.TForm)) p = p.Parent;
      if (p != null) ((Borland.Vcl.Forms.TForm)p).ModalResult = ModalResult;
      base.Click();
    }
  }

  public class Unit { }
}
