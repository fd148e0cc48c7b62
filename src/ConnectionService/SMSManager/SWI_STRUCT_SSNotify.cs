/*
 * A notification record of size, version and service code, in that order.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SSNotify
    {
        public uint sizeStruct;
        public uint nVersion;
        public SWI_TYPE_SS_ServiceCode eServiceCode;
    };
}
