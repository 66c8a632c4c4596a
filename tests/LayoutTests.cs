/*
 * Pins the marshaled layout of tagINPUT2: 28 bytes in all, with the union at offset 4. All three
 * union members overlap at offset 0, and the union is exactly as large as tagMOUSEINPUT2, its
 * largest member.
 */
namespace evrelin
{
    using System.Runtime.InteropServices;
    using Xunit;

    public class LayoutTests
    {
        [Fact]
        public void InputHasTheNativeLayoutThatTheReceiverReads()
        {
            Assert.Equal(28, Marshal.SizeOf(typeof(tagINPUT2)));
            Assert.Equal(4, (int)Marshal.OffsetOf(typeof(tagINPUT2), "__MIDL_0011"));
            foreach (string member in new[] { "mi", "ki", "hi" })
                Assert.Equal(0, (int)Marshal.OffsetOf(typeof(__MIDL___MIDL_itf_EvreLinReceiver_0259_0001), member));
            Assert.Equal(Marshal.SizeOf(typeof(tagMOUSEINPUT2)), Marshal.SizeOf(typeof(__MIDL___MIDL_itf_EvreLinReceiver_0259_0001)));
        }
    }
}
