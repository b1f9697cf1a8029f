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
    private static readonly TMsgDlgButtons OkButton = (TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK);
    internal void SetFiles(TStrings Value)
    {
      if (Value != null)
        FFiles.Assign(Value);
    }
    internal string CutFileName(string s)
    {
      Integer i = s != null? s.Length : 0;
      if (i >= 1)
        while (!(s[i - 1] == '\\'))
        {
          --i;
          if (i == 0) break;
        }
      string result = i > 0 ? s.Substring(0, i) : "";
      return result;
    }
    internal string StripQuotes(string s)
    {
      return s == null ? "" : s.Replace("\"", "");
    }
    internal void DoDemoLimits()
    {
      if (!FRegistered)
      {
        Dialogs.MessageDlg("ObmeRix - Demo version by Pelnotix Soft.", TMsgDlgType.mtInformation, OkButton, 0);
        if (!RunningInTheIDE())
        {
          Dialogs.MessageDlg("ObmeRix - Demo version runs only with Delphi IDE.", TMsgDlgType.mtInformation, OkButton, 0);
          Forms.Application.Terminate();
        }
      }
    }
    protected internal Integer ExecuteAndWait(string CommandLine, Integer Visibility)
    {
      Integer result = -1;
      _STARTUPINFO si = new _STARTUPINFO();
      si.cb = (uint)Marshal.SizeOf(typeof(_STARTUPINFO));
      si.dwFlags = 1;  // STARTF_USESHOWWINDOW
      si.wShowWindow = (ushort)Visibility;
      StringBuilder cmd = new StringBuilder(CommandLine);
      _PROCESS_INFORMATION pi;
      uint exitCode;
      _SECURITY_ATTRIBUTES sa = new _SECURITY_ATTRIBUTES();
      if (Windows.CreateProcess("", cmd, ref sa, ref sa, (LongBool)0, 0, "", "", ref si, out pi) != (LongBool)0)
      {
        exitCode = Windows.WaitForSingleObject(pi.hProcess, uint.MaxValue);
        if (exitCode == 0 && Windows.GetExitCodeProcess(pi.hProcess, out exitCode) != (LongBool)0)
          result = (Integer)exitCode;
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
    protected internal Integer BoolToIntNeg(bool Value)
    {
      Integer result = 0;
      if (Value)
        result = 0;
      else
        result = 1;
      return result;
    }
    [System.ComponentModel.Browsable(false)]
    public double Version
    {
      get
      {
        double result = 0;
        result = FVersion;
        return result;
      }
    }
    public TObmeRix(System.ComponentModel.Component AOwner)
    {
      TComponentHelper.Create(this, AOwner);
      FVersion = 1.72d;
      FRegistered = false;
      NeroCmdLocation = GetNeroCmdLocation();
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
      FContinueSession = -1;
      FFiles = new TStringList();
      FSynchronous = false;
      FHideNeroCmd = false;
      FShowMessages = true;
      FOnError = null;
      FOnSuccess = null;
    }
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        FFiles.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }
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
    public Integer BurnData(char Drive)
    {
      var temp_string = "";
      Integer result = 0;
      string s = null;
      Integer i = 0;
      Integer value = 0;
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
        s = SysUtils.IntToStr(FSpeed);
        temp_string = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\"" + " --real ";
        if (FTao)
          temp_string += "--tao ";
        if (SysUtils.Trim(FArtist) != "")
          temp_string = temp_string + "--artist \"" + StripQuotes(SysUtils.Trim(FArtist)) + "\"" + " ";
        if (SysUtils.Trim(FTitle) != "")
          temp_string = temp_string + "--title \"" + StripQuotes(SysUtils.Trim(FTitle)) + "\"" + " ";
        temp_string += "--recursive ";
        temp_string = temp_string + "--speed " + s + " ";
        temp_string = temp_string + "--iso \"" + StripQuotes(FVolume) + "\"" + " ";
        if (FContinueSession > -1)
          temp_string = temp_string + "--import \"" + SysUtils.IntToStr(FContinueSession) + "\"" + " ";
        if (FSpeedTest)
          temp_string += "--speedtest ";
        if (FCloseSession)
          temp_string += "--close_session ";
        if (FDetectNonEmptyDisk)
          temp_string += "--detect_non_empty_disk ";
        if (FUnderrunProtection)
          temp_string += "--underrun_prot ";
        if (FDisableEject)
          temp_string += "--disable_eject ";
        if (FVerify)
          temp_string += "--verify ";
        if (FDVD)
          temp_string += "--dvd ";
        for (value = 0; value <= FFiles.Count - 1; value++)
          if (SysUtils.FileExists(FFiles[value]) || SysUtils.DirectoryExists(FFiles[value]))
            temp_string = temp_string + "\"" + StripQuotes(FFiles[value]) + "\" ";
        if (ForceEraseDisk)
          temp_string += "--force_erase_disk ";
        if (FSynchronous)
        {
          i = ExecuteAndWait(temp_string, BoolToIntNeg(FHideNeroCmd));
          if (i == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, i);
        }
        else
          Windows.WinExec(temp_string, (uint)BoolToIntNeg(FHideNeroCmd));
        result = i;
      }
        
      return result;
    }
    public Integer BurnAudio(char Drive)
    {
      var temp_string = "";
      Integer result = 0;
      string s = null;
      Integer i = 0;
      Integer value = 0;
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
        s = SysUtils.IntToStr(FSpeed);
        temp_string = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\"" + " --real ";
        if (FTao)
          temp_string += "--tao ";
        if (SysUtils.Trim(FArtist) != "")
          temp_string = temp_string + "--artist \"" + StripQuotes(SysUtils.Trim(FArtist)) + "\"" + " ";
        if (SysUtils.Trim(FTitle) != "")
          temp_string = temp_string + "--title \"" + StripQuotes(SysUtils.Trim(FTitle)) + "\"" + " ";
        temp_string += "--recursive ";
        temp_string = temp_string + "--speed " + s + " ";
        if (FDisableEject)
          temp_string += "--disable_eject ";
        temp_string = temp_string + "--audio" + " ";
        for (value = 0; value <= FFiles.Count - 1; value++)
          if (SysUtils.FileExists(FFiles[value]) || SysUtils.DirectoryExists(FFiles[value]))
            temp_string = temp_string + "\"" + StripQuotes(FFiles[value]) + "\" ";
        if (FSynchronous)
        {
          i = ExecuteAndWait(temp_string, BoolToIntNeg(FHideNeroCmd));
          if (i == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, i);
        }
        else
          Windows.WinExec(temp_string, (uint)BoolToIntNeg(FHideNeroCmd));
        result = i;
      }
        
      return result;
    }
    public Integer BurnVideo(char Drive)
    {
      var temp_string = "";
      Integer result = 0;
      string s = null;
      Integer i = 0;
      Integer value = 0;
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
        s = SysUtils.IntToStr(FSpeed);
        temp_string = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\"" + " --real ";
        if (FTao)
          temp_string += "--tao ";
        if (FDisableEject)
          temp_string += "--disable_eject ";
        temp_string += "--videocd ";
        temp_string += "--recursive ";
        temp_string = temp_string + "--speed " + s + " ";
        if (FSpeedTest)
          temp_string += "--speedtest ";
        if (FCloseSession)
          temp_string += "--close_session ";
        for (value = 0; value <= FFiles.Count - 1; value++)
          if (SysUtils.FileExists(FFiles[value]) || SysUtils.DirectoryExists(FFiles[value]))
            temp_string = temp_string + "\"" + StripQuotes(FFiles[value]) + "\" ";
        if (ForceEraseDisk)
          temp_string += "--force_erase_disk ";
        if (FSynchronous)
        {
          i = ExecuteAndWait(temp_string, BoolToIntNeg(FHideNeroCmd));
          if (i == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, i);
        }
        else
          Windows.WinExec(temp_string, (uint)BoolToIntNeg(FHideNeroCmd));
        result = i;
      }
        
      return result;
    }
    public Integer BurnSuperVideo(char Drive)
    {
      var temp_string = "";
      Integer result = 0;
      string s = null;
      Integer i = 0;
      Integer value = 0;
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
        s = SysUtils.IntToStr(FSpeed);
        temp_string = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\"" + " --real ";
        if (FTao)
          temp_string += "--tao ";
        if (FDisableEject)
          temp_string += "--disable_eject ";
        temp_string += "--svideocd ";
        temp_string += "--recursive ";
        temp_string = temp_string + "--speed " + s + " ";
        if (FSpeedTest)
          temp_string += "--speedtest ";
        if (FCloseSession)
          temp_string += "--close_session ";
        for (value = 0; value <= FFiles.Count - 1; value++)
          if (SysUtils.FileExists(FFiles[value]) || SysUtils.DirectoryExists(FFiles[value]))
            temp_string = temp_string + "\"" + StripQuotes(FFiles[value]) + "\" ";
        if (ForceEraseDisk)
          temp_string += "--force_erase_disk ";
        if (FSynchronous)
        {
          i = ExecuteAndWait(temp_string, BoolToIntNeg(FHideNeroCmd));
          if (i == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, i);
        }
        else
          Windows.WinExec(temp_string, (uint)BoolToIntNeg(FHideNeroCmd));
        result = i;
      }
        
      return result;
    }
    public Integer BurnDVDVideo(char Drive)
    {
      var temp_string = "";
      Integer result = 0;
      string s = null;
      Integer i = 0;
      Integer value = 0;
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
        s = SysUtils.IntToStr(FSpeed);
        temp_string = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\"" + " --real ";
        if (FTao)
          temp_string += "--tao ";
        if (SysUtils.Trim(FArtist) != "")
          temp_string = temp_string + "--artist \"" + StripQuotes(SysUtils.Trim(FArtist)) + "\"" + " ";
        if (SysUtils.Trim(FTitle) != "")
          temp_string = temp_string + "--title \"" + StripQuotes(SysUtils.Trim(FTitle)) + "\"" + " ";
        temp_string += "--recursive ";
        temp_string = temp_string + "--speed " + s + " ";
        temp_string = temp_string + "--iso \"" + StripQuotes(FVolume) + "\"" + " ";
        if (FSpeedTest)
          temp_string += "--speedtest ";
        if (FCloseSession)
          temp_string += "--close_session ";
        if (FDetectNonEmptyDisk)
          temp_string += "--detect_non_empty_disk ";
        if (FUnderrunProtection)
          temp_string += "--underrun_prot ";
        if (FDisableEject)
          temp_string += "--disable_eject ";
        if (FVerify)
          temp_string += "--verify ";
        temp_string += "--dvd ";
        temp_string += "--create_iso_fs ";
        temp_string += "--create_udf_fs ";
        temp_string += "--iso-no-joliet ";
        temp_string += "--dvdvideo_realloc ";
        for (value = 0; value <= FFiles.Count - 1; value++)
          if (SysUtils.FileExists(FFiles[value]) || SysUtils.DirectoryExists(FFiles[value]))
            temp_string = temp_string + "\"" + StripQuotes(FFiles[value]) + "\" ";
        if (ForceEraseDisk)
          temp_string += "--force_erase_disk ";
        if (FSynchronous)
        {
          i = ExecuteAndWait(temp_string, BoolToIntNeg(FHideNeroCmd));
          if (i == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, i);
        }
        else
          Windows.WinExec(temp_string, (uint)BoolToIntNeg(FHideNeroCmd));
        result = i;
      }
        
      return result;
    }
    public Integer Erase(char Drive, bool FullErase = false)
    {
      var temp_string = "";
      Integer result = 0;
      Integer i = 0;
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
        temp_string = "\"" + NeroCmdLocation + "\" --erase ";
        if (FullErase)
          temp_string += " --entire ";
        temp_string = temp_string + "--drivename \"" + Drive + "\"";
        if (FSynchronous)
        {
          i = ExecuteAndWait(temp_string, BoolToIntNeg(FHideNeroCmd));
          if (i == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, i);
        }
        else
          Windows.WinExec(temp_string, (uint)BoolToIntNeg(FHideNeroCmd));
        result = i;
      }
        
      return result;
    }
    public Integer BurnImage(string FileName, char Drive)
    {
      var temp_string = "";
      Integer result = 0;
      string s = null;
      Integer i = 0;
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
        if (FShowMessages)
          Dialogs.MessageDlg("Image file not found.\"", TMsgDlgType.mtError, OkButton, 0);
        result = -3;
      }
        
      else
      {
        s = SysUtils.IntToStr(FSpeed);
        temp_string = "\"" + NeroCmdLocation + "\" --write --drivename \"" + Drive + "\"" + " --real ";
        if (FTao)
          temp_string += "--tao ";
        if (FDVD)
          temp_string += "--dvd ";
        temp_string = temp_string + "--image \"" + StripQuotes(FileName) + "\" ";
        temp_string = temp_string + "--speed " + s + " ";
        if (FSpeedTest)
          temp_string += "--speedtest ";
        if (FCloseSession)
          temp_string += "--close_session ";
        if (FDetectNonEmptyDisk)
          temp_string += "--detect_non_empty_disk ";
        if (FUnderrunProtection)
          temp_string += "--underrun_prot ";
        if (FDisableEject)
          temp_string += "--disable_eject ";
        if (ForceEraseDisk)
          temp_string += "--force_erase_disk ";
        if (FSynchronous)
        {
          i = ExecuteAndWait(temp_string, BoolToIntNeg(FHideNeroCmd));
          if (i == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, i);
        }
        else
          Windows.WinExec(temp_string, (uint)BoolToIntNeg(FHideNeroCmd));
        result = i;
      }
        
      return result;
    }
    public Integer Eject(char Drive)
    {
      var temp_string = "";
      Integer result = 0;
      Integer i = 0;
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
        temp_string = "\"" + NeroCmdLocation + "\" --eject ";
        temp_string = temp_string + "--drivename \"" + Drive + "\"";
        if (FSynchronous)
        {
          i = ExecuteAndWait(temp_string, BoolToIntNeg(FHideNeroCmd));
          if (i == 0)
          {
            if (FOnSuccess != null)
              FOnSuccess(this);
          }
          else
            if (FOnError != null)
            FOnError(this, i);
        }
        else
          Windows.WinExec(temp_string, (uint)BoolToIntNeg(FHideNeroCmd));
        result = i;
      }
        
      return result;
    }
    [System.ComponentModel.Browsable(true)]
    public string Artist
    {
      get
      {
        string result = "";
        result = FArtist;
        return result;
      }
      set
      {
        FArtist = value;
      }
    }
    [System.ComponentModel.DefaultValue(-1)]
    [System.ComponentModel.Browsable(true)]
    public Integer ContinueSession
    {
      get
      {
        Integer result = 0;
        result = FContinueSession;
        return result;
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
        string result = "";
        result = FTitle;
        return result;
      }
      set
      {
        FTitle = value;
      }
    }
    [System.ComponentModel.Browsable(true)]
    public TStrings Files
    {
      get
      {
        TStrings result = null;
        result = FFiles;
        return result;
      }
      set
      {
        SetFiles(value);
      }
    }
    [System.ComponentModel.Browsable(true)]
    public string VolumeLabel
    {
      get
      {
        string result = "";
        result = FVolume;
        return result;
      }
      set
      {
        FVolume = value;
      }
    }
    [System.ComponentModel.Browsable(true)]
    public ushort Speed
    {
      get
      {
        ushort result = 0;
        result = FSpeed;
        return result;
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
        bool result = false;
        result = FDisableEject;
        return result;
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
        bool result = false;
        result = FUnderrunProtection;
        return result;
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
        bool result = false;
        result = FDetectNonEmptyDisk;
        return result;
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
        bool result = false;
        result = FVerify;
        return result;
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
        bool result = false;
        result = FSpeedTest;
        return result;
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
        bool result = false;
        result = FTao;
        return result;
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
        bool result = false;
        result = FForceEraseDisk;
        return result;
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
        bool result = false;
        result = FCloseSession;
        return result;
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
        bool result = false;
        result = FDVD;
        return result;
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
        TDiskType result = TDiskType.dtData;
        result = FDiskType;
        return result;
      }
      set
      {
        FDiskType = value;
      }
    }
    [System.ComponentModel.DefaultValue((short)0)]
    [System.ComponentModel.Browsable(true)]
    public bool Synchronous
    {
      get
      {
        bool result = false;
        result = FSynchronous;
        return result;
      }
      set
      {
        FSynchronous = value;
      }
    }
    [System.ComponentModel.DefaultValue((short)0)]
    [System.ComponentModel.Browsable(true)]
    public bool HideNeroCmd
    {
      get
      {
        bool result = false;
        result = FHideNeroCmd;
        return result;
      }
      set
      {
        FHideNeroCmd = value;
      }
    }
    [System.ComponentModel.DefaultValue((short)(-1))]
    [System.ComponentModel.Browsable(true)]
    public bool ShowMessages
    {
      get
      {
        bool result = false;
        result = FShowMessages;
        return result;
      }
      set
      {
        FShowMessages = value;
      }
    }
    public TErrorEvent get_OnError()
    {
      TErrorEvent result = null;
      result = FOnError;
      return result;
    }
    public void set_OnError(TErrorEvent Value)
    {
      FOnError = Value;
    }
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
      TNotifyEvent result = null;
      result = FOnSuccess;
      return result;
    }
    public void set_OnSuccess(TNotifyEvent Value)
    {
      FOnSuccess = Value;
    }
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
    static TObmeRix()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObmeRix.Units.ObmeRix).TypeHandle);
    }
  }

}
