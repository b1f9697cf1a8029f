/*
 * An owner-drawn combo box that lists the machine's logical drives, each with an icon and a volume
 * label, and keeps a linked directory list box on the same drive as the selection. The constructor
 * loads five drive bitmaps and records the drive of the current directory. Window creation builds
 * the list from the logical-drive bit mask and reselects that drive. A click or a write to Drive
 * goes through SetDrive, which finds the matching "x:" item, calls DriveChange on the linked list
 * box and fires Change. Changing TextCase or the font rebuilds the list, and most published
 * members simply forward to the base combo box.
 */
namespace Borland.Vcl.FileCtrl
{
    using System;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Vcl.SysUtils;
    using Borland.Vcl.Windows;
    using Borland.Vcl.Messages;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Controls;
    using Borland.Vcl.StdCtrls;
    using Borland.Vcl.Types;
    public partial class TDriveComboBox : TCustomComboBox
    {
        /// <summary>
        /// One of five drive bitmaps. ReadBitmaps fills them, BuildList stores them as item objects
        /// and DrawItem paints them. The control owns all five and frees them in Destroy.
        /// FloppyBMP's height also sets the minimum item height in ResetItemHeight.
        /// </summary>
        protected internal Borland.Vcl.Graphics.TBitmap FloppyBMP;
        protected internal Borland.Vcl.Graphics.TBitmap FixedBMP;
        protected internal Borland.Vcl.Graphics.TBitmap NetworkBMP;
        protected internal Borland.Vcl.Graphics.TBitmap CDROMBMP;
        protected internal Borland.Vcl.Graphics.TBitmap RAMBMP;
        /// <summary>
        /// The linked directory list box, or null. SetDirListBox keeps its back-reference
        /// (FDriveCombo) in step with this field, and Notification clears it when the list box is
        /// removed.
        /// </summary>
        internal TDirectoryListBox FDirList;
        /// <summary>
        /// The current drive letter, stored in the case chosen by TextCase; '\0' means no drive.
        /// The constructor sets '\0' when the current directory has no drive letter, and SetDrive
        /// sets it when passed '\0'.
        /// </summary>
        internal char FDrive;
        /// <summary>
        /// Backing field for TextCase. BuildList reads it to decide the case of each item's letter,
        /// and SetDrive reads it to decide the case of FDrive.
        /// </summary>
        internal TTextCase FTextCase;
        /// <summary>
        /// Detaches the old list box before linking the new one, so the old box no longer points
        /// back at this combo. FreeNotification makes Notification receive opRemove when the new
        /// list box is freed, which lets FDirList be cleared before it dangles. Passing null just
        /// unlinks the current box.
        /// </summary>
        internal void SetDirListBox(TDirectoryListBox Value)
        {
            if (FDirList != null)
                FDirList.FDriveCombo = null;
            FDirList = Value;
            if (FDirList != null)
            {
                FDirList.FDriveCombo = this;
                FDirList.FreeNotification(this);
            };
        }
        
