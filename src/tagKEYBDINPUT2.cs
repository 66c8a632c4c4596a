/*
 * Keyboard input record: two 2-byte codes, then flags, time and extra info as 4-byte values, 16
 * bytes in all.
 */
namespace evrelin
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct tagKEYBDINPUT2
    {
        public ushort wVk;
        public ushort wScan;
        public uint dwFlags;
        public uint time;
        [ComAliasName("evrelin.ULONG_PTR")]
        public uint dwExtraInfo;
    }
}
