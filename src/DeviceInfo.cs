using System;
using System.Runtime.InteropServices;

namespace TorneLin.Talritix
{
    /// <summary>
    /// Filled whole by Search: the first count entries of items hold one gauge each.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceInfo
    {
        internal UInt32 count;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        internal DeviceInfoItem[] items;
    }
}
