/*
 * An entry count and a raw IntPtr; after four uints, the pointer sits at offset 16.
 */
using System;
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SS_RespListFwdInfo
    {
        public uint sizeStruct;
        public uint nVersion;
        public uint nHandle;
        public uint nNumEntries;
        public IntPtr sList;
    };
}
