/*
 * Lets callers request a tag by its name: the name is looked up in TagDb and the entry's number is
 * passed on.
 */
namespace ServiceToolAccuPocket.Extensions
{
    using System;
    using System.Linq;
    using AccuPocketCom;

    static class AccuPTalkExtensions
    {
        public static bool RequestTag(this AccuPTalk apt, string tagName)
        {
            // The match is exact and case-sensitive, and null slots are skipped.
            TagDbEntry entry = TagDb.entry.Values.ToList().Find((e) => e != null && e.Name.Equals(tagName));
            return apt.RequestTag(TagDb.getTagNumber(entry));
        }
    }
}
