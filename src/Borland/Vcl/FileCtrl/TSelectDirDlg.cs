/*
 * A modal form for picking a directory from a drive combo box and a directory list, with a grayed
 * file list showing what the chosen directory holds. The constructor builds and wires every
 * control in code and then calls FormCreate, which fills the path label and edit from the
 * directory list. A drive change is pushed into DirList, and DirList's change handler copies its
 * directory to DirLabel, FileList and DirEdit. Directory is read from DirEdit when AllowCreate is
 * on and from DirLabel otherwise. OKClick can keep the form open when the user declines a
 * directory that does not exist.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;

namespace Borland.Vcl.FileCtrl
{
    class TSelectDirDlg : TForm
    {
        public TDirectoryListBox DirList;
        public TEdit DirEdit;
        public TDriveComboBox DriveList;
        public TPathLabel DirLabel;
        public TButton OKButton;
        public TButton CancelButton;
        public TButton HelpButton;
        public TButton NetButton;
        public TFileListBox FileList;
        /// <summary>
        /// When true, DirEdit is shown instead of DirLabel and its text becomes the result.
        /// </summary>
        internal bool FAllowCreate;
        /// <summary>
        /// Only has an effect together with AllowCreate: OKClick then asks before accepting a
        /// directory that does not exist.
        /// </summary>
        internal bool FPrompt;
        /// <summary>
        /// NetClick does nothing while this is null.
        /// </summary>
        internal TWNetConnectDialog WNetConnectDialog;

        /// <summary>
        /// Resolves identifiers in the Borland.Vcl.Consts resources and supplies every caption on
        /// the form.
        /// </summary>
        private static string LoadResString(string Ident)
        {
            return Borland.Delphi.System.Unit.LoadResString(typeof(Borland.Vcl.Consts.Unit), Ident);
        }

        /// <summary>
        /// The label is set first and the edit copies the label's caption, so both hold the same
        /// string. SelectAll makes typing replace the whole path.
        /// </summary>
        public void DirListChange(System.Object Sender)
        {
            DirLabel.Caption = DirList.Directory;
            FileList.Directory = DirList.Directory;
            DirEdit.Text = DirLabel.Caption;
            DirEdit.SelectAll();
        }

        /// <summary>
        /// Sets FAllowCreate directly, relying on the constructor having already hidden DirEdit.
        /// Moving DirLabel onto DirEdit's bounds (8, 24, 313, 20) makes toggling AllowCreate swap
        /// the two controls in place.
        /// </summary>
        public void FormCreate(System.Object Sender)
        {
            NetButton.Visible = false;
            FAllowCreate = false;
            DirLabel.BoundsRect = DirEdit.BoundsRect;
            DirListChange(this);
        }

        /// <summary>
        /// DirList follows the combo box. The labels and the file list are updated only through
        /// DirList's own change handler.
        /// </summary>
        public void DriveListChange(System.Object Sender)
        {
            DirList.Drive = DriveList.Drive;
        }

        public void NetClick(System.Object Sender)
        {
            if (WNetConnectDialog != null)
                WNetConnectDialog.Invoke(Handle, Unit.WNTYPE_DRIVE);
        }

        /// <summary>
        /// OKButton's mrOk would close the form, and resetting ModalResult to mrNone cancels that
        /// close. The conditions short-circuit, so the question is asked only when creation is
        /// allowed, prompting is on and the directory is missing. Any answer other than Yes keeps
        /// the form open. Nothing is created here.
        /// </summary>
        public void OKClick(System.Object Sender)
        {
            if (AllowCreate && Prompt && !Unit.DirectoryExists(Directory) && Dialogs.Unit.MessageDlg(LoadResString("Borland.Vcl.Consts:SConfirmCreateDir"), Dialogs.TMsgDlgType.mtConfirmation, (Dialogs.TMsgDlgButtons)((1 << (int)Dialogs.TMsgDlgBtn.mbYes) | (1 << (int)Dialogs.TMsgDlgBtn.mbNo)), 0) != (int)TModalResult.mrYes)
                ModalResult = TModalResult.mrNone;
        }

        public void HelpButtonClick(System.Object Sender)
        {
            Forms.Unit.Application.HelpContext(HelpContext);
        }

        /// <summary>
        /// Does nothing when the value is unchanged; otherwise it shows exactly one of the label
        /// and the edit.
        /// </summary>
        internal void SetAllowCreate(bool Value)
        {
            if (Value != FAllowCreate)
            {
                FAllowCreate = Value;
                DirLabel.Visible = !FAllowCreate;
                DirEdit.Visible = FAllowCreate;
            }
        }

        [Browsable(false)]
        public bool AllowCreate
        {
            get
            {
                return FAllowCreate;
            }

            set
            {
                SetAllowCreate(value);
            }
        }

        [Browsable(false)]
        public bool Prompt
        {
            get
            {
                return FPrompt;
            }

            set
            {
                FPrompt = value;
            }
        }

        /// <summary>
        /// A null or empty value leaves the selection as it is. Only paths with a drive letter and
        /// a colon at the start are applied, so other paths change nothing.
        /// </summary>
        internal void SetDirectory([In]string Value)
        {
            if (!string.IsNullOrEmpty(Value))
            {
                string Dir;
                Dir = Unit.SlashSep(SysUtils.Unit.ExpandFileName(Value), "*.*");

                if (Dir != null && Dir.Length >= 3 && Dir[1] == ':')
                {
                    DriveList.Drive = Dir[0];
                    // ExtractFilePath keeps the text up to and including the last backslash.
                    Dir = SysUtils.Unit.ExtractFilePath(Dir);

                    try
                    {
                        // The trailing backslash is trimmed except on a drive root. For example,
                        // C:\Temp\ (length 8) becomes C:\Temp, while C:\ (length 3) stays as it
                        // is.
                        DirList.Directory = Dir.Length > 3 ? Dir.Substring(0, Dir.Length - 1) : Dir;
                    }
                    catch
                    {
                        // If DirList rejects the path, the current directory of the current drive
                        // is used instead, along with its drive letter.
                        Borland.Delphi.System.Unit.GetDir(0, ref Dir);
                        DriveList.Drive = Dir[0];
                        DirList.Directory = Dir;
                    }
                }
            }
        }

        internal string GetDirectory()
        {
            string result = default(string);

            // Uses the same switch as SetAllowCreate, so the value comes from whichever control is
            // visible.
            if (FAllowCreate)
                result = DirEdit.Text;
            else
                result = DirLabel.Caption;

            return result;
        }

        [Browsable(false)]
        public string Directory
        {
            get
            {
                return GetDirectory();
            }

            [param: In]
            set
            {
                SetDirectory(value);
            }
        }

        /// <summary>
        /// Uses the TCreateNew constructor, so every control is created, parented and positioned
        /// here. Tab order runs DirList 0, DirEdit 1, DriveList 2, NetButton 3, OK 4, Cancel 5,
        /// FileList 6, Help 7.
        /// </summary>
        public TSelectDirDlg(System.ComponentModel.Component AOwner) : base(AOwner, 0, default(Borland.Vcl.Forms.TCreateNew))
        {
            Caption = LoadResString("Borland.Vcl.Consts:SSelectDirCap");
            BorderStyle = TFormBorderStyle.bsDialog;
            ClientWidth = 424;
            ClientHeight = 255;
            Position = TPosition.poScreenCenter;
            this.DirEdit = new TEdit(this);
            this.DirEdit.Parent = this;
            this.DirEdit.SetBounds(8, 24, 313, 20);
            DirEdit.Visible = false;
            DirEdit.TabOrder = (Borland.Vcl.Controls.TTabOrder)(1);
            TLabel DirNameLabel;
            DirNameLabel = new TLabel(this);
            DirNameLabel.Parent = this;
            DirNameLabel.SetBounds(8, 8, 92, 13);
            DirNameLabel.FocusControl = DirEdit;
            DirNameLabel.Caption = LoadResString("Borland.Vcl.Consts:SDirNameCap");
            this.DriveList = new TDriveComboBox(this);
            DriveList.Parent = this;
            DriveList.SetBounds(232, 192, 185, 19);
            DriveList.TabOrder = (Borland.Vcl.Controls.TTabOrder)(2);
            DriveList.OnChange = new TNotifyEvent(DriveListChange);
            TLabel DrivesLabel;
            DrivesLabel = new TLabel(this);
            DrivesLabel.Parent = this;
            DrivesLabel.SetBounds(232, 176, 41, 13);
            DrivesLabel.Caption = LoadResString("Borland.Vcl.Consts:SDrivesCap");
            DrivesLabel.FocusControl = DriveList;
            this.DirLabel = new TPathLabel(this);
            DirLabel.Parent = this;
            // These bounds are temporary, because FormCreate moves the label onto DirEdit's
            // rectangle.
            DirLabel.SetBounds(120, 8, 213, 13);
            this.DirList = new TDirectoryListBox(this);
            DirList.Parent = this;
            DirList.SetBounds(8, 72, 213, 138);
            DirList.TabOrder = (Borland.Vcl.Controls.TTabOrder)(0);
            DirList.TabStop = true;
            // Wires DirList's change event to DirListChange, which keeps the label, edit and file
            // list in step with the selected directory.
            DirList.set_OnChange(new TNotifyEvent(DirListChange));
            DirList.ItemHeight = 17;
            DirList.IntegralHeight = true;
            TLabel DirectoriesLabel;
            DirectoriesLabel = new TLabel(this);
            DirectoriesLabel.Parent = this;
            DirectoriesLabel.SetBounds(8, 56, 66, 13);
            DirectoriesLabel.Caption = LoadResString("Borland.Vcl.Consts:SDirsCap");
            DirectoriesLabel.FocusControl = DirList;
            this.FileList = new TFileListBox(this);
            FileList.Parent = this;
            FileList.SetBounds(232, 72, 185, 93);
            FileList.TabOrder = (Borland.Vcl.Controls.TTabOrder)(6);
            FileList.TabStop = true;
            FileList.FileType = TFileType.ftNormal;
            FileList.set_Mask("*.*");
            FileList.Font.Color = Graphics.Unit.clGrayText;
            FileList.ItemHeight = 13;
            TLabel FilesLabel;
            FilesLabel = new TLabel(this);
            FilesLabel.Parent = this;
            FilesLabel.SetBounds(232, 56, 57, 13);
            FilesLabel.Caption = LoadResString("Borland.Vcl.Consts:SFilesCap");
            FilesLabel.FocusControl = FileList;
            this.NetButton = new Borland.Vcl.StdCtrls.TButton(this);
            NetButton.Parent = this;
            NetButton.SetBounds(8, 224, 77, 27);
            NetButton.Visible = false;
            NetButton.TabOrder = (Borland.Vcl.Controls.TTabOrder)(3);
            NetButton.Caption = LoadResString("Borland.Vcl.Consts:SNetworkCap");
            NetButton.OnClick = new TNotifyEvent(NetClick);
            this.OKButton = new Borland.Vcl.StdCtrls.TButton(this);
            OKButton.Parent = this;
            OKButton.SetBounds(172, 224, 77, 27);
            OKButton.TabOrder = (Borland.Vcl.Controls.TTabOrder)(4);
            // OKClick runs before the button's mrOk closes the form, so it can still cancel the
            // close.
            OKButton.OnClick = new TNotifyEvent(OKClick);
            OKButton.Caption = LoadResString("Borland.Vcl.Consts:SOKButton");
            OKButton.ModalResult = TModalResult.mrOk;
            OKButton.Default = true;
            this.CancelButton = new Borland.Vcl.StdCtrls.TButton(this);
            CancelButton.Parent = this;
            CancelButton.SetBounds(256, 224, 77, 27);
            CancelButton.TabOrder = (Borland.Vcl.Controls.TTabOrder)(5);
            CancelButton.Cancel = true;
            CancelButton.Caption = LoadResString("Borland.Vcl.Consts:SCancelButton");
            CancelButton.ModalResult = TModalResult.mrCancel;
            this.HelpButton = new Borland.Vcl.StdCtrls.TButton(this);
            HelpButton.Parent = this;
            HelpButton.SetBounds(340, 224, 77, 27);
            HelpButton.TabOrder = (Borland.Vcl.Controls.TTabOrder)(7);
            HelpButton.Caption = LoadResString("Borland.Vcl.Consts:SHelpButton");
            HelpButton.OnClick = new TNotifyEvent(HelpButtonClick);
            // Must come after every control exists, because FormCreate and DirListChange touch
            // DirEdit, DirLabel, NetButton, DirList and FileList.
            FormCreate(this);
            // Initial keyboard focus goes to the directory list, which also has tab order 0.
            ActiveControl = DirList;
        }
    }

}
