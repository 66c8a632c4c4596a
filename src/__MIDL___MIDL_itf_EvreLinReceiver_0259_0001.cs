/*
 * Overlays mouse, keyboard and hardware input records at offset 0, so the union is as large as its
 * biggest member.
 */
namespace evrelin
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Ansi, Pack = 4)]
    public struct __MIDL___MIDL_itf_EvreLinReceiver_0259_0001
    {
        [FieldOffset(0)]
        public tagMOUSEINPUT2 mi;
        [FieldOffset(0)]
        public tagKEYBDINPUT2 ki;
        [FieldOffset(0)]
        public tagHARDWAREINPUT2 hi;
    }
}
