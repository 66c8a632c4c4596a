/*
 * Binds the COM class with this CLSID, so constructing StatusSinkClass creates the COM object,
 * whose Initialize and CreateSession are reached through the extern methods below.
 */
namespace evrelin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    [Guid("9A2CF242-CA76-4C12-AED1-5E5947815B27")]
    public class StatusSinkClass :
        evrelin.IMediaStatusSink,
        StatusSink
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Initialize();

        /// <summary>
        /// Uses the same dispatch ID and return marshaling as IMediaStatusSink.CreateSession.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern evrelin.IMediaStatusSession CreateSession();
    }
}
