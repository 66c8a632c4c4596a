/*
 * Drives sessions, handlers and the source's commands through one Receiver. The constructor makes
 * the sink and source, initializes the sink so sessions can be created, and prepares handlers that
 * log "session tag=value" and "session closed" into events.
 */
namespace evrelin
{
    using System;
    using System.Collections.Generic;
    using Xunit;

    public class JobTests
    {
        private readonly Receiver receiver = new Receiver();
        private readonly StatusSink sink;
        private readonly StatusSource source;
        private readonly List<string> events = new List<string>();
        private readonly IEvreLinStatusEvents_MediaStatusChangeEventHandler onChange;
        private readonly IEvreLinStatusEvents_CloseEventHandler onClose;

        public JobTests()
        {
            sink = receiver.CreateSink();
            source = receiver.CreateSource();
            // Only the first tag and value are logged. For the Play and TrackName push this gives
            // "1 MSPROPTAG_Play=True", where True is the bool's ToString.
            onChange = (session, tags, properties) => events.Add(session + " " + tags[0] + "=" + properties[0]);
            onClose = session => events.Add(session + " closed");
            sink.Initialize();
        }

        private static void Push(IMediaStatusSession session, MEDIASTATUSPROPERTYTAG tag, object value)
        {
            // value is typed object, so new[] { value } is an object[], as MediaStatusChange
            // takes.
            session.MediaStatusChange(new[] { tag }, new[] { value });
        }

        [Fact]
        public void SessionsPushStatusToTheSourceHandlers()
        {
            source.MediaStatusChange += onChange;
            source.Close += onClose;
            // Sessions are numbered in creation order from the receiver's counter, so first is 1
            // and second is 2.
            IMediaStatusSession first = sink.CreateSession();
            IMediaStatusSession second = sink.CreateSession();

            first.MediaStatusChange(new[] { MEDIASTATUSPROPERTYTAG.MSPROPTAG_Play, MEDIASTATUSPROPERTYTAG.MSPROPTAG_TrackName }, new object[] { true, "Intro" });
            Push(second, MEDIASTATUSPROPERTYTAG.MSPROPTAG_Volume, 40);
            second.Close();

            Assert.Equal(new[] { "1 MSPROPTAG_Play=True", "2 MSPROPTAG_Volume=40", "2 closed" }, events);
        }

        [Fact]
        public void SourceHandlersAreRemovedAndTheProviderDisposed()
        {
            source.MediaStatusChange += onChange;
            source.Close += onClose;
            IMediaStatusSession session = sink.CreateSession();

            // Without onChange the Pause push logs nothing. The first Close logs "1 closed", and
            // the Close after Dispose logs nothing.
            source.MediaStatusChange -= onChange;
            Push(session, MEDIASTATUSPROPERTYTAG.MSPROPTAG_Pause, true);
            session.Close();
            ((IDisposable)source).Dispose();
            session.Close();

            Assert.Equal(new[] { "1 closed" }, events);
            Assert.Empty(receiver.Sinks);
        }

        [Fact]
        public void StatusVarsHoldTheLatestValueOfEachTag()
        {
            IMediaStatusSession session = sink.CreateSession();
            // Volume is set twice, so its entry keeps the latest value, 55. The test expects it to
            // stay ahead of Mute, and the unused third slot stays null.
            Push(session, MEDIASTATUSPROPERTYTAG.MSPROPTAG_Volume, 40);
            Push(session, MEDIASTATUSPROPERTYTAG.MSPROPTAG_Mute, false);
            Push(session, MEDIASTATUSPROPERTYTAG.MSPROPTAG_Volume, 55);
            object[] names = new object[3];
            object[] values = new object[3];

            source.GetStatusVars(names, values);

            Assert.Equal(new object[] { "MSPROPTAG_Volume", "MSPROPTAG_Mute", null }, names);
            Assert.Equal(new object[] { 55, false, null }, values);
        }

        [Fact]
        public void InputReachesTheApplication()
        {
            tagINPUT2[] inputs = new tagINPUT2[3];
            inputs[0].type = 1;
            inputs[0].__MIDL_0011.ki.wVk = 0x41;
            inputs[1].type = 1;
            inputs[1].__MIDL_0011.ki.wVk = 0x41;
            inputs[1].__MIDL_0011.ki.dwFlags = 2;
            // inputs[2] is filled but lies outside the count of 2 passed below, so it must not
            // reach the receiver.
            inputs[2].__MIDL_0011.mi.dx = -7;

            source.SendInputToApp("PlayerWindow", "Player", 2, ref inputs[0]);

            Assert.Equal("PlayerWindow", receiver.AppClassName);
            Assert.Equal("Player", receiver.AppName);
            // Struct equality compares field values, so this checks that the first two inputs were
            // copied intact.
            Assert.Equal(new[] { inputs[0], inputs[1] }, receiver.Inputs);
        }

        [Fact]
        public void ReferenceZoneIsUpdated()
        {
            // UpdateReference only stores the zone on the receiver.
            source.UpdateReference(2);

            Assert.Equal(2u, receiver.Zone);
        }
    }
}
