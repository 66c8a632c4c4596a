namespace evrelin
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: new StatusSink() creates a StatusSinkClass.
    /// </summary>
    [ComImport()]
    [Guid("075FC453-F236-41DA-B90D-9FBB8BBDC101")]
    [CoClass(typeof(StatusSinkClass))]
    public interface StatusSink : evrelin.IMediaStatusSink
    {
    }
}