        /// <summary>
        /// Applies a new drive letter. It returns early when the letter matches FDrive ignoring
        /// case and an item is already selected. ItemIndex &lt; 0 forces the full path even for the
        /// same letter, which is how CreateWnd and SetTextCase reselect a drive after the list has
        /// been cleared. On any applied change, the linked list box is told and Change fires.
        /// </summary>
        internal void SetDrive(char NewDrive)
        {
            if (ItemIndex < 0 || Borland.Delphi.System.Unit.UpCase(NewDrive) != Borland.Delphi.System.Unit.UpCase(FDrive))
            {
                // A '\0' drive clears the selection and leaves the item list untouched.
                if (NewDrive == '\0')
                {
                    FDrive = NewDrive;
                    ItemIndex = -1;
                }
                else
                {
                    // FDrive takes the case chosen by TextCase. Adding 32 to an uppercase ASCII
                    // letter gives its lowercase form, e.g. 'C' (67) becomes 'c' (99).
                    if (TextCase == TTextCase.tcUpperCase)
                        FDrive = Borland.Delphi.System.Unit.UpCase(NewDrive);
                    else
                        FDrive = (char)(Borland.Delphi.System.Unit.UpCase(NewDrive) + 32);
                    {
                        // Linear search for the first item whose first character matches the drive
                        // ignoring case and whose second character is ':'. Every item that
                        // BuildList adds starts with a letter followed by a colon, so Item[1]
                        // exists for them. If nothing matches, ItemIndex keeps its previous value,
                        // yet the list box is still notified and Change still fires.
                        int I = 0;
                        int Count = Items.Count;
                        if (Count > 0)
                        {
                            // The Count > 0 guard keeps the do-while loop from reading Items[0] on
                            // an empty list.
                            do
                            {
                                string Item = Items[I];
                                if (Borland.Delphi.System.Unit.UpCase(Item[0]) == Borland.Delphi.System.Unit.UpCase(FDrive) && Item[1] == ':')
                                {
                                    ItemIndex = I;
                                    break;
                                };
                                I++;
                            }
                            while (!(I == Count));
                        };
                    };
                };
                // Runs only after FDrive holds the new letter, so the list box receives the new,
                // re-cased drive through the Drive property.
                if (FDirList != null)
                    FDirList.DriveChange(Drive);
                Change();
            };
        }
        
        /// <summary>
        /// Item text has its case fixed when BuildList runs, so a case change rebuilds the list.
        /// BuildList clears the items and leaves ItemIndex at -1, so SetDrive does not return
        /// early. It re-cases FDrive, reselects the item, notifies the list box and fires Change.
        /// </summary>
        internal void SetTextCase(TTextCase NewTextCase)
        {
            FTextCase = NewTextCase;
            {
                char OldDrive = FDrive;
                BuildList();
                SetDrive(OldDrive);
            };
        }
        
        /// <summary>
        /// Carries the drive letter being added into AddVolumeItem.
        /// </summary>
        struct DriveEntry
        {
            public char DriveChar;
        }
        
        /// <summary>
        /// Adds an item whose text is the drive letter, a colon, a space and the volume name; for
        /// example 'c' with volume "DATA" gives "c: DATA". The bitmap goes in as the item's object,
        /// where DrawItem finds it.
        /// </summary>
        static void AddVolumeItem(ref DriveEntry Entry, TDriveComboBox Self, string VolName, object Obj)
        {
            Self.Items.AddObject(Borland.Vcl.SysUtils.Unit.Format("%s: %s", new object[] {Entry.DriveChar, VolName}), Obj);
        }
        
        /// <summary>
        /// Loads each bitmap from a resource in the executing assembly, using the names FLOPPY,
        /// HARD, NETWORK, CDROM and RAM under the "Borland.Vcl.FileCtrl" prefix. This must run
        /// before ResetItemHeight, which reads FloppyBMP.Height, and the constructor keeps that
        /// order.
        /// </summary>
        internal void ReadBitmaps()
        {
            System.Reflection.Assembly Module = System.Reflection.Assembly.GetExecutingAssembly();
            FloppyBMP = new Borland.Vcl.Graphics.TBitmap();
            FloppyBMP.LoadFromResourceName("FLOPPY", "Borland.Vcl.FileCtrl", Module, null);
            FixedBMP = new Borland.Vcl.Graphics.TBitmap();
            FixedBMP.LoadFromResourceName("HARD", "Borland.Vcl.FileCtrl", Module, null);
            NetworkBMP = new Borland.Vcl.Graphics.TBitmap();
            NetworkBMP.LoadFromResourceName("NETWORK", "Borland.Vcl.FileCtrl", Module, null);
            CDROMBMP = new Borland.Vcl.Graphics.TBitmap();
            CDROMBMP.LoadFromResourceName("CDROM", "Borland.Vcl.FileCtrl", Module, null);
            RAMBMP = new Borland.Vcl.Graphics.TBitmap();
            RAMBMP.LoadFromResourceName("RAM", "Borland.Vcl.FileCtrl", Module, null);
        }
        
