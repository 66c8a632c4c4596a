namespace evrelin
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of IEvreLinStatusEvents. Over a COM object the runtime routes them through
    /// IEvreLinStatusEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(evrelin.IEvreLinStatusEvents), typeof(evrelin.IEvreLinStatusEvents_EventProvider))]
    [ComVisible(false)]
    public interface IEvreLinStatusEvents_Event
    {
        event evrelin.IEvreLinStatusEvents_MediaStatusChangeEventHandler MediaStatusChange;
        event evrelin.IEvreLinStatusEvents_CloseEventHandler Close;
    }
}
