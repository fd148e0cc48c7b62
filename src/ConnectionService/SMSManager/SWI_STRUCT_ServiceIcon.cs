/*
 * A display flag, a service enum, and attach and packet-session flags, with each bool marshaled as
 * 4 bytes.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_ServiceIcon
    {
        public uint sizeStruct;
        public uint nVersion;
        public bool bDisplayIcon;
        public SWI_TYPE_Service eService;
        public bool bAttached;
        public bool bPkdSessionActive;
    }
}
