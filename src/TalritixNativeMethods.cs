/*
 * Declares the entry points of the native talritix_dll library; each returns an int, and most take
 * a device's index in the searched list.
 */
using System.Runtime.InteropServices;

namespace TorneLin.Talritix
{
    internal static class TalritixNativeMethods
    {
        /// <summary>
        /// Init and ReInit set no CallingConvention, so they use the platform default (StdCall on
        /// 32-bit Windows) while the rest use Cdecl; on 64-bit the two are the same.
        /// </summary>
        [DllImport("talritix_dll.dll", EntryPoint = "TalritixDllInit")]
        internal static extern int Init();

        [DllImport("talritix_dll.dll", EntryPoint = "TalritixDllReInit")]
        internal static extern int ReInit();

        /// <summary>
        /// The native side fills a DeviceInfo through the out parameter, so that struct's managed
        /// layout must match the native one.
        /// </summary>
        [DllImport("talritix_dll.dll", EntryPoint = "TalritixDllSearch", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int Search(out DeviceInfo deviceInfo);

        [DllImport("talritix_dll.dll", EntryPoint = "TalritixDllOpen", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int Open(int list_idx);

        [DllImport("talritix_dll.dll", EntryPoint = "TalritixDllClose", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int Close(int list_idx);

        /// <summary>
        /// One reading is written into deviceData, and the call's own return value is a separate
        /// int.
        /// </summary>
        [DllImport("talritix_dll.dll", EntryPoint = "TalritixDllReadData", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ReadData(int list_idx, out DeviceData deviceData);

        [DllImport("talritix_dll.dll", EntryPoint = "TalritixDllNull", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int Null(int list_idx);

        [DllImport("talritix_dll.dll", EntryPoint = "TalritixDllGrossNet", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GrossNet(int list_idx);

        [DllImport("talritix_dll.dll", EntryPoint = "TalritixDllChangeUnit", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ChangeUnit(int list_idx);

        [DllImport("talritix_dll.dll", EntryPoint = "TalritixDllChangeRange", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ChangeRange(int list_idx);

        [DllImport("talritix_dll.dll", EntryPoint = "TalritixDllAckChangeStatusBits", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int AckChangeStatusBits(int list_idx);

        [DllImport("talritix_dll.dll", EntryPoint = "TalritixDllReset", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int Reset(int list_idx);

        /// <summary>
        /// The packed version comes back as the int result itself, which the DllVersion constructor
        /// can split into its four bytes.
        /// </summary>
        [DllImport("talritix_dll.dll", EntryPoint = "TalritixDllDLLVersion", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DLLVersion();
    }
}
