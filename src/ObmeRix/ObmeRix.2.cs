using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.ActiveX;
using Borland.Vcl.Buttons;
using Borland.Vcl.Classes;
using Borland.Vcl.Consts;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Registry;
using Borland.Vcl.RTLConsts;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using Borland.Vcl.WinUtils;
using Borland.Vcl.FileCtrl;
using Borland.Vcl.Variants;

namespace ObmeRix
{
  public class Unit
  {
    public const sbyte ErrUINT = -1;

    public static void Register()
    {
      Borland.Vcl.Classes.Unit.RegisterComponents("Pelnotix Soft", new Borland.Delphi.System._TClass[] {
        new Borland.Delphi.System._TClass(typeof(TObmeRix).TypeHandle)});
    }
    static Unit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Delphi.System.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.SysUtils.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Classes.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Registry.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Windows.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Dialogs.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Forms.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.FileCtrl.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.
        Vcl.Variants.Unit).TypeHandle);
      ObmeRix();
    }
    public static void ObmeRix()
    {
    }
  }
  // The members of TObmeRix that 1.72 uses and that 1.71 (Nero/ObmeRix/ObmeRix.cs) held.
  public partial class TObmeRix
  {
        private double FVersion;
        private bool FRegistered;
        private String NeroCmdLocation;
        private String FArtist;
        private String FTitle;
        private String FVolume;
        private int FContinueSession;
        private TStrings FFiles;
        private ushort FSpeed;
        private bool FDisableEject;
        private bool FUnderrunProtection;
        private bool FDetectNonEmptyDisk;
        private bool FVerify;
        private bool FSpeedTest;
        private bool FTao;
        private bool FForceEraseDisk;
        private bool FCloseSession;
        private bool FDVD;
        private TDiskType FDiskType;
        private bool FSynchronous;
        private bool FHideNeroCmd;
        private bool FShowMessages;
        private TErrorEvent FOnError;
        private TNotifyEvent FOnSuccess;

        protected bool Disposed_ = false;


    protected internal String GetNeroCmdLocation()
    {
        String result = "";

        TRegistry Reg;
        try 
            {
              Reg = new TRegistry();
              Reg.RootKey = Borland.Vcl.Windows.Unit.HKEY_CURRENT_USER;
              Reg.OpenKey(@"Software\ahead\Nero - Burning Rom\General", true);
              result = Reg.ReadString("RegisteredTypesNeroPath");
              Reg.CloseKey();
              Reg.Free();
            }
        catch (Exception)
            {
              result = "";
            }

        result = CutFileName(result) + "NeroCmd.exe";
        if (Borland.Vcl.SysUtils.Unit.FileExists(result)) return result;
        else return "";
    }

        internal bool RunningInTheIDE()
        {
            bool result = false;

            result = (Borland.Vcl.Units.Windows.FindWindow("TAppBuilder", null) != IntPtr.Zero);

            return result;
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public class MetaClass : TClass
        {
            public static MetaClass Instance;

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TObmeRix).TypeHandle;
            }

            static MetaClass()
            {
                Instance = new MetaClass();

                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TObmeRix).TypeHandle);
            }

            public virtual object NewInstance(System.ComponentModel.Component AOwner)
            {
                return new TObmeRix(AOwner);
            }
        } // end of class MetaClass
  }
}
