/*
 * Wraps an external command-line disc burner as a designer-visible component. Public properties
 * hold the burn options. Each action method (the Burn* family, BurnImage, Erase, Eject) calls
 * DoDemoLimits, checks the drive and the tool path, builds one quoted command line from the
 * current options and launches it. Results are -2 for a drive that is not a CD-ROM drive, -1 for a
 * missing file at NeroCmdLocation and -3 for a missing image. Otherwise the tool's exit code is
 * returned when Synchronous, with OnSuccess or OnError raised, or 0/-1 for whether an asynchronous
 * start succeeded.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Windows;
using Borland.Delphi.System;
using ObmeRix.Units;

namespace ObmeRix
{
  using Integer = System.Int32;
  [TUnitName("ObmeRix")]
  public partial class TObmeRix : System.ComponentModel.Component
  {
    /// <summary>
    /// Flag set holding only the mbOK bit, shared by every MessageDlg call here so each dialog
    /// shows a single OK button.
    /// </summary>
    private static readonly TMsgDlgButtons OkButton = (TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK);
    /// <summary>
    /// Copies the given entries into the existing FFiles list rather than storing the caller's
    /// list, so the component keeps owning FFiles; a null value leaves the list unchanged.
    /// </summary>
    internal void SetFiles(TStrings Value)
    {
      if (Value != null)
        FFiles.Assign(Value);
    }
    /// <summary>
    /// Returns the directory part of a path including its trailing backslash, or "" when there is
    /// no backslash or the input is null or empty.
    /// </summary>
    internal string CutFileName(string s)
    {
      Integer i = s != null? s.Length : 0;
      // Walks i back from the length until s[i - 1] is a backslash; for "C:\dir\a.txt" (length 12)
      // it stops at i = 7, giving "C:\dir\". The break at zero keeps s[i - 1] from indexing -1.
      if (i >= 1)
        while (!(s[i - 1] == '\\'))
        {
          --i;
          if (i == 0) break;
        }
      return i > 0 ? s.Substring(0, i) : "";
    }
    /// <summary>
    /// Removes every double quote so a value placed inside quotes on the command line cannot end
    /// its quoted argument early; null becomes "".
    /// </summary>
    internal string StripQuotes(string s)
    {
      return s == null ? "" : s.Replace("\"", "");
    }
    /// <summary>
    /// Runs at the start of each action method, so the dialogs repeat on every call while
    /// FRegistered is false.
    /// </summary>
    internal void DoDemoLimits()
    {
      if (!FRegistered)
      {
        Dialogs.MessageDlg("ObmeRix - Demo version by Pelnotix Soft.", TMsgDlgType.mtInformation, OkButton, 0);
        // Outside the IDE the application is told to terminate.
        if (!RunningInTheIDE())
        {
          Dialogs.MessageDlg("ObmeRix - Demo version runs only with Delphi IDE.", TMsgDlgType.mtInformation, OkButton, 0);
          Forms.Application.Terminate();
        }
      }
    }
    /// <summary>
    /// Starts CommandLine as a new process with the given show-window value and blocks until it
    /// exits. Returns the process exit code, or -1 if the process could not be created, the wait
    /// did not end in the signalled state, or the exit code could not be read.
    /// </summary>
    protected internal Integer ExecuteAndWait(string CommandLine, Integer Visibility)
    {
      Integer result = -1;
      _STARTUPINFO si = new _STARTUPINFO();
      // Win32 requires cb to hold the structure size before CreateProcess reads the rest of it.
      si.cb = (uint)Marshal.SizeOf(typeof(_STARTUPINFO));
      si.dwFlags = 1;  // STARTF_USESHOWWINDOW
      // Visibility comes from BoolToIntNeg(FHideNeroCmd): 0 hides the window and 1 shows it
      // normally.
      si.wShowWindow = (ushort)Visibility;
      // CreateProcess takes the command line as a writable buffer, hence a StringBuilder rather
      // than the string.
      StringBuilder cmd = new StringBuilder(CommandLine);
      _PROCESS_INFORMATION pi;
      uint exitCode;
      _SECURITY_ATTRIBUTES sa = new _SECURITY_ATTRIBUTES();
      if (Windows.CreateProcess("", cmd, ref sa, ref sa, (LongBool)0, 0, "", "", ref si, out pi) != (LongBool)0)
      {
        // uint.MaxValue is the infinite timeout, so the caller's thread blocks for the whole burn;
        // exitCode first holds the wait result, where 0 means the process ended.
        exitCode = Windows.WaitForSingleObject(pi.hProcess, uint.MaxValue);
        // exitCode is then overwritten with the process's real exit code; if either step fails,
        // result stays -1.
        if (exitCode == 0 && Windows.GetExitCodeProcess(pi.hProcess, out exitCode) != (LongBool)0)
          result = (Integer)exitCode;
        // Both handles returned by CreateProcess are closed on the success path.
        Windows.CloseHandle(pi.hProcess);
        Windows.CloseHandle(pi.hThread);
      }
      TObjectHelper.Free(cmd);
      return result;
    }
    protected internal Integer BoolToInt(bool Value)
    {
      Integer result = 0;
      if (Value)
        result = 1;
      else
        result = 0;
      return result;
    }
    /// <summary>
    /// Used to map HideNeroCmd to a show-window value: true gives 0 (hidden), false gives 1 (shown
    /// normally).
    /// </summary>
    protected internal Integer BoolToIntNeg(bool Value)
    {
      Integer result = 0;
      if (Value)
        result = 0;
      else
        result = 1;
      return result;
    }
    /// <summary>
    /// Read-only and hidden from the designer; set only in the constructor.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public double Version
    {
      get
      {
        return FVersion;
      }
    }
    /// <summary>
    /// Sets every option to its default before any action can run.
    /// </summary>
    public TObmeRix(System.ComponentModel.Component AOwner)
    {
      TComponentHelper.Create(this, AOwner);
      FVersion = 1.72d;
      FRegistered = false;
      // The tool path is resolved once here; each action only checks that the file exists.
      NeroCmdLocation = GetNeroCmdLocation();
      // With these defaults a data burn adds --speed 4, --iso "NEW" and --underrun_prot.
      FSpeed = 4;
      FVolume = "NEW";
      FDisableEject = false;
      FArtist = "";
      FTitle = "";
      FUnderrunProtection = true;
      FDetectNonEmptyDisk = false;
      FTao = false;
      FForceEraseDisk = false;
      FVerify = false;
      FSpeedTest = false;
      FCloseSession = false;
      FDVD = false;
      FDiskType = TDiskType.dtData;
      // -1 means no previous session; only values above -1 add --import in BurnData.
      FContinueSession = -1;
      // Owned by this component and released in Dispose.
      FFiles = new TStringList();
      FSynchronous = false;
      FHideNeroCmd = false;
      FShowMessages = true;
      FOnError = null;
      FOnSuccess = null;
    }
    /// <summary>
    /// The Disposed_ flag makes repeated calls do nothing, so FFiles is freed exactly once, before
    /// the base component is disposed.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        FFiles.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }
    /// <summary>
    /// Chooses the burn method from DiskType; any value other than the four named types falls
    /// through to BurnDVDVideo. Returns whatever that method returns.
    /// </summary>
    public Integer Burn(char Drive)
    {
      Integer result = 0;
      if (FDiskType == TDiskType.dtData)
        result = BurnData(Drive);
      else if (FDiskType == TDiskType.dtAudio)
        result = BurnAudio(Drive);
      else if (FDiskType == TDiskType.dtVideo)
        result = BurnVideo(Drive);
      else if (FDiskType == TDiskType.dtSuperVideo)
        result = BurnSuperVideo(Drive);
      else
        result = BurnDVDVideo(Drive);
      return result;
    }
    /// <summary>
    /// Burns the entries in Files as a data disc; it honours most options, including
    /// ContinueSession and DVD.
    /// </summary>
    public Integer BurnData(char Drive)
    {
      var CommandLine = "";
      Integer result = 0;
      string SpeedStr = null;
      Integer ExitCode = 0;
      Integer I = 0;
      DoDemoLimits();
      // The drive is tested as a root path, e.g. 'E' becomes "E:\".
      if (Windows.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
        result = -2;
      }
        
      else if (!SysUtils.FileExists(NeroCmdLocation))
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
        result = -1;
      }
        
      else
      {
        // Speed is passed through unchecked, so a value of 0 is sent as "--speed 0".
        SpeedStr = SysUtils.IntToStr(FSpeed);
        // The tool path and drive letter are quoted so paths with spaces stay one argument.
        CommandLine = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\"" + " --real ";
        if (FTao)
          CommandLine += "--tao ";
        // Artist and Title are trimmed and added only when non-blank; quotes are stripped so the
        // quoted value stays intact.
        if (SysUtils.Trim(FArtist) != "")
          CommandLine = CommandLine + "--artist \"" + StripQuotes(SysUtils.Trim(FArtist)) + "\"" + " ";
        if (SysUtils.Trim(FTitle) != "")
          CommandLine = CommandLine + "--title \"" + StripQuotes(SysUtils.Trim(FTitle)) + "\"" + " ";
        CommandLine += "--recursive ";
        CommandLine = CommandLine + "--speed " + SpeedStr + " ";
        // VolumeLabel is always sent, quoted, even when empty.
        CommandLine = CommandLine + "--iso \"" + StripQuotes(FVolume) + "\"" + " ";
        // A ContinueSession of 0 or more imports that session number.
        if (FContinueSession > -1)
          CommandLine = CommandLine + "--import \"" + SysUtils.IntToStr(FContinueSession) + "\"" + " ";
        if (FSpeedTest)
          CommandLine += "--speedtest ";
        if (FCloseSession)
          CommandLine += "--close_session ";
        if (FDetectNonEmptyDisk)
          CommandLine += "--detect_non_empty_disk ";
        if (FUnderrunProtection)
          CommandLine += "--underrun_prot ";
        if (FDisableEject)
          CommandLine += "--disable_eject ";
        if (FVerify)
          CommandLine += "--verify ";
        if (FDVD)
          CommandLine += "--dvd ";
        // Only entries that currently exist as a file or directory are added; missing ones are
        // skipped silently, and an empty result still launches the tool.
        for (I = 0; I <= FFiles.Count - 1; I++)
          if (SysUtils.FileExists(FFiles[I]) || SysUtils.DirectoryExists(FFiles[I]))
            CommandLine = CommandLine + "\"" + StripQuotes(FFiles[I]) + "\" ";
        // This flag comes after the file list.
        if (ForceEraseDisk)
          CommandLine += "--force_erase_disk ";
        // When Synchronous, the exit code picks the event: 0 raises OnSuccess, anything else
        // (including -1 from a failed start) raises OnError with that code. Otherwise WinExec
        // starts the tool without waiting; a return of 31 or less means failure and becomes -1,
        // any higher value leaves 0.
        if (FSynchronous)
        {
          ExitCode = ExecuteAndWait(CommandLine, BoolToIntNeg(FHideNeroCmd));
          if (ExitCode == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, ExitCode);
        }
        else
          if (Windows.WinExec(CommandLine, (uint)BoolToIntNeg(FHideNeroCmd)) <= 31) ExitCode = -1;
        // Returned to the caller in both modes, so -1 here is indistinguishable from the
        // missing-tool result.
        result = ExitCode;
      }
        
      return result;
    }
    /// <summary>
    /// Burns Files as an audio disc. It uses Tao, Artist, Title, Speed and DisableEject but ignores
    /// the session, verify, underrun, DVD and erase options.
    /// </summary>
    public Integer BurnAudio(char Drive)
    {
      var CommandLine = "";
      Integer result = 0;
      string SpeedStr = null;
      Integer ExitCode = 0;
      Integer I = 0;
      DoDemoLimits();
      if (Windows.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
        result = -2;
      }
        
      else if (!SysUtils.FileExists(NeroCmdLocation))
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
        result = -1;
      }
        
      else
      {
        SpeedStr = SysUtils.IntToStr(FSpeed);
        CommandLine = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\"" + " --real ";
        if (FTao)
          CommandLine += "--tao ";
        if (SysUtils.Trim(FArtist) != "")
          CommandLine = CommandLine + "--artist \"" + StripQuotes(SysUtils.Trim(FArtist)) + "\"" + " ";
        if (SysUtils.Trim(FTitle) != "")
          CommandLine = CommandLine + "--title \"" + StripQuotes(SysUtils.Trim(FTitle)) + "\"" + " ";
        CommandLine += "--recursive ";
        CommandLine = CommandLine + "--speed " + SpeedStr + " ";
        if (FDisableEject)
          CommandLine += "--disable_eject ";
        // Placed after the general options and before the file list.
        CommandLine = CommandLine + "--audio" + " ";
        for (I = 0; I <= FFiles.Count - 1; I++)
          if (SysUtils.FileExists(FFiles[I]) || SysUtils.DirectoryExists(FFiles[I]))
            CommandLine = CommandLine + "\"" + StripQuotes(FFiles[I]) + "\" ";
        if (FSynchronous)
        {
          ExitCode = ExecuteAndWait(CommandLine, BoolToIntNeg(FHideNeroCmd));
          if (ExitCode == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, ExitCode);
        }
        else
          if (Windows.WinExec(CommandLine, (uint)BoolToIntNeg(FHideNeroCmd)) <= 31) ExitCode = -1;
        result = ExitCode;
      }
        
      return result;
    }
    /// <summary>
    /// Burns Files as a video CD; Artist, Title, VolumeLabel, ContinueSession and DVD are not sent.
    /// </summary>
    public Integer BurnVideo(char Drive)
    {
      var CommandLine = "";
      Integer result = 0;
      string SpeedStr = null;
      Integer ExitCode = 0;
      Integer I = 0;
      DoDemoLimits();
      if (Windows.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
        result = -2;
      }
        
      else if (!SysUtils.FileExists(NeroCmdLocation))
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
        result = -1;
      }
        
      else
      {
        SpeedStr = SysUtils.IntToStr(FSpeed);
        CommandLine = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\"" + " --real ";
        if (FTao)
          CommandLine += "--tao ";
        if (FDisableEject)
          CommandLine += "--disable_eject ";
        // The same flow as BurnVideo's sibling BurnSuperVideo except for this format flag.
        CommandLine += "--videocd ";
        CommandLine += "--recursive ";
        CommandLine = CommandLine + "--speed " + SpeedStr + " ";
        if (FSpeedTest)
          CommandLine += "--speedtest ";
        if (FCloseSession)
          CommandLine += "--close_session ";
        for (I = 0; I <= FFiles.Count - 1; I++)
          if (SysUtils.FileExists(FFiles[I]) || SysUtils.DirectoryExists(FFiles[I]))
            CommandLine = CommandLine + "\"" + StripQuotes(FFiles[I]) + "\" ";
        if (ForceEraseDisk)
          CommandLine += "--force_erase_disk ";
        if (FSynchronous)
        {
          ExitCode = ExecuteAndWait(CommandLine, BoolToIntNeg(FHideNeroCmd));
          if (ExitCode == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, ExitCode);
        }
        else
          if (Windows.WinExec(CommandLine, (uint)BoolToIntNeg(FHideNeroCmd)) <= 31) ExitCode = -1;
        result = ExitCode;
      }
        
      return result;
    }
    /// <summary>
    /// Identical to BurnVideo apart from sending --svideocd instead of --videocd.
    /// </summary>
    public Integer BurnSuperVideo(char Drive)
    {
      var CommandLine = "";
      Integer result = 0;
      string SpeedStr = null;
      Integer ExitCode = 0;
      Integer I = 0;
      DoDemoLimits();
      if (Windows.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
        result = -2;
      }
        
      else if (!SysUtils.FileExists(NeroCmdLocation))
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
        result = -1;
      }
        
      else
      {
        SpeedStr = SysUtils.IntToStr(FSpeed);
        CommandLine = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\"" + " --real ";
        if (FTao)
          CommandLine += "--tao ";
        if (FDisableEject)
          CommandLine += "--disable_eject ";
        CommandLine += "--svideocd ";
        CommandLine += "--recursive ";
        CommandLine = CommandLine + "--speed " + SpeedStr + " ";
        if (FSpeedTest)
          CommandLine += "--speedtest ";
        if (FCloseSession)
          CommandLine += "--close_session ";
        for (I = 0; I <= FFiles.Count - 1; I++)
          if (SysUtils.FileExists(FFiles[I]) || SysUtils.DirectoryExists(FFiles[I]))
            CommandLine = CommandLine + "\"" + StripQuotes(FFiles[I]) + "\" ";
        if (ForceEraseDisk)
          CommandLine += "--force_erase_disk ";
        if (FSynchronous)
        {
          ExitCode = ExecuteAndWait(CommandLine, BoolToIntNeg(FHideNeroCmd));
          if (ExitCode == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, ExitCode);
        }
        else
          if (Windows.WinExec(CommandLine, (uint)BoolToIntNeg(FHideNeroCmd)) <= 31) ExitCode = -1;
        result = ExitCode;
      }
        
      return result;
    }
    /// <summary>
    /// Burns Files as a DVD-Video disc; unlike BurnData it ignores ContinueSession and the DVD
    /// property and always adds the DVD and file-system flags below.
    /// </summary>
    public Integer BurnDVDVideo(char Drive)
    {
      var CommandLine = "";
      Integer result = 0;
      string SpeedStr = null;
      Integer ExitCode = 0;
      Integer I = 0;
      DoDemoLimits();
      if (Windows.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
        result = -2;
      }
        
      else if (!SysUtils.FileExists(NeroCmdLocation))
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
        result = -1;
      }
        
      else
      {
        SpeedStr = SysUtils.IntToStr(FSpeed);
        CommandLine = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\"" + " --real ";
        if (FTao)
          CommandLine += "--tao ";
        if (SysUtils.Trim(FArtist) != "")
          CommandLine = CommandLine + "--artist \"" + StripQuotes(SysUtils.Trim(FArtist)) + "\"" + " ";
        if (SysUtils.Trim(FTitle) != "")
          CommandLine = CommandLine + "--title \"" + StripQuotes(SysUtils.Trim(FTitle)) + "\"" + " ";
        CommandLine += "--recursive ";
        CommandLine = CommandLine + "--speed " + SpeedStr + " ";
        // The volume label is sent here as in BurnData.
        CommandLine = CommandLine + "--iso \"" + StripQuotes(FVolume) + "\"" + " ";
        if (FSpeedTest)
          CommandLine += "--speedtest ";
        if (FCloseSession)
          CommandLine += "--close_session ";
        if (FDetectNonEmptyDisk)
          CommandLine += "--detect_non_empty_disk ";
        if (FUnderrunProtection)
          CommandLine += "--underrun_prot ";
        if (FDisableEject)
          CommandLine += "--disable_eject ";
        if (FVerify)
          CommandLine += "--verify ";
        // Sent unconditionally, whatever DVD is set to.
        CommandLine += "--dvd ";
        CommandLine += "--create_iso_fs ";
        CommandLine += "--create_udf_fs ";
        CommandLine += "--iso-no-joliet ";
        CommandLine += "--dvdvideo_realloc ";
        for (I = 0; I <= FFiles.Count - 1; I++)
          if (SysUtils.FileExists(FFiles[I]) || SysUtils.DirectoryExists(FFiles[I]))
            CommandLine = CommandLine + "\"" + StripQuotes(FFiles[I]) + "\" ";
        if (ForceEraseDisk)
          CommandLine += "--force_erase_disk ";
        if (FSynchronous)
        {
          ExitCode = ExecuteAndWait(CommandLine, BoolToIntNeg(FHideNeroCmd));
          if (ExitCode == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, ExitCode);
        }
        else
          if (Windows.WinExec(CommandLine, (uint)BoolToIntNeg(FHideNeroCmd)) <= 31) ExitCode = -1;
        result = ExitCode;
      }
        
      return result;
    }
    /// <summary>
    /// Erases the disc in Drive, using only the synchronous, hide and message options; Speed and
    /// the burn flags play no part.
    /// </summary>
    public Integer Erase(char Drive, bool FullErase = false)
    {
      var CommandLine = "";
      Integer result = 0;
      Integer ExitCode = 0;
      DoDemoLimits();
      if (Windows.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
        result = -2;
      }
        
      else if (!SysUtils.FileExists(NeroCmdLocation))
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
        result = -1;
      }
        
      else
      {
        CommandLine = "\"" + NeroCmdLocation + "\" --erase ";
        // FullErase = true adds --entire; otherwise the tool runs without it.
        if (FullErase)
          CommandLine += " --entire ";
        // The drive argument closes the line with no trailing space.
        CommandLine = CommandLine + "--drivename \"" + Drive + "\"";
        if (FSynchronous)
        {
          ExitCode = ExecuteAndWait(CommandLine, BoolToIntNeg(FHideNeroCmd));
          if (ExitCode == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, ExitCode);
        }
        else
          if (Windows.WinExec(CommandLine, (uint)BoolToIntNeg(FHideNeroCmd)) <= 31) ExitCode = -1;
        result = ExitCode;
      }
        
      return result;
    }
    /// <summary>
    /// Writes an existing image file to Drive; the image replaces the file list and --recursive,
    /// and Files is not read.
    /// </summary>
    public Integer BurnImage(string FileName, char Drive)
    {
      var CommandLine = "";
      Integer result = 0;
      string SpeedStr = null;
      Integer ExitCode = 0;
      DoDemoLimits();
      if (Windows.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
        result = -2;
      }
        
      else if (!SysUtils.FileExists(NeroCmdLocation))
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
        result = -1;
      }
        
      else if (!SysUtils.FileExists(FileName))
      {
        // A missing image is checked after the drive and tool checks and reports -3.
        if (FShowMessages)
          Dialogs.MessageDlg("Image file not found.\"", TMsgDlgType.mtError, OkButton, 0);
        result = -3;
      }
        
      else
      {
        SpeedStr = SysUtils.IntToStr(FSpeed);
        CommandLine = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\"" + " --real ";
        if (FTao)
          CommandLine += "--tao ";
        if (FDVD)
          CommandLine += "--dvd ";
        // The image path is quoted with its own quotes removed, as for list entries.
        CommandLine = CommandLine + "--image \"" + StripQuotes(FileName) + "\" ";
        CommandLine = CommandLine + "--speed " + SpeedStr + " ";
        if (FSpeedTest)
          CommandLine += "--speedtest ";
        if (FCloseSession)
          CommandLine += "--close_session ";
        if (FDetectNonEmptyDisk)
          CommandLine += "--detect_non_empty_disk ";
        if (FUnderrunProtection)
          CommandLine += "--underrun_prot ";
        if (FDisableEject)
          CommandLine += "--disable_eject ";
        if (ForceEraseDisk)
          CommandLine += "--force_erase_disk ";
        if (FSynchronous)
        {
          ExitCode = ExecuteAndWait(CommandLine, BoolToIntNeg(FHideNeroCmd));
          if (ExitCode == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, ExitCode);
        }
        else
          if (Windows.WinExec(CommandLine, (uint)BoolToIntNeg(FHideNeroCmd)) <= 31) ExitCode = -1;
        result = ExitCode;
      }
        
      return result;
    }
    /// <summary>
    /// Sends only the eject command for Drive, with the same checks, launch modes and result codes
    /// as the other actions.
    /// </summary>
    public Integer Eject(char Drive)
    {
      var CommandLine = "";
      Integer result = 0;
      Integer ExitCode = 0;
      DoDemoLimits();
      if (Windows.GetDriveType(Drive + ":\\") != Borland.Vcl.Windows.Unit.DRIVE_CDROM)
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid drive " + Drive + ".", TMsgDlgType.mtError, OkButton, 0);
        result = -2;
      }
        
      else if (!SysUtils.FileExists(NeroCmdLocation))
      {
        if (FShowMessages)
          Dialogs.MessageDlg("Invalid path to NeroCmd.exe.", TMsgDlgType.mtError, OkButton, 0);
        result = -1;
      }
        
      else
      {
        CommandLine = "\"" + NeroCmdLocation + "\" --eject ";
        CommandLine = CommandLine + "--drivename \"" + Drive + "\"";
        if (FSynchronous)
        {
          ExitCode = ExecuteAndWait(CommandLine, BoolToIntNeg(FHideNeroCmd));
          if (ExitCode == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, ExitCode);
        }
        else
          if (Windows.WinExec(CommandLine, (uint)BoolToIntNeg(FHideNeroCmd)) <= 31) ExitCode = -1;
        result = ExitCode;
      }
        
      return result;
    }
    [System.ComponentModel.Browsable(true)]
    public string Artist
    {
      get
      {
        return FArtist;
      }
      set
      {
        FArtist = value;
      }
    }
    /// <summary>
    /// The designer default of -1 matches the constructor, meaning no session import.
    /// </summary>
    [System.ComponentModel.DefaultValue(-1)]
    [System.ComponentModel.Browsable(true)]
    public Integer ContinueSession
    {
      get
      {
        return FContinueSession;
      }
      set
      {
        FContinueSession = value;
      }
    }
    [System.ComponentModel.Browsable(true)]
    public string Title
    {
      get
      {
        return FTitle;
      }
      set
      {
        FTitle = value;
      }
    }
    /// <summary>
    /// The setter copies entries through SetFiles rather than replacing the list object, so
    /// references to Files stay valid.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public TStrings Files
    {
      get
      {
        return FFiles;
      }
      set
      {
        SetFiles(value);
      }
    }
    /// <summary>
    /// Sent as the --iso value by BurnData and BurnDVDVideo only.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public string VolumeLabel
    {
      get
      {
        return FVolume;
      }
      set
      {
        FVolume = value;
      }
    }
    /// <summary>
    /// Formatted with IntToStr as the --speed value in each burn method.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public ushort Speed
    {
      get
      {
        return FSpeed;
      }
      set
      {
        FSpeed = value;
      }
    }
    [System.ComponentModel.Browsable(true)]
    public bool DisableEject
    {
      get
      {
        return FDisableEject;
      }
      set
      {
        FDisableEject = value;
      }
    }
    [System.ComponentModel.Browsable(true)]
    public bool UnderrunProtection
    {
      get
      {
        return FUnderrunProtection;
      }
      set
      {
        FUnderrunProtection = value;
      }
    }
    [System.ComponentModel.Browsable(true)]
    public bool DetectNonEmptyDisk
    {
      get
      {
        return FDetectNonEmptyDisk;
      }
      set
      {
        FDetectNonEmptyDisk = value;
      }
    }
    [System.ComponentModel.Browsable(true)]
    public bool Verify
    {
      get
      {
        return FVerify;
      }
      set
      {
        FVerify = value;
      }
    }
    [System.ComponentModel.Browsable(true)]
    public bool SpeedTest
    {
      get
      {
        return FSpeedTest;
      }
      set
      {
        FSpeedTest = value;
      }
    }
    [System.ComponentModel.Browsable(true)]
    public bool Tao
    {
      get
      {
        return FTao;
      }
      set
      {
        FTao = value;
      }
    }
    [System.ComponentModel.Browsable(true)]
    public bool ForceEraseDisk
    {
      get
      {
        return FForceEraseDisk;
      }
      set
      {
        FForceEraseDisk = value;
      }
    }
    [System.ComponentModel.Browsable(true)]
    public bool CloseSession
    {
      get
      {
        return FCloseSession;
      }
      set
      {
        FCloseSession = value;
      }
    }
    [System.ComponentModel.DefaultValue((short)0)]
    [System.ComponentModel.Browsable(true)]
    public bool DVD
    {
      get
      {
        return FDVD;
      }
      set
      {
        FDVD = value;
      }
    }
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)0)]
    public TDiskType DiskType
    {
      get
      {
        return FDiskType;
      }
      set
      {
        FDiskType = value;
      }
    }
    /// <summary>
    /// Chooses between a blocking run with exit code and events, and a fire-and-forget start with
    /// no events.
    /// </summary>
    [System.ComponentModel.DefaultValue((short)0)]
    [System.ComponentModel.Browsable(true)]
    public bool Synchronous
    {
      get
      {
        return FSynchronous;
      }
      set
      {
        FSynchronous = value;
      }
    }
    /// <summary>
    /// True starts the tool with a hidden window, false with a normal one.
    /// </summary>
    [System.ComponentModel.DefaultValue((short)0)]
    [System.ComponentModel.Browsable(true)]
    public bool HideNeroCmd
    {
      get
      {
        return FHideNeroCmd;
      }
      set
      {
        FHideNeroCmd = value;
      }
    }
    /// <summary>
    /// When false, validation failures return their codes without any dialog.
    /// </summary>
    [System.ComponentModel.DefaultValue((short)(-1))]
    [System.ComponentModel.Browsable(true)]
    public bool ShowMessages
    {
      get
      {
        return FShowMessages;
      }
      set
      {
        FShowMessages = value;
      }
    }
    public TErrorEvent get_OnError()
    {
      return FOnError;
    }
    public void set_OnError(TErrorEvent Value)
    {
      FOnError = Value;
    }
    /// <summary>
    /// Only one handler is kept: adding replaces any earlier handler, and removing clears it
    /// whatever handler is passed.
    /// </summary>
    public event TErrorEvent OnError
    {
      add
      {
        set_OnError(value);
      }
      remove
      {
        set_OnError(null);
      }
    }
    public TNotifyEvent get_OnSuccess()
    {
      return FOnSuccess;
    }
    public void set_OnSuccess(TNotifyEvent Value)
    {
      FOnSuccess = Value;
    }
    /// <summary>
    /// Like OnError, holds a single handler; it is raised only in synchronous mode when the exit
    /// code is 0.
    /// </summary>
    public event TNotifyEvent OnSuccess
    {
      add
      {
        set_OnSuccess(value);
      }
      remove
      {
        set_OnSuccess(null);
      }
    }
    /// <summary>
    /// Forces the class constructor of ObmeRix.Units.ObmeRix to run before this type is first used.
    /// </summary>
    static TObmeRix()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObmeRix.Units.ObmeRix).TypeHandle);
    }
  }

}
