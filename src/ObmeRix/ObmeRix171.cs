/*
 * Wraps an external command-line disc-burning executable, whose path is held in NeroCmdLocation,
 * as a VCL-style component that turns its property settings into one quoted command line. Burn
 * picks a builder by DiskType. Each of BurnData, BurnAudio, BurnVideo, BurnSuperVideo,
 * BurnDVDVideo, BurnImage, Erase and Eject runs DoDemoLimits, checks the drive letter and the
 * executable, appends flags from the shared properties and the Files list, and launches the tool.
 * With Synchronous set, ExecuteAndWait blocks until the tool exits, and its exit code selects the
 * OnSuccess or OnError handler. Otherwise WinExec only starts the tool and no handler runs. The
 * remaining members forward to the VCL helper classes so the type behaves as a component.
 */
namespace ObmeRix
{
    using System;
    using System.Text;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Registry;
    using Borland.Vcl.Windows;
    using Borland.Vcl.Dialogs;
    using Borland.Delphi.System;

    /// <summary>
    /// Holds the burn settings as properties over private backing fields, an owned TStringList of
    /// source paths in FFiles, and at most one handler per event. Operations return an int: -2 for
    /// a drive that is not a CD-ROM, -1 for a missing executable or a failed launch, -3 for a
    /// missing image file, and otherwise the tool's exit code when synchronous or 0 when started
    /// asynchronously.
    /// </summary>
    public class TObmeRix : System.ComponentModel.Component, System.IDisposable
    {
        /// <summary>
        /// A button set holding only mbOK, built by shifting 1 by the enum's ordinal so the value
        /// matches the set's bit layout. Every MessageDlg call in the class uses it.
        /// </summary>
        private static readonly TMsgDlgButtons OkButton = (TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK);


        [System.ComponentModel.Browsable(false)]
        public double Version
        {
            // Read-only; the constructor sets FVersion to 1.71.
            get { return FVersion; }
        }

        /// <summary>
        /// Registers with the owner through TComponentHelper first, then sets defaults: speed 4,
        /// label NEW, underrun protection on, message dialogs on, data disk type, asynchronous
        /// launch and no event handlers. FRegistered starts false, so DoDemoLimits shows its notice
        /// on each burn, erase or eject call.
        /// </summary>
        public TObmeRix(System.ComponentModel.Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
            FVersion = 1.71;
            FRegistered = false;
            // The path is resolved once here. Each operation then checks that a file exists at
            // NeroCmdLocation and returns -1 if it does not.
            NeroCmdLocation = GetNeroCmdLocation();
            // Speed is stored unsigned and sent as its decimal text, so this default produces
            // --speed 4 in every burn command.
            Speed = 4;
            VolumeLabel = "NEW";
            DisableEject = false;
            Artist = "";
            Title = "";
            UnderrunProtection = true;
            DetectNonEmptyDisk = false;
            Tao = false;
            ForceEraseDisk = false;
            Verify = false;
            SpeedTest = false;
            CloseSession = false;
            DVD = false;
            DiskType = TDiskType.dtData;
            // -1 means no session import: BurnData adds --import only when this value is above -1.
            ContinueSession = -1;
            // The component owns this list. The Files setter copies into it instead of replacing
            // it, and Dispose frees it.
            FFiles = new Borland.Vcl.Classes.TStringList();
            Synchronous = false;
            HideNeroCmd = false;
            ShowMessages = true;
            FOnError = null;
            FOnSuccess = null;
        }

