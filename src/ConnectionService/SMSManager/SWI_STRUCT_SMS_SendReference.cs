/*
 * A sequential record that pairs a message reference number with an SMS result code.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_SendReference
    {
        public uint sizeStruct;
        public uint nMsgReference;
        public SWI_TYPE_SMS_ResultCode eResultCode;
    }
}
