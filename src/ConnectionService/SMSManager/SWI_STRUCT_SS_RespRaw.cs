/*
 * The 229 data bytes start at offset 16 and end at offset 245, so Pack = 4 pads the total to 248
 * bytes.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SS_RespRaw
    {
        public uint sizeStruct;
        public uint nVersion;
        public uint nHandle;
        public uint nLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 229)]
        public byte[]  byData;
    };
}
