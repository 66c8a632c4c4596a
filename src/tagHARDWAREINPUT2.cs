/*
 * Hardware input record of 8 bytes: a 4-byte message value, then two 2-byte parameter halves.
 */
namespace evrelin
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct tagHARDWAREINPUT2
    {
        public uint uMsg;
        public ushort wParamL;
        public ushort wParamH;
    }
}
