namespace evrelin
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: new StatusSource() creates a StatusSourceClass.
    /// </summary>
    [ComImport()]
    [Guid("DFA21180-5A3A-44CE-8BE3-D31A298CDDE2")]
    [CoClass(typeof(StatusSourceClass))]
    public interface StatusSource : evrelin.IStatusSource, evrelin.IEvreLinStatusEvents_Event
    {
    }
}
