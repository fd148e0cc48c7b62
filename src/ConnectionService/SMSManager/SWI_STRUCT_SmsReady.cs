/*
 * A uint and a 4-byte marshaled bool, 8 bytes in all.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SmsReady
    {
        public uint sizeStruct;
        public bool bReady;
    }
}
