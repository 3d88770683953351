using System;

namespace TorneLin.Talritix
{
    /// <summary>
    /// Several bits can be set at once, so test each with a bitwise AND.
    /// </summary>
    [Flags]
    public enum Status : byte
    {
        Reserviert          = (byte)1,
        Null                = (byte)2,
        Tara                = (byte)4,
        Over                = (byte)8,
        Under               = (byte)16,
        ChgUnit             = (byte)32,
        ChgRange            = (byte)64,
        AdcError            = (byte)128,
    }
}
