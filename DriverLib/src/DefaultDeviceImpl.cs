/*
 * Concrete Device that opens its path with CreateFileA and wraps the returned handle in a
 * DeviceStream; it is built either from enumerated SetupAPI data or from a bare path with an empty
 * handle and GUIDs.
 */
using System;
using System.Runtime.InteropServices;

namespace DriverLib
{
	/// <summary>
	/// Generates instances of basic devices. This implementation accepts any device.
	/// </summary>
	public class DefaultDeviceImpl: Device
	{
	
		#region Internal constructors (creation via factory)
		
		internal DefaultDeviceImpl(IntPtr instanceHandle, Guid deviceClass, Guid deviceInterfaceClass, string path, string descr)
			: base( instanceHandle, deviceClass, deviceInterfaceClass, path, descr )
		{
        }

		/// <summary>
		/// A null or empty descr becomes "Custom device".
		/// </summary>
		internal DefaultDeviceImpl( string path, string descr )
			: base( nullPtr, nullGuid, nullGuid, path, (descr == "" || descr == null) ? "Custom device" : descr)
		{
		}
		
		#endregion

		#region Overrides

		public override void Open()
		{
			IntPtr nullPtr = IntPtr.Zero;
			// read/write data access, shared read/write, open existing
			IntPtr ret = CreateFileA(path, 3,
									   3,
									   nullPtr, 3, 0, nullPtr);
			// Throws WinAPI.Exception when the handle is InvalidHandle and a last error is set.
			WinAPI.Check(ret);

			stream = new DeviceStream(ret);
		}
		
		#endregion
		
		#region Static members
		
		static private IntPtr nullPtr = IntPtr.Zero;
		static private Guid nullGuid = new Guid(new byte[16]);
		
		#endregion
		
	}

}
