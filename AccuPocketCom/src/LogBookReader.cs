/*
 * Reads the device logbook block by block. StartReading clears the list and enables a 50 ms timer
 * that keeps asking for block currentNb through the request delegate. AccuPDataReceivedEvent
 * appends each matching block and moves on to the next. After LogBook.MaxBlocks blocks the timer
 * stops and the complete delegate receives all entries; the status delegate gets the progress
 * after every logbook reply while a read runs.
 */
using System;
using System.Collections.Generic;
using System.Timers;

namespace AccuPocketCom
{
    class LogBookReader
    {
        public delegate bool LogBookRequest(LogBook.LogBookCommand command, int Blocknumber);
        public delegate void LogBookRequestComplete(LogBookEntry[] LogBookData);
        public delegate void LogBookRequestStatus(bool running, double percent);

        private List<LogBookEntry> list;
        private int currentNb;
        private bool requestIsRunning;
        private System.Timers.Timer rqtimer;
        private LogBookRequest LogBookRequestD;
        private LogBookRequestComplete LogBookRequestCompleteD;
        private LogBookRequestStatus LogBookRequestStatusD;

        /// <summary>
        /// Delegates are stored as given; StartReading refuses to start while the request or
        /// complete delegate is null.
        /// </summary>
        internal LogBookReader(LogBookRequest LogBookRequestMethod, LogBookRequestComplete LogBookRequestCompleteMethod, LogBookRequestStatus LogBookRequestStatusMethod)
        {
            LogBookRequestD += LogBookRequestMethod;
            LogBookRequestCompleteD += LogBookRequestCompleteMethod;
            LogBookRequestStatusD += LogBookRequestStatusMethod;
            list = new List<LogBookEntry>();
            currentNb = 0;
            rqtimer = new Timer(50.0);
            rqtimer.Enabled = false;
            rqtimer.Elapsed += new ElapsedEventHandler(rqtimer_Elapsed);
        }

        /// <summary>
        /// The timer keeps running between blocks, so the same block is requested every 50 ms until
        /// its answer arrives.
        /// </summary>
        void rqtimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            LogBookRequestD(LogBook.LogBookCommand.LOGBOOK_COMMAND_GET_BLOCK,currentNb);
        }

        public bool StartReading()
        {
            // Returns false and changes nothing when a read is already running.
            if (requestIsRunning == false)
            {
                if (LogBookRequestD != null)
                {
                    if (LogBookRequestCompleteD != null)
                    {
                        requestIsRunning = true;
                        currentNb = 0;
                        list.Clear();
                        rqtimer.Enabled = true;
                        return true;                    
                    }
                }
            }
            return false;
        }

        public void AccuPDataReceivedEvent(object sender, Object message)
        {
            // Replies that arrive while no read is running, such as a late second answer to the
            // last block, are dropped, so a finished read is not reported again.
            if (message is RXLogBook && requestIsRunning)
            {
                RXLogBook rxd = (RXLogBook)message;

                // Error replies, and replies for another block, add nothing and leave currentNb as
                // it is, so the timer asks for the same block again. A second answer to a block
                // already read is skipped the same way.
                if ((rxd.Status == RXLogBook.LogBookStatus.LOGBOOK_ERROR_NO) && (rxd.BlockNumber == currentNb))
                {
                    list.AddRange(rxd.Entrys);
                    currentNb++;
                }
                
                // Progress is the share of the 93 blocks read, e.g. 46 blocks read gives 49.46,
                // 93 gives 100.
                double percent = 100.0 * currentNb / LogBook.MaxBlocks;
                if (currentNb >= LogBook.MaxBlocks) //read all pages (0-92)
                {
                    rqtimer.Enabled = false;
                    requestIsRunning = false;
                    LogBookRequestStatusD(false, percent);
                    LogBookRequestCompleteD(list.ToArray());
                }
                else
                {
                    LogBookRequestStatusD(true, percent);
                }
            }
        }
    }
}
