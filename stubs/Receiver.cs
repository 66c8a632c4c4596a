// Stand-in for the EvreLinReceiver COM server, which registers StatusSinkClass and StatusSourceClass
// where COM runs. There is no COM activation here, so the receiver hands out its sink and source.
namespace evrelin
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class Receiver
    {
        private int lastSession;

        /// <summary>
        /// The latest value of each tag pushed through a session.
        /// </summary>
        public readonly Dictionary<MEDIASTATUSPROPERTYTAG, object> Status = new Dictionary<MEDIASTATUSPROPERTYTAG, object>();

        /// <summary>
        /// The advised event sinks by cookie.
        /// </summary>
        public readonly Dictionary<int, IEvreLinStatusEvents> Sinks = new Dictionary<int, IEvreLinStatusEvents>();

        public uint Zone;
        public string AppClassName;
        public string AppName;
        public tagINPUT2[] Inputs;

        internal readonly ReceiverConnectionPoint Point;

        public Receiver()
        {
            Point = new ReceiverConnectionPoint(this);
        }

        /// <summary>
        /// Stands for new StatusSink().
        /// </summary>
        public StatusSink CreateSink()
        {
            return new ReceiverSink(this);
        }

        /// <summary>
        /// Stands for new StatusSource().
        /// </summary>
        public StatusSource CreateSource()
        {
            return new ReceiverSource(this);
        }

        internal int NextSession()
        {
            return ++lastSession;
        }

        internal IEvreLinStatusEvents[] AdvisedSinks()
        {
            return Sinks.Values.ToArray();
        }
    }

    internal sealed class ReceiverSink : StatusSink
    {
        private readonly Receiver receiver;
        private bool initialized;

        internal ReceiverSink(Receiver receiver)
        {
            this.receiver = receiver;
        }

        public void Initialize()
        {
            initialized = true;
        }

        public IMediaStatusSession CreateSession()
        {
            if (!initialized)
                throw new InvalidOperationException("Initialize has not been called.");
            return new ReceiverSession(receiver, receiver.NextSession());
        }
    }

    internal sealed class ReceiverSession : IMediaStatusSession
    {
        private readonly Receiver receiver;
        private readonly int number;

        internal ReceiverSession(Receiver receiver, int number)
        {
            this.receiver = receiver;
            this.number = number;
        }

        public void MediaStatusChange(MEDIASTATUSPROPERTYTAG[] Tags, object[] Properties)
        {
            for (int i = 0; i < Tags.Length; i++)
                receiver.Status[Tags[i]] = Properties[i];
            foreach (IEvreLinStatusEvents sink in receiver.AdvisedSinks())
                sink.MediaStatusChange(number, Tags, Properties);
        }

        public void Close()
        {
            foreach (IEvreLinStatusEvents sink in receiver.AdvisedSinks())
                sink.Close(number);
        }
    }
}
