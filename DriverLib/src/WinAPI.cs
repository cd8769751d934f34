using System;
using System.Runtime.InteropServices;

namespace DriverLib
{
	/// <summary>
	/// Wraps Win32 system API calls in a managed environment.
	/// </summary>
	public sealed class WinAPI
	{
		/// <summary>
		/// Win32 error codes.
		/// </summary>
		public enum ErrorCode
		{
			NO_ERROR = 0,
			ERROR_NO_MORE_ITEMS = 259,
		};
				
		#region Win32 system API

		/// <summary>
		/// Returns the last Win32 error code recorded by the SetLastError imports,
		/// read through Marshal.GetLastWin32Error.
		/// </summary>
		public static ErrorCode GetLastError()
		{
			return (ErrorCode)Marshal.GetLastWin32Error();
		}
		
		[DllImport("Kernel32.dll", EntryPoint="ReadFile", SetLastError=true)] public static extern unsafe uint
		ReadFile( IntPtr hFile, byte *lpBuffer, uint nNumberOfBytesToRead, uint *lpNumberOfBytesRead, IntPtr lpOverlapped );
		
		[DllImport("Kernel32.dll", EntryPoint="WriteFile", SetLastError=true)] public static extern unsafe uint
		WriteFile( IntPtr hFile, byte *lpBuffer, uint nNumberOfBytesToWrite, uint *lpNumberOfBytesWritten, IntPtr lpOverlapped );
		
		[DllImport("Kernel32.dll", EntryPoint="CloseHandle", SetLastError=true)] public static extern uint
		CloseHandle( IntPtr hObject );
		
		#endregion

		/// <summary>
		/// The exception, thrown by WinAPI.Check family of methods.
		/// </summary>
		public class Exception: System.SystemException
		{
			/// <summary>
			/// Just a basic constructor.
			/// </summary>
			public Exception()
			{
			}

			/// <summary>
			/// Simplest constructing with a text string.
			/// </summary>
			/// <param name="text">Error description text.</param>
			public Exception( string text )
				: base( text )
			{
			}

			/// <summary>
			/// Used for cascade exception composition
			/// </summary>
			/// <param name="text">Error description string</param>
			/// <param name="innerException">Causing error</param>
			public Exception( string text, WinAPI.Exception innerException )
				: base( text, innerException )
			{
			}
		}

		/// <summary>
		/// INVALID_HANDLE_VALUE (-1); a zero handle is not treated as failure by Check(IntPtr).
		/// </summary>
		public static readonly IntPtr InvalidHandle = new IntPtr(-1);



		/// <summary>
		/// Static class; instance construction disallowed.
		/// </summary>
		private WinAPI()
		{
		}

		/// <summary>
		/// Throws a specific Exception if the last error code indicates any error.
		/// </summary>
		public static void CheckLastError()
		{
			Check( GetLastError() );
		}

		public static void Check( ErrorCode err )
		{
			if (err != ErrorCode.NO_ERROR)
			{
				// The message gives the enum name for known codes and the plain number for the
				// rest.
				throw new Exception("System error #" + err);
			}
		}

		public static void Check( bool result )
		{
			if (result == false)
			{
				// A failed call whose last error reads as NO_ERROR passes without throwing.
				CheckLastError();
			}
		}

		public static void Check( uint result )
		{
			Check(result != 0);
		}
		
		public static void Check( IntPtr result )
		{
			Check(result != InvalidHandle);
		}


	}
	
}
