/*
 * A list box that shows the files of one directory matching a semicolon-separated mask, with
 * subdirectories shown as "[name]" and optional per-item glyphs. Setting the directory, mask, file
 * type or drive changes the process-wide current directory where needed and calls ReadFileNames,
 * which rebuilds the items only once a window handle exists and then calls Change. Change records
 * the selection, mirrors it into a linked edit box and raises OnChange. Text typed as a path is
 * applied through ApplyFilePath, which can move the directory, set the mask or select a file.
 */
namespace Borland.Vcl.FileCtrl {
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Controls;
    using Borland.Vcl.FileCtrl;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Menus;
    using Borland.Vcl.Messages;
    using Borland.Vcl.RTLConsts;
    using Borland.Vcl.StdCtrls;
    using Borland.Vcl.SysUtils;
    using Borland.Vcl.Types;
    using Borland.Vcl.Windows;
    using Borland.Vcl.WinUtils;
    using Borland.Vcl.StrUtils;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    public partial class TFileListBox : TCustomListBox {
        protected internal string FDirectory;
        protected internal string FMask;
        protected internal TFileType FFileType;
        protected internal TEdit FFileEdit;
        protected internal TDirectoryListBox FDirList;
        protected internal TFilterComboBox FFilterCombo;
        protected internal TBitmap ExeBMP;
        protected internal TBitmap DirBMP;
        protected internal TBitmap UnknownBMP;
        protected internal TNotifyEvent FOnChange;
        /// <summary>
        /// Item index recorded by the last Change. It starts at -1, so the first click on any item
        /// counts as a new selection.
        /// </summary>
        protected internal int FLastSel;
        protected internal bool FShowGlyphs;
        /// <summary>
        /// Returns the first character of the stored directory, such as 'C' for "C:\Work". It fails
        /// if FDirectory is empty.
        /// </summary>
        internal char GetDrive() {
            return FDirectory[0];
        }

        /// <summary>
        /// Returns "" when nothing is selected or the list is empty. Otherwise it returns the
        /// selected item's text as shown, so a directory comes back in brackets.
        /// </summary>
        internal string GetFileName() {
            int I;
            I = ItemIndex;
            if ((I < 0) || (Items.Count == 0) || ! base.get_Selected(I)) return "";
            else return Items.get_Strings(I);
        }

        /// <summary>
        /// The mask is saved only when it differs from "*.*" under a case-sensitive comparison, so
        /// "*.*" is the value assumed when none is saved.
        /// </summary>
        internal bool IsMaskStored() {
            return SysUtils.Unit.CompareStr("*.*", FMask) != 0;
        }

        /// <summary>
        /// The drive letters are compared without regard to case. A different drive is applied as a
        /// path such as "d:", so the directory goes through the same path handling as typed text.
        /// </summary>
        internal void SetDrive(char Value) {
            if (Borland.Delphi.System.Unit.UpCase(Value) != Borland.Delphi.System.Unit.UpCase(FDirectory[0])) ApplyFilePath(SysUtils.Unit.Format("%s:", new object[]{Value}));
        }

        /// <summary>
        /// The free notification lets Notification clear FFileEdit if the edit is destroyed. The
        /// edit then starts with the selected name, or with the mask if nothing is selected.
        /// </summary>
        internal void SetFileEdit(TEdit Value) {
            FFileEdit = Value;
            if (FFileEdit != null) {
                FFileEdit.FreeNotification(this);
                if (SysUtils.Unit.CompareStr(GetFileName(), "") != 0)
                FFileEdit.Text = GetFileName();
                else
                FFileEdit.Text = get_Mask();
            }
        }

        /// <summary>
        /// The old directory is made current first so that a relative NewDirectory resolves against
        /// it. The result is read back as an absolute path. Both calls change the current directory
        /// for the whole process.
        /// </summary>
        internal void SetDirectory([In]string NewDirectory) {
            if (SysUtils.Unit.CompareText(NewDirectory, FDirectory) != 0) {
                if (Unit.DirectoryExists(FDirectory)) {
                    global::System.IO.Directory.SetCurrentDirectory(FDirectory);
                }
                global::System.IO.Directory.SetCurrentDirectory(NewDirectory);
                FDirectory = global::System.IO.Directory.GetCurrentDirectory();
                ReadFileNames();
            }
        }

        internal void SetFileType(TFileType NewFileType) {
            if (NewFileType != FFileType) {
                FFileType = NewFileType;
                ReadFileNames();
            }
        }

        /// <summary>
        /// The mask comparison is case-sensitive, so "*.PAS" replacing "*.pas" still triggers a
        /// full re-read.
        /// </summary>
        internal void SetMask([In]string NewMask) {
            if (SysUtils.Unit.CompareStr(FMask, NewMask) != 0) {
                FMask = NewMask;
                ReadFileNames();
            }
        }

        /// <summary>
        /// LB_FINDSTRINGEXACT returns the index of a whole-string match, or -1 when there is no
        /// match, which clears the selection. Change runs in either case.
        /// </summary>
        internal void SetFileName([In]string NewFile) {
            if (SysUtils.Unit.CompareText(NewFile, GetFileName()) != 0) {
                ItemIndex = Messages.Unit.SendTextMessage(Handle, Messages.Unit.LB_FINDSTRINGEXACT, 0, NewFile);
                Change();
            }
        }

        /// <summary>
        /// When glyphs are switched on, the row height is raised only if it is shorter than the
        /// glyph plus one pixel. A taller height set earlier is kept.
        /// </summary>
        internal void SetShowGlyphs(bool Value) {
            if (FShowGlyphs != Value) {
                FShowGlyphs = Value;
                if (FShowGlyphs && ItemHeight < ExeBMP.Height + 1) ResetItemHeight();
                Invalidate();
            }
        }

        /// <summary>
        /// The row height comes from the font but never drops below the glyph height plus one when
        /// glyphs are shown. For example, a 13-pixel font with 16-pixel glyphs gives 17.
        /// </summary>
        internal void ResetItemHeight() {
            int H;
            H = FileCtrl.Unit.GetItemHeight(Font);
            if (FShowGlyphs && H < ExeBMP.Height + 1) H = ExeBMP.Height + 1;
            ItemHeight = H;
        }

        /// <summary>
        /// Runs after the inherited font handling, so the row height follows a new font while still
        /// making room for the glyphs.
        /// </summary>
        [MessageMethod(Messages.Unit.CM_FONTCHANGED)]
        public virtual void CMFontChanged(ref TMessage Message) {
            base.CMFontChanged(ref Message);
            ResetItemHeight();
        }

        /// <summary>
        /// ReadFileNames does nothing without a handle, so the items are first filled here, once
        /// the window exists.
        /// </summary>
        protected internal override void CreateWnd() {
            base.CreateWnd();
            ReadFileNames();
        }

        /// <summary>
        /// Loads the three glyphs from the module's resources by name. It must run before anything
        /// reads ExeBMP.Height.
        /// </summary>
        protected internal virtual void ReadBitmaps() {
            ExeBMP = new TBitmap();
            ExeBMP.Handle = Windows.Unit.LoadBitmap(WinUtils.Unit.HInstance(), "EXECUTABLE");
            DirBMP = new TBitmap();
            DirBMP.Handle = Windows.Unit.LoadBitmap(WinUtils.Unit.HInstance(), "CLOSEDFOLDER");
            UnknownBMP = new TBitmap();
            UnknownBMP.Handle = Windows.Unit.LoadBitmap(WinUtils.Unit.HInstance(), "UNKNOWNFILE");
        }

        /// <summary>
        /// Change fires only when the click moved the selection away from FLastSel. Clicking the
        /// already selected item does not raise OnChange again.
        /// </summary>
        protected internal override void Click() {
            base.Click();
            if (FLastSel != ItemIndex) Change();
        }

        /// <summary>
        /// The linked edit shows the mask when no file is selected and the selected name otherwise.
        /// Its text is selected so that typing replaces it.
        /// </summary>
        protected internal virtual void Change() {
            FLastSel = ItemIndex;
            if (FFileEdit != null) {
                string S;
                S = GetFileName();
                if ((S == null ? 0 : S.Length) == 0)
                FileEdit.Text = get_Mask();
                else
                FileEdit.Text = GetFileName();
                FileEdit.SelectAll();
            }
            if (FOnChange != null) FOnChange(this);
        }

        /// <summary>
        /// Rebuilds the items only when a handle exists, then always calls Change so the linked
        /// edit and OnChange see the new list.
        /// </summary>
        protected internal virtual void ReadFileNames() {
            int EndPos, LastPos;
            ushort Attr;
            TFileAttr FileAttr;
            int Loop;
            string TempMask;
            int TempLen;
            string FileName;
            TSearchRec SearchRec = default(TSearchRec);
            if (HandleAllocated()) {
                // Adds the attribute bit for each member from ftReadOnly up to ftNormal whose bit
                // is set in FileType. This builds the attribute filter passed to FindFirst.
                Attr = 0;
                FileAttr = TFileAttr.ftReadOnly;
                do {
                    if (((byte)FileAttr < 8 ? (int) FileType & (1 << (byte)FileAttr) : 0) != 0) Attr = (ushort)(Attr | Unit.Attributes[(int)(FileAttr)]);
                    FileAttr = (TFileAttr) ((byte)FileAttr + 1);
                } while (! (FileAttr == TFileAttr.ftNormal));
                // The mask patterns are relative, so the stored directory must be current before
                // searching.
                global::System.IO.Directory.SetCurrentDirectory(FDirectory);
                Clear();
                Loop = 0;
                {
                    TCursor oldCursor;
                    oldCursor = Forms.Unit.Screen.Cursor;
                    try {
                        // Splits the mask at each ';' and searches each piece in turn. For
                        // "*.pas;*.dfm", the first pass finds ';' at index 5 and searches "*.pas".
                        // The next pass starts at 6, finds no further ';' and searches "*.dfm",
                        // then LastPos becomes -1 and the loop ends.
                        TempMask = FMask == null ? "" : FMask;
                        TempLen = TempMask.Length;
                        LastPos = 0;
                        do {
                            EndPos = StrUtils.Unit.PosEx(";", FMask, LastPos + 1) - 1;
                            if (EndPos >= 0)
                            FileName = TempMask.Substring(LastPos, EndPos - LastPos);
                            else
                            FileName = TempMask.Substring(LastPos);
                            if (SysUtils.Unit.FindFirst(FileName, Attr, ref SearchRec) == 0) {
                                do {
                                    // An entry is listed if ftNormal is requested or its
                                    // attributes share a bit with the filter. Directories are then
                                    // shown in brackets.
                                    if ((FileType & TFileType.ftNormal) != 0 || (SearchRec.Attr & Attr) != 0) if ((SearchRec.Attr & SysUtils.Unit.faDirectory) != 0) {
                                        Loop = Items.Add(SysUtils.Unit.Format("[%s]", new object[]{SearchRec.Name}));
                                        if (ShowGlyphs) Items.set_Objects(Loop, DirBMP);
                                    }
                                    else {
                                        FileName = SysUtils.Unit.LowerCase(SysUtils.Unit.ExtractFileExt(SearchRec.Name));
                                        {
                                            TBitmap Glyph;
                                            Glyph = UnknownBMP;
                                            // The extension is lower-cased first, so "RUN.EXE"
                                            // also gets the executable glyph. Every other file
                                            // gets the unknown glyph.
                                            if (SysUtils.Unit.CompareStr(FileName, ".exe") == 0 || SysUtils.Unit.CompareStr(FileName, ".com") == 0 || SysUtils.Unit.CompareStr(FileName, ".bat") == 0 || SysUtils.Unit.CompareStr(FileName, ".pif") == 0) Glyph = ExeBMP;
                                            Loop = Items.AddObject(SearchRec.Name, Glyph);
                                        }
                                    }
                                    // Loop holds the index of the item just added, and Sorted is
                                    // set, so this switches to the hourglass cursor when an item
                                    // lands at index 100. The finally block restores the previous
                                    // cursor.
                                    if (Loop == 100) Forms.Unit.Screen.Cursor = Controls.Unit.crHourGlass;
                                } while (! (SysUtils.Unit.FindNext(ref SearchRec) != 0));
                                SysUtils.Unit.FindClose(ref SearchRec);
                            }
                            // Advances past the ';'. A ';' as the last character ends the loop
                            // rather than searching an empty pattern.
                            if (EndPos >= 0) {
                                EndPos += 1;
                                if (EndPos >= TempLen) EndPos = -1;
                            }
                            LastPos = EndPos;
                        } while (! (LastPos < 0));
                    } finally {Forms.Unit.Screen.Cursor = oldCursor;}
                }
                Change();
            }
        }

        /// <summary>
        /// The text starts 2 pixels in when there is no glyph, and glyph width plus 6 otherwise.
        /// The glyph is centred vertically: for rows from 0 to 17 and a 16-pixel glyph, its top is
        /// (0+17-16)/2 = 0.
        /// </summary>
        protected internal override void DrawItem(int Index, TRect Rect, TOwnerDrawState State) {
            TBitmap Bitmap;
            TCanvas Canvas;
            int X;
            Canvas = this.Canvas;
            Canvas.FillRect(Rect);
            X = 2;
            if (ShowGlyphs) {
                Bitmap = Items.get_Objects(Index) as TBitmap;
                if (Bitmap != null) {
                    // BrushCopy treats the bitmap's bottom-left pixel colour as transparent, so
                    // the row background shows through there.
                    Canvas.BrushCopy(Types.Unit.Bounds(Rect.Left + 2, (Rect.Top + Rect.Bottom - Bitmap.Height) / 2, Bitmap.Width, Bitmap.Height), Bitmap, Types.Unit.Bounds(0, 0, Bitmap.Width, Bitmap.Height), Bitmap.Canvas.get_Pixels(0, Bitmap.Height - 1));
                    X = Bitmap.Width + 6;
                }
            }
            Canvas.TextOut(Rect.Left + X, Rect.Top, Items.get_Strings(Index));
        }

        /// <summary>
        /// Clears whichever linked component is being removed, so no reference to a destroyed
        /// control is kept.
        /// </summary>
        protected internal override void Notification(Component AComponent, TOperation Operation) {
            base.Notification(AComponent, Operation);
            if (Operation == TOperation.opRemove) if (object.Equals(AComponent, FFileEdit)) FFileEdit = null;
            else if (object.Equals(AComponent, FDirList)) FDirList = null;
            else if (object.Equals(AComponent, FFilterCombo)) FFilterCombo = null;
        }

        /// <summary>
        /// Joins the directory and the selected item with SlashSep, or returns "" when nothing is
        /// selected.
        /// </summary>
        protected internal virtual string GetFilePath() {
            string Result;
            Result = "";
            if (SysUtils.Unit.CompareStr(GetFileName(), "") != 0) Result = Unit.SlashSep(FDirectory, GetFileName());
            return Result;
        }

        /// <summary>
        /// ReadBitmaps runs before ResetItemHeight and before any glyph setting, both of which may
        /// read ExeBMP.Height. Owner drawing routes painting through DrawItem, and Sorted keeps the
        /// items in alphabetical order.
        /// </summary>
        public TFileListBox(Component AOwner) : base(AOwner) {
            Width = 145;
            FFileType = TFileType.ftNormal;
            FDirectory = global::System.IO.Directory.GetCurrentDirectory();
            FMask = "*.*";
            MultiSelect = false;
            FLastSel = -1;
            ReadBitmaps();
            Sorted = true;
            Style = TListBoxStyle.lbOwnerDrawFixed;
            ResetItemHeight();
        }

        /// <summary>
        /// The Disposed_ flag makes a second call do nothing. Each bitmap is freed through a local
        /// variable and the nil result is written back to its field.
        /// </summary>
        public override void Destroy() {
            if (!Disposed_) {
                object exeBitmap = ExeBMP;
                SysUtils.Unit.FreeAndNil(ref exeBitmap);
                ExeBMP = exeBitmap as TBitmap;
                object dirBitmap = DirBMP;
                SysUtils.Unit.FreeAndNil(ref dirBitmap);
                DirBMP = dirBitmap as TBitmap;
                object unknownBitmap = UnknownBMP;
                SysUtils.Unit.FreeAndNil(ref unknownBitmap);
                UnknownBMP = unknownBitmap as TBitmap;
                base.Destroy();
                Disposed_ = true;
            }
        }

        public void Update() {
            ReadFileNames();
        }

        /// <summary>
        /// Does nothing when the text is empty or equals the current full file path under a
        /// case-insensitive comparison.
        /// </summary>
        public virtual void ApplyFilePath([In]string EditText) {
            string Dir = null, FileSpec = null;
            char Drive = '\0';
            if (SysUtils.Unit.CompareText(FileName, EditText) != 0) if ((EditText == null ? 0 : EditText.Length) != 0) {
                FileCtrl.Unit.ProcessPath(EditText, ref Drive, ref Dir, ref FileSpec);
                // With a linked directory list, the whole text is handed to it instead of
                // SetDirectory. Otherwise the drive, if any, is joined to the directory, as in "D"
                // and "\src" giving "D:\src".
                if (FDirList != null)
                FDirList.Directory = EditText;
                else if (Drive != 0)
                SetDirectory(SysUtils.Unit.Format("%s:%s", new object[]{Drive, Dir}));
                else
                SetDirectory(Dir);
                // A spec containing '*' or '?' becomes the mask. Any other non-empty spec is
                // treated as a file name to select.
                if ((Borland.Delphi.System.Unit.Pos("*", FileSpec) > 0) || (Borland.Delphi.System.Unit.Pos("?", FileSpec) > 0))
                SetMask(FileSpec);
                else if ((FileSpec == null ? 0 : FileSpec.Length) > 0) {
                    SetFileName(FileSpec);
                    // If the file exists but is not in the list, for example because the mask
                    // hides it, the mask becomes the name itself so the file is listed and can be
                    // selected. If the file does not exist, an EInvalidOperation is raised with
                    // the text.
                    if (SysUtils.Unit.FileExists(FileSpec)) {
                        if (SysUtils.Unit.CompareStr(GetFileName(), "") == 0) {
                            SetMask(FileSpec);
                            SetFileName(FileSpec);
                        }
                    }
                    else throw new EInvalidOperation(SysUtils.Unit.Format(RTLConsts.Unit.SInvalidFileName, new object[]{EditText}));
                }
            }
        }

        /// <summary>
        /// The drive, directory and file name are not browsable and are set through ApplyFilePath.
        /// Directory and FileName both accept full path text.
        /// </summary>
        [Browsable(false)]
        public char Drive {get {return GetDrive();} set {SetDrive(value);}}
        [Browsable(false)]
        public string Directory {get {return FDirectory;} [param: In]set {ApplyFilePath(value);}}
        [Browsable(false)]
        public string FileName {get {return GetFilePath();} [param: In]set {ApplyFilePath(value);}}
        [DefaultValue(0), Browsable(true)]
        public TAlign Align {get {return base.Align;} set {base.Align = value;}}
        public new TAnchors get_Anchors() {return base.Anchors;} public new void set_Anchors(TAnchors Value) {base.Anchors = Value;}
        public new bool stored_Anchors() {return base.stored_Anchors();}
        [DefaultValue(-1), Browsable(true)]
        public new bool AutoComplete {get {return base.AutoComplete;} set {base.AutoComplete = value;}}
        [DefaultValue(15), Browsable(true)]
        public new TBevelEdges BevelEdges {get {return base.BevelEdges;} set {base.BevelEdges = value;}}
        [DefaultValue(2), Browsable(true)]
        public TBevelCut BevelInner {get {return base.BevelInner;} set {base.BevelInner = value;}}
        [DefaultValue(0), Browsable(true)]
        public TBevelKind BevelKind {get {return base.BevelKind;} set {base.BevelKind = value;}}
        [DefaultValue(1), Browsable(true)]
        public TBevelCut BevelOuter {get {return base.BevelOuter;} set {base.BevelOuter = value;}}
        public new TColor get_Color() {return base.Color;} public new void set_Color(TColor Value) {base.Color = Value;}
        public new bool stored_Color() {return base.stored_Color();}
        [Browsable(true)]
        public TSizeConstraints Constraints {get {return base.Constraints;} set {base.Constraints = value;}}
        public new bool get_Ctl3D() {return base.Ctl3D;} public new void set_Ctl3D(bool Value) {base.Ctl3D = Value;}
        public new bool stored_Ctl3D() {return base.stored_Ctl3D();}
        [DefaultValue(-12), Browsable(true)]
        public new TCursor DragCursor {get {return base.DragCursor;} set {base.DragCursor = value;}}
        [DefaultValue(0), Browsable(true)]
        public new TDragMode DragMode {get {return base.DragMode;} set {base.DragMode = value;}}
        public new bool get_Enabled() {return base.Enabled;} public new void set_Enabled(bool Value) {base.Enabled = Value;}
        public new bool stored_Enabled() {return base.stored_Enabled();}
        [DefaultValue(-1), Browsable(true)]
        public new bool ExtendedSelect {get {return base.ExtendedSelect;} set {base.ExtendedSelect = value;}}
        [Browsable(true)]
        public TEdit FileEdit {get {return FFileEdit;} set {SetFileEdit(value);}}
        [DefaultValue(64), Browsable(true)]
        public TFileType FileType {get {return FFileType;} set {SetFileType(value);}}
        public new TFont get_Font() {return base.Font;} public new void set_Font(TFont Value) {base.Font = Value;}
        public new bool stored_Font() {return base.stored_Font();}
        [DefaultValue(3), Browsable(true)]
        public new TImeMode ImeMode {get {return base.ImeMode;} set {base.ImeMode = value;}}
        [Browsable(true), TImeName]
        public new string ImeName {[return: TImeName]get {return base.ImeName;} [param: TImeName]set {base.ImeName = value;}}
        [DefaultValue(0), Browsable(true)]
        public new bool IntegralHeight {get {return base.IntegralHeight;} set {base.IntegralHeight = value;}}
        [Browsable(true)]
        public new int ItemHeight {get {return base.ItemHeight;} set {base.ItemHeight = value;}}
        /// <summary>
        /// Setting the mask re-reads the list only when the text actually changes. Whether it is
        /// saved depends on IsMaskStored.
        /// </summary>
        public string get_Mask() {return FMask;} public void set_Mask([In]string NewMask) {SetMask(NewMask);}
        public bool stored_Mask() {return IsMaskStored();}
        [DefaultValue(0), Browsable(true)]
        public new bool MultiSelect {get {return base.MultiSelect;} set {base.MultiSelect = value;}}
        [DefaultValue(0), Browsable(true)]
        public new bool ParentColor {get {return base.ParentColor;} set {base.ParentColor = value;}}
        [DefaultValue(-1), Browsable(true)]
        public new bool ParentCtl3D {get {return base.ParentCtl3D;} set {base.ParentCtl3D = value;}}
        [DefaultValue(-1), Browsable(true)]
        public new bool ParentFont {get {return base.ParentFont;} set {base.ParentFont = value;}}
        [DefaultValue(-1), Browsable(true)]
        public new bool ParentShowHint {get {return base.ParentShowHint;} set {base.ParentShowHint = value;}}
        [Browsable(true)]
        public new TPopupMenu PopupMenu {get {return base.PopupMenu;} set {base.PopupMenu = value;}}
        [DefaultValue(0), Browsable(true)]
        public bool ShowGlyphs {get {return FShowGlyphs;} set {SetShowGlyphs(value);}}
        public new bool get_ShowHint() {return base.ShowHint;} public new void set_ShowHint(bool Value) {base.ShowHint = Value;}
        public new bool stored_ShowHint() {return base.stored_ShowHint();}
        [DefaultValue(-1), Browsable(true)]
        public new TTabOrder TabOrder {get {return base.TabOrder;} set {base.TabOrder = value;}}
        [DefaultValue(-1), Browsable(true)]
        public new bool TabStop {get {return base.TabStop;} set {base.TabStop = value;}}
        public new bool get_Visible() {return base.Visible;} public new void set_Visible(bool Value) {base.Visible = Value;}
        public new bool stored_Visible() {return base.stored_Visible();}
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange() {return FOnChange;}
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value) {FOnChange = Value;}
        /// <summary>
        /// Only one handler is held. Adding a handler replaces the current one, and removing clears
        /// the handler only if it is the same delegate.
        /// </summary>
        public event TNotifyEvent OnChange {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                set_OnChange(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if ((object) get_OnChange() == (object) value) set_OnChange(null);
            }
        }

