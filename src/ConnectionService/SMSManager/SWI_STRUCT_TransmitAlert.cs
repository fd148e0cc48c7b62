/*
 * Holds only its size field, so it marshals to 4 bytes.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_TransmitAlert
    {
        public uint sizeStruct;
    }
}
