/*
 * A response with an optional service code, an entry count and a raw IntPtr to a list that struct
 * marshaling does not follow.
 */
using System;
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SS_RespCallBar
    {
        public uint sizeStruct;
        public uint nVersion;
        public uint nHandle;
        public bool bServiceCodePresent;
        public SWI_TYPE_SS_ServiceCode eServiceCode;
        public uint nNumEntries;
        public IntPtr sList;
    };
}
