/*
 * Holds one pending tag request: the tag number, a value to send with it, and the callback.
 * TagRequestListWorker sends TagNb and Value through its send delegate, and later calls Callb with
 * online and the answer, or with offline and null after its retries run out.
 */
namespace AccuPocketCom
{
    class TagQuery
    {
        private AccuPTalk.RXTagCallBack callb;
        private int tagNb;
        private object value;

        public TagQuery(int tagNb,object value, AccuPTalk.RXTagCallBack callb)
        {
            this.callb = callb;
            this.tagNb = tagNb;
            this.value = value;
        }

        public AccuPTalk.RXTagCallBack Callb
        {
            get { return callb; }
        }
        public int TagNb
        {
            get { return tagNb; }
        }
        public object Value
        {
            get { return value; }
        }
    }
}
