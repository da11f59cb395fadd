using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace AccuPocketCom
{
    /// <summary>
    /// Sends queued tag requests one at a time on Windows Forms timers and waits for the matching
    /// answer before the next.
    /// </summary>
    class TagRequestListWorker : IDisposable
    {

        /// <summary>
        /// Status of the worker thread
        /// </summary>
        public enum TagRequestWorkerStatus
        {
            idle,
            waitforanswer,
            error
        }

        private object lockobj = new object();
        private List<TagQuery> TagRequestList = new List<TagQuery>();
        private bool disposed = false;

        /// <summary>
        /// timer for polling and retrieving values
        /// </summary>
        private System.Windows.Forms.Timer requestTimer;

        /// <summary>
        /// timer that keeps track of waitingtimes for AccuP's answers
        /// </summary>
        private System.Windows.Forms.Timer timeoutTimer;
        private TagRequestWorkerStatus status;
        private TagQuery currentTag;

        /// <summary>
        /// Delegate for the SendTag method in AccuPTalk class
        /// </summary>
        AccuPTalk.SendTagD sendTagMethod;

        /// <summary>
        /// Number of retrys if AccuP is offline
        /// </summary>
        private int retrys = 3;

        /// <summary>
        /// Actual value of retrycounter
        /// </summary>
        private int retrycounter;

        public delegate void TimeoutHandler(object sender);
        public event TimeoutHandler Timeout;

        protected delegate void RaiseTimeoutEventDel();

        /// <summary>
        /// Raises an event when the AccuP's answer timed out
        /// </summary>
        protected virtual void RaiseTimeoutEvent()
        {
            try
            {
                if (Timeout != null)
                {
                    Timeout(this);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }


        /// <summary>
        /// Standardconstructor, starts polling the list of pending tag requests
        /// </summary>
        /// <param name="sendTagMethod"></param>
        public TagRequestListWorker(AccuPTalk.SendTagD sendTagMethod)

        {
            this.retrycounter = retrys;
            this.sendTagMethod = sendTagMethod;
            this.requestTimer = new System.Windows.Forms.Timer();
            this.requestTimer.Interval = 10;
            this.requestTimer.Tick += new EventHandler(requestTimer_Tick);
            this.timeoutTimer = new System.Windows.Forms.Timer();
            // A request is resent after each 50 ms without answer; with three retries a device
            // counts as offline after about 200 ms.
            this.timeoutTimer.Interval = 50;
            this.timeoutTimer.Tick += new EventHandler(timeoutTimer_Tick);
            this.requestTimer.Start();
        }


        /// <summary>
        /// The timeouttimer has overflown because there was not an answer on the sent tag request.
        /// After 3 retrys the currently sent request is removed and
        /// a timeout event is raised
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeoutTimer_Tick(object sender, EventArgs e)
        {
            lock (lockobj)
            {
                if (currentTag != null)
                {
                    this.timeoutTimer.Stop();
                    // Retries resend the same tag and value; once used up the callback gets
                    // offline with null and the request leaves the queue head.
                    if (retrycounter > 0)//AccuP is offline handling
                    {
                        this.retrycounter--;//AccuP seems to be offline. We try to send same tag for x times
                        this.timeoutTimer.Start();
                        this.status = TagRequestWorkerStatus.waitforanswer;
                        try
                        {
                            this.sendTagMethod(this.currentTag.TagNb, currentTag.Value);
                        }
                        catch (Exception e2)
                        {
                            Console.WriteLine(e2.Message);
                        }
                    }
                    else
                    {
                        if (this.currentTag.Callb != null)
                        {
                            this.currentTag.Callb(AccuPTalk.ConnectionStatus.offline, null);
                        }
                        RaiseTimeoutEvent();
                        this.currentTag = null;
                        if (TagRequestList.Count > 0)
                        {
                            TagRequestList.RemoveAt(0);//remove tagquerry which AccuP doesn't answers to
                        }
                        this.status = TagRequestWorkerStatus.idle;
                    }
                }

            }
        }

        /// <summary>
        /// Pools for new tagrequests and triggers them.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void requestTimer_Tick(object sender, EventArgs e)
        {
            // Only the head of the queue is sent; it stays there until answered or timed out,
            // which keeps requests in order.
            if (this.status == TagRequestWorkerStatus.idle)
            {
                if (TagRequestList.Count > 0)
                {  
                    // Each new request starts with the full retry count.
                    this.retrycounter = this.retrys;
                    if (TagRequestList[0] != null)
                    {
                        lock (lockobj)
                        {
                            this.currentTag = TagRequestList[0];
                            this.status = TagRequestWorkerStatus.waitforanswer;
                            this.timeoutTimer.Stop();
                            this.timeoutTimer.Start();
                            this.sendTagMethod(this.currentTag.TagNb, this.currentTag.Value);
                        }

                    }
                    else//throw away faulty querys
                        if (TagRequestList.Count > 0)
                        {
                            TagRequestList.RemoveAt(0);
                        }
                }
                else
                {
                    this.timeoutTimer.Stop();
                }
            }
        }

        /// <summary>
        /// Adds a tag request to the list of pending requests
        /// </summary>
        /// <param name="item"></param>
        public void add(TagQuery item)
        {
            // Appended without the lock; the list is otherwise touched from the timer ticks on the
            // UI thread.
            TagRequestList.Add(item);
        }

        /// <summary>
        /// Checks if tag is the waited for tag, executes the callback and deletes stored request from list.
        /// 
        /// </summary>
        /// <param name="tag"></param>
        internal void TagReceived(RXTag tag)
        {

            lock (lockobj)
            {
                if (this.currentTag != null)
                {
                    // Answers for any other tag number are ignored and leave the wait running.
                    if (tag.Number == this.currentTag.TagNb)
                    {
                        this.timeoutTimer.Stop();
                        if (currentTag.Callb != null)
                        {
                            this.currentTag.Callb(AccuPTalk.ConnectionStatus.online, tag);
                        }
                        this.currentTag = null;
                        // Removes the queue head, which is the request that was just sent and
                        // answered.
                        TagRequestList.RemoveAt(0);
                        status = TagRequestWorkerStatus.idle;
                    }
                }
            }
        }


        /// <summary>
        /// Called when tagthread is disposed
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.requestTimer.Stop();
                    this.timeoutTimer.Stop();
                }
                this.disposed = true;
            }
        }

        /// <summary>
        /// Stops the timers directly before the non-disposing cleanup.
        /// </summary>
        ~TagRequestListWorker()
        {
            this.requestTimer.Stop();
            this.timeoutTimer.Stop();
            Dispose(false);
        }
    }
}
