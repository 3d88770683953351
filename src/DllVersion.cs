/*
 * Splits a packed 32-bit version number into four bytes, most significant byte first.
 */
namespace TorneLin.Talritix
{
    public struct DllVersion
    {
        internal byte major;
        internal byte minor;
        internal byte revision;
        internal byte build;
        
        public DllVersion(int version)
        {
            // For example, 0x01020304 gives major 1, minor 2, revision 3 and build 4.
            major = (byte)((version & 0xFF000000) >> 24);
            minor = (byte)((version & 0xFF0000) >> 16);
            revision = (byte)((version & 0xFF00) >> 8);
            build = (byte)(version & 0xFF);
        }
    }
}
