/*
 * Declares the callback interface a COM event source calls; each callback carries an int Session
 * so a handler can tell sessions apart.
 */
namespace evrelin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [Guid("2D7C2FD1-B5B0-44C6-9CA2-485AD1AFFE73")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IEvreLinStatusEvents
    {
        /// <summary>
        /// Dispatch IDs and member order must match the COM side's dual interface.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MediaStatusChange([In] int Session, [In] MEDIASTATUSPROPERTYTAG[] Tags, [In] object[] Properties);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close([In] int Session);
    }
}
