/*
 * Names integer result codes, with NoErr at zero and the other values spaced apart.
 */
namespace TorneLin.Talritix
{
    public enum ErrorCode : int
    {
        NoErr               = 0,
        Err                 = 1,
        ErrDeviceNotOpen    = 10,
        ErrFuncNotImpl      = 20,
        ErrDeviceNotExist   = 254,
        ErrDllNotInit       = 255,
    }
}