        /// <summary>
        /// Hides the base Dispose. The Disposed_ flag turns repeated calls into no-ops, so the
        /// owned list is freed exactly once, before the base component is disposed.
        /// </summary>
        public new virtual void Dispose()
        {
            if (!Disposed_)
            {
                Files.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Dispatches on DiskType. Any value other than dtData, dtAudio, dtVideo or dtSuperVideo
        /// falls through to BurnDVDVideo. The chosen method's return code is passed back unchanged.
        /// </summary>
        public int Burn(char Drive)
        {
            if (DiskType == TDiskType.dtData) return this.BurnData(Drive);
            else if (DiskType == TDiskType.dtAudio) return this.BurnAudio(Drive);
            else if (DiskType == TDiskType.dtVideo) return this.BurnVideo(Drive);
            else if (DiskType == TDiskType.dtSuperVideo) return this.BurnSuperVideo(Drive);
            else return this.BurnDVDVideo(Drive);
        }

        /// <summary>
        /// Builds a data-disc command in this order: the fixed --write, --drivename and --real
        /// flags; the optional flags; --recursive, the speed and the quoted ISO label; every listed
        /// path that exists; and finally --force_erase_disk if it is set. Returns -2 or -1 from the
        /// checks. After that it returns the tool's exit code when synchronous, or 0 or -1 from the
        /// asynchronous launch.
        /// </summary>
        public int BurnData(char Drive)
        {
            // Runs before any validation, so the demo notice appears even when the drive check
            // then fails.
            DoDemoLimits();
            // The drive letter plus a colon and backslash (E becomes E:\) must report as a CD-ROM
            // drive. Any other drive type, including a letter with no drive behind it, returns -2.
            if (Borland.Vcl.Windows.Unit.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
                // The error code is returned whether or not a dialog was shown. ShowMessages
                // controls only the dialog.
                return -2;
            }
            else if (!Borland.Vcl.SysUtils.Unit.FileExists(NeroCmdLocation))
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
                return -1;
            }
            else
            {
                String CLS;
                String SpeedStr = Borland.Vcl.SysUtils.Unit.IntToStr(Speed);
                // The executable path and the drive letter are wrapped in quotes as they are. Only
                // the user text and file paths below go through EscapeArgument.
                CLS = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\" --real ";
                if (Tao) CLS = CLS + "--tao ";
                // Artist and Title are trimmed first. A value that is empty or only whitespace
                // after trimming leaves its flag out entirely.
                if (!string.IsNullOrEmpty(Borland.Vcl.SysUtils.Unit.Trim(Artist))) CLS = CLS + "--artist \"" + EscapeArgument(Borland.Vcl.SysUtils.Unit.Trim(Artist)) + "\" ";
                if (!string.IsNullOrEmpty(Borland.Vcl.SysUtils.Unit.Trim(Title))) CLS = CLS + "--title \"" + EscapeArgument(Borland.Vcl.SysUtils.Unit.Trim(Title)) + "\" ";
                CLS = CLS + "--recursive ";
                CLS = CLS + "--speed " + SpeedStr + " ";
                // The label is emitted unconditionally here. EscapeArgument returns null or empty
                // input unchanged, and concatenating null adds nothing, so an empty label still
                // produces an empty quoted argument.
                CLS = CLS + "--iso \"" + EscapeArgument(VolumeLabel) + "\" ";
                // A session index such as 2 produces --import "2". The default -1, and any lower
                // value, adds nothing.
                if (ContinueSession > -1)
                    CLS = CLS + "--import \"" + Borland.Vcl.SysUtils.Unit.IntToStr(ContinueSession) + "\" ";
                if (SpeedTest) CLS = CLS + "--speedtest ";
                if (CloseSession) CLS = CLS + "--close_session ";
                if (DetectNonEmptyDisk) CLS = CLS + "--detect_non_empty_disk ";
                if (UnderrunProtection) CLS = CLS + "--underrun_prot ";
                if (DisableEject) CLS = CLS + "--disable_eject ";
                if (Verify) CLS = CLS + "--verify ";
                // For data discs --dvd follows the DVD property. BurnDVDVideo adds it regardless.
                if (DVD) CLS += "--dvd ";
                int I;
                // Paths are taken in list order. An entry that is neither an existing file nor an
                // existing directory is skipped silently, so an empty or entirely invalid list
                // yields a command with no sources at all.
                for (I = 0; I <= (Files.Count - 1); I++)
                {
                    if (Borland.Vcl.SysUtils.Unit.FileExists(Files.get_Strings(I)) || Borland.Vcl.FileCtrl.Unit.DirectoryExists(Files.get_Strings(I)))
                    {
                        // Each path is escaped and quoted so that spaces survive. A trailing
                        // backslash, as in C:\data\, becomes C:\data\\ so it does not escape the
                        // closing quote.
                        CLS = CLS + "\"" + EscapeArgument(Files.get_Strings(I)) + "\" ";
                    }
                }

                // Appended after the source paths, not together with the other option flags.
                if (ForceEraseDisk) CLS = CLS + "--force_erase_disk ";
                 // Stays 0 on a successful asynchronous start, which is also the value callers see
                 // for a synchronous run that exits cleanly.
                 int ret = 0;
                // Synchronous mode blocks in ExecuteAndWait and reports through the handlers. Exit
                // code 0 fires OnSuccess; any other code fires OnError with that code, including
                // -1 when the process could not be started. Asynchronous mode uses WinExec, where
                // a result of 31 or below means failure and maps to -1. A successful start returns
                // 0 and calls no handler.
                if (Synchronous)
                {
                    // BoolToIntNeg maps HideNeroCmd true to 0 and false to 1, which are the
                    // show-window values for hidden and normal.
                    ret = ExecuteAndWait(CLS, BoolToIntNeg(HideNeroCmd));
                    if (ret == 0)                    
                    {
                        if (FOnSuccess != null) 
                            FOnSuccess(this);
                    }
                    else if (FOnError != null) 
                        FOnError(this, ret);
                }
                else
                    if (Borland.Vcl.Windows.Unit.WinExec(CLS, (uint)BoolToIntNeg(HideNeroCmd)) <= 31) ret = -1;

                return ret;
            }
        }

        /// <summary>
        /// Audio variant. It shares the checks, the Tao flag and the artist and title handling with
        /// BurnData, then adds only the eject flag and --audio. No label, session import, underrun,
        /// verify, speed-test, close-session, DVD or force-erase option is sent.
        /// </summary>
        public int BurnAudio(char Drive)
        {
            DoDemoLimits();
            if (Borland.Vcl.Windows.Unit.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
                return -2;
            }
            else if (!Borland.Vcl.SysUtils.Unit.FileExists(NeroCmdLocation))
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
                return -1;
            }
            else
            {
                String CLS;
                String SpeedStr = Borland.Vcl.SysUtils.Unit.IntToStr(Speed);
                CLS = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\" --real ";
                if (Tao) CLS = CLS + "--tao ";
                if (!string.IsNullOrEmpty(Borland.Vcl.SysUtils.Unit.Trim(Artist))) CLS = CLS + "--artist \"" + EscapeArgument(Borland.Vcl.SysUtils.Unit.Trim(Artist)) + "\" ";
                if (!string.IsNullOrEmpty(Borland.Vcl.SysUtils.Unit.Trim(Title))) CLS = CLS + "--title \"" + EscapeArgument(Borland.Vcl.SysUtils.Unit.Trim(Title)) + "\" ";
                CLS = CLS + "--recursive ";
                CLS = CLS + "--speed " + SpeedStr + " ";
                if (DisableEject) CLS += "--disable_eject ";
                // Placed after the common flags and before the source paths. The paths come from
                // the same filtered loop as in BurnData.
                CLS = CLS + "--audio" + " ";
                int I;
                for (I = 0; I <= (Files.Count - 1); I++)
                {
                    if (Borland.Vcl.SysUtils.Unit.FileExists(Files.get_Strings(I)) || Borland.Vcl.FileCtrl.Unit.DirectoryExists(Files.get_Strings(I)))
                    {
                        CLS = CLS + "\"" + EscapeArgument(Files.get_Strings(I)) + "\" ";
                    }
                }

                // Launch, handler and return-code handling are identical to BurnData.
                int ret = 0;
                if (Synchronous)
                {
                    ret = ExecuteAndWait(CLS, BoolToIntNeg(HideNeroCmd));
                    if (ret == 0)                    
                    {
                        if (FOnSuccess != null) 
                            FOnSuccess(this);
                    }
                    else if (FOnError != null) 
                        FOnError(this, ret);
                }
                else
                    if (Borland.Vcl.Windows.Unit.WinExec(CLS, (uint)BoolToIntNeg(HideNeroCmd)) <= 31) ret = -1;

                return ret;
            }
        }

