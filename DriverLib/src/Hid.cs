using System;
using System.Runtime.InteropServices;

namespace DriverLib
{
	/// <summary>
	/// HID device attributes, as filled in by HidD_GetAttributes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class HIDD_ATTRIBUTES
	{
		/// <summary>
		/// HidD_GetAttributes needs Size set to sizeof(HIDD_ATTRIBUTES) before the call.
		/// </summary>
		public int	size;
		public ushort	VendorID;
		public ushort	ProductID;
		public ushort	VersionNumber;

		/// <summary>
		/// Basic constructor.
		/// </summary>
		public HIDD_ATTRIBUTES()
		{
			// Sets 10 as the size, while the managed layout is 4+2+2+2 bytes.
			size = 10;
		}
	}

	/// <summary>
	/// Provides access to HID API.
	/// </summary>
	public sealed class Hid
	{
		private IntPtr handle;	// Device handle
		private HIDD_ATTRIBUTES attributes = new HIDD_ATTRIBUTES();

		/// <summary>
		/// Passing a class by value marshals it as an in-only pointer, so the fields filled in by
		/// the call may not be copied back without [Out].
		/// </summary>
		[DllImport("hid.dll", EntryPoint="HidD_GetAttributes")]
		public static extern bool HidD_GetAttributes(
			IntPtr hidDeviceObject, // in HANDLE
			HIDD_ATTRIBUTES attributes	// out PHIDD_ATTRIBUTES
			);

		[DllImport("hid.dll", EntryPoint="HidD_GetHidGuid")]
		public static extern void HidD_GetHidGuid(
			out Guid hidGuid // PGUID
			);

		/// <summary>
		/// The out pointer receives the preparsed data handle.
		/// </summary>
		[DllImport("hid.dll", EntryPoint="HidD_GetPreparsedData")]
		public static extern bool HidD_GetPreparsedData(
			IntPtr hidDeviceObject, // in HANDLE
			out IntPtr ppreparsedData // out PHIDP_PREPARSED_DATA
			);
		
		[DllImport("hid.dll", EntryPoint="HidD_FreePreparsedData")]
		public static extern bool HidD_FreePreparsedData(
			IntPtr preparsedData // in PHIDP_PREPARSED_DATA
			);

		[DllImport("hid.dll", EntryPoint="HidD_FlushQueue")]
		private static extern bool HidD_FlushQueue(
			IntPtr hidDeviceObject // in HANDLE
			);

		[DllImport("hid.dll", EntryPoint="HidD_GetFeature")]
		public static extern bool HidD_GetFeature(
			IntPtr hidDeviceObject,// in HANDLE
			byte[] reportBuffer, // out PVOID
			int reportBufferLength // in ULONG
			);

		[DllImport("hid.dll", EntryPoint="HidD_SetFeature")]
		public static extern bool HidD_SetFeature(
			IntPtr hidDeviceObject, // in HANDLE
			byte[] reportBuffer, // out PVOID
			int reportBufferLength // out ULONG
			);

		[DllImport("hid.dll", EntryPoint="HidD_GetNumInputBuffers")]
		public static extern bool HidD_GetNumInputBuffers(
			IntPtr hidDeviceObject, // in HANDLE
			int[] numberBuffers // out PULONG
			);

		[DllImport("hid.dll", EntryPoint="HidD_SetNumInputBuffers")]
		public static extern bool HidD_SetNumInputBuffers(
			IntPtr hidDeviceObject, // in HANDLE
			int numberBuffers	// in ULONG
			);

		[DllImport("hid.dll", EntryPoint="HidD_GetPhysicalDescriptor")]
		public static extern bool HidD_GetPhysicalDescriptor(
			IntPtr hidDeviceObject, // in HANDLE
			byte[] buffer, // out PVOID
			int bufferLength // in ULONG
			);

		[DllImport("hid.dll", EntryPoint="HidD_GetManufacturerString")]
		public static extern bool HidD_GetManufacturerString(
			IntPtr hidDeviceObject, // in HANDLE
			byte[] buffer, // out PVOID
			int bufferLength // out ULONG
			);

		[DllImport("hid.dll", EntryPoint="HidD_GetProductString")]
		public static extern bool HidD_GetProductString(
			IntPtr hidDeviceObject, // in HANDLE
			byte[] buffer, // out PVOID
			int bufferLength // out ULONG
			);

		[DllImport("hid.dll", EntryPoint="HidD_GetIndexedString")]
		public static extern bool HidD_GetIndexedString(
			IntPtr hidDeviceObject, // in HANDLE
			int stringIndex, // in ULONG
			byte[] buffer, // OUT PVOID
			int bufferLength // in ULONG
			);

		[DllImport("hid.dll", EntryPoint="HidD_GetSerialNumberString")]
		public static extern bool HidD_GetSerialNumberString(
			IntPtr hidDeviceObject, // in HANDLE
			byte[] buffer, // out PVOID
			int bufferLength // out ULONG
			);

		/// <summary>
		/// Hid instance constructor
		/// </summary>
		/// <param name="handle">An open handle to a device - name does not matter.</param>
		public Hid( IntPtr handle )
		{
			this.handle = handle;
			// The constructor throws if the handle is not a HID device, so a Hid object always has
			// attributes read.
			Check( HidD_GetAttributes( handle, attributes ) );
		}


		/// <summary>
		/// Get global HID Guid.
		/// </summary>
		/// <returns>Global HID Guid</returns>
		public static Guid GetHidGuid()
		{
			Guid guid;
			HidD_GetHidGuid( out guid );
			return guid;
		}

		//
		// Method wrappers >> Return void, throw exception when fail
		//
		private void Check( bool result )
		{
			if (!result)
			{
				// Throws System.Exception here, not WinAPI.Exception, and gives no Win32 error
				// code.
				throw new Exception( "API call failed." );
			}
		}
		
		
		public void FlushQueue()
		{
			Check( HidD_FlushQueue( handle ) );
		}
	}
}
