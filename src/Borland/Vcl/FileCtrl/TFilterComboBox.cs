/*
 * Shows a drop-down list of filter descriptions parsed from a pipe-separated Filter string, and
 * passes the mask of the chosen entry to an attached TFileListBox. BuildList splits Filter into
 * display texts, kept in Items, and masks, kept at the same index in MaskList, so the two lists
 * must stay in step. Whenever the selection or the filter changes, Change reads Mask and calls
 * set_Mask on the linked list box. The link runs both ways: this control holds FFileList and
 * writes itself into the list box's FFilterCombo, and a free notification clears FFileList when
 * the list box goes away. Most public members just republish inherited combo box properties and
 * events.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;

namespace Borland.Vcl.FileCtrl
{
    /// <summary>
    /// Combo box whose entries are filter descriptions; other code uses the selected entry's mask,
    /// read through Mask, rather than its text.
    /// </summary>
    public class TFilterComboBox : TCustomComboBox
    {
        /// <summary>
        /// Raw filter string in "Display|Mask|Display|Mask" form; it is set through SetFilter so
        /// that the item lists are rebuilt.
        /// </summary>
        internal string FFilter;
        /// <summary>
        /// Linked file list box, or null; SetFileListBox keeps it consistent with that box's
        /// FFilterCombo back-reference.
        /// </summary>
        internal TFileListBox FFileList;
        /// <summary>
        /// Masks parallel to Items: MaskList[i] is the mask for the display text Items[i]. It is
        /// created in the constructor and freed in Destroy.
        /// </summary>
        internal Borland.Vcl.Classes.TStringList MaskList;

        /// <summary>
        /// True when FFilter differs from the default filter resource string; stored_Filter reports
        /// this result.
        /// </summary>
        internal bool IsFilterStored()
        {
            // CompareStr is case-sensitive, so a filter that differs from the default only in
            // letter case still counts as non-default, while SetFilter ignores such a case-only
            // change.
            return Borland.Vcl.SysUtils.Unit.CompareStr(Borland.Delphi.System.Unit.LoadResString(typeof(Borland.Vcl.Consts.Unit),
                    "Borland.Vcl.Consts:SDefaultFilter"),
                FFilter) != 0;
        }

        /// <summary>
        /// Returns the mask of the selected entry. With no selection it first selects the last
        /// entry, so reading Mask can change ItemIndex. With an empty list, Count - 1 is -1, so the
        /// selection stays unset and "*.*" is returned.
        /// </summary>
        internal string GetMask()
        {
            if (ItemIndex < 0) ItemIndex = Items.Count - 1;
            if (ItemIndex >= 0)
                return MaskList[ItemIndex];
            else
                return "*.*";
        }

        /// <summary>
        /// Ignores a new filter that equals the current one apart from letter case. Otherwise it
        /// stores the filter, rebuilds the items if the window exists and pushes the resulting mask
        /// to the file list.
        /// </summary>
        internal void SetFilter(string NewFilter)
        {
            if (Borland.Vcl.SysUtils.Unit.CompareText(NewFilter, FFilter) != 0)
            {
                FFilter = NewFilter;
                // Without a window handle the rebuild is left to CreateWnd, which calls BuildList
                // once the handle is created.
                if (HandleAllocated()) BuildList();
                // Called even when the list was not rebuilt, so a linked file list box receives
                // the mask taken from the current items.
                Change();
            }
        }

        /// <summary>
        /// Replaces the linked file list box. The old box's FFilterCombo is cleared first so it no
        /// longer points here. The new box is registered for free notification, which lets
        /// Notification null FFileList when that box is removed, and it gets this control as its
        /// FFilterCombo.
        /// </summary>
        internal void SetFileListBox(TFileListBox Value)
        {
            if (FFileList != null) FFileList.FFilterCombo = null;
            FFileList = Value;
            if (FFileList != null)
            {
                FFileList.FreeNotification(this);
                FFileList.FFilterCombo = this;
            }
        }

        protected internal override void Change()
        {
            // Mask is read and handed to the file list box before the inherited Change runs.
            // Reading Mask may also select the last entry when nothing is selected.
            if (FFileList != null) FFileList.set_Mask(Mask);
            base.Change();
        }

        /// <summary>
        /// Items are refilled from Filter each time the window is created, after the inherited
        /// CreateWnd has made the handle.
        /// </summary>
        protected internal override void CreateWnd()
        {
            base.CreateWnd();
            BuildList();
        }

        protected internal override void Click()
        {
            base.Click();
            // A click forwards to Change, so a user selection updates the linked file list box's
            // mask at once.
            Change();
        }

        /// <summary>
        /// Refills Items and MaskList from Filter, then selects the first entry. Pos is 1-based and
        /// returns 0 when "|" is absent, so Sep - 1 is the length of the text before the separator
        /// and Remove(0, Sep) drops that text along with the separator. Example: for "Text
        /// (*.txt)|*.txt|All|*.*", Sep is 13, giving Display "Text (*.txt)" and S "*.txt|All|*.*",
        /// then Mask "*.txt" and S "All|*.*". The next pass yields "All" and, with no separator
        /// left, Mask "*.*".
        /// </summary>
        protected internal void BuildList()
        {
            this.Clear();
            MaskList.Clear();
            int Sep;
            string S;
            S = Filter;
            // A filter with no "|" at all adds no entries.
            Sep = Borland.Delphi.System.Unit.Pos("|", S);
            if (Sep != 0)
                do
                {
                    string Display;
                    Display = S.Substring(0, Sep - 1);
                    S = S.Remove(0, Sep);
                    Sep = Borland.Delphi.System.Unit.Pos("|", S);
                    string Mask;
                    // When no separator follows, the rest of the string is the last mask, and S is
                    // emptied to end the loop.
                    if (Sep > 0)
                    {
                        Mask = S.Substring(0, Sep - 1);
                        S = S.Remove(0, Sep);
                    }
                    else
                    {
                        Mask = S;
                        S = "";
                    }
                    Items.Add(Display);
                    MaskList.Add(Mask);
                    // A trailing display text with no "|" after it is never added, because the
                    // loop stops once no separator remains; for example "A|*.a|B" yields only the
                    // entry "A".
                    Sep = Borland.Delphi.System.Unit.Pos("|", S);
                } while (Sep != 0);
            // Selects the first entry after every rebuild, replacing any earlier selection.
            ItemIndex = 0;
        }

        /// <summary>
        /// Receives the removal notice requested by FreeNotification in SetFileListBox.
        /// </summary>
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // Dropping the reference stops Change from calling set_Mask on a file list box that is
            // being removed.
            if (Operation == TOperation.opRemove && object.Equals(AComponent, FFileList)) FFileList = null;
        }

        /// <summary>
        /// Sets the list-only style, so the shown text can only be one of the listed descriptions.
        /// It also loads the default filter from resources and creates MaskList; items are not
        /// built until the window exists.
        /// </summary>
        public TFilterComboBox(Component AOwner) : base(AOwner)
        {
            Style = TComboBoxStyle.csDropDownList;
            FFilter = Borland.Delphi.System.Unit.LoadResString(typeof(Borland.Vcl.Consts.Unit),
                "Borland.Vcl.Consts:SDefaultFilter");
            MaskList = new TStringList();
        }

        /// <summary>
        /// Disposed_ makes repeated calls do nothing; MaskList is freed before the inherited
        /// teardown runs.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                MaskList.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Read-only mask of the selected entry, obtained through GetMask and hidden from the
        /// designer by Browsable(false).
        /// </summary>
        [Browsable(false)]
        public string Mask
        {
            get
            {
                return GetMask();
            }
        }

        /// <summary>
        /// Hidden from the designer; reads and writes go straight to the inherited Text.
        /// </summary>
        [Browsable(false)]
        public string Text
        {
            [return: TCaption]
            get
            {
                return base.Text;
            }
            [param: TCaption]
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// This and the following properties and stored_ methods republish inherited members
        /// unchanged, forwarding every get and set to base; their attributes set designer
        /// visibility and default values.
        /// </summary>
        public TAnchors Anchors
        {
            get
            {
                return base.Anchors;
            }
            set
            {
                base.Anchors = value;
            }
        }

        public bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        [DefaultValue(unchecked((short)(-1))), Browsable(true)]
        public bool AutoComplete
        {
            get
            {
                return base.AutoComplete;
            }
            set
            {
                base.AutoComplete = value;
            }
        }

        [DefaultValue(unchecked((short)0)), Browsable(true)]
        public bool AutoDropDown
        {
            get
            {
                return base.AutoDropDown;
            }
            set
            {
                base.AutoDropDown = value;
            }
        }

        [Browsable(true), DefaultValue(unchecked((short)15))]
        public TBevelEdges BevelEdges
        {
            get
            {
                return base.BevelEdges;
            }
            set
            {
                base.BevelEdges = value;
            }
        }

        [Browsable(true), DefaultValue(unchecked((short)2))]
        public TBevelCut BevelInner
        {
            get
            {
                return base.BevelInner;
            }
            set
            {
                base.BevelInner = value;
            }
        }

        [Browsable(true), DefaultValue(unchecked((short)0))]
        public TBevelKind BevelKind
        {
            get
            {
                return base.BevelKind;
            }
            set
            {
                base.BevelKind = value;
            }
        }

        [Browsable(true), DefaultValue(unchecked((short)1))]
        public TBevelCut BevelOuter
        {
            get
            {
                return base.BevelOuter;
            }
            set
            {
                base.BevelOuter = value;
            }
        }

        public Borland.Vcl.Graphics.TColor Color
        {
            get
            {
                return base.Color;
            }
            set
            {
                base.Color = value;
            }
        }

        public bool stored_Color()
        {
            return base.stored_Color();
        }

        [Browsable(true)]
        public TSizeConstraints Constraints
        {
            get
            {
                return base.Constraints;
            }
            set
            {
                base.Constraints = value;
            }
        }

        public bool Ctl3D
        {
            get
            {
                return base.Ctl3D;
            }
            set
            {
                base.Ctl3D = value;
            }
        }

        public bool stored_Ctl3D()
        {
            return base.stored_Ctl3D();
        }

        [DefaultValue(unchecked((short)0)), Browsable(true)]
        public TDragMode DragMode
        {
            get
            {
                return base.DragMode;
            }
            set
            {
                base.DragMode = value;
            }
        }

        [DefaultValue(unchecked((short)-12)), Browsable(true)]
        public TCursor DragCursor
        {
            get
            {
                return base.DragCursor;
            }
            set
            {
                base.DragCursor = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        public bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        /// <summary>
        /// Setting FileList goes through SetFileListBox so both sides of the link are updated;
        /// assigning null just detaches the current box.
        /// </summary>
        [Browsable(true)]
        public TFileListBox FileList
        {
            get
            {
                return FFileList;
            }
            set
            {
                SetFileListBox(value);
            }
        }

        /// <summary>
        /// Setting Filter goes through SetFilter, so a change in letter case alone is ignored and
        /// nothing is rebuilt.
        /// </summary>
        public string Filter
        {
            get
            {
                return FFilter;
            }
            set
            {
                SetFilter(value);
            }
        }

        /// <summary>
        /// Reports whether Filter differs from the default resource string, using the
        /// case-sensitive check in IsFilterStored.
        /// </summary>
        public bool stored_Filter()
        {
            return IsFilterStored();
        }

        public Borland.Vcl.Graphics.TFont Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        public bool stored_Font()
        {
            return base.stored_Font();
        }

        [Browsable(true)]
        [TImeName]
        public string ImeName
        {
            [return: TImeName]
            get
            {
                return base.ImeName;
            }
            [param: TImeName]
            set
            {
                base.ImeName = value;
            }
        }

        [Browsable(true), DefaultValueAttribute(unchecked((short)3))]
        public TImeMode ImeMode
        {
            get
            {
                return base.ImeMode;
            }
            set
            {
                base.ImeMode = value;
            }
        }

        [DefaultValue(unchecked((short)0)), Browsable(true)]
        public bool ParentColor
        {
            get
            {
                return base.ParentColor;
            }
            set
            {
                base.ParentColor = value;
            }
        }

        [DefaultValue(unchecked((short)-1)), Browsable(true)]
        public bool ParentCtl3D
        {
            get
            {
                return base.ParentCtl3D;
            }
            set
            {
                base.ParentCtl3D = value;
            }
        }

        [DefaultValue(unchecked((short)-1)), Browsable(true)]
        public bool ParentFont
        {
            get
            {
                return base.ParentFont;
            }
            set
            {
                base.ParentFont = value;
            }
        }

        [DefaultValue(unchecked((short)-1)), Browsable(true)]
        public bool ParentShowHint
        {
            get
            {
                return base.ParentShowHint;
            }
            set
            {
                base.ParentShowHint = value;
            }
        }

        [Browsable(true)]
        public TPopupMenu PopupMenu
        {
            get
            {
                return base.PopupMenu;
            }
            set
            {
                base.PopupMenu = value;
            }
        }

        public bool ShowHint
        {
            get
            {
                return base.ShowHint;
            }
            set
            {
                base.ShowHint = value;
            }
        }

        public bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        [DefaultValue(unchecked((short)(-1))), Browsable(true)]
        public TTabOrder TabOrder
        {
            get
            {
                return base.TabOrder;
            }
            set
            {
                base.TabOrder = value;
            }
        }

        [DefaultValue(unchecked((short)(-1))), Browsable(true)]
        public bool TabStop
        {
            get
            {
                return base.TabStop;
            }
            set
            {
                base.TabStop = value;
            }
        }

        public bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        public bool stored_Visible()
        {
            return base.stored_Visible();
        }

        /// <summary>
        /// The event accessors carry MethodImplOptions.Synchronized, so each get and set runs while
        /// holding the lock on this instance; apart from that they forward to base.
        /// </summary>
        public Borland.Vcl.Classes.TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnChange;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnChange = value;
            }
        }

        public Borland.Vcl.Classes.TNotifyEvent OnClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnClick;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnClick = value;
            }
        }

        /// <summary>
        /// Also synchronized on this instance, like the event accessors, while simply returning the
        /// inherited stored_OnClick result.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool stored_OnClick()
        {
            return base.stored_OnClick();
        }

        public Borland.Vcl.Controls.TContextPopupEvent OnContextPopup
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnContextPopup;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnContextPopup = value;
            }
        }

        public Borland.Vcl.Classes.TNotifyEvent OnDblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnDblClick;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDblClick = value;
            }
        }

        public Borland.Vcl.Controls.TDragDropEvent OnDragDrop
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnDragDrop;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDragDrop = value;
            }
        }

        public Borland.Vcl.Controls.TDragOverEvent OnDragOver
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnDragOver;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDragOver = value;
            }
        }

        public Borland.Vcl.Classes.TNotifyEvent OnDropDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnDropDown;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDropDown = value;
            }
        }

        public Borland.Vcl.Controls.TEndDragEvent OnEndDrag
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnEndDrag;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnEndDrag = value;
            }
        }

        public Borland.Vcl.Classes.TNotifyEvent OnEnter
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnEnter;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnEnter = value;
            }
        }

        public Borland.Vcl.Classes.TNotifyEvent OnExit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnExit;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnExit = value;
            }
        }

        public Borland.Vcl.Controls.TKeyEvent OnKeyDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnKeyDown;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnKeyDown = value;
            }
        }

        public Borland.Vcl.Controls.TKeyPressEvent OnKeyPress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnKeyPress;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnKeyPress = value;
            }
        }

        public Borland.Vcl.Controls.TKeyEvent OnKeyUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnKeyUp;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnKeyUp = value;
            }
        }

        /// <summary>
        /// Last republished event; like the others it only forwards to the inherited OnStartDrag
        /// under the instance lock.
        /// </summary>
        public Borland.Vcl.Controls.TStartDragEvent OnStartDrag
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnStartDrag;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnStartDrag = value;
            }
        }
    }
}
