/*
 * Checks how handler adds and removes on StatusSource become advised connections in
 * receiver.Sinks. xUnit builds a new instance per test, so each test starts with a fresh receiver,
 * source and initialized session. Each test records handler calls in events.
 */
namespace evrelin
{
    using System;
    using System.Collections.Generic;
    using Xunit;

    public class EventProviderTests
    {
        private readonly Receiver receiver = new Receiver();
        private readonly StatusSource source;
        private readonly IMediaStatusSession session;
        private readonly List<string> events = new List<string>();

        public EventProviderTests()
        {
            source = receiver.CreateSource();
            StatusSink sink = receiver.CreateSink();
            sink.Initialize();
            session = sink.CreateSession();
        }

        private void OnChange(int session, MEDIASTATUSPROPERTYTAG[] tags, object[] properties)
        {
            events.Add("change");
        }

        private void OnClose(int session)
        {
            events.Add("close");
        }

        private void Push()
        {
            session.MediaStatusChange(new[] { MEDIASTATUSPROPERTYTAG.MSPROPTAG_Play }, new object[] { true });
        }

        [Fact]
        public void HandlerAddedTwiceRunsTwiceAndOneRemoveUndoesOneAdd()
        {
            source.MediaStatusChange += OnChange;
            source.MediaStatusChange += OnChange;
            Push();
            Assert.Equal(new[] { "change", "change" }, events);

            events.Clear();
            // One remove undoes only one of the two adds, so the remaining copy still runs once
            // and the connection stays.
            source.MediaStatusChange -= OnChange;
            Push();
            Assert.Equal(new[] { "change" }, events);
            Assert.Single(receiver.Sinks);
        }

        [Fact]
        public void RemovingHandlerNeverAddedChangesNothing()
        {
            source.MediaStatusChange += OnChange;

            // Neither this handler nor the fresh lambda below was ever added, so both removes
            // leave the OnChange connection in place.
            source.Close -= OnClose;
            source.MediaStatusChange -= (s, tags, properties) => events.Add("other");
            Push();

            Assert.Equal(new[] { "change" }, events);
            Assert.Single(receiver.Sinks);
        }

        [Fact]
        public void RemovingLastHandlerDisconnectsAndLaterAddConnectsAgain()
        {
            // Removes beyond the adds are tolerated, and removing the last handler leaves the
            // receiver with no connection.
            source.MediaStatusChange -= OnChange;
            source.Close += OnClose;
            source.Close -= OnClose;
            source.Close -= OnClose;
            Assert.Empty(receiver.Sinks);

            // Adding after the disconnect advises again, so the close reaches OnClose over a
            // single new connection.
            source.Close += OnClose;
            session.Close();

            Assert.Equal(new[] { "close" }, events);
            Assert.Single(receiver.Sinks);
        }

        [Fact]
        public void DisposeUnadvisesEveryHelperAndNeedsNoConnection()
        {
            ((IDisposable)source).Dispose();
            // The Dispose before any add had no connection to release and must not throw. Adding
            // afterwards still connects.
            source.MediaStatusChange += OnChange;
            source.MediaStatusChange += OnChange;
            source.Close += OnClose;

            ((IDisposable)source).Dispose();
            // After the second Dispose, neither the push nor the close reaches a handler.
            Push();
            session.Close();

            Assert.Empty(receiver.Sinks);
            Assert.Empty(events);
        }
    }
}
