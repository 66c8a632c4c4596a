/*
 * Declares the calls a client makes on a status source: UpdateReference with a zone number,
 * SendInputToApp carrying a tagINPUT2 record plus a count, and GetStatusVars for named variables.
 */
namespace evrelin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("DFA21180-5A3A-44CE-8BE3-D31A298CDDE2")]
    public interface IStatusSource
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateReference(uint zone);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendInputToApp([In, MarshalAs(UnmanagedType.BStr)] string bstrAppClassName, [In, MarshalAs(UnmanagedType.BStr)] string bstrAppName, uint nInputs, ref evrelin.tagINPUT2 pInputs);
        /// <summary>
        /// Both arrays are [In, Out], so values the COM side writes into elements come back in the
        /// caller's arrays.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetStatusVars([In, Out] object[] StatusVarNames, [In, Out] object[] StatusVarValues);
    }
}
