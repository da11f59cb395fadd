/*
 * Exchanges framed, escaped and checksummed messages with a device over a serial port opened at
 * 57600 baud, 8 data bits, no parity, one stop bit. Outgoing tag reads and writes are queued in a
 * TagRequestListWorker, which calls back into SendTagNow. Logbook reads go out through SendLogBook
 * for a LogBookReader, and firmware updater frames go out through SendBMSUpdateMsg for the
 * BMSUpdater. Incoming bytes are read on a background polling thread, cut into frames in
 * serPort_DataReceived, unescaped, decoded by MessageAnalyzer and routed by
 * RaiseNewAccupDataEvent. Events are marshalled onto the thread of a static Form when one is set.
 * While a firmware update runs, tag traffic and device reset are refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;


namespace AccuPocketCom
{
	/// <summary>
	/// AccuPTalk provides methods to communicate with the accu pocket device. It sends and receives tag requests.
	/// </summary>
	public class AccuPTalk
	{
		#region definitions for messages

        /// <summary>
        /// Progress reports of the firmware updater are forwarded to this event; the constructor
        /// connects BMSUpd.myStatusEventHandler to RaiseBMSUpdStatusEvent, so the four values
        /// arrive exactly as the updater produced them.
        /// </summary>
        public delegate void BMSUpdStatusEventHandler(double percent, string statustext, bool error, bool finished);
        protected delegate void BMSUpdStatusEventDel(double percent, string statustext, bool error, bool finished);
        public event BMSUpdStatusEventHandler BMSUpdStatusEvent;

        /// <summary>
        /// When called off the UI thread, the method re-invokes itself through the static form and
        /// returns, so subscribers run only on the form's thread. There is no try/catch here,
        /// unlike the other raisers, so an exception in a subscriber travels back through Invoke
        /// into the updater that reported the status.
        /// </summary>
        private void RaiseBMSUpdStatusEvent (double percent, string statustext, bool error, bool finished)
        {
            if (AccuPTalk.sync != null && AccuPTalk.sync.InvokeRequired)
            {
                AccuPTalk.sync.Invoke(new BMSUpdStatusEventDel(RaiseBMSUpdStatusEvent), new object[] { percent, statustext, error, finished });
                return;
            }

            BMSUpdStatusEventHandler handler = this.BMSUpdStatusEvent;
            if (handler != null)
            {
                handler(percent, statustext, error, finished);
            }
        }



        public delegate void BMSUpdReadyToProgrammEventHandler(bool ready);
        protected delegate void BMSUpdReadyToProgrammEventDel(bool ready);
        public event BMSUpdReadyToProgrammEventHandler BMSUpdReadyToProgrammEvent;

        /// <summary>
        /// Same marshalling pattern as the status event; the updater's ready-to-program signal is
        /// passed on unchanged, and handler exceptions also reach the updater.
        /// </summary>
        private void RaiseBMSUpdReadyToProgrammEvent(bool ready)
        {
            if (AccuPTalk.sync != null && AccuPTalk.sync.InvokeRequired)
            {
                AccuPTalk.sync.Invoke(new BMSUpdReadyToProgrammEventDel(RaiseBMSUpdReadyToProgrammEvent), new object[] { ready });
                return;
            }

            BMSUpdReadyToProgrammEventHandler handler = this.BMSUpdReadyToProgrammEvent;
            if (handler != null)
            {
                handler(ready);
            }
        }

		/// <summary>
		/// DataReceived gets every decoded message except firmware updater messages, including tags
		/// and logbook blocks after their internal routing, and also null when the analyzer returns
		/// null for a frame.
		/// </summary>
		public delegate void AccuPTalkDataReceived(object sender, object message);
		public event AccuPTalkDataReceived DataReceived;
		public event TagReceivedHandler TagReceived;
		public event TimeoutHandler Timeout;
		public event LogBookReceivedHandler LogBookReceived;
        public event LogBookReceivedStatusHandler LogBookReceivedStatus;
        /// <summary>
        /// gets the com port Name, or "" if not connected
        /// </summary>
        /// <returns></returns>
        public string GetCurrentCOMPort()
        {
            // The reference is kept when the port is paused or disposed, so a closed port still
            // reports its name here; only a null reference yields the empty string.
            if (serPort != null)
            {
                return serPort.PortName;
            }
            else
            {
                return "";
            }
        }

        private void resetTimeout_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Once this timer is enabled, the first elapse disarms it and drops RTS, so each start
            // acts as a single RTS pulse of about 7 ms.
            resetTimeout.Enabled = false;
            serPort.RtsEnable = false;
        }
        public void SetNewBMSFirmwareFile(string path)
        {
            // The path or stream is only handed to the updater; it is not checked or opened here.
            if (BMSUpd != null)
            {
                BMSUpd.setBMSFirmwareFile(path);
            }
        }

        public void SetNewBMSFirmwareStream(System.IO.StreamReader fwstream)
        {
            if (BMSUpd != null)
            {
                BMSUpd.setBMSFirmwareStream(fwstream);
            }
        }

		public void StartBMSUpdate (bool start)
		{
			// true starts and false stops the firmware update. While BMSUpd.UpdateRunning is true,
			// SendTag, SendTagNow, SendTagWCallBack and ResetDevice refuse to send, while
			// SendBMSUpdateMsg still writes.
			if (BMSUpd != null)
			{
				if (start)
				{ 
					BMSUpd.StartUpdate();
				}
				else
				{ 
					BMSUpd.StopUpdate ();
				}
			}
		}
		#endregion

        public void Dispose()
        {
            // Polling is stopped cooperatively when possible; the thread is aborted only when
            // there is no polling object. Then it waits at most 500 ms for the thread before the
            // port is closed, and the request worker and both timers are released.
            if (PollingObj != null)
            {
                PollingObj.Stop();
            }
            else if (PollingThread != null)
            {
                PollingThread.Abort();
            }
            if (PollingThread != null)
            {
                PollingThread.Join(500);
            }
            
            if (serPort != null)
            {
                serPort.Close();
                serPort.Dispose();
            }
            if (tagRequestW != null)
                tagRequestW.Dispose();
            if (timeoutTimer != null)
                timeoutTimer.Dispose();
            if (resetTimeout != null)
                resetTimeout.Dispose();
            Dispose(true);
        }

        private void PollingObj_DataReceivedEvent(object sender)
        {
            // Runs on the polling thread. The event arguments are passed as null because
            // serPort_DataReceived reads the port directly and does not use them.
            serPort_DataReceived(sender, null);
        }

		/// <summary>
		/// Handles the Elapsed event of the timeoutTimer control. If no response is read after send message this method fires the timeout event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Timers.ElapsedEventArgs"/> instance containing the event data.</param>
		private void timeoutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Stopping first makes the timer one-shot per send. A valid frame stops it as well, so
			// the event fires only when no valid frame arrived within 1000 ms of the last logbook
			// or updater send.
			timeoutTimer.Stop();
			RaiseTimeoutEvent();
		}

		private void tagRequestW_Timeout(object sender)
		{
			// Tag request timeouts from the worker are raised through the same Timeout event as
			// the timer's, so subscribers cannot tell which kind of request timed out.
			RaiseTimeoutEvent();
		}

		/// <summary>
		/// Finalizes an instance of the <see cref="AccuPTalk"/> class.
		/// </summary>
		~AccuPTalk()
		{
            // The finalizer stops polling and then waits for the polling thread without a time
            // limit.
            if (PollingObj != null)
            {
                PollingObj.Stop();
                PollingThread.Join();
            }
            Dispose(false);
		}

		/// <summary>
		/// <see cref="AccuPTalk.RaiseNewAccupDataEvent"/> 
		/// </summary>
		protected delegate void RaiseNewAccupDataEventDel(object message);
		/// <summary>
		/// Raises the new accu pocket data event.
		/// </summary>
		/// <param name="message">The message.</param>
		protected virtual void RaiseNewAccupDataEvent(object message)
		{
			try
			{
				// The message is passed to the UI thread first. Tags are then routed to the
				// request worker and the public event; updater messages go only to their handler,
				// logbook blocks go to the reader first, and everything except updater messages
				// (including null) goes to DataReceived.
				if ((sync != null) && (sync.Disposing == false) && (sync.IsDisposed == false) && (sync.InvokeRequired == true))
				{
					// Breaks into an attached debugger when a null message is about to be
					// marshalled; without a debugger this has no effect.
					if (message == null && Debugger.IsAttached)
					{ 
					
						Debugger.Break();
					}
					RaiseNewAccupDataEventDel invokeme = new RaiseNewAccupDataEventDel(RaiseNewAccupDataEvent);
					if (invokeme == null)
					{ 
						Debugger.Break();
					}
					// Invoke is synchronous, so the polling thread waits here until all UI
					// handlers of this message have returned, and no further serial data is framed
					// in the meantime. When the form is disposing or disposed, the routing below
					// runs directly on the polling thread instead.
					sync.Invoke(invokeme, new object[] { message });
					return;
				}

				if (message != null)
				{
                    if (message is RXTag)
                    {
                        if (tagRequestW != null)
                        {
                            // The worker sees the tag before any public subscriber, so it can
                            // complete the matching queued query and its callback before
                            // TagReceived is raised.
                            tagRequestW.TagReceived((RXTag)message);
                        }
                        RaiseTagReceivedEvent((RXTag)message);
                    }
                    else if (message is RXBMSUpdaterMsg)
                    {
                        if (BMSUpd != null)
                        {
                            BMSUpd.OnBMSUpdaterMsgReceived((RXBMSUpdaterMsg)message);
                        }
                        // Updater messages end here and never reach DataReceived.
                        return;
                    }
                    else if (message is RXLogBook)
                    {
                        if (logBookReader != null)
                        {
                            // Logbook blocks are handed to the reader only when RequestLogBook has
                            // created it; otherwise they still reach DataReceived below.
                            this.logBookReader.AccuPDataReceivedEvent(this, message);
                        }
                    }
				}
				AccuPTalkDataReceived handler = this.DataReceived;
				if (handler != null)
				{
					handler(this, message);
				}
			}
			catch(Exception ex)
			{
				// Any exception thrown by the worker, the reader or a subscriber is caught here
				// and only written to the console. Later handlers of the same message are skipped,
				// but reading the port continues.
				Console.WriteLine(ex.Message);
			}
		}


		/// <summary>
		/// <see cref="AccuPTalk.RaiseTimeoutEvent "/>
		/// </summary>
		protected delegate void RaiseTimeoutEventDel ();
		/// <summary>
		/// Raises the timeout event.
		/// </summary>
		protected virtual void RaiseTimeoutEvent ()
		{
			try
			{
				// Timer and worker callbacks arrive on thread pool or worker threads, so the event
				// is re-raised on the form's thread when a form is set; without a form,
				// subscribers run on the caller's thread.
				if ((sync != null) && (sync.InvokeRequired == true))
				{
					RaiseTimeoutEventDel invokeme = new RaiseTimeoutEventDel (RaiseTimeoutEvent);
					sync.Invoke(invokeme);
					return;
				}
				
				// Copying the delegate first matters because the handlers added by DoTransmitAsync
				// unsubscribe themselves while being called; the copy still runs every handler
				// that was subscribed when it was taken.
				TimeoutHandler handler = this.Timeout;
				if (handler != null)
				{
					handler(this);
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// <see cref="AccuPTalk.RaiseTagReceivedEvent"/>
		/// </summary>
		protected delegate void RaiseTagReceivedEventDel(RXTag tag);
		/// <summary>
		/// Raises the tag received event.
		/// </summary>
		/// <param name="tag">The tag.</param>
		protected virtual void RaiseTagReceivedEvent (RXTag tag)
		{
			try
			{
				// Reached from RaiseNewAccupDataEvent, which has normally already moved to the
				// form's thread, so this check usually finds no invoke required.
				if ((sync != null) && (sync.InvokeRequired == true))
				{
					RaiseTagReceivedEventDel invokeme = new RaiseTagReceivedEventDel(RaiseTagReceivedEvent);
					sync.Invoke(invokeme, new object[] { tag});
					return;
				}
				
				// As with Timeout, a snapshot is used because DoTransmitAsync's handler removes
				// itself from TagReceived during the call.
				TagReceivedHandler handler = this.TagReceived;
				if (handler != null)
				{
					handler(this, tag);
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// <see cref="AccuPTalk.RaiseLogBookReceivedEvent"/>
		/// </summary>
		protected delegate void RaiseLogBookReceivedEventDel(LogBookEntry[] LogBookData);
		/// <summary>
		/// Raises the log book received event.
		/// </summary>
		/// <param name="LogBookData">The log book data.</param>
		protected virtual void RaiseLogBookReceivedEvent (LogBookEntry[] LogBookData)
		{
			try
			{
				// Called by the LogBookReader through the delegate passed in RequestLogBook, once
				// a complete logbook has been collected.
				if ((sync != null) && (sync.InvokeRequired == true))
				{
					RaiseLogBookReceivedEventDel invokeme = new RaiseLogBookReceivedEventDel(RaiseLogBookReceivedEvent);
					sync.Invoke(invokeme, new object[] { LogBookData });
					return;
				}
				
				LogBookReceivedHandler handler = this.LogBookReceived;
				if (handler != null)
				{
					handler(this, LogBookData);
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

        protected delegate void RaiseLogBookReceivedStatusEventDel(bool running, double percent);
        /// <summary>
        /// Also a LogBookReader callback; running and percent report reading progress, and
        /// exceptions in subscribers are only logged.
        /// </summary>
        protected virtual void RaiseLogBookReceivedStatusEvent (bool running, double percent)
        {
            try
            {
                if ((sync != null) && (sync.InvokeRequired == true))
                {
                    RaiseLogBookReceivedStatusEventDel invokeme = new RaiseLogBookReceivedStatusEventDel(RaiseLogBookReceivedStatusEvent);
                    sync.Invoke(invokeme, new object[] { running, percent });
                    return;
                }

                LogBookReceivedStatusHandler handler = this.LogBookReceivedStatus;
                if (handler != null)
                {
                    handler(this, running, percent);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }


		/// <summary>
		/// 0xaa serves both as the frame marker at index 1 and as the escape prefix; in the escaped
		/// part, a data byte 0xaa is sent as two 0xaa bytes, and checksums equal to 0xaa are bumped
		/// to 0xab, so a lone 0xaa is always a marker.
		/// </summary>
		private const byte escapechar = 0xaa;
		/// <summary>
		/// The length byte counts the whole escaped frame, from the type byte to the checksum, so
		/// it can describe at most 255 bytes.
		/// </summary>
		private const int MAX_MESSAGELEN = 255;


		#region Variables

            /// <summary>
            /// Timer that releases the RTS line.
            /// </summary>
            private System.Timers.Timer resetTimeout;
            /// <summary>
            /// Timer that fires the timeout event when no response is received.
            /// </summary>
            private System.Timers.Timer timeoutTimer;
            private bool disposed;
            /// <summary>
            /// Serial port to the device.
            /// </summary>
            private SerialPort serPort;
            /// <summary>
            /// Form used to invoke the events on the UI thread.
            /// </summary>
            private static Form sync;
            /// <summary>
            /// Queue worker created in the constructor with SendTagNow as its send delegate; it
            /// sends queued tag queries, matches incoming tags and raises its own Timeout.
            /// </summary>
            private TagRequestListWorker tagRequestW;
            /// <summary>
            /// Reads the serial port on PollingThread and raises DataReceivedEvent for each batch
            /// of available bytes.
            /// </summary>
            private compolling PollingObj;
            private Thread PollingThread;

            /// <summary>
            /// Internal used for delta time calculation.
            /// </summary>
            private DateTime lastDateTime = new DateTime();

            /// <summary>
            /// buffer for converting escaped byte array
            /// </summary>
            private byte[] messageBuffer = new byte[32];
            /// <summary>
            /// Holds bytes that were read but not yet consumed as complete frames; it carries
            /// partial frames from one read to the next.
            /// </summary>
            List<byte> restBuffer = new List<byte>();
 
            /// <summary>
            /// The rx buffer
            /// </summary>
            byte[] rxBuffer = new byte[256];
            /// <summary>
            /// <c>dataReadPos</c> valid position in the incoming data array.
            /// </summary>
            int dataReadPos = 0;
            /// <summary>
            /// Found start position of the message in <c>rxBuffer</c>.
            /// </summary>
            int msgstartpos = 0;

            /// <summary>
            /// Stores the last receive counter number of an valid message.
            /// </summary>
            byte RXlastMessageCntNb;
            /// <summary>
            /// Stores the last transmitted counter number of the accupocket protocol.
            /// </summary>
            byte TXlastMessageCntNb;
            /// <summary>
            /// Stores the amount of missed accupocket messages.
            /// </summary>
            ulong messagelostCounter = 0;
            /// <summary>
            /// TagQuery container
            /// </summary>
            List<TagQuery> TagRequestList = new List<TagQuery>();
			/// <summary>
			/// will return the tag when requested async
			/// </summary>
			volatile RXTag RXTagAsync = null;
			/// <summary>
			/// true means no blocking request is waiting. RequestTagAsync and SendTagAsync set it
			/// false, and the handlers from DoTransmitAsync set it back to true. Both async methods
			/// share this flag and RXTagAsync, so each instance supports only one blocking call at
			/// a time.
			/// </summary>
			volatile bool tagReceivedAsync = true;

            /// <summary>
            /// Created with every instance; the constructor subscribes to its events before the
            /// port is opened.
            /// </summary>
            BMSUpdater BMSUpd = new BMSUpdater();
            /// <summary>
            /// Created on the first RequestLogBook call and reused for later reads.
            /// </summary>
            LogBookReader logBookReader = null;

		#endregion

            #region construct deconstruct

            /// <summary>
            /// Passing no form leaves the static sync field untouched, so events of this instance
            /// still go to a form set by an earlier instance, if any.
            /// </summary>
            public AccuPTalk(string portname)
                : this(null,portname)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="AccuPTalk"/> class.
            /// </summary>
            /// <param name="BaseForm">The base form.</param>
            /// <param name="portname">The portname.</param>
            /// <exception cref="Exception">If an error occurs an exception is rethrown</exception>
            public AccuPTalk(Form BaseForm, string portname)
            {
                lastDateTime = DateTime.Now;

                // Updater status, readiness and outgoing frames are wired first, so the updater
                // can use SendBMSUpdateMsg as soon as the port is open.
                BMSUpd.myStatusEventHandler += new BMSUpdater.StatusEventHandler(RaiseBMSUpdStatusEvent);
                BMSUpd.myReadyToProgrammEventHandler += new BMSUpdater.ReadyToProgrammEventHandler(RaiseBMSUpdReadyToProgrammEvent);
                BMSUpd.SendBMSUpdaterMsgEvent += new BMSUpdater.SendBMSUpdaterMsgHandler(SendBMSUpdateMsg);

                try
                {
                    serPort = new SerialPort(portname);
                    // Handshake is off and RTS starts low; only resetTimeout_Elapsed changes RTS
                    // afterwards.
                    serPort.BaudRate = 57600;
                    serPort.DataBits = 8;
                    serPort.Handshake = System.IO.Ports.Handshake.None;
                    serPort.Parity = Parity.None;
                    serPort.RtsEnable = false;
                    serPort.StopBits = StopBits.One;
                    // The same size is used for the read chunk in serPort_DataReceived, so one
                    // read takes at most 256 bytes.
                    serPort.ReadBufferSize = 256;
                    serPort.Open();
                    // The polling thread is a background thread, so it does not keep the process
                    // alive on exit.
                    PollingObj = new compolling(serPort); //enables the polling of comport data
                    PollingThread = new Thread(new ThreadStart(PollingObj.DoPolling));
                    PollingThread.IsBackground = true;
                    PollingThread.Name = "COMPortPollingThread";
                    PollingThread.Start();
                    

                    PollingObj.DataReceivedEvent += new compolling.DataReceivedEventHandler(PollingObj_DataReceivedEvent);
                    Console.WriteLine("sucessfull opend port: " + portname);


                    // The form is stored in a static field, so the last instance created with a
                    // form decides the UI thread for the events of every instance.
                    if (BaseForm != null)
                        AccuPTalk.sync = BaseForm;
                    // 1000 ms reply window for logbook and updater frames; it is started by
                    // SendLogBook and SendBMSUpdateMsg and stopped by every valid received frame.
                    timeoutTimer = new System.Timers.Timer(1000);
                    timeoutTimer.Elapsed += new System.Timers.ElapsedEventHandler(timeoutTimer_Elapsed);
                    // Created but not enabled here; each enabling gives one 7 ms RTS pulse through
                    // resetTimeout_Elapsed.
                    resetTimeout = new System.Timers.Timer(7);
                    resetTimeout.Elapsed += new System.Timers.ElapsedEventHandler(resetTimeout_Elapsed);

                    // create thread for tag requests
                    this.tagRequestW = new TagRequestListWorker(new SendTagD(this.SendTagNow));
                    // Worker timeouts are re-raised as this object's Timeout event.
                    this.tagRequestW.Timeout += new TagRequestListWorker.TimeoutHandler(this.tagRequestW_Timeout);
                }
                catch(Exception ex)
                {
                    // On any failure, such as a missing or busy port, the port object is released
                    // and the reference is nulled before the exception is rethrown to the caller.
                    if (serPort != null)
                    {
                        serPort.Dispose();
                    }
                    serPort = null;
                    Console.WriteLine("error while opening " + portname);
                    throw ex;
                }
            }

            /// <summary>
            /// Releases unmanaged and - optionally - managed resources
            /// </summary>
            /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
            protected virtual void Dispose(bool disposing)
            {
                if (!this.disposed)
                {
                }
                
            }


            #endregion


		/// <summary>
		/// Gets the COM ports list.
		/// </summary>
		/// <remarks>COM port names are cleaned up and sorted by their number.</remarks>
		/// <value></value>
		public static string[] GetPortNames()
		{
			// GetPortNames can return names with trailing junk after the digits; they are cleaned
			// up and sorted below.
			List<string> ret = new List<string> (System.IO.Ports.SerialPort.GetPortNames() );
			if(ret.Count > 0)
			{
                // Only the first name is checked, and it decides whether all names are cleaned and
                // sorted or the raw list is returned.
                if (ret[0].Contains("COM") || ret[0].Contains("com"))
				{
					for (int i=0; i < ret.Count; i++)
					{
                        // Names that shapeComName rejects become empty and are removed; i is
                        // decremented so that the element moved into the freed slot is not
                        // skipped.
                        ret[i] = shapeComName(ret[i]);
                        if (ret[i] == "")
                        {
                            ret.RemoveAt(i);
                            i--;
                        }
                    }
					ret.Sort(
						delegate(string a, string b)
						{
							// Sorting by the number after "COM" puts COM9 before COM10, where
							// plain string order would put COM10 before COM2.
							return int.Parse(a.Substring(3)) - int.Parse(b.Substring(3));
						}
						);
					return ret.ToArray();
				}
			}
		    // This fallback takes a fresh list from the system, not the partly processed one.
		    return System.IO.Ports.SerialPort.GetPortNames ();
		}

        private static string shapeComName(string name)
        {
            // Trailing non-digit characters are cut off until the last character is a digit, so
            // "COM12x" becomes "COM12". A name with no digit after "C" is shortened to "C" and
            // then rejected, as are names not starting with upper-case "COM"; both yield the empty
            // string.
            if (name.StartsWith("COM"))
            {
                for (int i = name.Length - 1; i > 0; i--)
                {
                    if (isNumberic(name[i]))
                        return name;
                    name = name.Substring(0, i);
                }
            }
            return "";
        }
        private static bool isNumberic(char c)
        {
            int dummy;
            // Parses the single character as an integer, so it succeeds for a digit character.
            return int.TryParse(c.ToString(), out dummy);
        }
        /// <summary>
        /// Send a request for a specific tag to the device. the return value False,
        /// indicates an error in the request (i.e. tag is not in database) This method will add tags to the tag list, but will return immedeatly.
        /// </summary>
        /// <param name="TagNb">The nb selected tag for reading</param>
        /// <returns><c>true</c> if request could be added to to queue, otherwise <c>false</c></returns>
        public bool RequestTag(int TagNb)
        {
            // A null value makes SendTagNow send the frame without value bytes, so the device
            // treats it as a read request. true only means the query was queued.
            return (this.SendTag(TagNb, null));
        }


        #region LogBook reading
        /// <summary>
        /// Sends logbook read command, that will receive the entire accu book. as result, the event ReceivedLogBook will fire with the data.
        /// </summary>
        /// <returns>if error during sending command returns false</returns>
        public bool RequestLogBook()
        {
            if (this.logBookReader == null)
            {
                // The reader gets SendLogBook to send block requests, plus the two raisers for the
                // finished logbook and for progress.
                logBookReader = new LogBookReader(this.SendLogBook, this.RaiseLogBookReceivedEvent, this.RaiseLogBookReceivedStatusEvent);
            }
            return logBookReader.StartReading();
        }

        private bool SendLogBook(LogBook.LogBookCommand command, int blocknumber)
        {
            // Frame: type 3, marker 0xaa, length placeholder, counter, block number, command, then
            // escaping, the real length and the checksum. Without escapes the list holds 6 bytes,
            // so the length byte becomes 7 and the frame is 7 bytes long.
            if (serPort != null)
            {
                if (serPort.IsOpen == true)
                {
                    List<byte> templist = new List<byte>();
                    // Block numbers at or above LogBook.MaxBlocks send nothing.
                    if (blocknumber < LogBook.MaxBlocks)
                    {
                        templist.Add(3);
                        templist.Add(escapechar);
                        templist.Add(0);
                        // The post-increment shares one counter with tag and updater frames, and
                        // the byte wraps from 255 to 0.
                        templist.Add(TXlastMessageCntNb++);
                        templist.Add((byte)blocknumber);
                        templist.Add((byte)command);
                        add_escapes(ref templist);
                        templist[2] = (byte)(templist.Count + 1);
                        add_checksum(ref templist);
                        serPort.Write(templist.ToArray(), 0, templist.Count);
                        // Arms the 1000 ms reply window; a valid reply stops it, otherwise Timeout
                        // is raised.
                        timeoutTimer.Start();
                    }
                }
            }
            return false;
        }

		#endregion

		#region Async communication
		/// <summary>
		/// Requests tag and waits for reception
		/// </summary>
		/// <param name="TagNb">The tag nb.</param>
		/// <returns><c>RXTag object</c> if received, or null on timeout or refused request</returns>
        public RXTag RequestTagAsync(int TagNb)
        {
			// Blocks the calling thread until a Timeout, the TagReceived event of this tag or a
			// refused request sets the flag. Those events are invoked onto the UI thread, so
			// DoEvents has to keep pumping messages while waiting, or the wait would never end.
			tagReceivedAsync = false;
			RXTagAsync = null;
			// The helper thread only subscribes the handlers and queues the request; the reply
			// itself is awaited by the loop below.
			System.Threading.Thread thr = new Thread(delegate() { DoReceiveAsync(TagNb); });

			thr.Start();
			// The one-second Join lets the helper finish queuing. The following loop has no limit
			// of its own and ends only when a Timeout event, a matching tag or a refused request
			// sets the flag.
			thr.Join(TimeSpan.FromSeconds(1));
			while (!tagReceivedAsync)
			{
				System.Threading.Thread.Sleep(10);
				Application.DoEvents(); // necessary to process the invoked events
			}
			thr.Join();
			return RXTagAsync;
        }
		/// <summary>
		/// Sends tag synchron with specified value.
		/// </summary>
		/// <param name="TagNb">tag number</param>
		/// <param name="value">value to transmit</param>
		/// <returns></returns>
        public RXTag SendTagAsync(int TagNb, object value)
        {
			// Same waiting scheme as RequestTagAsync, but the value is encoded and written to the
			// tag. A null result means a timeout or a refused request.
			tagReceivedAsync = false;
			RXTagAsync = null;
			System.Threading.Thread thr =
			new System.Threading.Thread(() => DoTransmitAsync(TagNb,value));

			thr.Start();
			thr.Join(TimeSpan.FromSeconds(1));
			while (!tagReceivedAsync)
			{
				System.Threading.Thread.Sleep(10);
				Application.DoEvents(); // necessary to process the invoked events
			}
			thr.Join();
			return RXTagAsync;
        }
		/// <summary>
		/// Internal method, of <code>RequestTagAsync</code>
		/// </summary>
		/// <param name="TagNb"></param>
		private void DoReceiveAsync(int TagNb)
        {
			// A request is a send without a value (RequestTag is SendTag with null), so it waits
			// the same way.
			DoTransmitAsync(TagNb, null);
        }
		/// <summary>
		/// Internal method of <code>SendTagAsync</code>
		/// </summary>
		/// <param name="TagNb"></param>
		/// <param name="value"></param>
		private void DoTransmitAsync(int TagNb, object value)
		{
			// Only a reply for TagNb, or a timeout, ends the wait, and both handlers remove
			// themselves then. A refused request ends it at once like a timeout.
			TimeoutHandler onTimeout = null;
			// Both handlers are declared before being assigned, so each lambda can remove the
			// other from its event as well as itself.
			TagReceivedHandler onTag = null;
			onTimeout = (object sender) => // timeout delegate
				{
					Timeout -= onTimeout; TagReceived -= onTag;
					RXTagAsync = null;
					tagReceivedAsync = true;
					return;
				};
			onTag = (object sender, RXTag tag) => // tagreceived delegate
				{
					// Replies for other tags are ignored, and the handler stays subscribed for the
					// awaited one.
					if (tag.Number != TagNb) return;
					Timeout -= onTimeout; TagReceived -= onTag;
					RXTagAsync = tag;
					tagReceivedAsync = true;
					return;
				};
			// Subscribing before queuing ensures that a reply arriving quickly cannot be raised
			// before the handlers are in place.
			Timeout += onTimeout;
			TagReceived += onTag;
			// A refused request (update running or no worker) ends the wait at once through the
			// timeout path, which yields null.
			if (!SendTag(TagNb, value))
				onTimeout(this);
		}
		#endregion

		/// <summary>
		/// Sends a tag to the device.
		/// </summary>
		/// <param name="TagNb">The tag nb.</param>
		/// <param name="value">The value.</param>
		/// <returns><c>true</c> if queue could be added, otherwise <c>false</c></returns>
        public bool SendTag(int TagNb, object value)
        {
            // Refused during a firmware update; otherwise queued with no callback. true means
            // queued, not sent; a tag outside the database is only rejected later by SendTagNow.
            if (BMSUpd != null && BMSUpd.UpdateRunning == true)
            {
                return false;
            }
            if (tagRequestW != null)
            {
                tagRequestW.add(new TagQuery(TagNb, value, null));
                return true;
            }
            else
            {
                return false;
            }
        }

        internal void SendBMSUpdateMsg(BMSUpdater.Commands command, byte[] data)
        {
            // Called by the updater through SendBMSUpdaterMsgEvent. Unlike tag sends, this does
            // not check UpdateRunning, so updater frames go out while tag traffic is blocked, and
            // write errors are not caught, so they reach the updater.
            if (serPort != null)
            {
                if (serPort.IsOpen == true)
                {
                    List<byte> templist = new List<byte>();
                    templist.Add(4);
                    templist.Add(escapechar);
                    templist.Add(0);
                    // The frame layout matches the tag and logbook frames: type 4, the escape char
                    // as marker, a length placeholder, the counter, the command and the
                    // optional data. The length and the checksum are filled in after escaping.
                    templist.Add(TXlastMessageCntNb++);
                    templist.Add((byte)command);
                    if (data != null)
                    {
                        if (data.Length > 0)
                        {
                            templist.AddRange(data);
                        }
                    }
                    add_escapes(ref templist);
                    // The length counts the escaped frame plus the checksum still to come: a
                    // command with two data bytes and no 0xaa gives 7 listed bytes and a length of
                    // 8.
                    templist[2] = (byte)(templist.Count + 1);
                    add_checksum(ref templist);
                    serPort.Write(templist.ToArray(), 0, templist.Count);
                    timeoutTimer.Start();
                }
            }
        }

        public TimeSpan LastBMSUpdateTimeSpan
        {
            get
            {
                if (this.BMSUpd != null)
                {
                    // Reports the updater's last programming duration; a zero span is returned
                    // when no updater exists.
                    return this.BMSUpd.LastProgrammingTime;
                }
                else
                {
                    return new TimeSpan(0);
                }
            }
        }

        /// <summary>
        /// Resets the device.
        /// </summary>
        /// <returns><c>true</c> if business logic executing was correctly, otherwise <c>false</c></returns>
        public bool ResetDevice()
        {
            if (serPort != null)
            {
                if (serPort.IsOpen == true)
                {
                    // A reset is refused during a firmware update so the update cannot be
                    // interrupted.
                    if (BMSUpd != null && BMSUpd.UpdateRunning == true)
                    {
                        return false;
                    }
                    List<byte> temp = new List<byte>();
                    // Fixed 5-byte frame: type 1, marker, length 5, counter 0, checksum. The XOR
                    // of 01, AA, 05 and 00 is 0xAE, so no escaping and no bump are needed. The TX
                    // counter is not used, and no timeout is armed.
                    temp.Add(1);
                    temp.Add(escapechar);
                    temp.Add(5);
                    temp.Add(0);
                    byte checksum = 0x00;
                    foreach (byte b in temp)
                    {
                        checksum ^= b;
                    }
                    temp.Add(checksum);
                    try
                    {
                        serPort.Write(temp.ToArray(), 0, temp.Count);
                        // true means the bytes were written; the device sends no acknowledgement
                        // that is awaited here.
                        return true;
                    }
                    catch (System.Exception)
                    {
                        Console.WriteLine("Cant write to comport, disconnected?");
                    }

                }
            }
            return false;
        }

        public void SetBMSDateTime(DateTime dt)
        {
            List<string> list2send = new List<string>();
            // The fields are sent as strings in this order: seconds, minutes, hours, day of month,
            // weekday, month, year within its century, and a trailing "1". They are encoded by
            // add_value according to the database format of tag 135.
            list2send.Add(dt.Second.ToString());
            list2send.Add(dt.Minute.ToString());
            list2send.Add(dt.Hour.ToString());
            list2send.Add(dt.Day.ToString());
            // The mapping equals the numeric DayOfWeek value, with Sunday as 0 and Saturday as 6.
            switch (dt.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    list2send.Add("0");
                    break;
                case DayOfWeek.Monday:
                    list2send.Add("1");
                    break;
                case DayOfWeek.Tuesday:
                    list2send.Add("2");
                    break;
                case DayOfWeek.Wednesday:
                    list2send.Add("3");
                    break;
                case DayOfWeek.Thursday:
                    list2send.Add("4");
                    break;
                case DayOfWeek.Friday:
                    list2send.Add("5");
                    break;
                case DayOfWeek.Saturday:
                    list2send.Add("6");
                    break;
            }
            list2send.Add(dt.Month.ToString());
            list2send.Add((dt.Year % 100).ToString());
            list2send.Add("1");
            // The result of SendTag is discarded, so during a firmware update the time is silently
            // not sent.
            SendTag(135, list2send.ToArray());
            
        }

        /// <summary>
        /// <para> This is a callback function which handles all task related to sendtag</para>
        /// <para>use this function only from inside the threadexecute method, ur you get troubles with threading</para> 
        /// </summary>
        /// <param name="TagNb">tag number</param>
        /// <param name="value">value in binary format</param>
        /// <returns></returns>
        internal bool SendTagNow(int TagNb, object value)
        {
            if (this.serPort != null)
            {
                if (this.serPort.IsOpen == true)
                {
                    if (BMSUpd != null && BMSUpd.UpdateRunning == true)
                    {
                        return false;
                    }

                    List<byte> templist = new List<byte>();
                    // Tag numbers at or beyond TagDb.entry.Count produce no frame and a false
                    // result.
                    if (TagDb.entry.Count > TagNb)
                    {

                        // Frame: type 2, marker, length placeholder, counter, tag number, optional
                        // value bytes; the escapes, the real length and the checksum follow.
                        templist.Add(2);
                        templist.Add(escapechar);
                        templist.Add(0);
                        templist.Add(TXlastMessageCntNb++);
                        templist.Add((byte)TagNb);
                        
                        // when this is a settag request, add value to list, otherwise nothing else will be added to template list
                        if (value != null)
                        {
                            // A value for a read-only tag is dropped here, so the frame goes out
                            // as a plain read request instead of a write.
                            if (TagDb.entry[TagNb].Permission == TagDbEntry.PermissionEnum.ReadWrite || TagDb.entry[TagNb].Permission == TagDbEntry.PermissionEnum.Write)
                            {
                                add_value(TagNb, TagDb.entry[TagNb].BitFormat, value, ref templist);
                            }
                        }
                        add_escapes(ref templist);
                        // Example: reading tag 0x10 with counter 5 gives 02 AA 06 05 10 and a
                        // checksum of 0xBB, which add_checksum appends.
                        templist[2] = (byte)(templist.Count + 1);
                        add_checksum(ref templist);
                        try
                        {
                            // Write failures, such as a disconnected adapter, are caught and
                            // reported as false to the worker.
                            serPort.Write(templist.ToArray(), 0, templist.Count);
                            return true;
                        }
                        catch (System.Exception)
                        {
                            Console.WriteLine("Cant write to comport, disconnected?");
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Sends the tag request with a parameter control until return. 
        /// </summary>
        /// <param name="TagNb">The tag nb.</param>
        /// <param name="value">The value.</param>
        /// <param name="callb">This method is called when tag arrives or on error</param>
        /// <remarks>
        /// works async (is executed parallel)
        /// </remarks>
        public void SendTagWCallBack(int TagNb, object value, RXTagCallBack callb)
        {
            if (BMSUpd != null && BMSUpd.UpdateRunning == true)
            {
                // When refused, the callback is called at once on the caller's thread with offline
                // and a null tag; a queued query gets its callback later from the worker.
                if (callb != null)
                {
                    callb(ConnectionStatus.offline, null);
                }
                return;
            }
            if (tagRequestW != null)
            {
                tagRequestW.add(new TagQuery(TagNb, value, callb));
                return;
            }
            if (callb != null)
            {
                callb(ConnectionStatus.offline, null);
            }
        }
        /// <summary>
        /// <para>pauses the comport, i.e. for accessing with another software</para>
        /// </summary>
        public void PauseComPort()
        {
            if (serPort != null)
            { 
                // Closing frees the port for other programs; the object, the polling thread and
                // the timers keep existing.
                serPort.Close();
            }
        }
        /// <summary>
        /// <para>resumes the comport if it is paused</para>
        /// </summary>
        public void ResumeComPort()
        {
            if (serPort != null)
            {
                // SerialPort.Open throws InvalidOperationException on a port that is already open,
                // so call this only after PauseComPort.
                serPort.Open();
            }
        }


		/// <summary>
		/// Gets the value string from RX tag.
		/// </summary>
		/// <param name="tag">The tag.</param>
		/// <returns></returns>
		public static string GetValueStringFromRXTag(RXTag tag)
		{
            // Same as the two-argument overload with an empty separator.
            return GetValueStringFromRXTag(tag, "");
		}
        /// <summary>
        /// Gets the value string from RX tag. extra separator at the end
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static string GetValueStringFromRXTag(RXTag tag, string separator)
        {
            if (tag == null)
            {
                return "";
            }
            if (tag.Value == null)
            {
                return "";
            }

            // Container values are object arrays whose items are formatted with the matching
            // container entry. Items beyond the entry count are skipped, and the separator follows
            // each piece, so two items with "; " give for example "3; 4.50; ".
            if (tag.IsContainer)
            {
                string ret = "";
                for (int i = 0; i < ((object[])tag.Value).Length; i++)
                {
                    if (TagDb.entry[tag.Number].Container.Length > i)
                    {
                        ret = ret + AccuPTalk.GetValueStringFromSingleRXTag(((object[])tag.Value)[i], TagDb.entry[tag.Number].Container[i]) + separator;
                    }
                }
                return ret;
            }
            else
            {
                // The separator is appended after a single value too, so callers can concatenate
                // results directly.
                return AccuPTalk.GetValueStringFromSingleRXTag(tag.Value, TagDb.entry[tag.Number]) + separator;
            }
        }

        private static string GetValueStringFromSingleRXTag(object value, TagDbEntry entry)
        {
            // Formatting is chosen by the runtime type of the value; the entry supplies the format
            // string and the name for the special cases below.
            if ((entry == null) || (value == null))
            {
                return "";
            }

            if (value is string)
            {
                return ((string)value);
            }
            else if (value is int)
            {
                // A non-empty ToStringformat from the database takes priority; float and double
                // fall back to two decimals, so 4.5 shows as 4.50.
                if (entry.ToStringformat != "")
                {
                    return (((int)value).ToString(entry.ToStringformat));
                }
                else
                {
                    return (((int)value).ToString());
                }
            }
            else if (value is long)
            {
                if (entry.ToStringformat != "")
                {
                    return (((long)value).ToString(entry.ToStringformat));
                }
                else
                {
                    return (((long)value).ToString());
                }
            }
            else if (value is float)
            {
                if (entry.ToStringformat != "")
                {
                    return (((float)value).ToString(entry.ToStringformat));
                }
                else
                {
                    return (((float)value).ToString("0.00"));
                }
            }
            else if (value is double)
            {
                if (entry.ToStringformat != "")
                {
                    return (((double)value).ToString(entry.ToStringformat));
                }
                else
                {
                    return (((double)value).ToString("0.00"));
                }
            }
            else if (value is DateTime)
            {
                // A DateTime with zero ticks is the default value and is shown as "not found".
                if (((DateTime)value).Ticks == 0)
                {
                    return ("not found");
                }
                return (((DateTime)value).ToShortDateString() + " " + ((DateTime)value).ToShortTimeString());
            }
            else if (value is TimeSpan)
            {
                // TimeSpans are shown as total milliseconds, so 1.5 seconds becomes "1500".
                return (((TimeSpan)value).TotalMilliseconds.ToString());
            }
            else if (value is bool)
            {
                if ((bool)value == true)
                {
                    return ("1");
                }
                else
                {
                    return ("0");
                }
            }
            else if (value is byte)
            {
                // Only the entry named PowerSourceState decodes its byte as an enum name;
                // undefined values show as "unknown", and other bytes use the entry's format
                // string.
                if (entry.Name == "PowerSourceState")
                {
                    byte temp = (byte)value;
                    if ((Enum.IsDefined(typeof(TagDbEntry.PowerSourceState), (int)temp) == true))
                    {
                        return (TagDbEntry.PowerSourceState)temp + "";
                    }
                    else
                    {
                        return ("unknown");
                    }
                }
                else
                {
                    return (((byte)value).ToString(entry.ToStringformat));
                }
            }
            else if (value is byte[])
            {
                // For the AktivErrors entry, only the bytes at odd positions are listed: 09 04 09
                // 07 gives "4, 7". Other byte arrays fall through to value.ToString() at the end.
                if (entry.Name == "AktivErrors")
                {
                    byte[] ts = (byte[])value;
                    string r = "";
                    for (int i = 1; i < ts.Length; i += 2)
                    {
                        if (i == 1)
                        {
                            r = ts[i] + "";
                        }
                        else
                        {
                            r = r + ", " + ts[i];
                        }

                    }
                    return (r);
                }
            }
            else if (value is System.Version)
            {
                // Versions with all of major, minor and build at 0, or all at 0xFFFF, are reported
                // as "not found".
                if ((((System.Version)value).Major == 0) && (((System.Version)value).Minor == 0) && (((System.Version)value).Build == 0))
                {
                    return ("not found");
                }
                else if ((((System.Version)value).Major == 0xFFFF) && (((System.Version)value).Minor == 0xFFFF) && (((System.Version)value).Build == 0xFFFF))
                {
                    return ("not found");
                }

                // The revision marks the release type: Version(1, 2, 3, 1) gives "v1.2.3
                // official", a revision of 0 gives "internal", and any other revision gives
                // "unknown release type".
                string ret = "v" + ((System.Version)value).Major + "." + ((System.Version)value).Minor + "." + ((System.Version)value).Build;
                if (((System.Version)value).Revision == 0)
                {
                    ret = ret + " internal";
                }
                else if (((System.Version)value).Revision == 1)
                {
                    ret = ret + " official";
                }
                else
                {
                    ret = ret + " unknown release type";
                }
                return (ret);
            }

            // Types not handled above, including unmatched byte arrays, use their own ToString.
            return (value.ToString());
        }
        #region Private stuff

        #region Communication

        private void add_checksum(ref List<byte> templist)
        {
            // XOR over the whole escaped frame including the header. A result equal to the marker
            // becomes 0xab, and the receiver applies the same bump, so a checksum byte never looks
            // like a marker or an escape.
            byte checksum = 0x00;
            foreach (byte b in templist)
            {
                checksum = (byte)(b ^ checksum);
            }
            if (checksum == escapechar)
            {
                checksum += 1;
            }
            templist.Add(checksum);
        }

        private void add_escapes(ref List<byte> templist)
        {
            // Escaping starts at index 3, so type, marker and length stay raw. Each 0xaa gets a
            // second 0xaa inserted, and i skips the copy: 02 AA 00 05 AA becomes 02 AA 00 05 AA
            // AA.
            for (int i = 3; i < templist.Count; i++)
            {
                if (templist[i] == 0xaa)
                {
                    templist.Insert(i, escapechar);
                    i++;
                }
            }
        }

        private void add_value(int tagNb, TagDbEntry.BitformatEnum format, object value, ref List<byte> list)
        {
            // Converts the value to a double first, then encodes it in the tag's bit format and
            // appends the bytes; multi-byte formats are written low byte first.
            double val = 0;
            if ((format == TagDbEntry.BitformatEnum.UByte) ||
              (format == TagDbEntry.BitformatEnum.UByteArray) ||
              (format == TagDbEntry.BitformatEnum.Bool8Bit) ||
              (format == TagDbEntry.BitformatEnum.Fract) ||
              (format == TagDbEntry.BitformatEnum.FractTime10ms) ||
              (format == TagDbEntry.BitformatEnum.Fract32) ||
              (format == TagDbEntry.BitformatEnum.FractSigned) ||
              (format == TagDbEntry.BitformatEnum.UByte) ||
              (format == TagDbEntry.BitformatEnum.UInt16) ||
              (format == TagDbEntry.BitformatEnum.ULong32) ||
              (format == TagDbEntry.BitformatEnum.Int16_0_01) ||
              (format == TagDbEntry.BitformatEnum.UInt16_0_01) ||
              (format == TagDbEntry.BitformatEnum.Int16_0_1) ||
              (format == TagDbEntry.BitformatEnum.AutoOnOff) ||
              (format == TagDbEntry.BitformatEnum.Off2t4t) ||
              (format == TagDbEntry.BitformatEnum.UInt64))
            {
                
                val = 0;
                if (value == null)
                {
                    val = 0;
                }
                else if (value is string[])
                {
                    // Only the first array element is used. double.TryParse follows the current
                    // culture, so the decimal separator depends on the system. The strings "true"
                    // and "false" map to 1 and 0, and anything unparsable becomes 0.
                    if (!double.TryParse(((string[])value)[0], out val))
                    {
                        // try parsing to float mayby a number is as a string
                        if ((((string[])value)[0] == "true"))
                        {
                            val = 1;
                        }
                        else if ((((string[])value)[0] == "false"))
                        {
                            val = 0;
                        }
                        else
                        {
                            val = 0;
                        }
                    }
                }
                else if (value is string)
                {
                    // For AutoOnOff, "On" is 1, "Off" is 2 and any other text is 0; for Off2t4t,
                    // "2t" or "_2t" is 1 and "4t" or "_4t" is 2.
                    if (format == TagDbEntry.BitformatEnum.AutoOnOff)
                    {
                        if ((string)value == "On")
                        {
                            val = 1;
                        }
                        else if ((string)value == "Off")
                        {
                            val = 2;
                        }
                        else
                        {
                            val = 0;
                        }
                    }
                    else if (format == TagDbEntry.BitformatEnum.Off2t4t)
                    {
                        if ((string)value == "2t" || (string)value == "_2t")
                        {
                            val = 1;
                        }
                        else if ((string)value == "4t" || (string)value == "_4t")
                        {
                            val = 2;
                        }
                        else
                        {
                            val = 0;
                        }
                    }
                    else if (!double.TryParse((string)value, out val))
                    {
                        // try parsing to float mayby a number is as a string
                        if (((string)value == "true"))
                        {
                            val = 1;
                        }
                        else if (((string)value == "false"))
                        {
                            val = 0;
                        }
                        else
                        {
                            val = 0;
                        }
                    }
                }
                else if (value is long)
                {
                    if ((long)value == 0)
                    {
                        val = 0;
                    }
                    else
                    {
                        val = (long)value;
                    }
                }
                else if (value is float)
                {
                    val = (double)(float)value;
                }
                else if (value is double)
                {
                    val = (double)value;
                }
                else if (value is int)
                {
                    if ((int)value == 0)
                    {
                        val = 0;
                    }
                    else
                    {
                        val = (int)value;
                    }
                }
                else if (value is byte)
                {
                    if ((byte)value == 0)
                    {
                        val = 0;
                    }
                    else
                    {
                        val = (byte)value;
                    }
                }
                else if (value is bool)
                {
                    if ((bool)value == true)
                    {
                        val = 1;
                    }
                    else
                    {
                        val = 0;
                    }
                }
                else if (value is byte[])
                {
                    // do nothing here
                }
                else if (value is TagDbEntry.AutoOnOff)
                {
                    val = (int)(TagDbEntry.AutoOnOff)value;
                }
                else if (value is TagDbEntry.Off2t4t)
                {
                    val = (int)(TagDbEntry.Off2t4t)value;
                }
                else
                {
                    // Value types not listed above stop the encoding with an exception, which
                    // reaches the caller of SendTagNow.
                    throw new NotImplementedException(value.GetType() + " datatype is not implemented yet!");
                }
                switch (format)
                {
                    case TagDbEntry.BitformatEnum.AutoOnOff:
                        {
                            // The ushort cast followed by the byte cast keeps only the low byte,
                            // which is all these enumerations need.
                            ushort number = (ushort)val;
                            list.Add((byte)number);
                            break;
                        }
                    case TagDbEntry.BitformatEnum.Off2t4t:
                        {
                            ushort number = (ushort)val;
                            list.Add((byte)number);
                            break;
                        }
                    case TagDbEntry.BitformatEnum.Fract:
                        {
                            // Negative values are clamped to 0, then scaled by 2 to the power of
                            // FractCommaPos and capped at 65535. With FractCommaPos 8, 1.5 gives
                            // 384, which is sent as 80 01.
                            if (val < 0)
                            {
                                val = 0;
                            }
                            int number = (int)(val * Math.Pow(2, TagDb.entry[tagNb].FractCommaPos));
                            if (number > 65535)
                            {
                                number = 65535;
                            }
                            list.Add((byte)(number & 0xFF));
                            list.Add((byte)(number >> 8));
                            break;
                        }
                    case TagDbEntry.BitformatEnum.FractTime10ms:
                        {
                            if (val < 0)
                            {
                                val = 0;
                            }
                            // The value is multiplied by 100 before the same scaling, so 0.25
                            // becomes 25 when FractCommaPos is 0; the clamping is the same as for
                            // Fract.
                            val = val * 100.0;
                            int number = (int)(val * Math.Pow(2, TagDb.entry[tagNb].FractCommaPos));
                            if (number > 65535)
                            {
                                number = 65535;
                            }
                            list.Add((byte)(number & 0xFF));
                            list.Add((byte)(number >> 8));
                            break;
                        }
                    case TagDbEntry.BitformatEnum.Fract32:
                        {
                            // Scaled like Fract but without clamping, and written as four bytes,
                            // low byte first.
                            UInt32 tempint32 = (UInt32)(val * Math.Pow(2, TagDb.entry[tagNb].FractCommaPos));
                            list.Add((byte)(tempint32 & 0xFF));
                            list.Add((byte)((tempint32 >> 8) & 0xFF));
                            list.Add((byte)((tempint32 >> 16) & 0xFF));
                            list.Add((byte)((tempint32 >> 24) & 0xFF));
                            break;
                        }
                    case TagDbEntry.BitformatEnum.FractSigned:
                        {
                            // Signed 16-bit after scaling, so negative values survive; -1.0 with
                            // FractCommaPos 8 gives -256, sent as 00 FF.
                            short number = (short)(val * Math.Pow(2, TagDb.entry[tagNb].FractCommaPos));
                            list.Add((byte)(number & 0xFF));
                            list.Add((byte)(number >> 8));
                            break;
                        }
                    case TagDbEntry.BitformatEnum.Bool8Bit:
                        {
                            // Any positive value sends 1, zero or negative sends 0.
                            if (val > 0)
                            {
                                list.Add(1);
                            }
                            else
                            {
                                list.Add(0);
                            }
                            break;
                        }
                    case TagDbEntry.BitformatEnum.UInt16:
                        {
                            ushort number = (ushort)(val);
                            list.Add((byte)(number & 0xFF));
                            list.Add((byte)(number >> 8));
                            break;
                        }
                    case TagDbEntry.BitformatEnum.UByte:
                        {
                            // Only the low byte is sent, so 300 arrives as 44.
                            ushort number = (ushort)(val);
                            list.Add((byte)number);
                            break;
                        }
                    case TagDbEntry.BitformatEnum.UByteArray:
                        {
                            // The byte array is appended unchanged; any other value type fails the
                            // cast here.
                            list.AddRange((byte[])value);
                            break;
                        }
                    case TagDbEntry.BitformatEnum.Int16_0_01:
                        {
                            // Two decimals are kept by scaling with 100: -2.5 gives -250, sent as
                            // 06 FF.
                            short number = (short)(val * 100);
                            list.Add((byte)(number & 0xFF));
                            list.Add((byte)(number >> 8));
                            break;
                        }
                    case TagDbEntry.BitformatEnum.UInt16_0_01:
                        {
                            ushort number = (ushort)(val * 100);
                            list.Add((byte)(number & 0xFF));
                            list.Add((byte)(number >> 8));
                            break;
                        }
                    case TagDbEntry.BitformatEnum.Int16_0_1:
                        {
                            // One decimal is kept by scaling with 10: 2.5 gives 25, sent as 19 00.
                            short number = (short)(val * 10);
                            list.Add((byte)(number & 0xFF));
                            list.Add((byte)(number >> 8));
                            break;
                        }
                    case TagDbEntry.BitformatEnum.ULong32:
                        {
                            // BitConverter writes in the platform's byte order, which is low byte
                            // first on little-endian machines.
                            list.AddRange(BitConverter.GetBytes((UInt32)val));
                            break;
                        }
                    case TagDbEntry.BitformatEnum.UInt64:
                        {
                            list.AddRange(BitConverter.GetBytes((UInt64)val));
                            break;
                        }
                    default:
                        throw new NotImplementedException(format + " format is not implemented yet!");
                }
            }
            else if (format == TagDbEntry.BitformatEnum.Container)
            {
                // Each container entry is encoded in turn with its own bit format from the
                // matching string element. An array with fewer elements than entries adds nothing,
                // and extra elements are ignored.
                if (value is string[])
                {
                    if (TagDb.entry[tagNb].Container.Length <= ((string[])value).Length)
                    {
                        int i = 0;
                        foreach (TagDbEntry entr in TagDb.entry[tagNb].Container)
                        {
                            add_value(tagNb, entr.BitFormat, ((string[])value)[i], ref list);
                            i++;
                        }
                    }
                }
                else
                {
                    throw new NotImplementedException(format + " format is not implemented yet!");
                }
            }
            else
            {
                throw new NotImplementedException(format + " format is not implemented yet!");
            }
        }

        private string arrayToString(byte[] arr)
        {
            // Each byte becomes two hex digits preceded by a space, so 01 AA gives " 01 AA".
            string ret = "";
            foreach (byte b in arr)
            {
                ret = ret + " " + b.ToString("X2");
            }
            return ret;
        }

        private byte make_checksum(byte[] mbuffer, byte length)
        {
            // Same XOR and bump rule as add_checksum, applied to the first length bytes of a plain
            // array.
            byte checksum = 0;
            for (byte j = 0; j < length; ++j)
            {
                checksum = (byte)(mbuffer[j] ^ checksum);
            }
            if (checksum == escapechar)
            {
                checksum += 1;
            }
            return checksum;
        }

        private byte[] remove_escapes(byte[] message)
        {
            // The result keeps the input's size; its unused tail stays zero, and byte 2 tells the
            // new length.
            byte[] retbyte = new byte[message.Length];
            int reti = 0;
            byte escapescounter = 0;
            // wiht this check that this functions does not throw exception, if in error case the mesage length value is higher than the message size
            if (message.Length < message[2])
            {
                return null;
            }
            for (int i = 0; i < message[2]; i++)
            {
                if (i < 3)
                {
                    // message headers should not be escaped
                    retbyte[reti++] = message[i];
                }
                else if (message[i] != escapechar)
                {
                    // not an escape char
                    retbyte[reti++] = message[i];
                    escapescounter = 0;
                }
                else if (escapescounter > 0)
                {
                    // The second 0xaa of a pair is kept as data and the first is dropped: 02 AA 07
                    // 05 AA AA C becomes 02 AA 06 05 AA C followed by a zero.
                    retbyte[reti++] = message[i];
                    escapescounter = 0;
                }
                else
                {
                    escapescounter++;
                }
            }
            // The header length is replaced by the unescaped length, checksum byte included.
            retbyte[2] = (byte)reti;
            return retbyte;

        }
        /// <summary>
        /// Serial Port, for receiving out of the serial interface
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void serPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            object _semaphorePolling = new object();
            lock (_semaphorePolling)
            {
                // Each call reads one chunk, appends it to restBuffer, extracts every complete
                // frame with a valid checksum, and keeps the unconsumed bytes for the next call.
                int datareadlength = 0x00;
                byte[] buffer = new byte[this.serPort.ReadBufferSize];
                List<byte> temprxbuf = new List<byte>();

                int numberOfRead = this.serPort.Read(buffer, 0, buffer.Length);
                int dataInQueueCnt = restBuffer.Count;
                // The whole buffer is appended and the unused tail is then removed, so only the
                // numberOfRead bytes actually read remain after the bytes already queued.
                restBuffer.AddRange(buffer);
                int neueQueueEnd = dataInQueueCnt + numberOfRead;
                restBuffer.RemoveRange(neueQueueEnd, restBuffer.Count - neueQueueEnd);

                // Scanning starts at index 1 because a marker must be preceded by its frame's type
                // byte.
                dataReadPos = 1;

                while (dataReadPos < restBuffer.Count)
                {
                    // A marker counts only between frames and only when the byte before it is not
                    // 0xaa, so the second byte of an escape pair is not taken as a frame start.
                    if ((datareadlength == 0)
                        && (restBuffer[dataReadPos] == escapechar)
                        && (restBuffer[dataReadPos - 1] != escapechar)) // start char found?
                    {
                        // A marker at the very end is kept in restBuffer, together with its type
                        // byte, until more data arrives.
                        if (dataReadPos + 1 >= restBuffer.Count)
                        {
                            // no more data in restBuffer
                            break;
                        }
                        // A second 0xaa right after the marker means an escape pair rather than a
                        // frame start, so no length is taken.
                        if (restBuffer[dataReadPos + 1] != escapechar)
                        {
                            if (restBuffer[dataReadPos + 1] <= MAX_MESSAGELEN)
                            {
                                datareadlength = restBuffer[dataReadPos + 1];
                                msgstartpos = dataReadPos;
                            }
                            else
                            {
                                datareadlength = 0;
                            }
                        }
                    }
                    if (datareadlength > 0)
                    {
                        // external length + internel header/length - 2 + dataReadPor - bordernummer (eingentlich 
                        //minus position des letzten bytes des nachrichten liste also länge-1 letztes bytes position aber bei 3 länge aus 3-1 = 2 gib aber 0)
                        int msgend = this.dataReadPos + datareadlength - 2;
                        // An incomplete frame stops the scan; dataReadPos still points at its
                        // marker, so the frame is kept for the next read.
                        if (msgend >= restBuffer.Count)
                        {
                            // no more data?
                            break;
                        }
                        temprxbuf.Clear();
                        byte checksum = 0;
                        for (int i = dataReadPos - 1; i <= msgend; i++)
                        {
                            temprxbuf.Add(restBuffer[i]);
                            // The checksum covers every byte except the last, and is bumped like
                            // on the sending side before being compared.
                            if (i < msgend) checksum ^= restBuffer[i];
                        }
                        if (checksum == escapechar) checksum += 1;
                        if (checksum == restBuffer[msgend])
                        {
                            // Remove escaped chars
                            this.messageBuffer = this.remove_escapes(temprxbuf.ToArray());
                            if (this.messageBuffer != null)
                            {
                                // The expected counter is the previous one plus one. When the last
                                // was 10 and the frame carries 14, three lost messages are added;
                                // the byte arithmetic also handles the wrap, so 255 followed by 1
                                // counts one lost message.
                                this.RXlastMessageCntNb++;
                                // Test message counter
                                if (this.RXlastMessageCntNb != temprxbuf[3])
                                {
                                    this.messagelostCounter += (byte)(temprxbuf[3] - this.RXlastMessageCntNb);
                                }

                                // Test message counter
                                this.RXlastMessageCntNb = temprxbuf[3];
                                // Any valid frame ends the reply window of the last logbook or
                                // updater send.
                                this.timeoutTimer.Stop();
                                // Message back to caller
                                this.RaiseNewAccupDataEvent(MessageAnalyzer.AnalyzeMessage(this.messageBuffer));
                                datareadlength = 0x00;
                                this.dataReadPos++;
                            }
                            else
                            {
                                datareadlength = 0;
                                this.dataReadPos++;
                            }
                            // Scanning continues from the checksum position, which is never 0xaa
                            // and is passed on the next step, so the next frame's type byte and
                            // marker are found.
                            this.dataReadPos = msgend;
                        }
                        else
                        {
                            // On a checksum mismatch, the scan moves one byte on and searches for
                            // the next marker, so a corrupt frame costs at most its own bytes.
                            datareadlength = 0;
                            this.dataReadPos++;
                        }
                    }
                    else
                    {
                        dataReadPos++;
                    }
                }
                // Everything before dataReadPos - 1 is dropped, which keeps a possible type byte
                // in front of a pending marker as well as an incomplete frame.
                this.restBuffer.RemoveRange(0, dataReadPos - 1);
            }

        }



        #endregion
        #endregion



        /// <summary>
        /// Callback of queued tag queries; a refused query gets offline and a null tag.
        /// </summary>
        public delegate void RXTagCallBack(ConnectionStatus status, RXTag tag);
        public delegate void LogBookReceivedHandler(object sender, LogBookEntry[] LogBookData);
        public delegate void LogBookReceivedStatusHandler(object sender, bool running, double percent);
        /// <summary>
        /// Matches SendLogBook, which RequestLogBook hands to the LogBookReader.
        /// </summary>
        public delegate bool SendLogBookD(LogBook.LogBookCommand command, int blocknumber);
        /// <summary>
        /// Matches SendTagNow, which the constructor hands to the TagRequestListWorker as its way
        /// to write frames.
        /// </summary>
        internal delegate bool SendTagD(int TagNb, object value);
        public delegate void TagReceivedHandler(object sender, RXTag tag);
        public delegate void TimeoutHandler(object sender);

        /// <summary>
        /// Status passed to RXTagCallBack; this class itself only passes offline, when a query
        /// cannot be queued.
        /// </summary>
        public enum ConnectionStatus
        {
            offline = 0,
            online = 1
        }
    }





}
