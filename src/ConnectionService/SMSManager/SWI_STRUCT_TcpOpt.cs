/*
 * Window size, a SACK flag marshaled as a 4-byte bool and a duplicate-ACK limit, 12 bytes with no
 * leading size field.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_TcpOpt
    {
        public uint nTcpWindowSize;
        public bool bSackOpts;
        public uint nTcpMaxDupAcks;
    }
}