        /// <summary>
        /// Item height is the larger of the font's item height and the floppy bitmap's height. For
        /// example, a font height of 13 with a 16-pixel bitmap gives 16, so icons are never
        /// clipped.
        /// </summary>
        internal void ResetItemHeight()
        {
            int H = Unit.GetItemHeight(Font);
            if (H < FloppyBMP.Height)
                H = FloppyBMP.Height;
            ItemHeight = H;
        }
        
        /// <summary>
        /// Hidden from the designer; the text follows the selected item, which Drive controls.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Text
        {
            [return: Borland.Vcl.Controls.TCaption]
            get
            {
                return base.Text;
            }
            
            [param: In()]
            [param: Borland.Vcl.Controls.TCaption]
            set
            {
                base.Text = value;
            }
            
        }
        
        /// <summary>
        /// Reads return FDrive as stored, already in the TextCase case. Writes go through SetDrive,
        /// so assigning a letter selects its item, notifies the list box and fires Change.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public char Drive
        {
            get
            {
                return FDrive;
            }
            
            set
            {
                SetDrive(value);
            }
            
        }
        
        /// <summary>
        /// This and the following published members forward to the base combo box unchanged. Their
        /// attributes only set designer visibility and the default values used when streaming.
        /// </summary>
        public Borland.Vcl.Controls.TAnchors Anchors
        {
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.Anchors;
            }
            
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.Anchors = value;
            }
            
        }
        
        /// <summary>
        /// The stored_ methods pass the base class's decision on whether to stream the matching
        /// property.
        /// </summary>
        public bool stored_Anchors()
        {
            return base.stored_Anchors();
        }
        
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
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
        
        [System.ComponentModel.DefaultValue((short)(0))]
        [System.ComponentModel.Browsable(true)]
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
        
        [System.ComponentModel.DefaultValue((short)(15))]
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.Controls.TBevelEdges BevelEdges
        {
            get
            {
                return base.BevelEdges;
            }
            
            [param: In()]
            set
            {
                base.BevelEdges = value;
            }
            
        }
        
        [System.ComponentModel.DefaultValue((short)(2))]
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.Controls.TBevelCut BevelInner
        {
            get
            {
                return base.BevelInner;
            }
            
            [param: In()]
            set
            {
                base.BevelInner = value;
            }
            
        }
        
        [System.ComponentModel.DefaultValue((short)(0))]
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.Controls.TBevelKind BevelKind
        {
            get
            {
                return base.BevelKind;
            }
            
            [param: In()]
            set
            {
                base.BevelKind = value;
            }
            
        }
        
        [System.ComponentModel.DefaultValue((short)(1))]
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.Controls.TBevelCut BevelOuter
        {
            get
            {
                return base.BevelOuter;
            }
            
            [param: In()]
            set
            {
                base.BevelOuter = value;
            }
            
        }
        
        public Borland.Vcl.Graphics.TColor Color
        {
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.Color;
            }
            
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.Color = value;
            }
            
        }
        
        public bool stored_Color()
        {
            return base.stored_Color();
        }
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.Controls.TSizeConstraints Constraints
        {
            get
            {
                return base.Constraints;
            }
            
            [param: In()]
            set
            {
                base.Constraints = value;
            }
            
        }
        
        public bool Ctl3D
        {
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.Ctl3D;
            }
            
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.Ctl3D = value;
            }
            
        }
        
        public bool stored_Ctl3D()
        {
            return base.stored_Ctl3D();
        }
        
        /// <summary>
        /// Writes go through SetDirListBox so that both sides of the link and the free notification
        /// stay consistent.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TDirectoryListBox DirList
        {
            get
            {
                return FDirList;
            }
            
            set
            {
                SetDirListBox(value);
            }
            
        }
        
        [System.ComponentModel.DefaultValue((short)(0))]
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.Controls.TDragMode DragMode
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
        
        [System.ComponentModel.DefaultValue((short)(-12))]
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.Controls.TCursor DragCursor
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
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.Enabled;
            }
            
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.Enabled = value;
            }
            
        }
        
        public bool stored_Enabled()
        {
            return base.stored_Enabled();
        }
        
        public Borland.Vcl.Graphics.TFont Font
        {
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.Font;
            }
            
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.Font = value;
            }
            
        }
        
        public bool stored_Font()
        {
            return base.stored_Font();
        }
        
        [System.ComponentModel.DefaultValue((short)(3))]
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.Controls.TImeMode ImeMode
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
        
        [System.ComponentModel.Browsable(true)]
        [Borland.Vcl.Controls.TImeName]
        public string ImeName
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
        
        [System.ComponentModel.DefaultValue((short)(0))]
        [System.ComponentModel.Browsable(true)]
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
        
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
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
        
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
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
        
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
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
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.Menus.TPopupMenu PopupMenu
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
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.ShowHint;
            }
            
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.ShowHint = value;
            }
            
        }
        
        public bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }
        
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.Controls.TTabOrder TabOrder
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
        
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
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
        
        /// <summary>
        /// Writing the property rebuilds the item list through SetTextCase rather than only storing
        /// the value.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)(0))]
        [System.ComponentModel.Browsable(true)]
        public TTextCase TextCase
        {
            get
            {
                return FTextCase;
            }
            
            set
            {
                SetTextCase(value);
            }
            
        }
        
        public bool Visible
        {
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.Visible;
            }
            
            [System.Runtime.CompilerServices.SpecialName]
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
        /// Like the other event properties below, this forwards to the base event. The Synchronized
        /// option makes each accessor lock the instance while it runs.
        /// </summary>
        public Borland.Vcl.Classes.TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.OnChange;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.OnChange = value;
            }
            
        }
        
        public Borland.Vcl.Classes.TNotifyEvent OnClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.OnClick;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.OnClick = value;
            }
            
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public bool stored_OnClick()
        {
            return base.stored_OnClick();
        }
        
        public Borland.Vcl.Controls.TContextPopupEvent OnContextPopup
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.OnContextPopup;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.OnContextPopup = value;
            }
            
        }
        
        public Borland.Vcl.Classes.TNotifyEvent OnDblClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.OnDblClick;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.OnDblClick = value;
            }
            
        }
        
        public Borland.Vcl.Controls.TDragDropEvent OnDragDrop
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.OnDragDrop;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.OnDragDrop = value;
            }
            
        }
        
        public Borland.Vcl.Controls.TDragOverEvent OnDragOver
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.OnDragOver;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.OnDragOver = value;
            }
            
        }
        
        public Borland.Vcl.Classes.TNotifyEvent OnDropDown
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.OnDropDown;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.OnDropDown = value;
            }
            
        }
        
        public Borland.Vcl.Controls.TEndDragEvent OnEndDrag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.OnEndDrag;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.OnEndDrag = value;
            }
            
        }
        
        public Borland.Vcl.Classes.TNotifyEvent OnEnter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.OnEnter;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.OnEnter = value;
            }
            
        }
        
        public Borland.Vcl.Classes.TNotifyEvent OnExit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.OnExit;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.OnExit = value;
            }
            
        }
        
        public Borland.Vcl.Controls.TKeyEvent OnKeyDown
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.OnKeyDown;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.OnKeyDown = value;
            }
            
        }
        
        public Borland.Vcl.Controls.TKeyPressEvent OnKeyPress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.OnKeyPress;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.OnKeyPress = value;
            }
            
        }
        
        public Borland.Vcl.Controls.TKeyEvent OnKeyUp
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.OnKeyUp;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.OnKeyUp = value;
            }
            
        }
        
        public Borland.Vcl.Controls.TStartDragEvent OnStartDrag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                return base.OnStartDrag;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.OnStartDrag = value;
            }
            
        }
        
        /// <summary>
        /// The base handler runs first so that Font already holds the new font. ResetItemHeight
        /// then computes the height from it. RecreateWnd gives a new window that uses the new fixed
        /// item height, and its CreateWnd rebuilds the list and reselects FDrive.
        /// </summary>
        [Borland.Delphi.System.MessageMethodAttribute(Borland.Vcl.Messages.Unit.CM_FONTCHANGED)]
        public virtual void CMFontChanged(ref Borland.Vcl.Messages.TMessage Message)
        {
            base.CMFontChanged(ref Message);
            ResetItemHeight();
            RecreateWnd();
        }
        
        /// <summary>
        /// The list is built only once a window exists. Because BuildList leaves ItemIndex at -1,
        /// SetDrive(FDrive) always does its full work here. It selects the drive, calls DriveChange
        /// on any linked list box and fires Change, or clears the selection when FDrive is '\0'.
        /// </summary>
        protected internal override void CreateWnd()
        {
            base.CreateWnd();
            BuildList();
            SetDrive(FDrive);
        }
        
        /// <summary>
        /// Draws one item: fills the background, draws the item's bitmap 2 pixels from the left and
        /// centred vertically, then draws the text after the bitmap plus a 6-pixel gap. For
        /// example, Rect.Top 0, Rect.Bottom 20 and a bitmap height of 16 give y = (0 + 20 - 16) / 2
        /// = 2. BrushCopy replaces the colour of the bitmap's bottom-left pixel with the canvas
        /// brush, so that colour blends with the background. An item with no bitmap still reserves
        /// 16 pixels, keeping its text aligned with the others.
        /// </summary>
        protected internal override void DrawItem(int Index, Borland.Vcl.Types.TRect Rect, Borland.Vcl.Windows.TOwnerDrawState State)
        {
            Borland.Vcl.Graphics.TBitmap Bitmap;
            int BmpWidth;
            Borland.Vcl.Graphics.TCanvas Canvas = this.Canvas;
            Canvas.FillRect(Rect);
            BmpWidth = 16;
            Bitmap = Items.get_Objects(Index) as Borland.Vcl.Graphics.TBitmap;
            if (Bitmap != null)
            {
                BmpWidth = Bitmap.Width;
                Canvas.BrushCopy(Borland.Vcl.Types.Unit.Bounds(Rect.Left + 2, (Rect.Top + Rect.Bottom - Bitmap.Height) / 2, Bitmap.Width, Bitmap.Height), Bitmap, Borland.Vcl.Types.Unit.Bounds(0, 0, Bitmap.Width, Bitmap.Height), Bitmap.Canvas.get_Pixels(0, Bitmap.Height - 1));
            };
            Rect.Left = Rect.Left + BmpWidth + 6;
            Borland.Vcl.Windows.Unit.DrawText(Canvas.Handle, Items[Index], -1, ref Rect, 2084);
        }
        
        /// <summary>
        /// After the base click handling, the first character of the selected item becomes the
        /// drive through SetDrive. The ItemIndex check skips the case where nothing is selected.
        /// </summary>
        protected internal override void Click()
        {
            base.Click();
            if (ItemIndex >= 0)
                Drive = Items[ItemIndex][0];
        }
        
        /// <summary>
        /// Rebuilds the items from the GetLogicalDrives mask: bit n set means drive letter 'a' + n,
        /// for n from 0 to 25. For example, a mask of 0x0C (binary 1100) yields c and d. DriveBit
        /// shifts in both branches, so it stays aligned with DriveNum. Clear runs first, so the old
        /// items are gone and ItemIndex is -1 when the loop ends.
        /// </summary>
        protected internal virtual void BuildList()
        {
            uint DriveBit;
            DriveEntry Entry;
            int DriveNum;
            TDriveType DriveType;
            Clear();
            uint DriveBits = Borland.Vcl.Windows.Unit.GetLogicalDrives();
            DriveBit = 1;
            DriveNum = 0;
            do
            {
                if ((DriveBit & DriveBits) == 0)
                    DriveBit <<= 1;
                else
                {
                    DriveBit <<= 1;
                    Entry.DriveChar = (char)('a' + DriveNum);
                    // The root path is built from the lowercase letter, before TextCase can
                    // uppercase it for display.
                    DriveType = (TDriveType)Borland.Vcl.Windows.Unit.GetDriveType(Entry.DriveChar + ":\\");
                    if (TextCase == TTextCase.tcUpperCase)
                        Entry.DriveChar = Borland.Delphi.System.Unit.UpCase(Entry.DriveChar);
                    // Unknown and missing drives get no item. Floppy drives get a bare "x:" with
                    // no volume lookup. Fixed, CD-ROM and RAM drives are labelled with VolumeID,
                    // and network drives with NetworkVolume.
                    switch (DriveType)
                    {
                        case TDriveType.dtUnknown:
                            break;
                        case TDriveType.dtNoDrive:
                            break;
                        case TDriveType.dtFloppy:
                            Items.AddObject(Entry.DriveChar + ":", FloppyBMP);
                            break;
                        case TDriveType.dtFixed:
                            AddVolumeItem(ref Entry, this, Borland.Vcl.FileCtrl.Unit.VolumeID(Entry.DriveChar), FixedBMP);
                            break;
                        case TDriveType.dtNetwork:
                            AddVolumeItem(ref Entry, this, Borland.Vcl.FileCtrl.Unit.NetworkVolume(Entry.DriveChar), NetworkBMP);
                            break;
                        case TDriveType.dtCDROM:
                            AddVolumeItem(ref Entry, this, Borland.Vcl.FileCtrl.Unit.VolumeID(Entry.DriveChar), CDROMBMP);
                            break;
                        case TDriveType.dtRAM:
                            AddVolumeItem(ref Entry, this, Borland.Vcl.FileCtrl.Unit.VolumeID(Entry.DriveChar), RAMBMP);
                            break;
                    };
                };
                DriveNum++;
            }
            while (!(DriveNum == 26));
        }
        
        /// <summary>
        /// Drops the link when the linked list box is being removed. Without this, a later SetDrive
        /// or SetDirListBox would touch a freed object.
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.Classes.TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if ((Operation == Borland.Vcl.Classes.TOperation.opRemove) && (AComponent == FDirList))
                FDirList = null;
        }
        
        /// <summary>
        /// Owner-draw-fixed style routes painting through DrawItem and makes ItemHeight apply to
        /// every item. ReadBitmaps must come before ResetItemHeight. GetDir(0) returns the current
        /// directory of the current drive, and its first character becomes the drive; for example,
        /// "C:\Work" gives 'C'. A path starting with a backslash, such as a network share, has no
        /// drive letter, so FDrive becomes '\0'. The list itself is built later, in CreateWnd.
        /// </summary>
        public TDriveComboBox(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            Style = TComboBoxStyle.csOwnerDrawFixed;
            ReadBitmaps();
            string Dir = null;
            Borland.Delphi.System.Unit.GetDir(0, ref Dir);
            FDrive = Dir[0];
            if (FDrive == '\\')
                FDrive = '\0';
            ResetItemHeight();
        }
        
        /// <summary>
        /// The Disposed_ flag makes repeated calls do nothing. The bitmaps are freed here because
        /// the items only refer to them as objects and do not free them.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                FloppyBMP.Free();
                FixedBMP.Free();
                NetworkBMP.Free();
                CDROMBMP.Free();
                RAMBMP.Free();
                base.Destroy();
                Disposed_ = true;
            };
        }
        
        /// <summary>
        /// Forces the class constructor of Borland.Vcl.FileCtrl.Unit to run before this type is
        /// used, so that unit's static state is set up before code such as BuildList calls VolumeID
        /// or NetworkVolume.
        /// </summary>
        static TDriveComboBox()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.FileCtrl.Unit).TypeHandle);
        }
    }
    
}
