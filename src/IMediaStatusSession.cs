/*
 * Declares a per-session COM interface that takes media status updates as a MEDIASTATUSPROPERTYTAG
 * array with a separate object array, then Close; unlike IEvreLinStatusEvents, no Session number
 * is passed.
 */
namespace evrelin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [Guid("A70D81F2-C9D2-4053-AF0E-CDEA39BDD1AD")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMediaStatusSession
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MediaStatusChange([In] MEDIASTATUSPROPERTYTAG[] Tags, [In] object[] Properties);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
    }
}
