namespace TorneLin.Talritix
{
    /// <summary>
    /// Values are the integer results returned by the native calls.
    /// </summary>
    public enum ErrorCode : int
    {
        NoErr               = (int)0,
        Err                 = (int)1,
        ErrDeviceNotOpen    = (int)10,
        ErrFuncNotImpl      = (int)20,
        ErrDeviceNotExist   = (int)254,
        ErrDllNotInit       = (int)255,
    }
}
