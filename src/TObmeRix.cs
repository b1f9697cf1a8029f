/*
 * Drives an external command-line CD writing program from a VCL component: the public properties
 * collect burn options, and the Burn, Erase and WriteImage overloads turn them into one command
 * line and launch it. The constructor reads the recorder list from the per-user registry once,
 * into Recorders, and every action first checks the requested drive name against that list with
 * IsRecorder. Each action then reads the program's install path from the registry, cuts it to its
 * folder with CutFileName and checks that the executable exists. The rest of the class forwards
 * VCL component, persistence and metaclass calls to the TComponentHelper, TPersistentHelper and
 * TObjectHelper routines.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using Borland.Vcl.Classes;
using Borland.Vcl.Registry;
using Borland.Vcl.Windows;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.FileCtrl;
using Borland.Vcl.StdCtrls;
using TComponent = System.ComponentModel.Component;
using TPersistent = System.MarshalByRefObject;
using SysUtils = Borland.Vcl.SysUtils.Unit;
using Dialogs = Borland.Vcl.Dialogs.Unit;
using Windows = Borland.Vcl.Windows.Unit;
using FileCtrl = Borland.Vcl.FileCtrl.Unit;

namespace ObmeRix
{
	public partial class TObmeRix : TComponent, IDisposable, Borland.Vcl.Classes.future.TComponent, Borland.Vcl.Classes.future.TPersistent
	{
		/// <summary>
		/// Used only by Burn: when the trimmed value is not blank, it is passed as --artist with
		/// its double quotes removed. WriteImage ignores it.
		/// </summary>
		[Browsable(true)]
		public string Artist
		{
			get
			{
				return FArtist;
			}
			set
			{
				FArtist=value;
			}
		}

		/// <summary>
		/// Same handling as Artist, passed as --title by Burn only when the trimmed value is not
		/// blank.
		/// </summary>
		[Browsable(true)]
		public string Title
		{
			get
			{
				return FTitle;
			}
			set
			{
				FTitle=value;
			}
		}

		/// <summary>
		/// Setting this goes through SetFiles, so the component keeps its own list object. Burn
		/// passes each entry that is an existing file or folder as a quoted argument.
		/// </summary>
		[Browsable(true)]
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
		/// Passed by Burn as the --iso argument with double quotes removed. The constructor sets it
		/// to "NEW".
		/// </summary>
		[Browsable(true)]
		public string VolumeLabel
		{
			get
			{
				return FVolume;
			}
			set
			{
				FVolume=value;
			}
		}

		/// <summary>
		/// Burn writes the value as a bare number ("--speed 4"). WriteImage adds an x ("--speed
		/// 4x"). The default is 4.
		/// </summary>
		[Browsable(true)]
		public ushort Speed
		{
			get
			{
				return FSpeed;
			}
			set
			{
				FSpeed=value;
			}
		}

		/// <summary>
		/// The boolean options below each add a single switch to the command line when true. Erase
		/// uses none of them.
		/// </summary>
		[Browsable(true)]
		public bool DisableEject
		{
			get
			{
				return FDisableEject;
			}
			set
			{
				FDisableEject=value;
			}
		}

		/// <summary>
		/// The only switch that the constructor turns on by default, so Burn and WriteImage pass
		/// --underrun_prot unless it is cleared.
		/// </summary>
		[Browsable(true)]
		public bool UnderrunProtection
		{
			get
			{
				return FUnderrunProtection;
			}
			set
			{
				FUnderrunProtection=value;
			}
		}

		[Browsable(true)]
		public bool Detect_Non_Empty_CDRW
		{
			get
			{
				return FDetect_Non_Empty_CDRW;
			}
			set
			{
				FDetect_Non_Empty_CDRW=value;
			}
		}

		/// <summary>
		/// Only Burn adds --verify. WriteImage never reads this flag.
		/// </summary>
		[Browsable(true)]
		public bool Verify
		{
			get
			{
				return FVerify;
			}
			set
			{
				FVerify=value;
			}
		}

		[Browsable(true)]
		public bool SpeedTest
		{
			get
			{
				return FSpeedTest;
			}
			set
			{
				FSpeedTest=value;
			}
		}

		/// <summary>
		/// When true, --tao is placed right after --real, ahead of every other option.
		/// </summary>
		[Browsable(true)]
		public bool Tao
		{
			get
			{
				return FTao;
			}
			set
			{
				FTao=value;
			}
		}

		/// <summary>
		/// Burn appends --force_erase_cdrw as the very last token, after the file list. WriteImage
		/// adds it after the other switches.
		/// </summary>
		[Browsable(true)]
		public bool ForceEraseCDRW
		{
			get
			{
				return FForceEraseCDRW;
			}
			set
			{
				FForceEraseCDRW=value;
			}
		}

		[Browsable(true)]
		public bool CloseSession
		{
			get
			{
				return FCloseSession;
			}
			set
			{
				FCloseSession=value;
			}
		}

		/// <summary>
		/// Assign copies the strings into FFiles, so later changes to the caller's list do not
		/// affect this component. A null value leaves the current list unchanged.
		/// </summary>
		internal void SetFiles(TStrings Value)
		{
			if ((Value!=null)) FFiles.Assign(Value);
		}

		/// <summary>
		/// Returns the path up to and including its last backslash. For example, "C:\A\b.exe" scans
		/// back from length 10 to i=5, where s[4] is '\', and gives "C:\A\". A null or empty
		/// string, or one with no backslash, gives "".
		/// </summary>
		internal string CutFileName(string s)
		{
			int i;

			i=(s==null ? 0 : s.Length);
			if (i>=1)
				do
				{
					// Stopping here leaves i one past the backslash, so the Substring below keeps
					// the backslash and a file name can be appended directly.
					if (s[i-1]=='\\') break;;
					i=i-1;
				} while (!(i==0));
			// i reaches 0 only when no backslash was found.
			return (i==0 ? "" : s.Substring(0,i));
		}

		/// <summary>
		/// Quoted option values are wrapped in double quotes on the command line, so any quotes
		/// inside them are stripped. For example, My "Best" becomes My Best. Null becomes "".
		/// </summary>
		internal string RemoveQuotes(string s)
		{
			if (s==null) return "";
			return s.Replace("\"","");
		}

		/// <summary>
		/// Sets the option defaults and fills Recorders from the registry. The list is not reread
		/// later, so recorders added afterwards are not seen by IsRecorder.
		/// </summary>
		public TObmeRix(TComponent AOwner)
		{
			TComponentHelper.Create(this,AOwner);
			// While this stays false, every Burn, Erase and WriteImage call shows an information
			// dialog before going on.
			FRegistered=false;
			FSpeed=4;
			FVolume="NEW";
			FDisableEject=false;
			FArtist="";
			FTitle="";
			FUnderrunProtection=true;
			FDetect_Non_Empty_CDRW=false;
			FTao=false;
			FForceEraseCDRW=false;
			FVerify=false;
			FSpeedTest=false;
			FCloseSession=false;
			FFiles=new TStringList();
			Recorders=new TStringList();
			var Reg=new TRegistry();
			Reg.RootKey=Windows.HKEY_CURRENT_USER;
			// Passing true creates the key if it is missing, so a machine without the program ends
			// up with an empty Recorders list rather than an open failure.
			Reg.OpenKey("Software\\ahead\\Nero - Burning Rom\\Recorder",true);
			// Each subkey name under the recorder key is taken as one drive name. This list is
			// what IsRecorder and the index overloads use.
			Reg.GetKeyNames(Recorders);
			Reg.CloseKey();
			Reg.Free();;
		}

		/// <summary>
		/// Disposed_ guards against a second call freeing the two lists twice.
		/// </summary>
		public virtual void Dispose()
		{
			if (!(Disposed_))
			{
				FFiles.Free();
				Recorders.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Reads the Name value under the recorder key each time it is called, trimmed. Burn(),
		/// Erase(), WriteImage(FileName) and IsDefaultRecorder depend on it.
		/// </summary>
		public string DefaultRecorder()
		{
			string result;
			var Reg=new TRegistry();
			Reg.RootKey=Windows.HKEY_CURRENT_USER;
			Reg.OpenKey("Software\\ahead\\Nero - Burning Rom\\Recorder",true);
			result=SysUtils.Trim(Reg.ReadString("Name"));
			Reg.CloseKey();
			Reg.Free();;
			return result;
		}

		/// <summary>
		/// Validates the drive, locates the executable, builds a write command for FFiles with the
		/// current options and starts it. Each failure is reported with a modal dialog instead of
		/// an exception.
		/// </summary>
		public void Burn(string RecorderName)
		{
			int i;
			int j;
			TRegistry Reg;
			string NeroCmdLine;
			string Speed;
			string NeroPath;

			if (!IsRecorder(RecorderName))
				Dialogs.MessageDlg("Invalid Recorder.",TMsgDlgType.mtError,(TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK),0);
			else
			{
				// This dialog is informational only. Execution continues with the burn afterwards.
				if (!(FRegistered))
					Dialogs.MessageDlg("ObmeRix - Demo version by Pelnotix Soft.",TMsgDlgType.mtInformation,(TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK),0);
				Reg=new TRegistry();
				Reg.RootKey=Windows.HKEY_CURRENT_USER;
				Reg.OpenKey("Software\\ahead\\Nero - Burning Rom\\General",true);
				// The stored value is a full path that includes a file name. CutFileName keeps its
				// folder so the command-line executable's name can be appended.
				NeroPath=Reg.ReadString("RegisteredTypesNeroPath");
				Reg.CloseKey();
				Reg.Free();;
				NeroPath=CutFileName(NeroPath)+"NeroCmd.exe";
				if (!(SysUtils.FileExists(NeroPath)))
					Dialogs.MessageDlg("To write CDs you need \"Nero CD Burner\".\n\rPlease install it first !!!",TMsgDlgType.mtError,(TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK),0);
				else
				{
					Speed=SysUtils.IntToStr(FSpeed);
					// For example, drive "X" with defaults gives: <path> --write --drivename "X"
					// --real --recursive --speed 4 --iso "NEW" --underrun_prot, followed by the
					// quoted files.
					NeroCmdLine=NeroPath+" --write --drivename \""+RecorderName+"\" --real ";
					if (FTao)
						NeroCmdLine=NeroCmdLine+"--tao ";
					if (SysUtils.Trim(FArtist)!="")
						NeroCmdLine=NeroCmdLine+"--artist \""+RemoveQuotes(SysUtils.Trim(FArtist))+"\" ";
					if (SysUtils.Trim(FTitle)!="")
						NeroCmdLine=NeroCmdLine+"--title \""+RemoveQuotes(SysUtils.Trim(FTitle))+"\" ";
					// --recursive is always sent, so folder entries in Files are written with
					// their contents.
					NeroCmdLine=NeroCmdLine+"--recursive ";
					NeroCmdLine=NeroCmdLine+"--speed "+Speed+" ";
					NeroCmdLine=NeroCmdLine+"--iso \""+RemoveQuotes(FVolume)+"\" ";
					if (FSpeedTest)
						NeroCmdLine=NeroCmdLine+"--speedtest ";
					if (FCloseSession)
						NeroCmdLine=NeroCmdLine+"--close_session ";
					if (FDetect_Non_Empty_CDRW)
						NeroCmdLine=NeroCmdLine+"--detect_non_empty_cdrw ";
					if (FUnderrunProtection)
						NeroCmdLine=NeroCmdLine+"--underrun_prot ";
					if (FDisableEject)
						NeroCmdLine=NeroCmdLine+"--disable_eject ";
					if (FVerify)
						NeroCmdLine=NeroCmdLine+"--verify ";
					// Entries that are neither an existing file nor an existing folder are dropped
					// without any message. If none remain, the command carries no file arguments.
					i=0;
					for (j=i;j<=FFiles.Count-1;j++)
					{
						if ((SysUtils.FileExists(FFiles.get_Strings(j))) || (FileCtrl.DirectoryExists(FFiles.get_Strings(j))))
							NeroCmdLine=NeroCmdLine+'\"'+FFiles.get_Strings(j)+"\" ";
					}
					if (ForceEraseCDRW)
						NeroCmdLine=NeroCmdLine+"--force_erase_cdrw";
					// WinExec starts the process and returns. This method does not wait for the
					// burn or read its outcome.
					Windows.WinExec(NeroCmdLine,Windows.SW_SHOWNORMAL);
				}
			}
		}

		/// <summary>
		/// Uses the registry's default drive name. If that name is not one of the Recorders
		/// entries, the "Invalid Recorder." dialog appears.
		/// </summary>
		public void Burn()
		{
			Burn(DefaultRecorder());
		}

		/// <summary>
		/// RecorderIndex must lie within 0..Recorders.Count-1. The name at that index then goes
		/// through the same checks.
		/// </summary>
		public void Burn(int RecorderIndex)
		{
			Burn(Recorders.get_Strings(RecorderIndex));
		}

		/// <summary>
		/// Linear, case-insensitive search of Recorders. Both sides are trimmed and uppercased, so
		/// " drive a" matches "DRIVE A". An empty list always gives false.
		/// </summary>
		public bool IsRecorder(string RecorderName)
		{
			bool result;
			int i;
			int j;

			result=false;
			i=0;
			for (j=i;j<=Recorders.Count-1;j++)
			{
				if (SysUtils.UpperCase(SysUtils.Trim(Recorders.get_Strings(j)))==SysUtils.UpperCase(SysUtils.Trim(RecorderName)))
					{
						result=true;
						break;
					}
			}
			return result;
		}

		/// <summary>
		/// Compares with the same trim and uppercase rules as IsRecorder, but against a fresh
		/// registry read rather than the cached list.
		/// </summary>
		public bool IsDefaultRecorder(string RecorderName)
		{
			bool result;
			result=false;
			if ((SysUtils.UpperCase(SysUtils.Trim(RecorderName)))==(SysUtils.UpperCase(SysUtils.Trim(DefaultRecorder()))))
				result=true;
			return result;
		}

		/// <summary>
		/// Follows the same validation and path lookup as Burn, then sends only --erase and the
		/// drive name. None of the option properties are used.
		/// </summary>
		public void Erase(string RecorderName)
		{
			TRegistry Reg;
			string NeroCmdLine;
			string NeroPath;

			if (!IsRecorder(RecorderName))
				Dialogs.MessageDlg("Invalid Recorder.",TMsgDlgType.mtError,(TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK),0);
			else
			{
				if (!(FRegistered))
					Dialogs.MessageDlg("ObmeRix - Demo version by Pelnotix Soft.",TMsgDlgType.mtInformation,(TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK),0);
				Reg=new TRegistry();
				Reg.RootKey=Windows.HKEY_CURRENT_USER;
				Reg.OpenKey("Software\\ahead\\Nero - Burning Rom\\General",true);
				NeroPath=Reg.ReadString("RegisteredTypesNeroPath");
				Reg.CloseKey();
				Reg.Free();;
				NeroPath=CutFileName(NeroPath)+"NeroCmd.exe";
				if (!(SysUtils.FileExists(NeroPath)))
					Dialogs.MessageDlg("To write CDs you need \"Nero CD Burner\".\n\rPlease install it first !!!",TMsgDlgType.mtError,(TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK),0);
				else
				{
					// The drive name is quoted as given, not trimmed, so it keeps any spaces that
					// IsRecorder ignored.
					NeroCmdLine=NeroPath+" --erase --drivename \""+RecorderName+"\"";
					Windows.WinExec(NeroCmdLine,Windows.SW_SHOWNORMAL);
				}
			}
		}

		public void Erase()
		{
			Erase(DefaultRecorder());
		}

		public void Erase(int RecorderIndex)
		{
			Erase(Recorders.get_Strings(RecorderIndex));
		}

		/// <summary>
		/// Writes an existing image file rather than a file list. The drive is checked first, then
		/// the image's existence, and only then the demo dialog and the executable lookup.
		/// </summary>
		public void WriteImage(string RecorderName,string FileName)
		{
			TRegistry Reg;
			string Speed;
			string NeroCmdLine;
			string NeroPath;

			if (!IsRecorder(RecorderName))
				Dialogs.MessageDlg("Invalid Recorder.",TMsgDlgType.mtError,(TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK),0);
			else if (!(SysUtils.FileExists(FileName)))
				Dialogs.MessageDlg("The image file does not exist.",TMsgDlgType.mtError,(TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK),0);
			else
			{
				if (!(FRegistered))
					Dialogs.MessageDlg("ObmeRix - Demo version by Pelnotix Soft.",TMsgDlgType.mtInformation,(TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK),0);
				Reg=new TRegistry();
				Reg.RootKey=Windows.HKEY_CURRENT_USER;
				Reg.OpenKey("Software\\ahead\\Nero - Burning Rom\\General",true);
				NeroPath=Reg.ReadString("RegisteredTypesNeroPath");
				Reg.CloseKey();
				Reg.Free();;
				NeroPath=CutFileName(NeroPath)+"NeroCmd.exe";
				if (!(SysUtils.FileExists(NeroPath)))
					Dialogs.MessageDlg("To write CDs you need \"Nero CD Burner\".\n\rPlease install it first !!!",TMsgDlgType.mtError,(TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK),0);
				else
				{
					// Unlike Burn, the speed here carries an "x" suffix, e.g. 4 gives "4x".
					Speed=SysUtils.IntToStr(FSpeed)+"x";
					NeroCmdLine=NeroPath+" --write --drivename \""+RecorderName+"\" --real ";
					if (FTao)
						NeroCmdLine=NeroCmdLine+"--tao ";
					NeroCmdLine=NeroCmdLine+"--image \""+FileName+"\" ";
					NeroCmdLine=NeroCmdLine+"--speed "+Speed+" ";
					if (FSpeedTest)
						NeroCmdLine=NeroCmdLine+"--speedtest ";
					if (FCloseSession)
						NeroCmdLine=NeroCmdLine+"--close_session ";
					if (FDetect_Non_Empty_CDRW)
						NeroCmdLine=NeroCmdLine+"--detect_non_empty_cdrw ";
					if (FUnderrunProtection)
						NeroCmdLine=NeroCmdLine+"--underrun_prot ";
					if (FDisableEject)
						NeroCmdLine=NeroCmdLine+"--disable_eject ";
					if (ForceEraseCDRW)
						NeroCmdLine=NeroCmdLine+"--force_erase_cdrw ";
					Windows.WinExec(NeroCmdLine,Windows.SW_SHOWNORMAL);
				}
			}
		}

		/// <summary>
		/// Writes to the registry's default drive.
		/// </summary>
		public void WriteImage(string FileName)
		{
			WriteImage(DefaultRecorder(),FileName);
		}

		/// <summary>
		/// RecorderIndex must be a valid position in Recorders.
		/// </summary>
		public void WriteImage(int RecorderIndex,string FileName)
		{
			WriteImage(Recorders.get_Strings(RecorderIndex),FileName);
		}

		/// <summary>
		/// Name handling, and the members down to the metaclass, delegate to the VCL helper
		/// routines, which keep component state for this class.
		/// </summary>
		[return: TComponentName]
		protected internal string GetName()
		{
			string result;
			result=TComponentHelper.GetName(this);
			return result;
		}

		[return: TComponentName]
		public string get_Name()
		{
			string result;
			result=GetName();
			return result;
		}

		protected internal virtual void SetName([In][TComponentName] string NewName)
		{
			TComponentHelper.SetName(this,NewName);
		}

		/// <summary>
		/// Explicit interface members forward to the protected virtual versions, so an override in
		/// a subclass is also reached through the interface.
		/// </summary>
		void Borland.Vcl.Classes.future.TComponent.SetName(string NewName)
		{
			this.SetName(NewName);
		}
		public void set_Name([In][TComponentName] string NewName)
		{
			SetName(NewName);
		}

		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}

		/// <summary>
		/// Tag is stored by TComponentHelper, not in a field of this class.
		/// </summary>
		[return: Borland.Vcl.Variants.Variant]
		protected internal object GetTag()
		{
			object result;
			result=TComponentHelper.GetTag(this);
			return result;
		}

		[Browsable(true)]
		[Borland.Vcl.Variants.Variant]
		public object Tag
		{
			[return: Borland.Vcl.Variants.Variant]
			get
			{
				return GetTag();
			}
			[param: Borland.Vcl.Variants.Variant]
			set
			{
				SetTag(value);
			}
		}
		protected internal void SetTag([Borland.Vcl.Variants.Variant] object Value)
		{
			TComponentHelper.SetTag(this,Value);
		}

		protected internal void ChangeName([In][TComponentName] string NewName)
		{
			TComponentHelper.ChangeName(this,NewName);
		}

		/// <summary>
		/// Streaming hooks (DefineProperties, ReadState, WriteState, GetChildren) are passed to the
		/// helper unchanged, so this class adds no streamed data of its own.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this,Filer);
		}

		void Borland.Vcl.Classes.future.TPersistent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		protected internal virtual void GetChildren(TGetChildProc Proc,TComponent Root)
		{
			TComponentHelper.GetChildren(this,Proc,Root);
		}

		void Borland.Vcl.Classes.future.TComponent.GetChildren(TGetChildProc Proc,TComponent Root)
		{
			this.GetChildren(Proc,Root);
		}

		protected internal virtual TComponent GetChildOwner()
		{
			TComponent result;
			result=TComponentHelper.GetChildOwner(this);
			return result;
		}

		TComponent Borland.Vcl.Classes.future.TComponent.GetChildOwner()
		{
			TComponent result;
			result=this.GetChildOwner();
			return result;
		}

		protected internal virtual TComponent GetChildParent()
		{
			TComponent result;
			result=TComponentHelper.GetChildParent(this);
			return result;
		}

		TComponent Borland.Vcl.Classes.future.TComponent.GetChildParent()
		{
			TComponent result;
			result=this.GetChildParent();
			return result;
		}

		/// <summary>
		/// The owner comes from the helper, which holds the AOwner passed to the constructor.
		/// </summary>
		protected internal virtual TPersistent GetOwner()
		{
			TPersistent result;
			result=TComponentHelper.GetOwner(this);
			return result;
		}

		TPersistent Borland.Vcl.Classes.future.TPersistent.GetOwner()
		{
			TPersistent result;
			result=this.GetOwner();
			return result;
		}

		protected internal TComponentSite GetSiteObject()
		{
			TComponentSite result;
			result=TComponentHelper.GetSiteObject(this);
			return result;
		}

		/// <summary>
		/// Event-handler signature so the helper can react when a related object is disposed.
		/// </summary>
		protected internal void HandleDisposed(object Sender,EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this,Sender,Args);
		}

		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}

		void Borland.Vcl.Classes.future.TComponent.Loaded()
		{
			this.Loaded();
		}

		protected internal virtual void Notification(TComponent AComponent,TOperation Operation)
		{
			TComponentHelper.Notification(this,AComponent,Operation);
		}

		void Borland.Vcl.Classes.future.TComponent.Notification(TComponent AComponent,TOperation Operation)
		{
			this.Notification(AComponent,Operation);
		}

		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}

		void Borland.Vcl.Classes.future.TComponent.PaletteCreated()
		{
			this.PaletteCreated();
		}

		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this,Reader);
		}

		void Borland.Vcl.Classes.future.TComponent.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}

		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this,Value);
		}

		protected internal void SetDesigning(bool Value,[DefaultParameterValue(true)]bool SetChildren)
		{
			TComponentHelper.SetDesigning(this,Value,SetChildren);
		}

		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline(this,Value);
		}

		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance(this,Value);
		}

		protected internal virtual void SetChildOrder(TComponent Child,int Order)
		{
			TComponentHelper.SetChildOrder(this,Child,Order);
		}

		void Borland.Vcl.Classes.future.TComponent.SetChildOrder(TComponent Child,int Order)
		{
			this.SetChildOrder(Child,Order);
		}

		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}

		void Borland.Vcl.Classes.future.TComponent.Updating()
		{
			this.Updating();
		}

		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}

		void Borland.Vcl.Classes.future.TComponent.Updated()
		{
			this.Updated();
		}

		protected internal virtual void ValidateRename(TComponent AComponent,[In] string CurName,[In] string NewName)
		{
			TComponentHelper.ValidateRename(this,AComponent,CurName,NewName);
		}

		void Borland.Vcl.Classes.future.TComponent.ValidateRename(TComponent AComponent,string CurName,string NewName)
		{
			this.ValidateRename(AComponent,CurName,NewName);
		}

		protected internal virtual void ValidateContainer(TComponent AComponent)
		{
			TComponentHelper.ValidateContainer(this,AComponent);
		}

		void Borland.Vcl.Classes.future.TComponent.ValidateContainer(TComponent AComponent)
		{
			this.ValidateContainer(AComponent);
		}

		protected internal virtual void ValidateInsert(TComponent AComponent)
		{
			TComponentHelper.ValidateInsert(this,AComponent);
		}

		void Borland.Vcl.Classes.future.TComponent.ValidateInsert(TComponent AComponent)
		{
			this.ValidateInsert(AComponent);
		}

		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this,Writer);
		}

		void Borland.Vcl.Classes.future.TComponent.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		}

		/// <summary>
		/// Public ownership and notification members each make one helper call and add no logic.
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
			bool result;
			result=TComponentHelper.ExecuteAction(this,Action);
			return result;
		}

		public TComponent FindComponent([In] string AName)
		{
			TComponent result;
			result=TComponentHelper.FindComponent(this,AName);
			return result;
		}

		public void FreeNotification(TComponent AComponent)
		{
			TComponentHelper.FreeNotification(this,AComponent);
		}

		public void RemoveFreeNotification(TComponent AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this,AComponent);
		}

		public virtual TComponent GetParentComponent()
		{
			TComponent result;
			result=TComponentHelper.GetParentComponent(this);
			return result;
		}

		public virtual string GetNamePath()
		{
			string result;
			result=TComponentHelper.GetNamePath(this);
			return result;
		}

		public virtual bool HasParent()
		{
			bool result;
			result=TComponentHelper.HasParent(this);
			return result;
		}

		public void InsertComponent(TComponent AComponent)
		{
			TComponentHelper.InsertComponent(this,AComponent);
		}

		public void RemoveComponent(TComponent AComponent)
		{
			TComponentHelper.RemoveComponent(this,AComponent);
		}

		public virtual void SetParentComponent(TComponent Value)
		{
			TComponentHelper.SetParentComponent(this,Value);
		}

		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this,IsSubComponent);
		}

		public virtual bool UpdateAction(TBasicAction Action)
		{
			bool result;
			result=TComponentHelper.UpdateAction(this,Action);
			return result;
		}

		public bool IsImplementorOf([In] object I)
		{
			return TComponentHelper.IsImplementorOf(this,I);
		}

		public bool ReferenceInterface([In] object I,TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this,I,Operation);
		}

		/// <summary>
		/// Static forms act on any component instance passed in, not on this object.
		/// </summary>
		public static void ChangeComponentName(TComponent Instance,[In] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance,NewName);
		}

		public static void SetComponentParent(TComponent Instance,TComponent Parent)
		{
			TComponentHelper.SetComponentParent(Instance,Parent);
		}
		/// <summary>
		/// Copying between persistent objects is left entirely to TPersistentHelper. This class
		/// does not copy its burn options itself.
		/// </summary>
		protected internal virtual void AssignTo(TPersistent Dest)
		{
			TPersistentHelper.AssignTo(this,Dest);
		}

		void Borland.Vcl.Classes.future.TPersistent.AssignTo(TPersistent Dest)
		{
			this.AssignTo(Dest);
		}

		public virtual void Assign(TPersistent Source)
		{
			TPersistentHelper.Assign(this,Source);
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			IDesignerNotify result;
			result=TPersistentHelper.GetRootDesigner(this);
			return result;
		}

		/// <summary>
		/// Free goes through TObjectHelper rather than calling Dispose directly.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public _TClass ClassType()
		{
			_TClass result;
			result=TObjectHelper.ClassType(this);
			return result;
		}

		/// <summary>
		/// Class-level queries take the metaclass instance as Self, in place of a class reference.
		/// </summary>
		public static string ClassName(MetaTObmeRix Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(MetaTObmeRix Self,[In] string Name)
		{
			bool result;
			result=TObjectHelper.ClassNameIs(Self,Name);
			return result;
		}

		[return: TAliasType(typeof(TClass))]
		public static _TClass ClassParent(MetaTObmeRix Self)
		{
			_TClass result;
			result=TObjectHelper.ClassParent(Self);
			return result;
		}

		public static Type ClassInfo(MetaTObmeRix Self)
		{
			Type result;
			result=TObjectHelper.ClassInfo(Self);
			return result;
		}
		#pragma warning disable 169 // Suppress "never used" warning
		public static bool InheritsFrom(MetaTObmeRix Self,_TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self,AClass);
		
		}
		#pragma warning restore 169

		public static MemberInfo MethodAddress(MetaTObmeRix Self,[In] string AName)
		{
			return TObjectHelper.MethodAddress(Self,AName);
		
		}

		public static string MethodName(MetaTObmeRix Self,MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self,ACode);
		
		}

		/// <summary>
		/// Field lookup by name is done by TObjectHelper for this instance.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this,AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this,ref Message);
		}
		#pragma warning disable 169 // Suppress "never used" warning
		/// <summary>
		/// Metaclass for TObmeRix: it lets code that holds a class reference create instances and
		/// query class information.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class MetaTObmeRix : _TClass
		{
			/// <summary>
			/// Virtual constructor hook: builds a TObmeRix with the given owner, which in turn
			/// reads the registry for recorders.
			/// </summary>
			public virtual object Create(TComponent AOwner)
			{
				return new TObmeRix(AOwner);
			}
			public MetaTObmeRix()
			{
				// Records the type handle so the helper routines can resolve which class this
				// metaclass describes.
				FInstanceTypeHandle = typeof(TObmeRix).TypeHandle;
			}
			/// <summary>
			/// Registration work is passed to TComponentHelper with the class and program
			/// identifiers unchanged.
			/// </summary>
			protected internal virtual void UpdateRegistry(bool Register,[In] string ClassID,[In] string ProgID)
			{
				TComponentHelper.UpdateRegistry(this,Register,ClassID,ProgID);
			}
		}
		#pragma warning restore 169
	}
}
