/*
 * The default charset is Ansi, so szKey is 21 bytes inline and holds at most 20 characters plus a
 * terminator.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SetFeaturesKey
    {
        public uint sizeStruct;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string szKey;
    }
}