        public new TNotifyEvent get_OnClick() {return base.OnClick;}
        public new void set_OnClick(TNotifyEvent Value) {base.OnClick = Value;}
        public new bool stored_OnClick() {return base.stored_OnClick();}
        public new TContextPopupEvent get_OnContextPopup() {return base.OnContextPopup;}
        public new void set_OnContextPopup(TContextPopupEvent Value) {base.OnContextPopup = Value;}
        public new TNotifyEvent get_OnDblClick() {return base.OnDblClick;}
        public new void set_OnDblClick(TNotifyEvent Value) {base.OnDblClick = Value;}
        public new TDragDropEvent get_OnDragDrop() {return base.OnDragDrop;}
        public new void set_OnDragDrop(TDragDropEvent Value) {base.OnDragDrop = Value;}
        public new TDragOverEvent get_OnDragOver() {return base.OnDragOver;}
        public new void set_OnDragOver(TDragOverEvent Value) {base.OnDragOver = Value;}
        public new TEndDragEvent get_OnEndDrag() {return base.OnEndDrag;}
        public new void set_OnEndDrag(TEndDragEvent Value) {base.OnEndDrag = Value;}
        public new TNotifyEvent get_OnEnter() {return base.OnEnter;}
        public new void set_OnEnter(TNotifyEvent Value) {base.OnEnter = Value;}
        public new TNotifyEvent get_OnExit() {return base.OnExit;}
        public new void set_OnExit(TNotifyEvent Value) {base.OnExit = Value;}
        public new TKeyEvent get_OnKeyDown() {return base.OnKeyDown;}
        public new void set_OnKeyDown(TKeyEvent Value) {base.OnKeyDown = Value;}
        public new TKeyPressEvent get_OnKeyPress() {return base.OnKeyPress;}
        public new void set_OnKeyPress(TKeyPressEvent Value) {base.OnKeyPress = Value;}
        public new TKeyEvent get_OnKeyUp() {return base.OnKeyUp;}
        public new void set_OnKeyUp(TKeyEvent Value) {base.OnKeyUp = Value;}
        public new TMouseEvent get_OnMouseDown() {return base.OnMouseDown;}
        public new void set_OnMouseDown(TMouseEvent Value) {base.OnMouseDown = Value;}
        public new TMouseMoveEvent get_OnMouseMove() {return base.OnMouseMove;}
        public new void set_OnMouseMove(TMouseMoveEvent Value) {base.OnMouseMove = Value;}
        public new TMouseEvent get_OnMouseUp() {return base.OnMouseUp;}
        public new void set_OnMouseUp(TMouseEvent Value) {base.OnMouseUp = Value;}
        public new TStartDragEvent get_OnStartDrag() {return base.OnStartDrag;}
        public new void set_OnStartDrag(TStartDragEvent Value) {base.OnStartDrag = Value;}

        /// <summary> Runs class constructors for Borland.Vcl.FileCtrl.Unit. </summary>
        static TFileListBox() {
            // Makes sure the Unit class constructor has run before any TFileListBox is used, since
            // ReadFileNames reads Unit.Attributes.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    }
}
