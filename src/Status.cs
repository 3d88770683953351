/*
 * Names the status bits of one byte; each member is a distinct power of two, so several can be
 * combined and tested together.
 */
using System;

namespace TorneLin.Talritix
{
    [Flags]
    public enum Status : byte
    {
        Reserviert          = 1,
        Null                = 2,
        Tara                = 4,
        Over                = 8,
        Under               = 16,
        ChgUnit             = 32,
        ChgRange            = 64,
        AdcError            = 128,
    }
}
