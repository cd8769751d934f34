using System;
using System.Text;
using System.Runtime.InteropServices;

namespace DriverLib
{
	/// <summary>
	/// Defines (managed and unmanaged) device class GUIDs, and provides
	/// wrappers for commonly required class API methods.
	/// </summary>
	/// <remarks>By definition, all members of this class are read-only due to the GUID structure semantics.</remarks>
	public sealed class DeviceClasses
	{
		/// <summary>
		/// Classes - set of bindings for Win32 system classes.
		/// </summary>

#region Class GUID definitions
		
		/// Windows USB hubs: "{f18a0e88-c30c-11d0-8815-00a0c906bed8}"
		public static Guid USB_HUB = new Guid(0xF18A0E88, 0xC30C, 0x11D0, 0x88, 0x15, 0x00, 0xA0, 0xC9, 0x06, 0xBE, 0xD8);
		
		/// Windows USB devices: "{A5DCBF10-6530-11D2-901F-00C04FB951ED}"
		public static Guid USB_DEVICE  = new Guid(0xa5dcbf10, 0x6530, 0x11d2, 0x90, 0x1f, 0x00, 0xc0, 0x4f, 0xb9, 0x51, 0xed);
		
		/// Windows USB host controllers: "{3ABF6F2D-71C4-462A-8A92-1E6861E6AF27}"
        public static Guid USB_HOST_CONTROLLER = new Guid(0x3abf6f2d, 0x71c4, 0x462a, 0x8a, 0x92, 0x1e, 0x68, 0x61, 0xe6, 0xaf, 0x27);

		/// Windows: "{4E48A460-CB14-11D1-B331-00A0C959BBD2}"
		public static Guid WMI_STD_DATA = new Guid(0x4E48A460, 0xCB14, 0x11D1, 0xB3, 0x31, 0x00, 0xA0, 0xC9, 0x59, 0xBB, 0xD2);

		/// Windows: "{86E0D1E0-8089-11D0-9CE4-08003E301F73}" COM ports
		public static Guid COMPORT = new Guid(0x86E0D1E0, 0x8089, 0x11D0, 0x9C, 0xE4, 0x08, 0x00, 0x3E, 0x30, 0x1F, 0x73);

		/// Windows: "{4D36E978-E325-11CE-BFC1-08002BE10318}"
		public static Guid SERENUM_BUS_ENUMERATOR = new Guid(0x4d36e978, 0xe325, 0x11ce, 0xbf, 0xc1, 0x08, 0x00, 0x2b, 0xe1, 0x03, 0x18);
		
#endregion

		/// <summary>
		/// Static class; instance construction disallowed.
		/// </summary>
		private DeviceClasses()
		{
		}
	
		/// <summary>
		/// Get class name from class Guid.
		/// </summary>
		/// <param name="classGuid">
		/// Managed Guid. May be called as DeviceClasses.NameFromGuid( DeviceClasses.USB_HUB );
		/// </param>
		/// <returns>
		/// Name of the device class, such as: "USB Device"
		/// </returns>
		static public string NameFromGuid( Guid classGuid )
		{
			// 256 characters of room while 255 is passed as the size, so one spare slot is left
			// after the terminator.
			StringBuilder builder = new StringBuilder(256);
			int value = 0;

			WinAPI.Check( DeviceAPI.SetupDiClassNameFromGuid( ref classGuid, builder, 255, ref value ) );
			return builder.ToString();
		}
		
		/// <summary>
		/// Get a class Description from Class Guid (GUID).
		/// </summary>
		/// <param name="classGuid">[in] Managed Guid. May be called as DeviceClasses.DescriptionFromGuid( DeviceClasses.USB_HUB );</param>
		/// <returns>Given description of the Class</returns>
		static public string DescriptionFromGuid(Guid classGuid)
		{
			// Same layout as NameFromGuid: 1024 characters allocated and 1023 passed.
			StringBuilder builder = new StringBuilder(1024);
			int value = 0;

			WinAPI.Check( DeviceAPI.SetupDiGetClassDescription( ref classGuid, builder, 1023, ref value ) );
			return builder.ToString();
		}
		
		/// <summary>
		/// Get class Guid from the class Name.
		/// </summary>
		/// <param name="className">
		/// [in] Class name, such as "USB", or value returned by SetupDiClassNameFromGuid API call.
		/// </param>
		/// <returns>
		/// Guids of the given class. Empty if class is not found.
		/// </returns>
		static public Guid[] GuidsFromName( string className )
		{
			/// Setup API: Returns Guid(s) for given class of devices.
			/// 
			/// DWORD
			///	SetupDiClassGuidsFromName(
			///	  [in]  PCTSTR ClassN,
			///	  [out] LPGUID ClassGuidList,
			///	  [in]  DWORD ClassGuidListSize,
			///	  [out] PDWORD RequiredSize
			///	);

			uint requiredSize = 0; // required size of the buffer
			// First guess of 10 slots. For example, if 12 Guids exist, the first call reports 12,
			// the loop runs once more with 12 slots, and then stops.
			uint guidCount = 10;
			Guid[] guids = null;

			// Repeats while the API reports more Guids than the buffer holds; requiredSize holds
			// the capacity of the last buffer passed.
			while (guidCount > requiredSize)
			{
				requiredSize = guidCount;
				guids = new Guid[requiredSize];

				// A too-small buffer may make the call return failure, in which case Check throws
				// before the loop can retry with a larger buffer.
				WinAPI.Check
					(
					DeviceAPI.SetupDiClassGuidsFromName( new StringBuilder(className), guids, requiredSize, out guidCount )
					);
			}
			
			// Fewer Guids than slots: the result is trimmed to the real count, and it becomes
			// empty when the class is not found.
			if (guidCount < requiredSize)
			{
				// Shorten the array.
				Guid[] ret = new Guid[guidCount];
				// Copy only the first guidCount entries into ret.
				Array.Copy( guids, ret, (int)guidCount );
				return ret;
			}

			return guids;
		}
	}

}
