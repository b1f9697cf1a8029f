/*
 * Implements a directory-tree list box. The list shows the current directory's path as a chain of
 * open-folder items, ending in a current-folder item, followed by that directory's sorted
 * subdirectories as closed-folder items. Setting Directory or Drive changes the process's current
 * directory with ChDir, reads the full path back with GetDir and rebuilds the items in BuildList.
 * Change then passes the new path to a linked file list box, refreshes a linked label and raises
 * OnChange. Double-click or Enter turns the selected index back into a path through GetItemPath
 * and assigns it to Directory. The volume's file system flags, read in BuildList, decide how names
 * are displayed and compared.
 */
#pragma warning disable 109
using Borland.Delphi.System;
using Borland.Vcl.StdCtrls;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl.FileCtrl
{
    public partial class TDirectoryListBox : TCustomListBox
    {
        /// <summary>
        /// Linked file list box. SetFileListBox keeps a back-reference to this control in its
        /// FDirList, and Change passes it every new directory.
        /// </summary>
        internal TFileListBox FFileList;
        
        /// <summary>
        /// When set, SetDirectory sends a drive switch through this combo's Drive property instead
        /// of calling DriveChange directly. Notification clears it when the combo is freed.
        /// </summary>
        internal TDriveComboBox FDriveCombo;
        
        /// <summary>
        /// Label that shows the current path. SetDirLabelCaption refreshes it and Notification
        /// clears it on removal.
        /// </summary>
        internal TLabel FDirLabel;
        
        /// <summary>
        /// True only while SetDirectory is switching drives. DriveChange then skips BuildList and
        /// Change, because SetDir runs both right afterwards, so the list is rebuilt once instead
        /// of twice.
        /// </summary>
        internal bool FInSetDir;
        
        /// <summary>
        /// Set in BuildList from the volume flags and read by DisplayCase. The mask is 3, so a
        /// volume that reports only case-sensitive search also counts as case-preserving.
        /// </summary>
        internal bool FPreserveCase;
        
        /// <summary>
        /// Set in BuildList from the volume's case-sensitive flag. FileCompareText uses it to pick
        /// an exact or a case-insensitive comparison.
        /// </summary>
        internal bool FCaseSensitive;

        /// <summary>
        /// Marks subdirectory items. GetItemPath and DrawItem tell item kinds apart by reference
        /// identity with these three bitmaps, so every item must carry exactly one of them.
        /// </summary>
        protected internal Borland.Vcl.Graphics.TBitmap ClosedBMP;
        
        /// <summary>
        /// Marks the ancestor items of the current directory, the drive root included. Its height
        /// also sets the minimum item height.
        /// </summary>
        protected internal Borland.Vcl.Graphics.TBitmap OpenedBMP;
        
        /// <summary>
        /// Marks the single item that stands for the current directory itself.
        /// </summary>
        protected internal Borland.Vcl.Graphics.TBitmap CurrentBMP;
        
        /// <summary>
        /// Full path of the current directory as returned by GetDir. It is first filled in the
        /// constructor and replaced after every ChDir.
        /// </summary>
        protected internal string FDirectory;
        
        /// <summary>
        /// Holds a single handler. Adding to OnChange replaces it rather than combining handlers.
        /// </summary>
        protected internal Borland.Vcl.Classes.TNotifyEvent FOnChange;
        
        /// <summary>
        /// Takes the first character of the stored path, so "C:\Work" gives 'C'.
        /// </summary>
        internal char GetDrive()
        {
            return this.FDirectory[0];
        }
        
        /// <summary>
        /// Clears the old list's back-reference before linking the new one, so no former file list
        /// still points here. FreeNotification lets Notification drop FFileList when that list is
        /// freed. Passing null only detaches.
        /// </summary>
        internal void SetFileListBox(TFileListBox Value)
        {
            if (this.FFileList != null)
                this.FFileList.FDirList = null;
            this.FFileList = Value;
            if (this.FFileList != null)
            {
                this.FFileList.FDirList = this;
                this.FFileList.FreeNotification(this);
            }
        }
        
        /// <summary>
        /// Registers for free notification and sets the caption at once, so a newly linked label
        /// shows the path without waiting for a change.
        /// </summary>
        internal void SetDirLabel(TLabel Value)
        {
            this.FDirLabel = Value;
            if (Value != null)
                Value.FreeNotification(this);
            this.SetDirLabelCaption();
        }
        
        /// <summary>
        /// Width limit: an auto-sizing label's own width says nothing useful, so the list box width
        /// is used. Otherwise the label's width is the limit. Unit.MinimizeName receives the path,
        /// the label's canvas and that pixel limit.
        /// </summary>
        internal void SetDirLabelCaption()
        {
            if (this.FDirLabel != null)
            {
                int MaxLen = this.Width;
                if (!this.FDirLabel.AutoSize)
                    MaxLen = this.FDirLabel.Width;
                this.FDirLabel.Caption = Unit.MinimizeName(this.Directory, this.FDirLabel.Canvas, MaxLen);
            }
        }
        
        /// <summary>
        /// The comparison ignores case, so setting 'c' while on drive 'C' does nothing. Otherwise
        /// the letter becomes a bare drive spec such as "d:" and goes through SetDirectory.
        /// </summary>
        internal void SetDrive(char Value)
        {
            if (Borland.Delphi.System.Unit.UpCase(Value) != Borland.Delphi.System.Unit.UpCase(this.Drive))
                this.SetDirectory(SysUtils.Unit.Format("%s:", new object[]{Value}));
        }
        
        /// <summary>
        /// Used by SetDirectory when no drive combo is attached. ChDir to "D:" moves to that
        /// drive's current directory, and GetDir(0) then reads the full path of the current drive
        /// into FDirectory. A zero NewDrive skips the directory change but still rebuilds unless
        /// FInSetDir is set.
        /// </summary>
        internal void DriveChange(char NewDrive)
        {
            if (Borland.Delphi.System.Unit.UpCase(NewDrive) != Borland.Delphi.System.Unit.UpCase(this.Drive))
            {
                if (NewDrive != 0)
                {
                    Borland.Delphi.System.Unit.ChDir(NewDrive + ":");
                    Borland.Delphi.System.Unit.IOCheck();
                    Borland.Delphi.System.Unit.GetDir(0, ref this.FDirectory);
                }
                if (!this.FInSetDir)
                {
                    this.BuildList();
                    this.Change();
                }
            }
        }
        
        /// <summary>
        /// First returns the process to the shown directory when it still exists, so a relative
        /// NewDirectory resolves against what the user sees rather than a current directory changed
        /// elsewhere. GetDir then records the normalised full path before the list is rebuilt and
        /// Change fires. These ChDir calls change the current directory for the whole process.
        /// </summary>
        internal void SetDir([In] string NewDirectory)
        {
            if (Unit.DirectoryExists(this.FDirectory))
            {
                Borland.Delphi.System.Unit.ChDir(this.FDirectory);
                Borland.Delphi.System.Unit.IOCheck();
            }
            Borland.Delphi.System.Unit.ChDir(NewDirectory);
            Borland.Delphi.System.Unit.IOCheck();
            Borland.Delphi.System.Unit.GetDir(0, ref this.FDirectory);
            this.BuildList();
            this.Change();
        }
        
        /// <summary>
        /// Ignores null, empty and unchanged paths, using FileCompareText, so on a case-insensitive
        /// volume "c:\work" equals "C:\Work". Unit.ProcessPath splits the path into drive,
        /// directory and file parts. A drive switch runs first with FInSetDir raised, and SetDir
        /// then moves to DirPart and rebuilds once.
        /// </summary>
        internal virtual void SetDirectory([In] string NewDirectory)
        {
            string DirPart = null, FilePart = null;
            char NewDrive = '\0';
            if (NewDirectory != null && NewDirectory.Length != 0 && FileCompareText(NewDirectory, this.Directory) != 0)
            {
                Unit.ProcessPath(NewDirectory, ref NewDrive, ref DirPart, ref FilePart);
                try
                {
                    if (this.Drive != NewDrive)
                    {
                        this.FInSetDir = true;
                        if (this.FDriveCombo != null)
                            this.FDriveCombo.Drive = NewDrive;
                        else
                            this.DriveChange(NewDrive);
                    }
                }
                finally
                {
                    // Lowered in finally so a failed drive change cannot leave DriveChange
                    // permanently suppressing rebuilds.
                    this.FInSetDir = false;
                }
                this.SetDir(DirPart);
            }
        }
        
        /// <summary>
        /// Takes the larger of the font's item height and the open-folder bitmap height plus one,
        /// so icons never clip. For example, font height 13 with a 16-pixel bitmap gives 17.
        /// </summary>
        internal void ResetItemHeight()
        {
            int i = Unit.GetItemHeight(this.Font);
            if (i < this.OpenedBMP.Height + 1)
                i = this.OpenedBMP.Height + 1;
            this.ItemHeight = i;
        }
        
        /// <summary>
        /// Base handling runs first so that ResetItemHeight measures the new font.
        /// </summary>
        [MessageMethodAttribute(Borland.Vcl.Messages.Unit.CM_FONTCHANGED)]
        public virtual void CMFontChanged(ref Borland.Vcl.Messages.TMessage Message)
        {
            base.CMFontChanged(ref Message);
            this.ResetItemHeight();
        }
        
        /// <summary>
        /// Order: the file list and label are updated before OnChange, so handlers already see the
        /// linked controls showing the new directory.
        /// </summary>
        protected internal virtual void Change()
        {
            if (this.FFileList != null)
                this.FFileList.SetDirectory(this.Directory);
            this.SetDirLabelCaption();
            if (this.FOnChange != null)
                this.FOnChange(this);
        }
        
        /// <summary>
        /// Opens the selected item after base double-click handling.
        /// </summary>
        protected internal override void DblClick()
        {
            base.DblClick();
            this.OpenCurrent();
        }
        
        /// <summary>
        /// Loads the three folder bitmaps from named resources in the executing assembly. This must
        /// run before ResetItemHeight, which reads OpenedBMP.Height.
        /// </summary>
        protected internal virtual void ReadBitmaps()
        {
            var g = Assembly.GetExecutingAssembly();
            this.OpenedBMP = new Borland.Vcl.Graphics.TBitmap();
            this.OpenedBMP.LoadFromResourceName("OPENFOLDER", "Borland.Vcl.FileCtrl", g, null);
            this.ClosedBMP = new Borland.Vcl.Graphics.TBitmap();
            this.ClosedBMP.LoadFromResourceName("CLOSEDFOLDER", "Borland.Vcl.FileCtrl", g, null);
            this.CurrentBMP = new Borland.Vcl.Graphics.TBitmap();
            this.CurrentBMP.LoadFromResourceName("CURRENTFOLDER", "Borland.Vcl.FileCtrl", g, null);
        }
        
        /// <summary>
        /// Items are built only once a window handle exists. DirLevel(Directory) is used as the
        /// index of the current-directory item, because one item per path level comes before it.
        /// </summary>
        protected internal override void CreateWnd()
        {
            base.CreateWnd();
            this.BuildList();
            this.ItemIndex = Unit.DirLevel(this.Directory);
        }
        
        /// <summary>
        /// Ancestor and current items are indented 4 pixels per index plus 2. Subdirectory items
        /// all share one indent, one level past the current directory: at level 2, a subdirectory
        /// at index 5 gets x = (3&lt;&lt;2)+2 = 14 instead of 22. Text starts 4 pixels after the
        /// bitmap, or after 16 pixels when an item has none.
        /// </summary>
        protected internal override void DrawItem(int Index, Borland.Vcl.Types.TRect Rect, Borland.Vcl.Windows.TOwnerDrawState State)
        {
            Borland.Vcl.Graphics.TBitmap b;
            Borland.Vcl.Graphics.TCanvas c = this.Canvas;
            c.FillRect(Rect);
            int x, m = 16;
            x = (Index << 2) + 2;
            b = this.Items.get_Objects(Index) as Borland.Vcl.Graphics.TBitmap;
            if (b != null)
            {
                if (object.Equals(b, this.ClosedBMP))
                    x = (Unit.DirLevel(this.Directory) + 1 << 2) + 2;
                m = b.Width;
                // The bitmap is centred vertically in the row. Its bottom-left pixel colour is
                // passed to BrushCopy as the colour to treat as background.
                c.BrushCopy(Borland.Vcl.Types.Unit.Bounds(Rect.Left + x, (Rect.Top + Rect.Bottom - b.Height) / 2, b.Width, b.Height), b, Borland.Vcl.Types.Unit.Bounds(0, 0, b.Width, b.Height), b.Canvas.get_Pixels(0, b.Height - 1));
            }
            c.TextOut(Rect.Left + m + x + 4, Rect.Top, this.DisplayCase(this.Items.get_Strings(Index)));
        }
        
        /// <summary>
        /// Lists the names of the subdirectories of ParentDirectory into DirectoryList and returns
        /// how many were added. It returns 0 when FindFirst finds nothing.
        /// </summary>
        protected internal int ReadDirectoryNames([In] string ParentDirectory, Borland.Vcl.Classes.TStringList DirectoryList)
        {

            int i;
            int n = 0;
            var s = default(Borland.Vcl.SysUtils.TSearchRec);
            // Passing faDirectory to FindFirst also returns plain files, so the attribute test
            // below is what keeps only directories.
            i = Borland.Vcl.SysUtils.Unit.FindFirst(Unit.SlashSep(ParentDirectory, "*.*"), Borland.Vcl.SysUtils.Unit.faDirectory, ref s);
            try
            {
                if (i == 0)
                    do
                    {
                        // Skips the "." and ".." entries so that only real subdirectories appear.
                        if ((s.Attr & Borland.Vcl.SysUtils.Unit.faDirectory) != 0 && s.Name != "." && s.Name != "..")
                        {
                            DirectoryList.Add(s.Name);
                            n++;
                        }
                        i = Borland.Vcl.SysUtils.Unit.FindNext(ref s);
                    }
                    while (i == 0);
            }
            finally
            {
                // Runs in finally so the search handle is released even if Add throws.
                Borland.Vcl.SysUtils.Unit.FindClose(ref s);
            }
            return n;
        }
        
        /// <summary>
        /// Rebuilds every item from FDirectory: ancestors, then the current directory, then its
        /// sorted subdirectories. It selects the current item when a handle exists.
        /// </summary>
        protected internal virtual void BuildList()
        {
            int i;
            Borland.Vcl.Classes.TStringList sl;
            int n, p;
            string s, s2;
            int c;
            UInt32 FileSystemFlags, MaxComponentLength;
            int save;
            try
            {
                this.Items.BeginUpdate();
                this.Items.Clear();
                c = 0;
                // Root of the current volume, for example "C:\" or "\\srv\share\".
                s2 = Borland.Vcl.SysUtils.Unit.ExtractFileDrive(this.Directory) + "\\";
                Borland.Vcl.Windows.Unit.GetVolumeInformation(s2, null, 0, System.IntPtr.Zero, out MaxComponentLength, out FileSystemFlags, null, 0);
                // Win32 volume flag bit 1 means case-sensitive search and bit 2 means names keep
                // their case.
                this.FPreserveCase = (FileSystemFlags & 3) != 0;
                this.FCaseSensitive = (FileSystemFlags & 1) != 0;
                // Only a UNC drive has a backslash as its second character. Such a root becomes
                // its own first item, and s keeps the rest of the path after the root's trailing
                // backslash. A drive letter such as "C:" keeps the whole path in s.
                if (s2 != null && s2.Length >= 2 && s2[1] == '\\')
                {
                    this.Items.AddObject(s2, this.OpenedBMP);
                    c++;
                    s = Borland.Delphi.System.Unit.Copy(this.Directory, s2.Length + 1, this.Directory != null ? this.Directory.Length : 0);
                }
                else
                    s = this.Directory;
                if (s != null && s.Length > 0)
                {
                    // A trailing backslash means s is a bare root such as "C:\". It is then added
                    // whole as the current item without being split.
                    if (s[s.Length - 1] != '\\')
                    {
                        p = Borland.Delphi.System.Unit.Pos("\\", s);
                        if (p != 0)
                            do
                            {
                                s2 = Borland.Delphi.System.Unit.Copy(s, 1, p - 1);
                                // Only the first segment gets a backslash appended, turning "C:"
                                // into "C:\". With a UNC root already added, c is 1 and segments
                                // stay bare. Example: "C:\Work\Src" gives "C:\" and "Work" as open
                                // items, then "Src" as the current one.
                                if (c == 0)
                                    s2 += "\\";
                                Borland.Delphi.System.Unit.Delete(ref s, 1, p);
                                this.Items.AddObject(s2, this.OpenedBMP);
                                c++;
                                p = Borland.Delphi.System.Unit.Pos("\\", s);
                            }
                            while (p != 0);
                    }
                    this.Items.AddObject(s, this.CurrentBMP);
                }
                // Index of the current-directory item, or of the UNC root when the path holds
                // nothing beyond it. It is later used as the selection.
                save = this.Items.Count - 1;
                sl = new Borland.Vcl.Classes.TStringList();
                try
                {
                    // The sorted list orders subdirectory names before they are appended with the
                    // closed-folder bitmap.
                    sl.Sorted = true;
                    this.ReadDirectoryNames(this.Directory, sl);
                    i = sl.Count - 1;
                    n = 0;
                    // The do-while needs at least one name. i becomes the count and n runs from 0
                    // to count - 1.
                    if (i >= n)
                    {
                        i++;
                        do
                        {
                            this.Items.AddObject(sl.get_Strings(n), this.ClosedBMP);
                            n++;
                        }
                        while (n != i);
                    }
                }
                finally
                {
                    sl.Free();
                }
            }
            finally
            {
                // In finally, so a failed directory read cannot leave the list stuck inside
                // BeginUpdate.
                this.Items.EndUpdate();
            }
            // Without a window handle the selection is set later in CreateWnd.
            if (this.HandleAllocated())
                this.ItemIndex = save;
        }
        
        /// <summary>
        /// Key is tested after base processing, so if that processing changes the Enter key to
        /// something else, no directory is opened.
        /// </summary>
        protected internal override void KeyPress(ref char Key)
        {
            base.KeyPress(ref Key);
            if (Key == '\r')
                this.OpenCurrent();
        }
        
        /// <summary>
        /// Drops the reference to whichever linked component is being removed, so this control
        /// never holds a freed file list, combo or label.
        /// </summary>
        protected internal override void Notification(Component AComponent, Borland.Vcl.Classes.TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if (Operation == Borland.Vcl.Classes.TOperation.opRemove)
                if (object.Equals(AComponent, this.FFileList))
                    this.FFileList = null;
                else
                    if (object.Equals(AComponent, this.FDriveCombo))
                    this.FDriveCombo = null;
                else
                    if (object.Equals(AComponent, this.FDirLabel))
                    this.FDirLabel = null;
        }
        
        /// <summary>
        /// Owner-draw-fixed style makes DrawItem paint each row. Sorting stays off because item
        /// order encodes the tree. The start directory is the process's current directory, and the
        /// list is not built until CreateWnd.
        /// </summary>
        public TDirectoryListBox(Component AOwner): base(AOwner)
        {
            this.Width = 145;
            this.Style = Borland.Vcl.StdCtrls.TListBoxStyle.lbOwnerDrawFixed;
            this.Sorted = false;
            this.ReadBitmaps();
            Borland.Delphi.System.Unit.GetDir(0, ref this.FDirectory);
            this.ResetItemHeight();
        }
        
        /// <summary>
        /// Disposed_ makes repeated calls do nothing. Each bitmap goes through an object temporary
        /// because FreeAndNil takes a ref object. The cast back then stores the nulled reference in
        /// the field.
        /// </summary>
        public override void Destroy()
        {
            if (!this.Disposed_)
            {
                Object TempObj;
                TempObj = ((object)(this.ClosedBMP));
                Borland.Vcl.SysUtils.Unit.FreeAndNil(ref TempObj);
                this.ClosedBMP = TempObj as Borland.Vcl.Graphics.TBitmap;
                TempObj = ((object)(this.OpenedBMP));
                Borland.Vcl.SysUtils.Unit.FreeAndNil(ref TempObj);
                this.OpenedBMP = TempObj as Borland.Vcl.Graphics.TBitmap;
                TempObj = ((object)(this.CurrentBMP));
                Borland.Vcl.SysUtils.Unit.FreeAndNil(ref TempObj);
                this.CurrentBMP = TempObj as Borland.Vcl.Graphics.TBitmap;
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Lowercases names only on volumes that neither preserve case nor search case-sensitively;
        /// there "PROGRA~1" is shown as "progra~1".
        /// </summary>
        public string DisplayCase([In] string S)
        {
            if (this.FPreserveCase || this.FCaseSensitive)
                return S;
            else
                return Borland.Vcl.SysUtils.Unit.LowerCase(S);
        }
        
        /// <summary>
        /// Returns zero for equal names. CompareStr compares exactly and CompareText ignores case,
        /// chosen by the volume flag read in the last BuildList.
        /// </summary>
        public int FileCompareText([In] string A, [In] string B)
        {
            if (this.FCaseSensitive)
                return Borland.Vcl.SysUtils.Unit.CompareStr(A, B);
            else
                return Borland.Vcl.SysUtils.Unit.CompareText(A, B);
        }
        
        /// <summary>
        /// Maps an item index back to a full path, returning "" when Index is at or beyond Count.
        /// Item 0 is the root, subdirectory items are joined to Directory, and the current item is
        /// Directory itself.
        /// </summary>
        public string GetItemPath(int Index)
        {
            Borland.Vcl.Graphics.TBitmap b;
            int p, c;
            string result = "";
            if (Index < this.Items.Count)
            {
                string d = this.Directory;
                b = this.Items.get_Objects(Index) as Borland.Vcl.Graphics.TBitmap;
                if (Index == 0)
                    result = Borland.Vcl.SysUtils.Unit.ExtractFileDrive(d) + "\\";
                else
                    if (object.Equals(b, this.ClosedBMP))
                    result = Unit.SlashSep(d, this.Items.get_Strings(Index));
                else
                        if (object.Equals(b, this.CurrentBMP))
                    result = d;
                else
                        {
                    p = 0;
                    c = 0;
                    // For an ancestor item, the drive is stripped and the scan stops at the
                    // (Index+1)-th backslash. For "C:\Work\Src\Lib" and Index 1, d is
                    // "\Work\Src\Lib", p stops at 6, and the result is "C:" + "\Work". If
                    // backslashes run out, the whole remainder is used.
                    Borland.Delphi.System.Unit.Delete(ref d, 1, Borland.Vcl.SysUtils.Unit.ExtractFileDrive(d).Length);
                    while (c != Index + 1)
                    {
                        p++;
                        if (p > (d != null ? d.Length : 0))
                        {
                            break;
                        }
                        if (d[p - 1] == '\\')
                            c++;
                    }
                    result = Borland.Vcl.SysUtils.Unit.ExtractFileDrive(this.Directory) + Borland.Delphi.System.Unit.Copy(d, 1, p - 1);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Goes through the Directory setter, so selecting the current item changes nothing and any
        /// other item moves there and rebuilds.
        /// </summary>
        public void OpenCurrent()
        {
            this.Directory = this.GetItemPath(this.ItemIndex);
        }
        
        /// <summary>
        /// Re-reads the same directory and notifies linked controls, so subdirectories created or
        /// removed elsewhere appear.
        /// </summary>
        public void Update()
        {
            this.BuildList();
            this.Change();
        }
        /// <summary>
        /// Hidden from the designer. Assigning goes through SetDrive and may change the process's
        /// current directory.
        /// </summary>
        [BrowsableAttribute(false)]
        public char Drive
        {
            get
            {
                return this.GetDrive();
            }
            set
            {
                this.SetDrive(value);
            }
        }

        /// <summary>
        /// Hidden from the designer. The setter runs SetDirectory, so the stored value is what
        /// GetDir reports, not necessarily the string assigned.
        /// </summary>
        [BrowsableAttribute(false)]
        public string Directory
        {
            get
            {
                return this.FDirectory;
            }
            [param: In]
            set
            {
                this.SetDirectory(value);
            }
        }

        /// <summary>
        /// Reflects the flags of the last BuildList and stays false until the first build.
        /// </summary>
        [BrowsableAttribute(false)]
        public bool PreserveCase
        {
            get
            {
                return this.FPreserveCase;
            }
        }

        /// <summary>
        /// Reflects the last BuildList and decides how FileCompareText compares names.
        /// </summary>
        [BrowsableAttribute(false)]
        public bool CaseSensitive
        {
            get
            {
                return this.FCaseSensitive;
            }
        }

        /// <summary>
        /// The inherited properties redeclared from here on only forward to base. Their attributes
        /// set designer visibility and the default value used when deciding what to store.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)0)]
        public new Borland.Vcl.Controls.TAlign Align
        {
            get
            {
                return base.Align;
            }
            set
            {
                base.Align = value;
            }
        }

        public new Borland.Vcl.Controls.TAnchors Anchors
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
        
        /// <summary>
        /// Each stored_ method returns the base class's decision on whether that property is
        /// stored.
        /// </summary>
        public new bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)-1)]
        public new bool AutoComplete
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

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)15)]
        public new Borland.Vcl.Controls.TBevelEdges BevelEdges
        {
            get
            {
                return base.BevelEdges;
            }
            [param: In]
            set
            {
                base.BevelEdges = value;
            }
        }

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)2)]
        public new Borland.Vcl.Controls.TBevelCut BevelInner
        {
            get
            {
                return base.BevelInner;
            }
            [param: In]
            set
            {
                base.BevelInner = value;
            }
        }

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)0)]
        public new Borland.Vcl.Controls.TBevelKind BevelKind
        {
            get
            {
                return base.BevelKind;
            }
            [param: In]
            set
            {
                base.BevelKind = value;
            }
        }

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)1)]
        public new Borland.Vcl.Controls.TBevelCut BevelOuter
        {
            get
            {
                return base.BevelOuter;
            }
            [param: In]
            set
            {
                base.BevelOuter = value;
            }
        }

        public new Borland.Vcl.Graphics.TColor Color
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
        
        public new bool stored_Color()
        {
            return base.stored_Color();
        }

        [BrowsableAttribute(true)]
        [DefaultValueAttribute(0)]
        public new int Columns
        {
            get
            {
                return base.Columns;
            }
            set
            {
                base.Columns = value;
            }
        }

        [BrowsableAttribute(true)]
        public new Borland.Vcl.Controls.TSizeConstraints Constraints
        {
            get
            {
                return base.Constraints;
            }
            [param: In]
            set
            {
                base.Constraints = value;
            }
        }

        public new bool Ctl3D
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
        
        public new bool stored_Ctl3D()
        {
            return base.stored_Ctl3D();
        }

        /// <summary>
        /// Assigning goes through SetDirLabel, so the free notification is registered and the
        /// caption refreshed at once.
        /// </summary>
        [BrowsableAttribute(true)]
        public TLabel DirLabel
        {
            get
            {
                return this.FDirLabel;
            }
            set
            {
                this.SetDirLabel(value);
            }
        }

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)-12)]
        public new Borland.Vcl.Controls.TCursor DragCursor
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

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)0)]
        public new Borland.Vcl.Controls.TDragMode DragMode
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

        public new bool Enabled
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
        
        public new bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        /// <summary>
        /// Assigning goes through SetFileListBox, which keeps the two-way link between the controls
        /// consistent.
        /// </summary>
        [BrowsableAttribute(true)]
        public TFileListBox FileList
        {
            get
            {
                return this.FFileList;
            }
            set
            {
                this.SetFileListBox(value);
            }
        }

        public new Borland.Vcl.Graphics.TFont Font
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
        
        public new bool stored_Font()
        {
            return base.stored_Font();
        }

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)3)]
        public new Borland.Vcl.Controls.TImeMode ImeMode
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

        [BrowsableAttribute(true)]
        [Borland.Vcl.Controls.TImeName]
        public new string ImeName
        {
            [return: Borland.Vcl.Controls.TImeName]
            get
            {
                return base.ImeName;
            }
            [param: Borland.Vcl.Controls.TImeName]
            set
            {
                base.ImeName = value;
            }
        }

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)0)]
        public new bool IntegralHeight
        {
            get
            {
                return base.IntegralHeight;
            }
            set
            {
                base.IntegralHeight = value;
            }
        }

        /// <summary>
        /// A font change makes ResetItemHeight overwrite any value set here.
        /// </summary>
        [BrowsableAttribute(true)]
        public new int ItemHeight
        {
            get
            {
                return base.ItemHeight;
            }
            set
            {
                base.ItemHeight = value;
            }
        }

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)0)]
        public new bool ParentColor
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

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)-1)]
        public new bool ParentCtl3D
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

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)-1)]
        public new bool ParentFont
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

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)-1)]
        public new bool ParentShowHint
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

        [BrowsableAttribute(true)]
        public new Borland.Vcl.Menus.TPopupMenu PopupMenu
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

        public new bool ShowHint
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
        
        public new bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)-1)]
        public new Borland.Vcl.Controls.TTabOrder TabOrder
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

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)-1)]
        public new bool TabStop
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

        public new bool Visible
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
        
        public new bool stored_Visible()
        {
            return base.stored_Visible();
        }

        /// <summary>
        /// Synchronized instance methods lock on this control while reading or writing the single
        /// handler.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public Borland.Vcl.Classes.TNotifyEvent get_OnChange()
        {
            return this.FOnChange;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.Classes.TNotifyEvent Value)
        {
            this.FOnChange = Value;
        }

        /// <summary>
        /// Add replaces any existing handler. Remove clears it only when given the same delegate
        /// reference, so an equal but separate delegate instance leaves it in place.
        /// </summary>
        public event Borland.Vcl.Classes.TNotifyEvent OnChange
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnChange(value);
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object)this.get_OnChange() == (object)value)
                    this.set_OnChange(null);
            }
        }

        /// <summary>
        /// The remaining accessors forward the inherited events under the same instance lock.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Classes.TNotifyEvent get_OnClick()
        {
            return base.OnClick;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnClick(Borland.Vcl.Classes.TNotifyEvent Value)
        {
            base.OnClick = Value;
        }
        
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            return base.stored_OnClick();
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TContextPopupEvent get_OnContextPopup()
        {
            return base.OnContextPopup;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnContextPopup(Borland.Vcl.Controls.TContextPopupEvent Value)
        {
            base.OnContextPopup = Value;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Classes.TNotifyEvent get_OnDblClick()
        {
            return base.OnDblClick;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDblClick(Borland.Vcl.Classes.TNotifyEvent Value)
        {
            base.OnDblClick = Value;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TDragDropEvent get_OnDragDrop()
        {
            return base.OnDragDrop;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDragDrop(Borland.Vcl.Controls.TDragDropEvent Value)
        {
            base.OnDragDrop = Value;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TDragOverEvent get_OnDragOver()
        {
            return base.OnDragOver;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnDragOver(Borland.Vcl.Controls.TDragOverEvent Value)
        {
            base.OnDragOver = Value;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TEndDragEvent get_OnEndDrag()
        {
            return base.OnEndDrag;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnEndDrag(Borland.Vcl.Controls.TEndDragEvent Value)
        {
            base.OnEndDrag = Value;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Classes.TNotifyEvent get_OnEnter()
        {
            return base.OnEnter;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnEnter(Borland.Vcl.Classes.TNotifyEvent Value)
        {
            base.OnEnter = Value;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Classes.TNotifyEvent get_OnExit()
        {
            return base.OnExit;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnExit(Borland.Vcl.Classes.TNotifyEvent Value)
        {
            base.OnExit = Value;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TKeyEvent get_OnKeyDown()
        {
            return base.OnKeyDown;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnKeyDown(Borland.Vcl.Controls.TKeyEvent Value)
        {
            base.OnKeyDown = Value;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TKeyPressEvent get_OnKeyPress()
        {
            return base.OnKeyPress;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnKeyPress(Borland.Vcl.Controls.TKeyPressEvent Value)
        {
            base.OnKeyPress = Value;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TKeyEvent get_OnKeyUp()
        {
            return base.OnKeyUp;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnKeyUp(Borland.Vcl.Controls.TKeyEvent Value)
        {
            base.OnKeyUp = Value;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TMouseEvent get_OnMouseDown()
        {
            return base.OnMouseDown;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnMouseDown(Borland.Vcl.Controls.TMouseEvent Value)
        {
            base.OnMouseDown = Value;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TMouseMoveEvent get_OnMouseMove()
        {
            return base.OnMouseMove;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnMouseMove(Borland.Vcl.Controls.TMouseMoveEvent Value)
        {
            base.OnMouseMove = Value;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TMouseEvent get_OnMouseUp()
        {
            return base.OnMouseUp;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnMouseUp(Borland.Vcl.Controls.TMouseEvent Value)
        {
            base.OnMouseUp = Value;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Controls.TStartDragEvent get_OnStartDrag()
        {
            return base.OnStartDrag;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public new void set_OnStartDrag(Borland.Vcl.Controls.TStartDragEvent Value)
        {
            base.OnStartDrag = Value;
        }
        /// <summary>
        /// Forces the static constructor of Unit to run before this type is used, so whatever it
        /// initialises is ready for the helpers called on Unit above.
        /// </summary>
        static TDirectoryListBox()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    }
}
