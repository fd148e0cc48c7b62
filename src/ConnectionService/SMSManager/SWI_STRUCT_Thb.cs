/*
 * Four flags after the size field, each bool marshaled as 4 bytes, 20 bytes in total.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_Thb
    {
        public uint sizeStruct;
        public bool bInitialTest;
        public bool bRFScreen;
        public bool bCalibration;
        public bool bSystem;
    }
}
