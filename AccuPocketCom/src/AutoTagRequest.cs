/*
 * Polls a device link by requesting tags one at a time on a timer, cycling through a list of
 * unique tag bytes. Each timer tick sends the tag at the current position through
 * AccuPTalk.RequestTag and advances that shared position, wrapping to the start after the last
 * tag. Callers build the list, then call Start, which runs the timer only when the list holds at
 * least one tag.
 */
using System;
using System.Collections.Generic;

namespace AccuPocketCom
{
    class AutoTagRequest
    {
        List<byte> tagList;
        AccuPTalk myaccuPTalk;
        System.Timers.Timer mytimer;
        /// <summary>
        /// Position of the next tag to request; wraps to 0 after the last entry.
        /// </summary>
        int count;

        public AutoTagRequest(ref AccuPTalk accuptalk)
        {
            myaccuPTalk = accuptalk;
            mytimer = new System.Timers.Timer(100);
            mytimer.Elapsed += new System.Timers.ElapsedEventHandler(mytimer_Elapsed);
            tagList = new List<byte>();
        }
        public AutoTagRequest(ref AccuPTalk accuptalk, int interval)
        {
            myaccuPTalk = accuptalk;
            mytimer = new System.Timers.Timer(interval);
            mytimer.Elapsed += new System.Timers.ElapsedEventHandler(mytimer_Elapsed);
            tagList = new List<byte>();
        }
        /// <summary>
        /// Intervals below 10 ms are raised to 10 ms; the list is copied, so later changes to the
        /// caller's array do not affect polling.
        /// </summary>
        public AutoTagRequest(ref AccuPTalk accuptalk, int interval, byte[] list)
        {
            myaccuPTalk = accuptalk;
            if (interval < 10)
            {
                interval = 10;
            }
            mytimer = new System.Timers.Timer(interval);
            mytimer.Elapsed += new System.Timers.ElapsedEventHandler(mytimer_Elapsed);
            tagList = new List<byte>(list);
        }
        /// <summary>
        /// With three tags, count goes 0, 1, 2, then resets to 0 after the third tag is requested.
        /// If removals leave count at or past the end, that tick sends nothing and resets count to
        /// 0.
        /// </summary>
        void mytimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (myaccuPTalk != null)
            {
                if (count < tagList.Count)
                {
                    myaccuPTalk.RequestTag(tagList[count]);
                }
                if (count >= (tagList.Count - 1))
                {
                    count = 0;
                }
                else 
                {
                    count++;
                }
            }
        }
        /// <summary>
        /// Duplicates are refused so each tag is polled once per cycle.
        /// </summary>
        public bool AddTagToRequestList(byte tag)
        {
            if (!tagList.Contains(tag))
            {
               tagList.Add(tag);
               return true;
            }
            return false;
        }
        public bool RemoveTagFromRequestList(byte tag)
        {
            if (tagList.Contains(tag))
            {
                tagList.Remove(tag);
                return true;
            }
            return false;
        }
        public bool Start()
        {
            if (tagList.Count > 0)
            {
                mytimer.Start();
                return true;
            }
            return false;

        }
        public bool Stop()
        {
            mytimer.Stop();
            return true;
        }
        public byte[] TagList
        {
            get { return tagList.ToArray(); }
        }
        public int TagListCount
        {
            get { return tagList.Count; }
        }
        public int Interval
        {
            get { return (int)mytimer.Interval; }
            // Values of 10 or less become 10, so setting 5 yields a 10 ms interval.
            set { if (value > 10)
                { mytimer.Interval = value; }
                else { mytimer.Interval = 10; } 
            }
        }
        public AccuPTalk AccuPocket
        {
            get { return myaccuPTalk; }
            set { myaccuPTalk = value; }
        }
    }
}
