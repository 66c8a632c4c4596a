/*
 * Declares a COM sink interface with two calls: Initialize, which takes and returns nothing, and
 * CreateSession, which returns an IMediaStatusSession object.
 */
namespace evrelin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [Guid("075FC453-F236-41DA-B90D-9FBB8BBDC101")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMediaStatusSink
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Initialize();

        /// <summary>
        /// The result comes back as a COM interface pointer wrapped for managed use.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        evrelin.IMediaStatusSession CreateSession();
    }
}
