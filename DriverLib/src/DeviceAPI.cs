using System;
using System.Text;
using System.Runtime.InteropServices;

namespace DriverLib
{
	public sealed class DeviceAPI
	{
		internal DeviceAPI()
		{
		}

        #region Win32 API Structures


        /// <summary>
        /// Device installation structure, used with low-level Device API
        /// </summary>
        public struct SP_DEVINFO_DATA
        {
            uint cbSize;
            public readonly Guid ClassGuid;
            readonly uint devInst;              // DEVINST handle
            IntPtr Reserved;

            public IntPtr DevInst { get { return new IntPtr((long)devInst); } }

            public void Init()
            {
                // The size of this structure depends on the process pointer size: 4 for cbSize, 16
                // for the Guid, 4 for DevInst and a pointer-sized Reserved, plus alignment. SetupAPI
                // checks this value, so the calls fail if it does not match the process pointer size.
                cbSize = (uint)Marshal.SizeOf(typeof(SP_DEVINFO_DATA));
            }
        };

        /// <summary>
        /// Device interface data structure, provides "handle" for some device operations
        /// </summary>
        public struct SP_DEVICE_INTERFACE_DATA
        {
            uint cbSize;
            public readonly Guid InterfaceClassGuid;
            public readonly uint Flags;
            IntPtr Reserved;

            public void Init()
            {
                // Like SP_DEVINFO_DATA, the size follows the process pointer size: 4 for cbSize, 16
                // for the Guid, 4 for Flags and a pointer-sized Reserved, plus alignment.
                cbSize = (uint)Marshal.SizeOf(typeof(SP_DEVICE_INTERFACE_DATA));
            }
        };

        /// <summary>
        /// Driver installation data structure, passed to SetupDiXxxDrvInfo API.
        /// </summary>
        public struct SP_DRVINFO_DATA
        {
            /// <summary>
            /// This structure is not initialised anywhere and its byte[] fields are marshalled as
            /// references, not as inline character arrays.
            /// </summary>
            uint    cbSize;
            uint    DriverType;
            UIntPtr Reserved;
            byte[] Description;
            byte[] MfgName;
            byte[] ProviderName;
        };

        #endregion


		#region Win32 API Calls
		
		/// <summary>
		/// These return a Win32 BOOL as uint; zero means failure, which WinAPI.Check(uint) turns
		/// into a GetLastError lookup.
		/// </summary>
		[DllImport("SetupApi.dll", EntryPoint="SetupDiClassNameFromGuid", SetLastError=true)] public static extern uint
		SetupDiClassNameFromGuid( ref Guid classGuid, [MarshalAs(UnmanagedType.LPStr)] StringBuilder className,
			int classNameSize, ref int requiredSize );

		[DllImport("SetupApi.dll", EntryPoint="SetupDiClassGuidsFromName", SetLastError=true)] public static extern uint
		SetupDiClassGuidsFromName( [MarshalAs(UnmanagedType.LPStr)] StringBuilder ClassName,
			Guid[] ClassGuidList, uint ClassGuidListSize, out uint RequiredSize );
		
		[DllImport("SetupApi.dll", EntryPoint="SetupDiGetClassDescription", SetLastError=true)] public static extern uint 
		SetupDiGetClassDescription( ref Guid classGuid, [MarshalAs(UnmanagedType.LPStr)] StringBuilder classDescr,
			int classDescrSize, ref int requiredSize );
		
		/// <summary>
		/// Returns a device information set handle that must be released with
		/// SetupDiDestroyDeviceInfoList; INVALID_HANDLE_VALUE means failure.
		/// </summary>
		[DllImport("SetupApi.dll", EntryPoint="SetupDiGetClassDevs", SetLastError=true)] public static extern IntPtr
		SetupDiGetClassDevs( ref Guid ClassGuid, char[] Enumerator, IntPtr hwndParent, uint Flags );

		[DllImport("SetupApi.dll", EntryPoint="SetupDiDestroyDeviceInfoList")] public static extern uint
		SetupDiDestroyDeviceInfoList( IntPtr DeviceInfoSet );

		[DllImport("SetupApi.dll", EntryPoint="SetupDiEnumDeviceInfo")] public static extern uint
		SetupDiEnumDeviceInfo( IntPtr hDeviceInfoSet, uint MemberIndex,
			[MarshalAs(UnmanagedType.Struct)] ref SP_DEVINFO_DATA pDeviceInfoData );

		[DllImport("SetupApi.dll", EntryPoint="SetupDiEnumDeviceInterfaces")] public static extern uint
		SetupDiEnumDeviceInterfaces( IntPtr DeviceInfoSet,
			[MarshalAs(UnmanagedType.Struct)] ref SP_DEVINFO_DATA DeviceInfoData, 
			ref Guid InterfaceClassGuid, uint MemberIndex,
			[MarshalAs(UnmanagedType.Struct)] ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData );

		/// <summary>
		/// Fills the path buffer, and sets requiredSize to the byte count needed, which includes
		/// the header and the terminating null.
		/// </summary>
		[DllImport("SetupApi.dll", EntryPoint="SetupDiGetDeviceInterfaceDetail")] public static extern uint
		SetupDiGetDeviceInterfaceDetail(
			IntPtr hDeviceInfoSet,
			[MarshalAs(UnmanagedType.Struct)] ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData,	// interface data "handle"
			byte[] deviceInterfaceDetailData,										// device data object - contains path
			uint deviceInterfaceDetailDataSize,										// device data buffer size
			ref int requiredSize,													// required buffer size, if needed
			[MarshalAs(UnmanagedType.Struct)]ref SP_DEVINFO_DATA deviceInfoData);	// device information, to be used with SetupDiXxx calls
		
		[DllImport("SetupApi.dll", EntryPoint="SetupDiEnumDriverInfo")] public static extern uint
		SetupDiEnumDriverInfo( IntPtr hDeviceInfoSet, [MarshalAs(UnmanagedType.Struct)] ref SP_DEVINFO_DATA DeviceInfoData,
			uint DriverType, uint MemberIndex,
			[MarshalAs(UnmanagedType.Struct)] ref SP_DRVINFO_DATA DriverInfoData );

		[DllImport("SetupApi.dll", EntryPoint="SetupDiGetDeviceRegistryProperty")] public static extern uint
		SetupDiGetDeviceRegistryProperty( IntPtr hDeviceInfoSet,
			[MarshalAs(UnmanagedType.Struct)] ref SP_DEVINFO_DATA DeviceInfoData, uint Property, uint PropertyRegDataType,
			byte[] PropertyBuffer, uint PropertyBufferSize, ref uint RequiredSize );

		/// <summary>
		/// This overload takes a StringBuilder, so string properties such as the friendly name can
		/// be read as ANSI text.
		/// </summary>
		[DllImport("SetupApi.dll", EntryPoint="SetupDiGetDeviceRegistryProperty")] public static extern uint
		SetupDiGetDeviceRegistryProperty( IntPtr hDeviceInfoSet,
			[MarshalAs(UnmanagedType.Struct)] ref SP_DEVINFO_DATA DeviceInfoData, uint Property, uint PropertyRegDataType,
			[MarshalAs(UnmanagedType.LPStr)] StringBuilder PropertyBuffer, uint PropertyBufferSize, ref uint RequiredSize );
		
		#endregion

	}
}
