/*
 * Abstract base holding a device's identity (instance handle, class GUIDs, path, description) and
 * the stream opened on it. Instances come from FromPath or CreateFrom, and both build a
 * DefaultDeviceImpl. A subclass's Open sets stream, Close releases it, and Handle reads through
 * it, so Handle throws NullReferenceException before Open or after Close.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;


namespace DriverLib
{
	/// <summary>
	/// Base class for generic device
	/// </summary>
	public abstract class Device
	{
		//
		// Generic device properties
		//
		
		protected IntPtr instanceHandle;
		protected string path;
		protected string descr;
		protected string className;
		protected Guid	deviceClass;
		protected Guid  deviceInterfaceClass;
		protected DeviceStream stream;
		

		#region Win32 system API

		/// <summary>
		/// ANSI CreateFile; it returns InvalidHandle (-1) on failure, and because SetLastError is
		/// set the error code is kept for Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint="CreateFileA", SetLastError=true)] protected static extern
		IntPtr CreateFileA( [MarshalAs(UnmanagedType.LPStr)] string lpFileName, 
					   uint dwDesiredAccess,
					   uint dwShareMode,
					   IntPtr lpSecurityAttributes,
					   uint dwCreationDisposition,
					   uint dwFlagsAndAttributes,
					   IntPtr hTemplateFile ); 
		
		#endregion

		/// <summary>
		/// Open stream to device for reading/writing.
		/// </summary>
		/// <remarks>Must be overridden in derived class.</remarks>
		public abstract void Open();

		#region Constructors

		protected Device( IntPtr instanceHandle, Guid deviceClass, Guid deviceInterfaceClass, string path, string descr )
		{
			this.instanceHandle = instanceHandle;
			this.deviceClass = deviceClass;
			this.deviceInterfaceClass = deviceInterfaceClass;
			this.path = path;
			this.descr = descr;

			// Make sure device has correct className!
            try
            {
                // Any exception from the class-name lookup is caught, so construction still
                // succeeds and className is left as "Unknown Class".
                this.className = DeviceClasses.NameFromGuid(deviceClass);
            }
            catch (Exception e)
            {
                this.className = "Unknown Class";
            }
		}
		
		#endregion

		#region Static constructors
		
		public static Device FromPath( string path, string descr )
		{
			return new DefaultDeviceImpl(path, descr);
		}

		internal static Device CreateFrom( DeviceAPI.SP_DEVINFO_DATA deviceInfoData, DeviceAPI.SP_DEVICE_INTERFACE_DATA deviceInterfaceData,
			string path, string descr )
        {
			// DevInst widens the SetupAPI DEVINST number to an IntPtr.
			return new DefaultDeviceImpl( deviceInfoData.DevInst, deviceInfoData.ClassGuid, deviceInterfaceData.InterfaceClassGuid,
				path, descr );
		}		

		#endregion

		public void Close()
		{
			if (stream != null)
			{
				stream.Close();
				// Clearing the field makes a second Close a no-op and lets Open be called again.
				stream = null;
			}
		}

		//
		// Accessors.
		//
		public IntPtr Handle
		{
			get
			{
				return stream.Handle;
			}
		}

		public string Description
		{
			get
			{
				return descr;
			}
		}

		public string ClassName
		{
			get
			{
				return className;
			}
		}

		public IntPtr InstanceHandle
		{
			get
			{
				return instanceHandle;
			}
		}

		public Guid DeviceClass
		{
			get
			{
				return deviceClass;
			}
		}

		public Guid DeviceInterfaceClass
		{
			get
			{
				return deviceInterfaceClass;
			}
		}

		public string Path
		{
			get
			{
				return path;
			}
		}

		/// <summary>
		/// Null until Open has run, and null again after Close.
		/// </summary>
		public DeviceStream Stream
		{
			get
			{
				return stream;
			}
		}

		public override string ToString()
		{
			return descr;
		}
	}
}
