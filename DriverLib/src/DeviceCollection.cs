using System;
using System.Collections;
using System.Text;

namespace DriverLib
{
	/// <summary>
	/// Device search flags. May be combined.
	/// </summary>
	public enum DeviceCollectionFlag
	{
		/// <summary>
		/// Same as Present flag: returns all devices, according to [InterfaceClassGuid].
		/// </summary>
		Default = 1,

		/// <summary>
		/// Only currently present devices.
		/// </summary>
		Present = 2,

		/// <summary>
		/// All installed devices, regardless of GUIDs.
		/// </summary>
		AllClasses = 4,
		
		/// <summary>
		/// Corresponds to the profile flag; only the current hardware profile is included.
		/// </summary>
		Profile = 8,

		/// <summary>
		/// All devices, supporting a particular interface class. Appears to return all.
		/// </summary>
		DeviceInterface = 16,
	}


	/// <summary>
	/// Acts as a collection and sorta iterator for a particular device class.
	/// </summary>
	public class DeviceCollection: CollectionBase, IDisposable
	{
		private IntPtr handle;

		public DeviceCollection( Guid deviceClass, DeviceCollectionFlag flags )
		{
			Init( deviceClass, flags );
		}
		
		public DeviceCollection( Guid deviceClass )
		{
			// Defaults to present devices that expose the given interface class.
			Init( deviceClass, DeviceCollectionFlag.Present | DeviceCollectionFlag.DeviceInterface );
		}
		
		private void Init( Guid deviceClass, DeviceCollectionFlag flags )
		{
			handle = DeviceAPI.SetupDiGetClassDevs( ref deviceClass, null, IntPtr.Zero, (uint)flags );
			WinAPI.Check( handle );

			DeviceAPI.SP_DEVINFO_DATA deviceInfoData = new DeviceAPI.SP_DEVINFO_DATA();

			deviceInfoData.Init();
		
			// PATH_BUFFER_SIZE: Adjust with respect to Win32 API call arguments
			const int PATH_BUFFER_SIZE = 261;
			byte[] bytes = new byte[PATH_BUFFER_SIZE];
			// cbSize of SP_DEVICE_INTERFACE_DETAIL_DATA_A: a 4-byte size field plus one character,
			// 5 in a 32-bit process and 8 with a 64-bit process's alignment. The path starts at byte 4.
			bytes[0] = (byte)(IntPtr.Size == 8 ? 8 : 5);

			int requiredSize = 0;
			uint value = 0;
			
			const uint BUFFER_SIZE = 2048;
			StringBuilder buffer = new StringBuilder((int)BUFFER_SIZE);

			// Any failure, including ERROR_NO_MORE_ITEMS, ends the enumeration.
			for (uint i = 0; DeviceAPI.SetupDiEnumDeviceInfo(handle, i, ref deviceInfoData) != 0; i++)
			{
				DeviceAPI.SP_DEVICE_INTERFACE_DATA deviceInterfaceData = new DeviceAPI.SP_DEVICE_INTERFACE_DATA();
				
				deviceInterfaceData.Init();

				// Only the first interface of each device is taken; a device without one stops the
				// whole scan rather than being skipped.
				if (DeviceAPI.SetupDiEnumDeviceInterfaces(handle, ref deviceInfoData, ref deviceClass, 0, ref deviceInterfaceData) == 0)
				{
					break;
				}

				
				if (DeviceAPI.SetupDiGetDeviceInterfaceDetail(handle, ref deviceInterfaceData,
					bytes, PATH_BUFFER_SIZE, ref requiredSize, ref deviceInfoData) == 0)
				{
					
					break;
				}

				// The same StringBuilder is shared between devices; if both property reads fail,
				// "Unknown device" is appended to whatever the buffer already holds.
				value = 0;

				// Get device friendly name
				uint ret = DeviceAPI.SetupDiGetDeviceRegistryProperty(handle, ref deviceInfoData, 12,
					0, buffer, BUFFER_SIZE - 1, ref value );

				if (ret == 0)
				{
					// try device description
					ret = DeviceAPI.SetupDiGetDeviceRegistryProperty( handle, ref deviceInfoData, 0,
						0, buffer, BUFFER_SIZE - 1, ref value );

					// No jollies.
					if (ret == 0)
					{
						buffer.Append( "Unknown device" );
					}

				}

				Device device = Device.CreateFrom(deviceInfoData, deviceInterfaceData,
						System.Text.Encoding.ASCII.GetString(bytes, 4, requiredSize - 5), buffer.ToString());
				
				this.InnerList.Add( device );
			}
		}
		
		public bool IsReadOnly
		{
			get
			{
				return true;
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
			// SetupDiGetClassDevs failure already threw in Init, so the handle here is normally
			// valid; the handle is not reset, so calling Dispose twice destroys it twice.
			if (handle != WinAPI.InvalidHandle)
			{
				// Destroy the handle.
				DeviceAPI.SetupDiDestroyDeviceInfoList( handle );
			}

		}

		#endregion

		//
		// Collection Wrappers
		//

		public object[] ToArray()
		{
			return this.InnerList.ToArray();
		}

		public Array ToArray( Type type )
		{
			return this.InnerList.ToArray( type );
		}
		
	}

}
