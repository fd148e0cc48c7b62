/*
 * A sequential record of a 4-byte bool, a routing option and four uint record counters, all in
 * declaration order.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_Status
    {
        public uint sizeStruct;
        public bool bMsgInSC;
        public SWI_TYPE_SMS_Routing eRoutingOption;
        public uint nRecNumber;
        public uint cndUsedRec;
        public uint cntUnreadRec;
        public uint cndMaxRecord;
    }
}
