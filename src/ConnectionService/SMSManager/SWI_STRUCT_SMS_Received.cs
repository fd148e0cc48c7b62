/*
 * A sequential record of a uint and one byte, which Pack = 4 pads to 8 bytes.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_Received
    {
        public uint sizeStruct;
        public byte nRecordNumber;
    }
}
