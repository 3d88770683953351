using System.Runtime.InteropServices;

namespace TorneLin.Talritix
{
    /// <summary>
    /// One reading filled by ReadData: the value in unit, with its status bits.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceData
    {
        internal double value;
        internal Status status;
        internal MeasuringUnit unit;
    }
}
