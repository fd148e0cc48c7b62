/*
 * Holds only size, version and handle, 12 bytes in all.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SS_RespRelease
    {
        public uint sizeStruct;
        public uint nVersion;
        public uint nHandle;
    };
}
