/*
 * After size, version, handle and length, four password bytes are stored inline, for 20 bytes in
 * total.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SS_RespPassword
    {
        public uint sizeStruct;
        public uint nVersion;
        public uint nHandle;
        public uint nPasswordLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] byPassword;
    };
}