        /// <summary>
        /// Video-CD variant. It emits --videocd along with the Tao, eject, speed-test and
        /// close-session flags. Artist, title, label, underrun, verify and DVD settings are not
        /// sent, and force-erase still follows the file list.
        /// </summary>
        public int BurnVideo(char Drive)
        {
            DoDemoLimits();
            if (Borland.Vcl.Windows.Unit.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
                return -2;
            }
            else if (!Borland.Vcl.SysUtils.Unit.FileExists(NeroCmdLocation))
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
                return -1;
            }
            else
            {
                String CLS;
                String SpeedStr = Borland.Vcl.SysUtils.Unit.IntToStr(Speed);
                CLS = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\" --real ";
                if (Tao) CLS = CLS + "--tao ";
                if (DisableEject) CLS += "--disable_eject ";
                // The mode flag comes before --recursive and the speed. Source paths are appended
                // after all option flags.
                CLS += "--videocd ";
                CLS += "--recursive ";
                CLS = CLS + "--speed " + SpeedStr + " ";
                if (SpeedTest) CLS = CLS + "--speedtest ";
                if (CloseSession) CLS = CLS + "--close_session ";
                int I;
                for (I = 0; I <= (Files.Count - 1); I++)
                {
                    if (Borland.Vcl.SysUtils.Unit.FileExists(Files.get_Strings(I)) || Borland.Vcl.FileCtrl.Unit.DirectoryExists(Files.get_Strings(I)))
                    {
                        CLS = CLS + "\"" + EscapeArgument(Files.get_Strings(I)) + "\" ";
                    }
                }

                // As in BurnData, force-erase comes after the file list.
                if (ForceEraseDisk) CLS = CLS + "--force_erase_disk ";
                 int ret = 0;
                if (Synchronous)
                {
                    ret = ExecuteAndWait(CLS, BoolToIntNeg(HideNeroCmd));
                    if (ret == 0)                    
                    {
                        if (FOnSuccess != null) 
                            FOnSuccess(this);
                    }
                    else if (FOnError != null) 
                        FOnError(this, ret);
                }
                else
                    if (Borland.Vcl.Windows.Unit.WinExec(CLS, (uint)BoolToIntNeg(HideNeroCmd)) <= 31) ret = -1;

                return ret;
            }
        }

