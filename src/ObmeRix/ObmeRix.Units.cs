/*
 * Declares native kernel32 and user32 entry points for starting processes, waiting on them,
 * reading exit codes, closing handles, querying drive types, running commands and finding windows.
 * It also exposes a hook that registers the TObmeRix component, a disk-type enum and an
 * error-callback delegate. Handles that CreateProcess returns in the process information structure
 * are later passed to WaitForSingleObject, GetExitCodeProcess and CloseHandle.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Windows;
using BorlandVcl = Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
	internal sealed class Windows
	{
		/// <summary>
		/// Returns nonzero on success; SetLastError lets callers read the failure code through
		/// Marshal.GetLastWin32Error.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall, BestFitMapping = true, ThrowOnUnmappableChar = false)]
		internal static extern LongBool CloseHandle([THandle] IntPtr hObject);

		/// <summary>
		/// With CharSet.Auto and ExactSpelling false, the marshaler binds to the A or W export. The
		/// command line is a StringBuilder because the Unicode variant may write into that buffer.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall, BestFitMapping = true, ThrowOnUnmappableChar = false, EntryPoint = "CreateProcess")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern LongBool CreateProcess(string lpApplicationName, StringBuilder lpCommandLine, [In] ref _SECURITY_ATTRIBUTES lpProcessAttributes, [In] ref _SECURITY_ATTRIBUTES lpThreadAttributes, LongBool bInheritHandles, uint dwCreationFlags, string lpEnvironment, string lpCurrentDirectory, [In] ref _STARTUPINFO lpStartupInfo, out _PROCESS_INFORMATION lpProcessInformation);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall, BestFitMapping = true, ThrowOnUnmappableChar = false)]
		internal static extern uint GetDriveType(string lpRootPathName);

		/// <summary>
		/// While the process is still running, the exit code reads STILL_ACTIVE (259) rather than a
		/// real result.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall, BestFitMapping = true, ThrowOnUnmappableChar = false)]
		internal static extern LongBool GetExitCodeProcess([THandle] IntPtr hProcess, out uint lpExitCode);

		/// <summary>
		/// Returns 0 when the handle is signaled; uint.MaxValue (INFINITE) waits without a timeout.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall, BestFitMapping = true, ThrowOnUnmappableChar = false)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern uint WaitForSingleObject([THandle] IntPtr hHandle, uint dwMilliseconds);

		/// <summary>
		/// The string is marshaled as ANSI; results above 31 mean success.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.Winapi, BestFitMapping = true, ThrowOnUnmappableChar = false)]
		internal static extern uint WinExec(string lpCmdLine, uint uCmdShow);

		/// <summary>
		/// Either argument may be null to match any value; a zero handle means no window matched.
		/// </summary>
		[DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall, BestFitMapping = true, ThrowOnUnmappableChar = false)]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
	}
}

namespace ObmeRix.Units
{
	public sealed class ObmeRix
	{
		public const sbyte ErrUINT = -1;

		public static void Register()
		{
			// Passes the component's metaclass to the VCL registry under the category string given
			// here.
			BorlandVcl.Classes.RegisterComponents("Pelnotix Soft", new _TClass[] { TObmeRix.MetaClass.Instance });
		}
	}
}

namespace ObmeRix
{
	/// <summary>
	/// Byte-backed, so the values run 0 through 4 in declaration order.
	/// </summary>
	[TUnitName("ObmeRix")]
	public enum TDiskType : byte
	{
		dtData,
		dtAudio,
		dtVideo,
		dtSuperVideo,
		dtDVDVideo
	}

	[TUnitName("ObmeRix")]
	public delegate void TErrorEvent(object Sender, int ErrorCode);
}
