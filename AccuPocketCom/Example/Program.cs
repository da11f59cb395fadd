/*
 * Parses a port and a verb from the command line, opens an AccuPTalk on that port, runs the one
 * matching request and turns the outcome into the exit code: 0 on success, 1 when any step failed
 * or the verb is unknown, 2 on too few arguments. Requests answered through events (logbook,
 * bmsupdate) or read back after a delay (time) are waited for with Pump, which keeps pumping
 * messages while Main waits.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using AccuPocketCom;

namespace AccuPocketComExample
{
    /// <summary>
    /// Talks to a device through AccuPocketCom: AccuPocketComExample PORT VERB [ARGUMENTS].
    /// The library's tag queue runs on Windows Forms timers, so the waits below pump messages.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: AccuPocketComExample PORT ports | read TAG... | write TAG VALUE | time | logbook | bmsupdate HEXFILE | reset");
                return 2;
            }
            AccuPTalk talk = new AccuPTalk(args[0]);
            bool ok = true;
            switch (args[1])
            {
                case "ports":
                    Console.WriteLine("current port: " + talk.GetCurrentCOMPort());
                    Console.WriteLine("ports: " + string.Join(", ", AccuPTalk.GetPortNames()));
                    break;
                case "read":
                    // Each tag number after the verb is requested in turn, and ok stays true only
                    // if every reply is good. A non-numeric argument throws from int.Parse.
                    for (int i = 2; i < args.Length; i++)
                        ok &= Print(talk.RequestTagAsync(int.Parse(args[i])));
                    break;
                case "write":
                    int tag = int.Parse(args[2]);
                    // For a tag whose TagDb entry has a Container, the argument is passed as a
                    // comma-split string array, so "1,2,3" becomes three strings. Any other tag
                    // gets the text as one string.
                    object value = TagDb.entry[tag].Container != null ? (object)args[3].Split(',') : args[3];
                    // The write is followed by a read of the same tag to show what the device now
                    // holds. The && skips that read when the write got no good answer.
                    ok = Print(talk.SendTagAsync(tag, value)) && Print(talk.RequestTagAsync(tag));
                    break;
                case "time":
                    talk.SetBMSDateTime(DateTime.Now);
                    // A condition that is never true makes Pump wait the full 500 ms while pumping
                    // messages, before tag 135 is read back.
                    Pump(() => false, 500);
                    ok = Print(talk.RequestTagAsync(135));
                    break;
                case "logbook":
                    bool read = false;
                    talk.LogBookReceivedStatus += (sender, running, percent) => Console.WriteLine("log book {0:0.##} %", percent);
                    talk.LogBookReceived += (sender, entries) =>
                    {
                        foreach (LogBookEntry entry in entries)
                            Console.WriteLine("{0}  {1} = {2}  ({3})", entry.Version == 0 ? entry.OnTime_ms + " ms" : entry.LogDateTime.ToString("yyyy-MM-dd HH:mm:ss"), entry.Name, entry.Value, entry.Description);
                        read = true;
                    };
                    // The LogBookReceived handler sets read, so Pump returns true once the log
                    // book has arrived, or false after 30 s.
                    ok = talk.RequestLogBook() && Pump(() => read, 30000);
                    break;
                case "bmsupdate":
                    bool finished = false;
                    talk.BMSUpdStatusEvent += (percent, text, error, done) =>
                    {
                        Console.WriteLine("{0,5:0.0} % {1}", percent, text);
                        ok &= !error;
                        // Either an error or a finished report ends the wait below. An error also
                        // clears ok for good, since &= never turns a false back to true.
                        finished |= done || error;
                    };
                    talk.SetNewBMSFirmwareFile(args[2]);
                    talk.StartBMSUpdate(true);
                    // The update gets up to 120 s, and ok ends false if Pump times out even when
                    // no error was reported.
                    ok &= Pump(() => finished, 120000);
                    Console.WriteLine("update took " + talk.LastBMSUpdateTimeSpan);
                    break;
                case "reset":
                    ok = talk.ResetDevice();
                    Console.WriteLine(ok ? "reset sent" : "reset failed");
                    break;
                default:
                    Console.WriteLine("unknown verb " + args[1]);
                    ok = false;
                    break;
            }
            talk.Dispose();
            return ok ? 0 : 1;
        }

        static bool Print(RXTag tag)
        {
            // A null tag is reported as "no answer" and counts as a failure.
            if (tag == null)
            {
                Console.WriteLine("no answer");
                return false;
            }
            Console.WriteLine("{0} {1} = {2} {3} ({4})", tag.Number, tag.Name, tag.ToValueString(" "), tag.Unit, tag.GetStatusText());
            // Only a reply with status TAG_ERROR_NO counts as success, so an unknown tag still
            // prints its line but fails.
            return tag.Status == RXTag.TagStatus.TAG_ERROR_NO;
        }

        /// <summary>
        /// Pumps messages until done gives true or the time is up; returns done.
        /// </summary>
        static bool Pump(Func<bool> done, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                // The 5 ms sleep keeps the loop from spinning between message pumps.
                Thread.Sleep(5);
            }
            // done is checked once more so that a condition met during the last sleep still counts
            // as success.
            return done();
        }
    }
}
