/*
 * Wraps a retrieved SMS: an id, an unread flag, the whole header embedded inline by value, a
 * length and a 1024-byte message buffer.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SWI_STRUCT_SMS_RetrieveSms
    {
        public uint sizeStruct;
        public uint nSMSId;
        /// <summary>
        /// Default bool marshaling makes this a 4-byte field.
        /// </summary>
        public bool bUnreadSMS;
        public SWI_STRUCT_SMS_RetrieveHeader sHeader;
        public uint reserved;
        public uint nMsgLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] byMessage;
    }
}
