namespace ServiceToolAccuPocket.Export
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using AccuPocketCom;

    /// <summary>
    /// Represents a description for a tag.
    /// </summary>
    public class Information
    {
        /// <summary>
        /// Gets or sets the tag number as a string value.
        /// </summary>
        [XmlAttribute]
        public string Tag { get; set; }

        /// <summary>
        /// Gets or sets the tag's name.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the tag's value.
        /// This property is mainly for internal use.
        /// The xml serializer does not serializer this property.
        /// Use TagValue to get or set the string representation of the tag's value.
        /// </summary>
        [XmlIgnore]
        public object Value
        {
            /*
             * if the value of this tag represents an array,
             * we have to update the values property.
             * the values property will be serialized into xml.
             */
            get
            {
                return this._value;
            }

            set
            {
                // Collections other than strings go into Values as strings and leave _value
                // untouched, so TagValue stays empty for them.
                if (value is System.Collections.IEnumerable && !(value is string))
                {
                    Values = ((System.Collections.IEnumerable)value).Cast<Object>()
                        .Select(v => v.ToString())
                        .Cast<Object>()
                        .ToArray();
                }
                else
                {
                    this._value = value;
                }
            }
        }
        private object _value;

        /// <summary>
        /// Gets the tag's value as string.
        /// </summary>
        [XmlAttribute]
        public string TagValue
        {
            get
            {
                // Concatenation turns a null Value into "" instead of throwing.
                return Value + "";
            }
            set
            {
                Value = value;
            }
        }

        /// <summary>
        /// Gets the tag's value as string[].
        /// </summary>
        [XmlArrayItem(typeof(Information))]
        [XmlArrayItem(typeof(string), ElementName = "ContainerInformation")]
        public object[] Values { get; set; }

        /// <summary>
        /// Initializes a new instance of the Information class.
        /// </summary>
        public Information() { }

        /// <summary>
        /// Initializes a new instance of the Information class.
        /// </summary>
        /// <param name="tag">The tag's number.</param>
        /// <param name="name">The tag's name.</param>
        /// <param name="value">The tag's value.</param>
        public Information(int tag, string name, object value)
        {
            // A tag of -1 marks a nested item that has no number, and the Tag attribute is then
            // left out.
            this.Tag = tag == -1 ? null : tag.ToString();
            this.Name = name;

            // A value that prints as a single NUL character is stored as "0"; a null value throws
            // here.
            if (value.ToString().Equals("\0"))
            {
                this.Value = "0";
            }
            else
            {
                this.Value = value;    
            }
        }

        /// <summary>
        /// Initializes a new instance of the Information class.
        /// </summary>
        /// <param name="tag"></param>
        public Information(RXTag tag)
        {
            Tag = tag.Number.ToString();
            // The lookup throws when the tag number is missing from the database, even for tags
            // that are not containers.
            TagDbEntry entry = TagDb.entry[tag.Number];
            Name = tag.Name;
            if (tag.IsContainer)
            {
                List<object> containerValue = (tag.Value as object[]).ToList<object>();
                string[] containerInformations = new string[containerValue.Count];
                // Assumes the database lists at least as many container fields as the device sent;
                // extra values would overrun entry.Container.
                for (int i = 0; i < containerValue.Count; i++)
                {
                    containerInformations[i] = new Information(-1, entry.Container[i].Name, containerValue[i]).ToString();
                }

                Values = containerInformations;
                return;
            }
            else if (tag.Value is TBusDeviceType)
            {
                // Only TBusDevice is split into fields; a TBusDeviceType under any other number
                // leaves both Value and Values empty.
                if (tag.Number == (int)TagEnum.TBusDevice)
                {
            		TBusDeviceType type = (TBusDeviceType)tag.Value;
            		var values = new string[7];
			        values[0] = new Information(-1, "Bootloader", type.Bootloader.ToString()).ToString();
			        values[1] = new Information(-1, "Hardware", type.Hardware.ToString()).ToString();
			        values[2] = new Information(-1, "LocalNetDeviceType", type.LocalNetDeviceType.ToString()).ToString();
			        values[3] = new Information(-1, "LocalNetNodeTypeMax", type.LocalNetNodeTypeMax.ToString()).ToString();
			        values[4] = new Information(-1, "LocalNetNodeTypeMin", type.LocalNetNodeTypeMin.ToString()).ToString();
			        values[5] = new Information(-1, "Signature", type.Signature.ToString()).ToString();
			        values[6] = new Information(-1, "Software", type.Software.ToString()).ToString();
			        Values = values;
                    return;
                }
            }
            else
            {
                Value = tag.Value;
            }
        }

        /// <summary>
        /// Formats the string representation of this tag's info.
        /// </summary>
        /// <returns>The formated string.</returns>
        public override string ToString()
        {
            // When Value is null the parts of Values are joined with ";", e.g. "Hardware:
            // 1.2.10;Software: 2.0.3"; with neither the value part is empty.
            return String.Format("{0}: {1}", Name, Value ?? string.Join(";", Values ?? new object[0]));
        }
    }
}