        /// <summary>
        /// Builds the same command as BurnVideo, with --svideocd in place of --videocd. Checks,
        /// path filtering, launch and return codes are identical.
        /// </summary>
        public int BurnSuperVideo(char Drive)
        {
            DoDemoLimits();
            if (Borland.Vcl.Windows.Unit.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
                return -2;
            }
            else if (!Borland.Vcl.SysUtils.Unit.FileExists(NeroCmdLocation))
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
                return -1;
            }
            else
            {
                String CLS;
                String SpeedStr = Borland.Vcl.SysUtils.Unit.IntToStr(Speed);
                CLS = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\" --real ";
                if (Tao) CLS = CLS + "--tao ";
                if (DisableEject) CLS += "--disable_eject ";
                // This mode flag is the only difference from BurnVideo.
                CLS += "--svideocd ";
                CLS += "--recursive ";
                CLS = CLS + "--speed " + SpeedStr + " ";
                if (SpeedTest) CLS = CLS + "--speedtest ";
                if (CloseSession) CLS = CLS + "--close_session ";
                int I;
                for (I = 0; I <= (Files.Count - 1); I++)
                {
                    if (Borland.Vcl.SysUtils.Unit.FileExists(Files.get_Strings(I)) || Borland.Vcl.FileCtrl.Unit.DirectoryExists(Files.get_Strings(I)))
                    {
                        CLS = CLS + "\"" + EscapeArgument(Files.get_Strings(I)) + "\" ";
                    }
                }

                if (ForceEraseDisk) CLS = CLS + "--force_erase_disk ";
                 int ret = 0;
                if (Synchronous)
                {
                    ret = ExecuteAndWait(CLS, BoolToIntNeg(HideNeroCmd));
                    if (ret == 0)                    
                    {
                        if (FOnSuccess != null) 
                            FOnSuccess(this);
                    }
                    else if (FOnError != null) 
                        FOnError(this, ret);
                }
                else
                    if (Borland.Vcl.Windows.Unit.WinExec(CLS, (uint)BoolToIntNeg(HideNeroCmd)) <= 31) ret = -1;

                return ret;
            }
        }

        /// <summary>
        /// DVD-Video variant. It follows BurnData's flags without the session import. The DVD flag
        /// is sent whatever the DVD property holds, together with the four fixed file-system flags
        /// below.
        /// </summary>
        public int BurnDVDVideo(char Drive)
        {
            DoDemoLimits();
            if (Borland.Vcl.Windows.Unit.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
                return -2;
            }
            else if (!Borland.Vcl.SysUtils.Unit.FileExists(NeroCmdLocation))
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
                return -1;
            }
            else
            {
                String CLS;
                String SpeedStr = Borland.Vcl.SysUtils.Unit.IntToStr(Speed);
                CLS = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\" --real ";
                if (Tao) CLS = CLS + "--tao ";
                if (!string.IsNullOrEmpty(Borland.Vcl.SysUtils.Unit.Trim(Artist))) CLS = CLS + "--artist \"" + EscapeArgument(Borland.Vcl.SysUtils.Unit.Trim(Artist)) + "\" ";
                if (!string.IsNullOrEmpty(Borland.Vcl.SysUtils.Unit.Trim(Title))) CLS = CLS + "--title \"" + EscapeArgument(Borland.Vcl.SysUtils.Unit.Trim(Title)) + "\" ";
                CLS = CLS + "--recursive ";
                CLS = CLS + "--speed " + SpeedStr + " ";
                // The label is emitted even when empty, as in BurnData.
                CLS = CLS + "--iso \"" + EscapeArgument(VolumeLabel) + "\" ";
                if (SpeedTest) CLS = CLS + "--speedtest ";
                if (CloseSession) CLS = CLS + "--close_session ";
                if (DetectNonEmptyDisk) CLS = CLS + "--detect_non_empty_disk ";
                if (UnderrunProtection) CLS = CLS + "--underrun_prot ";
                if (DisableEject) CLS = CLS + "--disable_eject ";
                if (Verify) CLS = CLS + "--verify ";
                // Unconditional here, unlike BurnData and BurnImage, where the DVD property
                // decides.
                CLS += "--dvd ";
                // These four flags are added to every DVD-Video command and depend on no property.
                CLS += "--create_iso_fs ";
                CLS += "--create_udf_fs ";
                CLS += "--iso-no-joliet ";
                CLS += "--dvdvideo_realloc ";
                int I;
                for (I = 0; I <= (Files.Count - 1); I++)
                {
                    if (Borland.Vcl.SysUtils.Unit.FileExists(Files.get_Strings(I)) || Borland.Vcl.FileCtrl.Unit.DirectoryExists(Files.get_Strings(I)))
                    {
                        CLS = CLS + "\"" + EscapeArgument(Files.get_Strings(I)) + "\" ";
                    }
                }

                if (ForceEraseDisk) CLS = CLS + "--force_erase_disk ";
                 int ret = 0;
                if (Synchronous)
                {
                    ret = ExecuteAndWait(CLS, BoolToIntNeg(HideNeroCmd));
                    if (ret == 0)                    
                    {
                        if (FOnSuccess != null) 
                            FOnSuccess(this);
                    }
                    else if (FOnError != null) 
                        FOnError(this, ret);
                }
                else
                    if (Borland.Vcl.Windows.Unit.WinExec(CLS, (uint)BoolToIntNeg(HideNeroCmd)) <= 31) ret = -1;

                return ret;
            }
        }

        /// <summary>
        /// Sends --erase for the drive and adds --entire when FullErase is true; the default false
        /// leaves it out. Speed, eject, label and file settings play no part. Checks, launch,
        /// handlers and return codes follow the burn methods.
        /// </summary>
        public int Erase(char Drive, bool FullErase = false)
        {
            DoDemoLimits();
            if (Borland.Vcl.Windows.Unit.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
                return -2;
            }
            else if (!Borland.Vcl.SysUtils.Unit.FileExists(NeroCmdLocation))
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
                return -1;
            }
            else
            {
                String CLS;
                // The command has no source paths, so the Files list is ignored here.
                CLS = "\"" + NeroCmdLocation + "\" --erase ";
                if (FullErase) CLS += " --entire ";
                CLS = CLS + "--drivename \"" + Drive + "\"";
                 int ret = 0;
                if (Synchronous)
                {
                    ret = ExecuteAndWait(CLS, BoolToIntNeg(HideNeroCmd));
                    if (ret == 0)                    
                    {
                        if (FOnSuccess != null) 
                            FOnSuccess(this);
                    }
                    else if (FOnError != null) 
                        FOnError(this, ret);
                }
                else
                    if (Borland.Vcl.Windows.Unit.WinExec(CLS, (uint)BoolToIntNeg(HideNeroCmd)) <= 31) ret = -1;

                return ret;
            }
        }

        /// <summary>
        /// Writes one existing image file instead of a file list. After the drive and executable
        /// checks, it returns -3 when FileName does not exist. Otherwise the escaped and quoted
        /// image path is followed by the speed and the disk-handling flags. Artist, title, label
        /// and verify are not sent.
        /// </summary>
        public int BurnImage(String FileName, char Drive)
        {
            DoDemoLimits();
            if (Borland.Vcl.Windows.Unit.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
                return -2;
            }
            else if (!Borland.Vcl.SysUtils.Unit.FileExists(NeroCmdLocation))
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
                return -1;
            }
            else if (!Borland.Vcl.SysUtils.Unit.FileExists(FileName))
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Image file not found.\"", TMsgDlgType.mtError, OkButton, 0);
                // This third check runs only after the drive and executable checks pass, so an
                // invalid drive still yields -2 even when the image is missing.
                return -3;
            }
            else
            {
                String CLS;
                String SpeedStr = Borland.Vcl.SysUtils.Unit.IntToStr(Speed);
                CLS = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\" --real ";
                if (Tao) CLS = CLS + "--tao ";
                if (DVD) CLS += "--dvd ";
                // The image path is escaped and quoted like the source paths in the other
                // builders.
                CLS = CLS + "--image \"" + EscapeArgument(FileName) + "\" ";
                CLS = CLS + "--speed " + SpeedStr + " ";
                if (SpeedTest) CLS = CLS + "--speedtest ";
                if (CloseSession) CLS = CLS + "--close_session ";
                if (DetectNonEmptyDisk) CLS = CLS + "--detect_non_empty_disk ";
                if (UnderrunProtection) CLS = CLS + "--underrun_prot ";
                if (DisableEject) CLS = CLS + "--disable_eject ";
                if (ForceEraseDisk) CLS = CLS + "--force_erase_disk ";
                 int ret = 0;
                if (Synchronous)
                {
                    ret = ExecuteAndWait(CLS, BoolToIntNeg(HideNeroCmd));
                    if (ret == 0)                    
                    {
                        if (FOnSuccess != null) 
                            FOnSuccess(this);
                    }
                    else if (FOnError != null) 
                        FOnError(this, ret);
                }
                else
                    if (Borland.Vcl.Windows.Unit.WinExec(CLS, (uint)BoolToIntNeg(HideNeroCmd)) <= 31) ret = -1;

                return ret;
            }
        }

        /// <summary>
        /// Sends only --eject with the drive name. It still goes through the demo notice, both
        /// checks, and the same synchronous or asynchronous launch as the burn methods.
        /// </summary>
        public int Eject(char Drive)
        {
            DoDemoLimits();
            if (Borland.Vcl.Windows.Unit.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
                return -2;
            }
            else if (!Borland.Vcl.SysUtils.Unit.FileExists(NeroCmdLocation))
            {
                if (ShowMessages) Borland.Vcl.Dialogs.Unit.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
                return -1;
            }
            else
            {
                String CLS;
                // No speed or other property is read; only the drive letter varies.
                CLS = "\"" + NeroCmdLocation + "\" --eject ";
                CLS = CLS + "--drivename \"" + Drive + "\"";
                 int ret = 0;
                if (Synchronous)
                {
                    ret = ExecuteAndWait(CLS, BoolToIntNeg(HideNeroCmd));
                    if (ret == 0)                    
                    {
                        if (FOnSuccess != null) 
                            FOnSuccess(this);
                    }
                    else if (FOnError != null) 
                        FOnError(this, ret);
                }
                else
                    if (Borland.Vcl.Windows.Unit.WinExec(CLS, (uint)BoolToIntNeg(HideNeroCmd)) <= 31) ret = -1;

                return ret;
            }
        }


    /// <summary>
    /// Starts the command line as a new process and blocks the calling thread with an infinite wait
    /// until the process ends. Returns the process exit code. Returns -1 when the process cannot be
    /// created, when the wait does not end in the signalled state, or when the exit code cannot be
    /// read. Visibility is used directly as the show-window value.
    /// </summary>
    protected internal int ExecuteAndWait(String CommandLine, int Visibility)
    {
        // Stays -1 unless both the wait and the exit-code read succeed.
        int result = -1;

        _STARTUPINFO SI = new _STARTUPINFO();
        // CreateProcess expects cb to hold the structure size. STARTF_USESHOWWINDOW makes
        // wShowWindow take effect, which is how HideNeroCmd hides the tool's window.
        SI.cb = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(_STARTUPINFO));
        SI.dwFlags = Borland.Vcl.Windows.Unit.STARTF_USESHOWWINDOW;
        SI.wShowWindow = (ushort)Visibility;
        // Passed as a writable buffer because CreateProcess may modify the command-line text it
        // receives.
        StringBuilder PCLine = new StringBuilder(CommandLine);
        _PROCESS_INFORMATION PI;
        _SECURITY_ATTRIBUTES SA = new _SECURITY_ATTRIBUTES();
        uint ExitCode;
        // Handles are not inherited and no creation flags are given. If creation fails, no handles
        // are open and nothing needs closing.
        if (Borland.Vcl.Windows.Unit.CreateProcess("", PCLine, ref SA, ref SA, false, 0, "", "", ref SI, out PI))
        {
            // The exit code is read only when the wait reports the process as signalled, so the
            // value is final and not the still-running code.
            if (Borland.Vcl.Windows.Unit.WaitForSingleObject(PI.hProcess, Borland.Vcl.Windows.Unit.INFINITE) == Borland.Vcl.Windows.Unit.WAIT_OBJECT_0 &&
                  Borland.Vcl.Windows.Unit.GetExitCodeProcess(PI.hProcess, out ExitCode)) 
                result = (int)ExitCode;

            // Both handles returned by CreateProcess are closed whether or not the exit code could
            // be read.
            Borland.Vcl.Windows.Unit.CloseHandle(PI.hProcess);
            Borland.Vcl.Windows.Unit.CloseHandle(PI.hThread);
        }

        TObjectHelper.Free(PCLine);

        return result;
    }


    /// <summary>
    /// Maps true to 1 and false to 0.
    /// </summary>
    protected internal int BoolToInt(bool Value)
    {
        int result = 0;

if (Value) result = 1; else result = 0;

        return result;
    }


    /// <summary>
    /// The inverse mapping: true gives 0 and false gives 1. Both launch paths use it to turn
    /// HideNeroCmd into a window-show value.
    /// </summary>
    protected internal int BoolToIntNeg(bool Value)
    {
        int result = 0;

if (Value) result = 0; else result = 1;

        return result;
    }



        [System.ComponentModel.Browsable(true)]
        public System.String Artist
        {
            get { return FArtist; }
            set { FArtist = value; }
        }

        /// <summary>
        /// The designer default -1 matches the constructor value, which means no session import.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(-1)]
        public System.Int32 ContinueSession
        {
            get { return FContinueSession; }
            set { FContinueSession = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public System.String Title
        {
            get { return FTitle; }
            set { FTitle = value; }
        }

        /// <summary>
        /// Assigning a list copies its strings into the owned list, and assigning null leaves the
        /// current contents in place. Reading returns the owned list itself, so callers can add
        /// paths to it directly.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.Classes.TStrings Files
        {
            get { return FFiles; }
            set { SetFiles(value); }
        }

        [System.ComponentModel.Browsable(true)]
        public System.String VolumeLabel
        {
            get { return FVolume; }
            set { FVolume = value; }
        }

        /// <summary>
        /// Sent as --speed with its decimal value by every burn builder, including BurnImage. Erase
        /// and Eject ignore it.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public System.UInt16 Speed
        {
            get { return FSpeed; }
            set { FSpeed = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public System.Boolean DisableEject
        {
            get { return FDisableEject; }
            set { FDisableEject = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public System.Boolean UnderrunProtection
        {
            get { return FUnderrunProtection; }
            set { FUnderrunProtection = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public System.Boolean DetectNonEmptyDisk
        {
            get { return FDetectNonEmptyDisk; }
            set { FDetectNonEmptyDisk = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public System.Boolean Verify
        {
            get { return FVerify; }
            set { FVerify = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public System.Boolean SpeedTest
        {
            get { return FSpeedTest; }
            set { FSpeedTest = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public System.Boolean Tao
        {
            get { return FTao; }
            set { FTao = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public System.Boolean ForceEraseDisk
        {
            get { return FForceEraseDisk; }
            set { FForceEraseDisk = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public System.Boolean CloseSession
        {
            get { return FCloseSession; }
            set { FCloseSession = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public System.Boolean DVD
        {
            get { return FDVD; }
            set { FDVD = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public TDiskType DiskType
        {
            get { return FDiskType; }
            set { FDiskType = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public System.Boolean Synchronous
        {
            get { return FSynchronous; }
            set { FSynchronous = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public System.Boolean HideNeroCmd
        {
            get { return FHideNeroCmd; }
            set { FHideNeroCmd = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)-1)]
        public System.Boolean ShowMessages
        {
            get { return FShowMessages; }
            set { FShowMessages = value; }
        }

        /// <summary>
        /// Holds a single handler. Add replaces any previous handler instead of chaining, and
        /// remove clears it only when given the delegate instance currently stored. The
        /// synchronized accessors lock on the component instance.
        /// </summary>
        public event TErrorEvent OnError
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnError(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if ((object)get_OnError() == (object)value) set_OnError(null);
            }
        }


        /// <summary>
        /// These accessors back OnError and are synchronized on the instance like the event's add
        /// and remove.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TErrorEvent get_OnError()
        {
            return FOnError;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnError(TErrorEvent Value)
        {
            FOnError = Value;
        }

        /// <summary>
        /// Same single-handler rules as OnError. It fires only after a synchronous run exits with
        /// code 0.
        /// </summary>
        public event Borland.Vcl.Classes.TNotifyEvent OnSuccess
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnSuccess(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if ((object)get_OnSuccess() == (object)value) set_OnSuccess(null);
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.Classes.TNotifyEvent get_OnSuccess()
        {
            return FOnSuccess;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnSuccess(Borland.Vcl.Classes.TNotifyEvent Value)
        {
            FOnSuccess = Value;
        }

        /// <summary>
        /// Uses Assign so the component keeps its own list instance, which Dispose later frees. A
        /// null argument is ignored.
        /// </summary>
        internal void SetFiles(Borland.Vcl.Classes.TStrings Value)
        {
            if (Value != null) FFiles.Assign(Value);
        }


        /// <summary>
        /// Returns the directory part of a path, including its last backslash: C:\a\b.txt gives
        /// C:\a\. With no backslash, or for null or empty input, the result is empty.
        /// </summary>
        internal String CutFileName(String s)
        {
            String result = "";

            int i = (s != null) ? s.Length : 0;
            if (i >= 1)
            {
                // Scans backward from the end. i stops just past the last backslash, or reaches 0
                // if there is none. In C:\a\b.txt it stops at 5.
                do
                {
                    if (s[i - 1] == '\\') 
                    {
                        break;
                    }

                    i--;
                }
                while (i != 0);
            }

            // i counts the characters to keep, so Substring(0, i) includes the backslash. For the
            // example above it gives the first five characters.
            result = (s == null) ? "" : s.Substring(0, i);

            return result;
        }


        /// <summary>
        /// Escapes text for placement inside double quotes under the usual Windows command-line
        /// parsing. Backslashes are copied unchanged unless they precede a quote or the end of the
        /// string. Null or empty input is returned unchanged.
        /// </summary>
        internal static String EscapeArgument(String s)
        {
            // Returning early keeps null as null, and the callers' string concatenation then
            // treats it as empty.
            if (string.IsNullOrEmpty(s)) return s;

            StringBuilder sb = new StringBuilder();
            // Counts a run of backslashes not yet written, because how many are emitted depends on
            // the character that follows the run.
            int backslashes = 0;
            foreach (char c in s)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }

                // Before a quote, n pending backslashes become 2n+1, so each backslash stays
                // literal and the quote itself is escaped: a\"b becomes a\\\"b. Before any other
                // character the run is copied unchanged, so C:\dir stays as it is.
                if (c == '"') sb.Append('\\', backslashes * 2 + 1);
                else sb.Append('\\', backslashes);
                backslashes = 0;
                sb.Append(c);
            }

            // Trailing backslashes are doubled because the caller appends a closing quote:
            // C:\data\ becomes C:\data\\, which parses back to C:\data\.
            sb.Append('\\', backslashes * 2);
            return sb.ToString();
        }




        /// <summary>
        /// While FRegistered is false, shows an information dialog on each call, regardless of
        /// ShowMessages. When RunningInTheIDE returns false, it shows a second notice and calls
        /// Application.Terminate.
        /// </summary>
        internal void DoDemoLimits()
        {
            // FRegistered is set to false in the constructor and is not changed anywhere in this
            // class.
            if (!FRegistered)
            {
                Borland.Vcl.Dialogs.Unit.MessageDlg("ObmeRix - Demo version by Pelnotix Soft.", TMsgDlgType.mtInformation, OkButton, 0);
                if (!RunningInTheIDE())
                {
                    Borland.Vcl.Dialogs.Unit.MessageDlg("ObmeRix - Demo version runs only with Delphi IDE.", TMsgDlgType.mtInformation, OkButton, 0);
                    Borland.Vcl.Forms.Unit.Application.Terminate();
                }
            }
        }

        /// <summary>
        /// GetName and the name, tag, streaming, ownership and designer members that follow each
        /// forward to TComponentHelper, passing this instance and the arguments unchanged.
        /// </summary>
        [return: TComponentName]
        protected internal String GetName()
        {
            String result = "";

            result = TComponentHelper.GetName(this);

            return result;
        }

        [return: TComponentName]
        public System.String get_Name()
        {
            return GetName();
        }

        protected internal virtual void SetName([TComponentName] String NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        public void set_Name([TComponentName] String NewName)
        {
            SetName(NewName);
        }

        public bool stored_Name()
        {
            bool result = false;

            result = TComponentHelper.stored_Name(this);

            return result;
        }

        [return: Borland.Vcl.Variants.Variant]
        protected internal object GetTag()
        {
            object result = null;

            result = TComponentHelper.GetTag(this);

            return result;
        }

        /// <summary>
        /// Reads and writes go through GetTag and SetTag, which store the value by way of
        /// TComponentHelper, so any object can be held.
        /// </summary>
        [Borland.Vcl.Variants.Variant]
        [System.ComponentModel.Browsable(true)]
        public object Tag
        {
            [return: Borland.Vcl.Variants.Variant]
            get { return GetTag(); }
            [param: Borland.Vcl.Variants.Variant]
            set { SetTag(value); }
        }

        protected internal void SetTag([Borland.Vcl.Variants.Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        protected internal void ChangeName([TComponentName] String NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        /// <summary>
        /// The streaming and child-enumeration hooks are virtual, so a subclass can override them
        /// and still call the helper through the base method.
        /// </summary>
        protected internal virtual void DefineProperties(Borland.Vcl.Classes.TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            System.ComponentModel.Component result = null;

            result = TComponentHelper.GetChildOwner(this);

            return result;
        }

        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            System.ComponentModel.Component result = null;

            result = TComponentHelper.GetChildParent(this);

            return result;
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            MarshalByRefObject result = null;

            result = TComponentHelper.GetOwner(this);

            return result;
        }

        protected internal TComponentSite GetSiteObject()
        {
            TComponentSite result = null;

            result = TComponentHelper.GetSiteObject(this);

            return result;
        }

        protected internal void HandleDisposed(Object Sender, EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }

        protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }

        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }

        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }

        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        protected internal void SetDesigning(bool Value, bool SetChildren = true)
        {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }

        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this, Value);
        }

        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }

        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }

        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }

        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, String CurName, String NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }

        /// <summary>
        /// DestroyComponents, FindComponent, the free-notification pair and the other public
        /// component operations below delegate straight to TComponentHelper with no logic of their
        /// own.
        /// </summary>
        public void DestroyComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }

        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }

        public virtual bool ExecuteAction(TBasicAction Action)
        {
            bool result = false;

            result = TComponentHelper.ExecuteAction(this, Action);

            return result;
        }

        public System.ComponentModel.Component FindComponent(String AName)
        {
            System.ComponentModel.Component result = null;

            result = TComponentHelper.FindComponent(this, AName);

            return result;
        }

        public void FreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        public virtual System.ComponentModel.Component GetParentComponent()
        {
            System.ComponentModel.Component result = null;

            result = TComponentHelper.GetParentComponent(this);

            return result;
        }

        public virtual String GetNamePath()
        {
            String result = "";

            result = TComponentHelper.GetNamePath(this);

            return result;
        }

        public virtual bool HasParent()
        {
            bool result = false;

            result = TComponentHelper.HasParent(this);

            return result;
        }

        public void InsertComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }

        public void RemoveComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        public virtual void SetParentComponent(System.ComponentModel.Component Value)
        {
            TComponentHelper.SetParentComponent(this, Value);
        }

        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }

        public virtual bool UpdateAction(TBasicAction Action)
        {
            bool result = false;

            result = TComponentHelper.UpdateAction(this, Action);

            return result;
        }

        public bool IsImplementorOf(Object I)
        {
            bool result = false;

            result = TComponentHelper.IsImplementorOf(this, I);

            return result;
        }

        public bool ReferenceInterface(Object I, TOperation Operation)
        {
            bool result = false;

            result = TComponentHelper.ReferenceInterface(this, I, Operation);

            return result;
        }

        public static void ChangeComponentName(System.ComponentModel.Component Instance, String NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        /// <summary>
        /// AssignTo, Assign and GetRootDesigner delegate to TPersistentHelper, passing this
        /// instance and their arguments unchanged.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            IDesignerNotify result = null;

            result = TPersistentHelper.GetRootDesigner(this);

            return result;
        }

        /// <summary>
        /// Free and the class-information members below forward to TObjectHelper. The static
        /// members take the class reference as Self instead of an instance.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            TClass result = null;

            result = TObjectHelper.ClassType(this);

            return result;
        }

        public static String ClassName(TObmeRixClass Self)
        {
            String result = "";

            result = TObjectHelper.ClassName(Self);

            return result;
        }

        public static bool ClassNameIs(TObmeRixClass Self, String Name)
        {
            bool result = false;

            result = TObjectHelper.ClassNameIs(Self, Name);

            return result;
        }

        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TObmeRixClass Self)
        {
            TClass result = null;

            result = TObjectHelper.ClassParent(Self);

            return result;
        }

        public static Type ClassInfo(TObmeRixClass Self)
        {
            Type result = null;

            result = TObjectHelper.ClassInfo(Self);

            return result;
        }

        public static bool InheritsFrom(TObmeRixClass Self, TClass AClass)
        {
            bool result = false;

            result = TObjectHelper.InheritsFrom(Self, AClass);

            return result;
        }

        public static System.Reflection.MemberInfo MethodAddress(TObmeRixClass Self, String AName)
        {
            System.Reflection.MemberInfo result = null;

            result = TObjectHelper.MethodAddress(Self, AName);

            return result;
        }

        public static String MethodName(TObmeRixClass Self, System.Reflection.MemberInfo ACode)
        {
            String result = "";

            result = TObjectHelper.MethodName(Self, ACode);

            return result;
        }

        public Object FieldAddress(String AName)
        {
            Object result = null;

            result = TObjectHelper.FieldAddress(this, AName);

            return result;
        }

        public void Dispatch(ref Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

            /// <summary>
            /// Forwarded to TComponentHelper with the register flag and both identifiers unchanged.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, String ClassID, String ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }

    } // end of class TObmeRix

}
