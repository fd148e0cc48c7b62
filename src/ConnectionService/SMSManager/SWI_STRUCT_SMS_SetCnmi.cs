/*
 * A sequential record with a one-byte setting followed by a request status enum.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_SetCnmi
    {
        public uint sizeStruct;
        public byte nMtSetting;
        public SWI_TYPE_SMS_RequestStatus eRequestStatus;
    }
}
