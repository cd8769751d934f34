/*
 * Subclass of DefaultDeviceImpl with a public constructor; it inherits Open and all other behavior
 * unchanged.
 */
using System;

namespace DriverLib
{
	public class USBDevice: DefaultDeviceImpl
	{
		public USBDevice(IntPtr instanceHandle, Guid deviceClass, Guid deviceInterfaceClass, string path, string descr):
			base( instanceHandle, deviceClass, deviceInterfaceClass, path, descr )
		{
		}
	}
}
