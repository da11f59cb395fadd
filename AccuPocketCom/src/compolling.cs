/*
 * Watches a serial port on the caller's thread, checking about once a millisecond for unread
 * bytes. It raises DataReceivedEvent on that same thread, and this repeats on every check while
 * bytes remain unread. Stop, called from another thread, ends the loop after its current pass.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace AccuPocketCom
{
    public class compolling
    {
        private SerialPort sp;
        /// <summary>
        /// Volatile so that the loop in DoPolling sees a Stop made on another thread.
        /// </summary>
        private volatile bool stop = false;
        public delegate void DataReceivedEventHandler(object sender);

        public event DataReceivedEventHandler DataReceivedEvent;

        /// <summary>
        /// The SerialPort Control to read data from
        /// </summary>
        public compolling(SerialPort serialport)
        {
            sp = serialport;
        }

        /// <summary>
        /// Polls the serial port for received data until stopped
        /// </summary>
        public void DoPolling()
        {
            // Blocks until Stop is called, so it needs a thread of its own. While the port is null
            // or closed, it only sleeps.
            while (!stop)
            {
                if (sp != null && sp.IsOpen)
                {
                    try
                    {
                        // An exception here, for example from a port closed while the loop is
                        // running, is logged, and polling goes on.
                        if (sp.BytesToRead > 0)
                        {
                            RaiseDataReceivedEvent();
                        }
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("Disconnected?");
                    }
                }
                // Sleeping keeps the loop from using a whole core, and sets the delay before the
                // next check to about a millisecond.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Only sets the flag. The caller is not made to wait for the loop to end.
        /// </summary>
        public void Stop()
        {
            stop = true;
        }

        /// <summary>
        /// Raises the data received event
        /// </summary>
        protected virtual void RaiseDataReceivedEvent()
        {
            // Exceptions thrown by handlers are caught and logged, so one failing handler does not
            // stop the polling loop.
            try
            {
                if (DataReceivedEvent != null)
                {
                    DataReceivedEvent(this);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
