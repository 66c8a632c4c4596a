/*
 * Mouse input record of six 4-byte fields, 24 bytes, the largest union member, so it sets the size
 * of the input union.
 */
namespace evrelin
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct tagMOUSEINPUT2
    {
        public int dx;
        public int dy;
        public uint mouseData;
        public uint dwFlags;
        public uint time;
        [ComAliasName("evrelin.ULONG_PTR")]
        public uint dwExtraInfo;
    }
}
