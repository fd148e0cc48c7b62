/*
 * The bool sits at offset 12 and the length at 16. The 38-byte number fills offsets 20 through 57,
 * and Pack = 4 pads the total to 60 bytes.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SS_RespFwdNum
    {
        public uint sizeStruct;
        public uint nVersion;
        public uint nHandle;
        public bool bInternational;
        public uint nLengthFwdNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 38)]
        public byte[]  byFwdNum;
    };
}
