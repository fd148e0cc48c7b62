/*
 * A response record of size, version and handle plus a cancel reason enum.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SS_RespCancel
    {
        public uint sizeStruct;
        public uint nVersion;
        public uint nHandle;
        public SWI_TYPE_SS_CancelReason eCancelReason;
    };
}
