/*
 * A stored-SMS record that embeds the header inline. The 2-byte id at offset 4 is followed by two
 * padding bytes, so the header starts at offset 8.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_StoreSms
    {
        public uint sizeStruct;
        public ushort nSMSId;
        public SWI_STRUCT_SMS_StoreHeader sSMSHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[]  byMessage;
        public bool bStoreStatus;
    }
}
