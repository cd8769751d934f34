/*
 * Exposes an open Win32 handle as a forward-only, unseekable Stream. Read and Write pin the
 * caller's array and call ReadFile and WriteFile synchronously with no OVERLAPPED structure,
 * raising WinAPI.Exception on failure. Length and Position always report 0, and every seek
 * operation throws. The stream closes the handle once, on Dispose or Close.
 */
using System;
using System.IO;

namespace DriverLib
{
	/// <summary>
	/// Provides stream-like behavior on device via device handle.
	/// </summary>
	
	public class DeviceStream: System.IO.Stream
	{
		private IntPtr handle;
		/// <summary>
		/// Every seek-related member throws this one shared exception instance.
		/// </summary>
		static private Exception canNotSeek = new IOException("Can not seek in driver stream.");
		
		private static IntPtr nullPtr = IntPtr.Zero;

		public DeviceStream(IntPtr handle)
		{
			this.handle = handle;
		}

		#region Accessors
		
		public IntPtr Handle
		{
			get
			{
				return handle;
			}
		}
		
		#endregion


		public override void Flush()
		{
			// no-op
		}

		public override bool CanRead
		{
			get
			{
				return true;
			}
		}
	
		public override bool CanSeek
		{
			get
			{
				return false;
			}
		}
	
		public override bool CanWrite
		{
			get
			{
				return true;
			}
		}


		public override long Length
		{
			get
			{
				return 0;
			}
		}

		public override long Position
		{
			get
			{
				return 0;
			}
			set
			{
				throw canNotSeek;
			}
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw canNotSeek;
		}
	
		public override void SetLength(long value)
		{
			throw canNotSeek;
		}

		public override unsafe int Read( byte[] buffer, int offset, int count )
		{
			// Bounds check: with a 64-byte buffer, offset 60 and count 8 give 68, so it throws.
			if (offset + count > buffer.Length)
			{
				throw new IndexOutOfRangeException();
			}
			
			uint count_t;

			fixed( byte* pBuffer = buffer )
			{
				byte* actual_pointer = pBuffer + offset;

				WinAPI.Check( WinAPI.ReadFile( handle, actual_pointer, (uint)count, &count_t, nullPtr ) != 0 );
				// The number of bytes actually read can be fewer than count.
				return (int)count_t;
			}
		}
	
		public override unsafe void Write( byte[] buffer, int offset, int count )
		{
			if (offset + count > buffer.Length)
			{
				throw new IndexOutOfRangeException();
			}

			uint count_t;

			fixed( byte* pBuffer = buffer )
			{
				byte* actual_pointer = pBuffer + offset;

				WinAPI.Check( WinAPI.WriteFile( handle, actual_pointer, (uint)count, &count_t, nullPtr ) != 0 );
			}
		}

		/// <summary>
		/// This "new" method hides Stream.Dispose; Close and using blocks on Stream reach
		/// it through Dispose(bool), and the handle field is reset after closing.
		/// </summary>
		public new void Dispose()
		{
			if (handle != IntPtr.Zero)
			{
				WinAPI.CloseHandle( handle );
				handle = IntPtr.Zero;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Closes the handle before the base cleanup runs. Stream.Close reaches this method
			// with disposing true, and the zeroed handle makes repeat calls do nothing.
			Dispose();
			base.Dispose(disposing);
		}
	
	}

}
