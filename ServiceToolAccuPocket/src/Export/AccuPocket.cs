namespace ServiceToolAccuPocket.Export
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.IO;

    /// <summary>
    /// This class represents a container for AccuPocket tag infos, 
    /// which can be serialized into xml.
    /// </summary>
    public class AccuPocket
    {
        /// <summary>
        /// Gets or sets the export time. 
        /// The export time is the time when the export object was created.
        /// </summary>
        [XmlAttribute]
        public string ExportTime { get; set; }

        /// <summary>
        /// Gets or sets all informations for the tags of an AccuPocket.
        /// </summary>
        [XmlElement("Information")]
        public List<Information> Informations { get; set; }

        /// <summary>
        /// Initializes a new instance of the AccuPocket class.
        /// </summary>
        public AccuPocket()
        {
            this.Informations = new List<Information>();
        }

        /// <summary>
        /// Refreshes te information list.
        /// If the information already exists it will be replaced.
        /// If the information doesn't already exists the information will be added.
        /// </summary>
        /// <param name="info"></param>
        public void RefreshInformation(Information info)
        {
            // Entries match on both Tag and Name; a null Name on a stored entry throws here.
            int index = this.Informations.FindIndex(
                (i) =>
                {
                    return i.Tag == info.Tag && i.Name.Equals(info.Name);
                });

            // Tag 119 (Ucells) is never added or replaced, so it does not appear in the export.
            if (info.Tag != ((int)TagEnum.Ucells).ToString())
            {
                if (index < 0)
                {
                    this.Informations.Add(info);
                }
                else
                {
                    this.Informations[index] = info;
                }
            }
        }

        /// <summary>
        /// Refreshes the information list by using RefreshInformation method.
        /// </summary>
        /// <param name="infos">An Information array.</param>
        public void RefreshInformations(params Information[] infos)
        {
            foreach (Information info in infos)
            {
                RefreshInformation(info);
            }
        }

        /// <summary>
        /// Exports the model into a xml file.
        /// </summary>
        /// <param name="xmlFilePath">The file path of the xml file.</param>
        public void Export(string xmlFilePath)
        {
            // Stamped on every export with local time in day.month.year order, e.g. 05.03.2014
            // 14:07:09.
            this.ExportTime = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(AccuPocket));
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // An empty prefix-to-namespace mapping keeps the default xsi and xsd declarations out
            // of the root element.
            ns.Add("", "");

            // FileMode.Create truncates an existing file, so each export replaces the old one
            // completely.
            using (FileStream fs = new FileStream(
                xmlFilePath,
                FileMode.Create,
                FileAccess.Write,
                FileShare.Inheritable))
            {
                xmlSerializer.Serialize(fs, this, ns);
            }
        }
    }
}
