/*
 * A SIM SMS status record. With Pack = 4 the first bool sits at offset 4 and the three record
 * counts at offsets 8, 9 and 10. The second bool sits at offset 12 and nFirstFreeRecord at offset
 * 16.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_SimStatus
    {
        public uint sizeStruct;
        public bool bSmsReadyFlag;
        public byte nUnreadRecords;
        public byte nUsedRecords;
        public byte nTotalRecords;
        public bool bSimFullFlag;
        public byte nFirstFreeRecord;
        public SWI_TYPE_SMS_Routing eRoutingType;
    }
}
