/*
 * Binds the COM status-source class by CLSID: constructing it creates the COM object, the three
 * extern methods forward to it, and the two events expose its IEvreLinStatusEvents callbacks as
 * .NET events.
 */
namespace evrelin
{
    using System;
    using Microsoft.Win32;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// ComSourceInterfaces names IEvreLinStatusEvents as the outgoing interface; the string is a
    /// null-separated list closed by a double null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("evrelin.IEvreLinStatusEvents\0\0")]
    [ComImport()]
    [Guid("4A91AF3D-E5C3-40F6-BFAF-214399FCDB92")]
    public class StatusSourceClass :
        evrelin.IStatusSource,
        StatusSource,
        evrelin.IEvreLinStatusEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void UpdateReference(uint zone);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void SendInputToApp([In, MarshalAs(UnmanagedType.BStr)] string bstrAppClassName, [In, MarshalAs(UnmanagedType.BStr)] string bstrAppName, uint nInputs, ref evrelin.tagINPUT2 pInputs);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void GetStatusVars([In, Out] object[] StatusVarNames, [In, Out] object[] StatusVarValues);

        /// <summary>
        /// Handlers are added through the IEvreLinStatusEvents_Event interface and are called with
        /// the Session number the COM side passes.
        /// </summary>
        public virtual extern event evrelin.IEvreLinStatusEvents_MediaStatusChangeEventHandler MediaStatusChange;

        public virtual extern event evrelin.IEvreLinStatusEvents_CloseEventHandler Close;
    }
}
