using System.Threading;
using System.Windows.Forms;


namespace AccuPocketCom
{
    /// <summary>
    /// Turns the callback-based tag exchange into a blocking call that busy-waits for the reply.
    /// </summary>
    public class syncCom
    {
        AccuPTalk apTalk;
        int waitForTagNumber;
        RXTag newRXTag;
        private volatile bool waiting;

        public syncCom(AccuPTalk APTalk)
        {
            this.apTalk = APTalk;
        }

        /// <summary>
        /// A disconnect also releases the waiting caller, which then receives null.
        /// </summary>
        private void ValueRX(AccuPTalk.ConnectionStatus status, RXTag tag)
        {
            if (status == AccuPTalk.ConnectionStatus.offline)
            {
                newRXTag = null;
                waiting = false;
                return;
            }

            newRXTag = tag;
            waiting = false;
        }

        public RXTag RequestTagSyncron(int TagNb)
        {
            return SetTagSyncron(TagNb, null);
        }

        /// <summary>
        /// Blocks the calling thread until ValueRX fires; the flag is raised before the request is
        /// queued, so an early reply still ends the wait, and is lowered again when RequestTag
        /// fails, so a failed request returns null immediately.
        /// </summary>
        public RXTag SetTagSyncron(int TagNb, object value)
        {
            waitForTagNumber = TagNb;
            newRXTag = null;

            if (apTalk != null)
            {
                waiting = true;
                apTalk.SendTagWCallBack(waitForTagNumber, value, ValueRX);

                if (!apTalk.RequestTag(waitForTagNumber))
                {
                    waiting = false;
                }
                
                while (waiting)
                {
                    Thread.Sleep(2);
                }
            }

            return newRXTag;
        }

        public AccuPTalk APTalk
        {
            // Setting the connection releases any pending wait so a blocked caller returns null.
            set
            {
                newRXTag = null;
                waiting = false;
                apTalk = value;
            }
            get
            {
                return apTalk;
            }
        }
    }
}
