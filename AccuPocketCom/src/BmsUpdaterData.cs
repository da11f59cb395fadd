/*
 * Holds the data types of a BMS update: RXBMSUpdaterMsg carries one reply into
 * BMSUpdater.OnBMSUpdaterMsgReceived, and BMSBootloaderData keeps the bootloader's flash geometry
 * and version parsed from reply payloads.
 */
using System.Text;

namespace AccuPocketCom
{
    public class RXBMSUpdaterMsg
    {
        private BMSUpdater.Commands command;
        private BMSUpdater.Status status;
        private byte[] data;

        public RXBMSUpdaterMsg(BMSUpdater.Commands command, BMSUpdater.Status status, byte[] data)
        {
            this.command = command;
            this.status = status;
            // Copies the payload, so later changes to the caller's buffer don't reach the updater;
            // a null array throws here.
            this.data = (byte[])data.Clone();
        }

        public BMSUpdater.Commands Command
        {
            get { return command; }
        }

        public BMSUpdater.Status Status
        {
            get { return status; }
        }

        public byte[] Data
        {
            get { return data; }
        }
    }

    public class BMSBootloaderData
    {
        public string version;
        public byte currentAppCRC;
        public int appFlashSize;
        public int pageSize;
        public int pageCount;

        public BMSBootloaderData()
        {
            version = "";
            currentAppCRC = 0;
            appFlashSize = 0;
            pageSize = 0;
            pageCount = 0;
        }

        public void fillFromInitMessage(byte[] msgdata)
        {
            // Payloads shorter than 7 bytes leave every field at its default. Each size is a
            // big-endian 16-bit pair, e.g. 0x01, 0x02 gives 258.
            if (msgdata.Length >= 7)
            {
                appFlashSize = (msgdata[0] << 8) | msgdata[1];
                pageCount = (msgdata[2] << 8) | msgdata[3];
                pageSize = (msgdata[4] << 8) | msgdata[5];
                currentAppCRC = msgdata[6];
            }
        }
        public void fillVersionStringFromMessage(byte[] msgdata)
        {
            // Bytes above 0x7F come out as '?'.
            version = Encoding.ASCII.GetString(msgdata);
        }
    }
}
