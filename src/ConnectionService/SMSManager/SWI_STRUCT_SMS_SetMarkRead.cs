/*
 * A sequential record naming one SMS record number, one byte wide, plus a request status.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_SetMarkRead
    {
        public uint sizeStruct;
        public byte nRecordNumber;
        public SWI_TYPE_SMS_RequestStatus eRequestStatus;
    }
}
