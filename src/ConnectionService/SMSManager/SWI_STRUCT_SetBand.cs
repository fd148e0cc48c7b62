/*
 * A sequential record of a size field and a band type enum.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SetBand
    {
        public uint sizeStruct;
        public SWI_TYPE_Band eBandType;
    }
}
