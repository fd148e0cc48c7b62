/*
 * Eight 4-byte fields, bools included, so the record marshals to 32 bytes with no padding.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_TTYControl
    {
        public uint sizeStruct;
        public uint nVersion;
        public bool bSupported;
        public bool bDisplayIcon;
        public bool bEnabled;
        public uint nBaudoRate;
        public uint nPromptAction;
        public bool bUseTTYForNextCall;
    };
}
