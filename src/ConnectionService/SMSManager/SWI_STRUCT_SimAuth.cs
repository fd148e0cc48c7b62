/*
 * Ansi strings are inlined. RandNum takes 16 bytes at offset 4, SimResponse sits at offset 20, and
 * Kc takes 8 bytes at offset 24, for 32 bytes in total.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SimAuth
    {
        public uint sizeStruct;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string RandNum;
        public uint SimResponse;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string Kc;
    }
}
