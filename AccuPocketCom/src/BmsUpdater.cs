/*
 * Runs a BMS bootloader update as a state machine. Once a hex image is loaded into data,
 * StartUpdate sends INIT_BL, and each matching reply passed to OnBMSUpdaterMsgReceived moves on
 * through GET_BL_INFO, DEL_FLASH, a run of APP_DATA packets and FINISH_BL. Messages leave only
 * through the SendBMSUpdaterMsgEvent subscriber, and progress, errors and completion go out
 * through myStatusEventHandler. Both timers resend from the shared currentCommand and currentData,
 * and updateRunning gates every step. Success, error, timeout or StopUpdate clears it.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.IO;

namespace AccuPocketCom
{
    public class BMSUpdater
    {
        /// <summary>
        /// ERROR_NO means success and BUSY repeats the current command. WRONG_PAGE and ALL_WRITTEN
        /// are acted on only during APP_DATA, and NEED_APP_DATA only during FINISH_BL. Any other
        /// status, or these in another step, ends the update through stopWithError.
        /// </summary>
        public enum Status
        {
            ERROR_NO = 0,
            NOPERMISSION = 1,
            TOSMALL = 2,
            TOBIG = 3,
            UNKNOWNCOMMAND = 4,
            ERROR = 5,
            NOTIMPLEMENTED = 6,
            BUSY = 7,
            WRONG_PAGE = 8,
            NEED_APP_DATA = 9,
            ALL_WRITTEN = 10
        }

        /// <summary>
        /// Listed in the order an update sends them; APP_DATA is sent again for every 32-byte pack.
        /// </summary>
        public enum Commands
        {
            INIT_BL = 0,
            GET_BL_INFO = 1,
            DEL_FLASH = 2,
            APP_DATA = 3,
            FINISH_BL = 4,
        }

        /// <summary>
        /// finished is true only for the successful FINISH_BL reply; error is true for refused
        /// starts, failed loads, error replies, timeouts and user aborts.
        /// </summary>
        public delegate void StatusEventHandler(double percent, string statustext, bool error, bool finished);
        public delegate void ReadyToProgrammEventHandler(bool ready);
        public delegate void SendBMSUpdaterMsgHandler(Commands command, byte[] data);

        /// <summary>
        /// Handlers can run on a thread-pool thread, because the System.Timers.Timer Elapsed
        /// handlers, which have no synchronizing object, raise status events and send messages.
        /// </summary>
        public event StatusEventHandler myStatusEventHandler;
        public event ReadyToProgrammEventHandler myReadyToProgrammEventHandler;
        public event SendBMSUpdaterMsgHandler SendBMSUpdaterMsgEvent;

        /// <summary>
        /// Flat firmware image read by HexFileReader; packets are cut from it at 256-byte page
        /// steps, and null means nothing is loaded.
        /// </summary>
        private byte[] data = null;
        private bool updateRunning=false;
        private double percent = 0.0;
        private Commands currentCommand = Commands.INIT_BL;
        private byte[] currentData = null;
        private System.Timers.Timer pollingTimer;
        private System.Timers.Timer timeoutTimer;
        private int retryCounter;

        private BMSBootloaderData BMSBLData;
        /// <summary>
        /// Position of the next APP_DATA packet: the page index, and the pack 0 to 7 within that
        /// page.
        /// </summary>
        private int currentPage = 0;
        private int currentSegmentPack = 0;

        /// <summary>
        /// Stays zero until an update ends with a successful FINISH_BL reply.
        /// </summary>
        private TimeSpan lastProgrammingTime = new TimeSpan(0);
        public TimeSpan LastProgrammingTime
        {
            get { return lastProgrammingTime; }
        }

        private DateTime startTime;

        public BMSUpdater()
        {
            // pollingTimer turns itself off in each tick, so it resends at most once each time it
            // is enabled. timeoutTimer keeps firing every 300 ms, and each send restarts its
            // countdown.
            pollingTimer = new System.Timers.Timer();
            pollingTimer.Enabled = false;
            pollingTimer.Interval = 150;
            pollingTimer.Elapsed += new System.Timers.ElapsedEventHandler(pollingTimer_Tick);
            currentData = null;
            currentCommand = Commands.INIT_BL;
            timeoutTimer = new System.Timers.Timer();
            timeoutTimer.Enabled = false;
            timeoutTimer.Interval = 300;
            timeoutTimer.Elapsed += new System.Timers.ElapsedEventHandler(timeoutTimer_Tick);
        }

        /// <summary>
        /// Resends the current command up to three times; retryCounter starts afresh when an update
        /// starts and when an answer to the current command arrives.
        /// </summary>
        void timeoutTimer_Tick(object sender, EventArgs e)
        {
            // Every send restarts this timer, including the pollingTimer resend. With no reply,
            // the retries therefore come about 300 ms after the last send, and the fourth tick
            // without an answer ends the update.
            if (retryCounter < 3)
            {
                retryCounter++;
                string logtext = "timeout timer retry to send: " + currentCommand.ToString();
                if (currentCommand == Commands.APP_DATA)
                {
                    logtext += " Page:" + currentPage.ToString() + " Segemnt:" + currentSegmentPack.ToString();
                }
                sendMsg(currentCommand, currentData);
            }
            else
            {
                // pollingTimer is left running here; its tick sends nothing once updateRunning is
                // false.
                timeoutTimer.Enabled = false;
                RaiseStatusEvent(percent,"Timeout",true,false);
                updateRunning = false;
            }
        }

        void pollingTimer_Tick(object sender, EventArgs e)
        {
            // After an error, timeout or stop, a tick that is still pending does nothing.
            if (updateRunning)
            {
                string logtext = "Polling timer send: " + currentCommand.ToString();
                if (currentCommand == Commands.APP_DATA)
                {
                    logtext += " Page:" + currentPage.ToString() + " Segemnt:" + currentSegmentPack.ToString();
                }
                // Disabled before sending so it fires only once until a reply handler enables it
                // again.
                pollingTimer.Enabled = false;
                sendMsg(currentCommand,currentData);
            }
        }

        /// <summary>
        /// Refused while an update runs, so the image can't change during a transfer. A null stream
        /// clears any earlier image.
        /// </summary>
        public bool setBMSFirmwareStream(StreamReader fwstream)
        {
            if (updateRunning == true)
            {
                RaiseStatusEvent(percent, "update is allready in progress", true, false);
                return false;
            }
            if (fwstream != null)
            {
                data = HexFileReader.ReadHexStream(fwstream, 57344u);
                RaiseStatusEvent(0, "BMS firmware file loaded", false, false);
            }
            else
            {
                data = null;
                RaiseStatusEvent(0, "invalid stream!", true, false);
            }
            // Raised on success and on failure, so listeners also learn when a load leaves no
            // image.
            RaiseReadyToProgrammEvent(isDataLoaded());
            return isDataLoaded();
        }

        public bool setBMSFirmwareFile(string path)
        {
            if (updateRunning == true)
            {
                RaiseStatusEvent(percent, "update is allready in progress", true, false);
                return false;
            }
            // A missing path also clears any image loaded earlier, so isDataLoaded turns false.
            if (File.Exists(path))
            {
                data = HexFileReader.ReadHexFile(path, 57344u);
                RaiseStatusEvent(0, "BMS firmware file loaded", false, false);
            }
            else
            {
                data = null;
                RaiseStatusEvent(0, "invalid file!", true, false);
            }
            RaiseReadyToProgrammEvent(isDataLoaded());
            return isDataLoaded();
        }

        public bool isDataLoaded()
        {
            if (data != null)
            {
                return true;
            }
            return false;
        }

        private void RaiseStatusEvent(double percent, string statustext, bool error, bool finished)
        {
            if (myStatusEventHandler != null)
            {
                myStatusEventHandler(percent, statustext, error, finished);
            }
        }

        private void RaiseReadyToProgrammEvent(bool ready)
        {
            if (myReadyToProgrammEventHandler != null)
            {
                myReadyToProgrammEventHandler(ready);
            }
        }

        /// <summary>
        /// Needs a loaded image and no running update; if either check fails it only raises an
        /// error status and leaves all state untouched.
        /// </summary>
        public void StartUpdate()
        {
            if (isDataLoaded() == false)
            {
                RaiseStatusEvent(0, "no firmware file loaded!", true, false);
                return;
            }
            if (updateRunning == true)
            {
                RaiseStatusEvent(percent, "update is allready in progress", true, false);
                return;
            }
            // All progress state is reset and both timers are enabled before the first send;
            // sendMsg then restarts timeoutTimer, so its 300 ms count starts at that send.
            startTime = DateTime.Now;
            updateRunning = true;
            retryCounter = 0;
            percent = 1;
            RaiseStatusEvent(percent, "try to set BMS into bootloader mode", false, false);
            currentCommand = Commands.INIT_BL;
            currentData = null;
            currentPage = 0;
            currentSegmentPack = 0;
            pollingTimer.Enabled = true;
            timeoutTimer.Enabled = true;
            sendMsg(currentCommand, currentData);
        }

        /// <summary>
        /// Only local state changes: the timers stop and an error status is raised, but no message
        /// is sent to the BMS.
        /// </summary>
        public void StopUpdate()
        {
            if (updateRunning == true)
            {
                updateRunning = false;
                pollingTimer.Enabled = false;
                timeoutTimer.Enabled = false;
                RaiseStatusEvent(percent, "abort by user", true, false);
            }
        }

        /// <summary>
        /// timeoutTimer restarts only when a subscriber exists, so without one nothing is sent and
        /// nothing times out. An exception from the subscriber is swallowed, and the restarted
        /// timeoutTimer then retries the send like a lost message.
        /// </summary>
        private void sendMsg(Commands command, byte[] data)
        {
            try
            {
                timeoutTimer.Stop();
                if (SendBMSUpdaterMsgEvent != null)
                {
                    timeoutTimer.Start();
                    SendBMSUpdaterMsgEvent(command, data);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Must be called with each reply from the BMS. A reply for any command other than
        /// currentCommand, e.g. a late INIT_BL answer after GET_BL_INFO went out, is ignored and
        /// doesn't reset retryCounter.
        /// </summary>
        public void OnBMSUpdaterMsgReceived(RXBMSUpdaterMsg msg)
        {
            if (updateRunning == true)
            {
                if (msg.Command == currentCommand)
                {
                    retryCounter = 0;
                    if (msg.Status != Status.BUSY)
                    {
                        switch (currentCommand)
                        {
                            case Commands.INIT_BL:
                                if (msg.Status == Status.ERROR_NO)
                                {
                                    // Switching pollingTimer off before the send and on after it
                                    // restarts its 150 ms wait for the new command.
                                    pollingTimer.Enabled = false;
                                    // Created fresh for every update; the pageCount and pageSize
                                    // from the INIT_BL reply bound the APP_DATA loop and the final
                                    // CRC.
                                    BMSBLData = new BMSBootloaderData();
                                    BMSBLData.fillFromInitMessage(msg.Data);
                                    percent = 1;
                                    RaiseStatusEvent(percent, "Bootloader Mode is activated", false, false);
                                    percent = 2;
                                    RaiseStatusEvent(percent, "request Bootloader Info", false, false);
                                    currentCommand = Commands.GET_BL_INFO;
                                    currentData = null;
                                    sendMsg(currentCommand, currentData);
                                    pollingTimer.Enabled = true;
                                }
                                else
                                {
                                    stopWithError(msg.Status);
                                }
                                break;
                            case Commands.GET_BL_INFO:
                                if (msg.Status == Status.ERROR_NO)
                                {
                                    pollingTimer.Enabled = false;
                                    BMSBLData.fillVersionStringFromMessage(msg.Data);
                                    percent = 3;
                                    RaiseStatusEvent(percent, "found BMS Bootloader "+BMSBLData.version, false, false);
                                    percent = 4;
                                    RaiseStatusEvent(percent, "delete BMS application flash", false, false);
                                    currentCommand = Commands.DEL_FLASH;
                                    currentData = null;
                                    sendMsg(currentCommand, currentData);
                                    pollingTimer.Enabled = true;
                                }
                                else
                                {
                                    stopWithError(msg.Status);
                                }
                                break;
                            case Commands.DEL_FLASH:
                                if (msg.Status == Status.ERROR_NO)
                                {
                                    pollingTimer.Enabled = false;
                                    percent = 5;
                                    RaiseStatusEvent(percent, "BMS application flash succesfully deleted", false, false);
                                    percent = 6;
                                    RaiseStatusEvent(percent, "programming BMS application flash page " + currentPage.ToString(), false, false);
                                    currentCommand = Commands.APP_DATA;
                                    // The transfer starts at page 0, pack 0; StartUpdate reset
                                    // both.
                                    currentData = getSegmentPartData(data, currentPage, currentSegmentPack);
                                    sendMsg(currentCommand, currentData);
                                    pollingTimer.Enabled = true;
                                }
                                else
                                {
                                    stopWithError(msg.Status);
                                }
                                break;
                            case Commands.APP_DATA:
                                if (msg.Status == Status.ERROR_NO)
                                {
                                    pollingTimer.Enabled = false;
                                    // Each page goes out as packs 0 to 7. After pack 7 the pack
                                    // resets, and either the next page starts or, after page
                                    // pageCount - 1, FINISH_BL follows.
                                    if (currentSegmentPack < 7)
                                    {
                                        currentSegmentPack++;
                                    }
                                    else
                                    {
                                        currentSegmentPack = 0;
                                        if (currentPage >= BMSBLData.pageCount - 1)
                                        {
                                            percent = 99;
                                            RaiseStatusEvent(percent, "all pages are written, check CRC and leave BL Mode", false, false);
                                            currentCommand = Commands.FINISH_BL;
                                            currentData = buildAppCRC(data); // all pages are written, calc APP CRC for finish check
                                            sendMsg(currentCommand, currentData);
                                            pollingTimer.Enabled = true;
                                            // Leaves the switch so the APP_DATA send below is
                                            // skipped.
                                            break;
                                        }
                                        else
                                        {
                                            currentPage++;
                                            // Progress runs from 6 to 100 over whole pages, e.g.
                                            // pageCount 200 at page 100 gives 94 / 1600 * 800 + 6
                                            // = 53.
                                            percent = ((94.0 / (BMSBLData.pageCount * 8)) * (currentPage * 8)) + 6;
                                            RaiseStatusEvent(percent, "programming BMS application flash page " + currentPage.ToString(), false, false);
                                        }
                                    }
                                    currentCommand = Commands.APP_DATA;
                                    currentData = getSegmentPartData(data, currentPage, currentSegmentPack);
                                    sendMsg(currentCommand, currentData);
                                    pollingTimer.Enabled = true;
                                }
                                else
                                {
                                    if (msg.Status == Status.WRONG_PAGE) // if we get wrong page command sequence from BMS -> repeat last request with corrected values
                                    {                                      
                                        // The BMS names the page and pack it expects in Data[0]
                                        // and Data[1], so this reply needs at least two data
                                        // bytes. The transfer jumps there and then continues in
                                        // sequence.
                                        pollingTimer.Stop();
                                        timeoutTimer.Stop();
                                        currentPage = msg.Data[0];
                                        currentSegmentPack = msg.Data[1];
                                        currentCommand = Commands.APP_DATA;
                                        currentData = getSegmentPartData(data, currentPage, currentSegmentPack);
                                        sendMsg(currentCommand, currentData);
                                        pollingTimer.Start();
                                        timeoutTimer.Start();
                                    }
                                    else
                                        if (msg.Status == Status.ALL_WRITTEN)
                                        {
                                            // The BMS reports every page written, so the run jumps
                                            // to FINISH_BL from wherever the transfer stands,
                                            // without the 99 percent status.
                                            currentCommand = Commands.FINISH_BL;
                                            currentData = buildAppCRC(data); // all pages are written, calc APP CRC for finish check
                                            sendMsg(currentCommand, currentData);
                                            pollingTimer.Enabled = true;
                                        }
                                        else
                                        {
                                            stopWithError(msg.Status);
                                        }
                                }
                                break;
                            case Commands.FINISH_BL:
                                
                                if (msg.Status == Status.ERROR_NO)
                                {
                                    percent = 100;
                                    pollingTimer.Enabled = false;
                                    timeoutTimer.Enabled = false;
                                    updateRunning = false;
                                    DateTime endTime = DateTime.Now;
                                    // Measured from StartUpdate, so waits and retries count too.
                                    lastProgrammingTime = endTime.Subtract(startTime);
                                    RaiseStatusEvent(percent, "update successfully finished", false, true);
                                }
                                else
                                {
                                    if (msg.Status == Status.NEED_APP_DATA) // send last data again if needed, except BMS send page nb
                                    {
                                        // After a normal run currentSegmentPack is 0 on the last
                                        // page, so pack 0 of that page goes out again. The
                                        // APP_DATA branch then walks packs 1 to 7 before sending
                                        // FINISH_BL anew. The pack never steps back past 0 into an
                                        // earlier page.
                                        currentCommand = Commands.APP_DATA;
                                        if (currentSegmentPack > 0)
                                        {
                                            currentSegmentPack--;
                                        }
                                        currentData = getSegmentPartData(data, currentPage, currentSegmentPack);
                                        sendMsg(currentCommand, currentData);
                                        pollingTimer.Enabled = true;
                                    }
                                    else
                                    {
                                        stopWithError(msg.Status);
                                    }

                                }
                                break;
                            default:
                                return;
                        }
                    }
                    else
                    {
                        // BUSY keeps the step: pollingTimer is enabled so the same message goes
                        // out again, while timeoutTimer keeps counting.
                        pollingTimer.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// XOR of the first pageCount * pageSize image bytes, sent as a single byte, e.g. bytes
        /// 0x12 and 0x34 give 0x26.
        /// </summary>
        private byte[] buildAppCRC(byte[] data)
        {
            byte crc = 0;
            for (int i = 0; i < BMSBLData.pageCount*BMSBLData.pageSize; i++)
            {
                crc = (byte)(crc ^ data[i]);
            }
            List<byte> retdata = new List<byte>();
            retdata.Add(crc);
            return retdata.ToArray();
        }

        /// <summary>
        /// Builds 35 bytes: page, pack and the XOR of that page's 256 bytes, then the 32 data
        /// bytes. E.g. page 2, pack 3 copies image bytes 608 to 639.
        /// </summary>
        private byte[] getSegmentPartData(byte[] data, int currentPage, int currentSegmentPack)
        {
            int packLength = 32;
            int SegmentStartIndex = (currentPage * 256) + (currentSegmentPack * packLength);
            int SegmentEndIndex = SegmentStartIndex + packLength;

            // Thrown before any copying when the pack would end past the image; it reaches the
            // caller of OnBMSUpdaterMsgReceived.
            if (SegmentEndIndex > data.Length)
            {
                throw new IndexOutOfRangeException();
            }

            List<byte> returndata = new List<byte>();

            for (int i = SegmentStartIndex; i < SegmentEndIndex; i++)
            {
                returndata.Add(data[i]);
            }

            byte crc = 0;
            for (int i = (currentPage * 256); i < ((currentPage + 1) * 256); i++)
            {
                crc = (byte)(crc ^ data[i]);
            }

            List<byte> header = new List<byte>();
            header.Add((byte)currentPage);
            header.Add((byte)currentSegmentPack);
            header.Add(crc);

            returndata.InsertRange(0, header); 

            return returndata.ToArray();
        }

        /// <summary>
        /// Shared end for error replies: both timers stop, and the status text names the failing
        /// status and the command.
        /// </summary>
        private void stopWithError(Status status)
        {
            pollingTimer.Enabled = false;
            timeoutTimer.Enabled = false;
            RaiseStatusEvent(percent, "Error: " + status.ToString() + " while executing command: " + currentCommand.ToString(), true, false);
            updateRunning = false;
        }

        public bool UpdateRunning
        {
            get { return updateRunning; }
        }
    }
}
