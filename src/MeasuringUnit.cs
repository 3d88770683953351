/*
 * Names the measuring units as consecutive one-byte codes from 0x00 to 0x0b, so each value fits in
 * a single byte and User is zero.
 */
namespace TorneLin.Talritix
{
    public enum MeasuringUnit : byte
    {
        User                = (byte)0x00,
        N                   = (byte)0x01,
        kN                  = (byte)0x02,
        g                   = (byte)0x03,
        kg                  = (byte)0x04,
        t                   = (byte)0x05,
        lbf                 = (byte)0x06,
        oz                  = (byte)0x07,
        mVPerV              = (byte)0x08,
        M300                = (byte)0x09,
        M600                = (byte)0x0a,
        to                  = (byte)0x0b,
    }
}
