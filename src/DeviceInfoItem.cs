/*
 * Lays out one device record for native interop, with fields packed back to back in declared
 * order.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneLin.Talritix
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceInfoItem
    {
        internal UInt32 idx;
        internal Int32 open;
        /// <summary>
        /// Each string is marshalled inline as a fixed 256-character buffer, not as a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        internal String vid_pid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        internal String dev_info;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        internal String sn_info;
        internal Int32 hw_info;
        internal byte hw_var;
        internal Int32 fw_vers;
    }
}
