/*
 * Holds the private state of the TObmeRix component: burn settings such as speed, disk type and
 * session options, the file list, and the error and success events. It also reads the location of
 * an external command-line executable from the registry, detects whether a window of class
 * TAppBuilder exists, and provides a metaclass that creates TObmeRix instances with an owner.
 */
using System;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Registry;

namespace ObmeRix
{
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


    /// <summary>
    /// Reads the path value under the current user's key and passes it through CutFileName with the
    /// executable name appended. It returns that path only if the file exists, and an empty string
    /// otherwise.
    /// </summary>
    protected internal String GetNeroCmdLocation()
    {
        String result = "";

        TRegistry Reg = new TRegistry();
        try 
            {
              Reg.RootKey = Borland.Vcl.Windows.Unit.HKEY_CURRENT_USER;
              // Passing true lets OpenKey create the key if it is missing. Any exception from
              // opening or reading leaves the result empty, and the key is always closed and
              // freed.
              Reg.OpenKey(@"Software\ahead\Nero - Burning Rom\General", true);
              result = Reg.ReadString("RegisteredTypesNeroPath");
            }
        catch (Exception)
            {
              result = "";
            }
        finally
            {
              Reg.CloseKey();
              Reg.Free();
            }

        result = CutFileName(result) + "NeroCmd.exe";
        if (Borland.Vcl.SysUtils.Unit.FileExists(result)) return result;
        else return "";
    }

        internal bool RunningInTheIDE()
        {
            bool result = false;

            // FindWindow is called with a class name and no title. The result is true whenever any
            // top-level window of class TAppBuilder exists.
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

            /// <summary>
            /// Instance is created first, and then TObmeRix's class constructor is forced to run.
            /// NewInstance builds a TObmeRix with the given owner.
            /// </summary>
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
