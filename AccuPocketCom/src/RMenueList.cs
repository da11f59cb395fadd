/*
 * Wraps an int-to-string dictionary of menu entries with lookups in both directions, returning -1
 * or an empty string when nothing matches. Enumerating it yields KeyValuePair<int, string> items.
 */
using System.Collections.Generic;
using System.Collections;

namespace AccuPocketCom
{
    public class RMenueList:IEnumerable
    {
        Dictionary<int, string> mlist;
        public IEnumerator GetEnumerator()
        { return mlist.GetEnumerator(); }

        public RMenueList()
        { mlist = new Dictionary<int, string>(); }

        /// <summary>
        /// Keeps the caller's dictionary itself, so later changes to it show in this list.
        /// </summary>
        public RMenueList(Dictionary<int,string> data)
        { mlist = data; }

        /// <summary>
        /// If several keys share the name, the first one found in dictionary enumeration order is
        /// returned.
        /// </summary>
        public int get_index_by_name(string name)
        {
            if (mlist != null)
            {
                if (mlist.ContainsValue(name))
                {
                    foreach (int key in mlist.Keys)
                    {
                        if (mlist[key] == name)
                        {
                            return key;
                        }
                    }
                }
            }
            return -1;
        }

        public Dictionary<int, string>.KeyCollection Keys{ get { return mlist.Keys; } }
        public int Count { get { return mlist.Count; } }
        public string get_name_by_index(int index)
        {
            if (mlist != null)
            {
                if (mlist.ContainsKey(index))
                {
                    return mlist[index];
                }
            }
            return "";
        }

    }


}
