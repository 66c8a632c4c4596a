/*
 * Exercises the status pipeline end to end on one Receiver. Handlers are attached to the source,
 * and two sessions from the sink push changes that reach them. The example then reads the status
 * vars back and sends a zone and a batch of inputs. Finally it removes handlers and disposes the
 * source, printing the receiver's connection count after each step.
 */
namespace evrelin
{
    using System;

    public static class Program
    {
        public static void Main()
        {
            // Where COM runs, these are new StatusSink() and new StatusSource().
            Receiver receiver = new Receiver();
            StatusSink sink = receiver.CreateSink();
            StatusSource source = receiver.CreateSource();

            // Tags and properties are parallel arrays that each session forwards unchanged,
            // together with its own session number.
            IEvreLinStatusEvents_MediaStatusChangeEventHandler onChange = (session, tags, properties) =>
            {
                for (int i = 0; i < tags.Length; i++)
                    Console.WriteLine("session {0}: {1} = {2}", session, tags[i], properties[i]);
            };
            IEvreLinStatusEvents_CloseEventHandler onClose = session => Console.WriteLine("session {0}: closed", session);
            source.MediaStatusChange += onChange;
            source.Close += onClose;

            sink.Initialize();
            // Session numbers come from the receiver's counter, so music is 1 and volume is 2.
            // CreateSession throws unless Initialize ran first.
            IMediaStatusSession music = sink.CreateSession();
            IMediaStatusSession volume = sink.CreateSession();
            music.MediaStatusChange(new[] { MEDIASTATUSPROPERTYTAG.MSPROPTAG_Play, MEDIASTATUSPROPERTYTAG.MSPROPTAG_TrackName }, new object[] { true, "Intro" });
            volume.MediaStatusChange(new[] { MEDIASTATUSPROPERTYTAG.MSPROPTAG_Volume }, new object[] { 40 });

            // Three tags have been pushed, so three slots get a tag name and its latest value and
            // the fourth stays null, printing (none).
            object[] names = new object[4];
            object[] values = new object[4];
            source.GetStatusVars(names, values);
            for (int i = 0; i < names.Length; i++)
                Console.WriteLine("status var {0}: {1} = {2}", i, names[i] ?? "(none)", values[i] ?? "(none)");

            source.UpdateReference(2);
            Console.WriteLine("reference zone: {0}", receiver.Zone);

            tagINPUT2[] inputs = new tagINPUT2[3];
            inputs[0].type = 1;
            inputs[0].__MIDL_0011.ki.wVk = 0x41;
            inputs[1].type = 1;
            inputs[1].__MIDL_0011.ki.wVk = 0x41;
            inputs[1].__MIDL_0011.ki.dwFlags = 2;
            inputs[2].type = 0;
            inputs[2].__MIDL_0011.mi.dx = 10;
            inputs[2].__MIDL_0011.mi.dy = -5;
            inputs[2].__MIDL_0011.mi.dwFlags = 1;
            // ref inputs[0] passes the address of the first element, and the count says how many
            // structs to read from there, so it must not exceed the array length.
            source.SendInputToApp("PlayerWindow", "Player", (uint)inputs.Length, ref inputs[0]);
            Console.WriteLine("input to {0} ({1}): {2} inputs", receiver.AppName, receiver.AppClassName, receiver.Inputs.Length);
            foreach (tagINPUT2 input in receiver.Inputs)
            {
                if (input.type == 1)
                    Console.WriteLine("  key wVk=0x{0:X2} dwFlags={1}", input.__MIDL_0011.ki.wVk, input.__MIDL_0011.ki.dwFlags);
                else
                    Console.WriteLine("  mouse dx={0} dy={1} dwFlags={2}", input.__MIDL_0011.mi.dx, input.__MIDL_0011.mi.dy, input.__MIDL_0011.mi.dwFlags);
            }

            // A new lambda is not equal to any delegate that was added, so this remove finds
            // nothing and the count does not change.
            source.Close -= session => Console.WriteLine("never added");
            Console.WriteLine("connections after removing a handler never added: {0}", receiver.Sinks.Count);

            source.MediaStatusChange -= onChange;
            // With onChange gone this push prints nothing, but the receiver still records Pause in
            // its status.
            music.MediaStatusChange(new[] { MEDIASTATUSPROPERTYTAG.MSPROPTAG_Pause }, new object[] { true });
            music.Close();
            volume.Close();

            source.Close -= onClose;
            Console.WriteLine("connections: {0}", receiver.Sinks.Count);
            // Re-adding onClose connects again, and Dispose then unadvises every connection, so
            // the last count printed is zero.
            source.Close += onClose;
            ((IDisposable)source).Dispose();
            Console.WriteLine("connections after Dispose: {0}", receiver.Sinks.Count);
        }
    }
}
