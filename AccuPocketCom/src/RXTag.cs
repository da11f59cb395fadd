/*
 * Holds the result of one decoded tag frame: the tag number, the decoded value, the texts from the
 * tag database and the status byte the device sent. The constructor is internal, so instances come
 * from the frame decoder, and no member changes them afterwards. Value text formatting is handed
 * to AccuPTalk.
 */
namespace AccuPocketCom
{
    public class RXTag
    {
        private int number;
        private object value;
        private string name;
        private string unit;
        private string description;
        private bool isContainer;
        /// <summary>
        /// Comes straight from a frame byte through an unchecked cast, so it can hold numbers
        /// outside the enum.
        /// </summary>
        private TagStatus status;

        public enum TagStatus
        {
            TAG_ERROR_NO,
            TAG_ERROR_NOPERMISSION,
            TAG_ERROR_TOSMALL,
            TAG_ERROR_TOBIG,
            TAG_ERROR_UNKNOWNTAG,
            TAG_ERROR_UNKNOWNFORMAT,
            TAG_ERROR_UNKNOWN,
            TAG_ERROR_NOTIMPLEMENTED,
            TAG_ERROR_BUSY
        };

        /// <summary>
        /// Value may be null when the payload did not match the tag's format. The tag is still
        /// created and carries its status.
        /// </summary>
        internal RXTag(int number, object value, string name, string unit, string description, TagStatus status)
        {
            this.number = number;
            this.value = value;
            this.name = name;
            this.unit = unit;
            this.description = description;
            this.status = status;
            // A value that is an object array marks the tag as a container, so callers can tell
            // composite values from single ones. The type is compared exactly, because a string
            // array (a device list) also passes "is object[]".
            if (value != null && value.GetType() == typeof(object[]))
            {
                isContainer = true;
            }
            else
            {
                isContainer = false;
            }
        }

        public int Number
        {
            get { return number; }
        }

        public object Value
        {
            get { return value; }
        }

        public string Name
        {
            get { return name; }
        }

        public string Unit
        {
            get { return unit; }
        }

        public string Description
        {
            get { return description; }
        }

        public bool IsContainer
        {
            get { return isContainer; }
        }

        public TagStatus Status
        {
            get { return status; }
        }

        /// <summary>
        /// The default branch handles status numbers outside the enum, which the unchecked cast can
        /// produce.
        /// </summary>
        public string GetStatusText()
        {
            switch (status)
            {
                case TagStatus.TAG_ERROR_NO: return "no error";
                case TagStatus.TAG_ERROR_NOPERMISSION: return "permission denied";
                case TagStatus.TAG_ERROR_TOSMALL: return "value was smaller as allowed, value was set to minimum";
                case TagStatus.TAG_ERROR_TOBIG: return "value was bigger as allowed, value was set to maximum";
                case TagStatus.TAG_ERROR_UNKNOWNTAG: return "unknown tag";
                case TagStatus.TAG_ERROR_UNKNOWNFORMAT: return "unknown tag format";
                case TagStatus.TAG_ERROR_UNKNOWN: return "hmmm strangely error happen";
                case TagStatus.TAG_ERROR_NOTIMPLEMENTED: return "tag not implemented";
                case TagStatus.TAG_ERROR_BUSY: return "too busy";
                default: return "hmmm realy strangely error happen";
            }
        }

        /// <summary>
        /// Both overloads pass this tag to AccuPTalk, and the second also passes the separator
        /// through.
        /// </summary>
        public string ToValueString()
        {
            return AccuPTalk.GetValueStringFromRXTag(this);
        }

        public string ToValueString(string separator)
        {
            return AccuPTalk.GetValueStringFromRXTag(this, separator);
        }
    }
}
