/*
 * Builds lookups and a semicolon-separated export over the static TagDb.entry map, whose keys are
 * tag numbers. getTagNumbersByModul and getTagNumber scan keys 0 to Count-1 to find tag numbers.
 * toCSV walks the same range and writes one row per plain tag, or a numbered row per contained
 * entry under an unnumbered row for a container tag. ModulArrayGetString supplies the Group column
 * for every row.
 */
namespace AccuPocketCom
{
    using System.Text;
    using System.Collections.Generic;

    public partial class TagDb
    {
        public static readonly Dictionary<int, TagDbEntry> entry = new Dictionary<int, TagDbEntry>()
        {
        };

        /// <summary>
        /// Returns the tag number once for every element of an entry's Modul array that equals
        /// modul, so a module listed twice in one entry yields that number twice. Keys are read as
        /// 0 to Count-1, so a key missing from that range makes the dictionary indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public static int[] getTagNumbersByModul(TagDbEntry.ModulEnum modul)
        {
            List<int> entries = new List<int>();
            
            for (int i = 0; i < TagDb.entry.Count; i++)
            {
                if (TagDb.entry[i] != null) {
                    foreach (TagDbEntry.ModulEnum entryModul in TagDb.entry[i].Modul)
                    {
                        if (entryModul == modul)
                            entries.Add(i);
                    }
                }
            }
            return entries.ToArray();
        }

        /// <summary>
        /// Returns the first key from 0 upward whose entry compares equal to tag with ==, or -1
        /// when none does.
        /// </summary>
        public static int getTagNumber(TagDbEntry tag)
        {
            for (int i = 0; i < TagDb.entry.Count; i++)
            {
                if (TagDb.entry[i] != null)
                {
                    if (TagDb.entry[i] == tag)
                        return i;
                }
            }
            return -1;
        }

        // export the TagDB as CSV
        public static string toCSV()
        {
            StringBuilder rValue = new StringBuilder();
            StringBuilder sep = new StringBuilder(";");
            // Running row number across the whole export, counting only plain tags and container
            // elements. Container header rows are not counted. For example, a plain tag 0 gets 1,
            // and a tag 1 with two contained entries gets an empty header then 2 and 3.
            int index = 0;
            // The header names eight columns, but every data row ends with an extra ';' after
            // BitFormat.
            rValue.AppendLine("Count;TagNb.;Name;Description;Unit;Permission;Group;BitFormat");
            for (int i = 0; i < TagDb.entry.Count; i++)
            {
                TagDbEntry tmpTag = TagDb.entry[i];
                if (tmpTag != null)
                {
                    // A tag with a Container writes its own row with an empty Count field,
                    // followed by one row per contained entry.
                    if (tmpTag.Container != null)
                    {
                        rValue.Append("");       // empty field instead of index
                        rValue.Append(sep);
                        rValue.Append(i);        // tag number
                        rValue.Append(sep);
                        rValue.Append(tmpTag.Name);
                        rValue.Append(sep);
                        rValue.Append(tmpTag.Description);
                        rValue.Append(sep);
                        rValue.Append(tmpTag.Unit);
                        rValue.Append(sep);
                        rValue.Append(tmpTag.Permission.ToString());
                        rValue.Append(sep);
                        rValue.Append(ModulArrayGetString(tmpTag.Modul));
                        rValue.Append(sep);
                        rValue.Append(tmpTag.BitFormat.ToString());
                        rValue.Append(sep);
                        rValue.AppendLine();
                        foreach (TagDbEntry container in tmpTag.Container)
                        {
                            index++;
                            rValue.Append(index);     // index
                            rValue.Append(sep);
                            rValue.Append(i);     // tag number
                            rValue.Append(sep);
                            rValue.Append(container.Name);
                            rValue.Append(sep);
                            rValue.Append(container.Description);
                            rValue.Append(sep);
                            rValue.Append(container.Unit);
                            rValue.Append(sep);
                            rValue.Append(container.Permission.ToString());
                            rValue.Append(sep);
                            // Contained entries take the Group column from the parent tag's Modul,
                            // not their own.
                            rValue.Append(ModulArrayGetString(tmpTag.Modul));
                            rValue.Append(sep);
                            rValue.Append(container.BitFormat.ToString());
                            rValue.Append(sep);
                            rValue.AppendLine();
                        }
                    }
                    else
                    {
                        index++;
                        rValue.Append(index);        // index
                        rValue.Append(sep);
                        rValue.Append(i);     // tag number
                        rValue.Append(sep);
                        rValue.Append(tmpTag.Name);
                        rValue.Append(sep);
                        rValue.Append(tmpTag.Description);
                        rValue.Append(sep);
                        rValue.Append(tmpTag.Unit);
                        rValue.Append(sep);
                        rValue.Append(tmpTag.Permission.ToString());
                        rValue.Append(sep);
                        rValue.Append(ModulArrayGetString(tmpTag.Modul));
                        rValue.Append(sep);
                        rValue.Append(tmpTag.BitFormat.ToString());
                        rValue.Append(sep);
                        rValue.AppendLine();
                    }
                }
            }
            return rValue.ToString();
        }

        /// <summary>
        /// Joins module names with ", ", so two modules give "First, Second", and an empty array
        /// gives an empty string. A null array throws when foreach starts.
        /// </summary>
        private static string ModulArrayGetString(TagDbEntry.ModulEnum[] modularray)
        {
            StringBuilder rValue = new StringBuilder();
            bool first = true;
            foreach (TagDbEntry.ModulEnum modul in modularray)
            {
                if (first)
                {
                    first = false;
                    rValue.Append(modul.ToString());
                }
                else
                {
                    rValue.Append(", " + modul.ToString());
                }
                
            }
            return rValue.ToString();
        }
    }
}
