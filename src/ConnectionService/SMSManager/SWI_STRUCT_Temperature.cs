/*
 * iTemperature is a signed int, so negative readings fit; a status enum follows it.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_Temperature
    {
        public uint sizeStruct;
        public int iTemperature;
        public SWI_TYPE_Temperature eStatus;
    }
}
