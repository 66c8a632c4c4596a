/*
 * Pairs a type value with the input union; with 4-byte packing that is 4 + 24 = 28 bytes.
 */
namespace evrelin
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct tagINPUT2
    {
        public uint type;
        public evrelin.__MIDL___MIDL_itf_EvreLinReceiver_0259_0001 __MIDL_0011;
    }
}
