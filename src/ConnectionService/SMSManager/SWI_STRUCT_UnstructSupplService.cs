/*
 * The Unicode charset makes wText 100 UTF-16 characters, which is 200 bytes inline at offset 12.
 * That leaves nHandle at offset 212 and 216 bytes in total.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    public struct SWI_STRUCT_UnstructSupplService
    {
        public uint sizeStruct;
        public uint nVersion;
        public uint cntWCHAR;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public string wText;
        public uint nHandle;
    };
}
