namespace ServiceToolAccuPocket.Extensions
{
    using System;
    using AccuPocketCom;

    /// <summary>
    /// This class enables to compare rx tag objects.
    /// </summary>
    public class RXTagCompareable : IComparable<RXTagCompareable>
    {
        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        public RXTag Tag { get; set; }

        /// <summary>
        /// Initializes a new instance of the RXTagCompareable class.
        /// </summary>
        /// <param name="tag">The rx tag.</param>
        public RXTagCompareable(RXTag tag)
        {
            this.Tag = tag;
        }

        /// <summary>
        /// Compares this to other.
        /// </summary>
        /// <param name="other">The other RXTagCompareable.</param>
        /// <returns>Return is negative if this tag is smaller or a tag is missing. Return is 0 if both are equal and positive if this tag is greater.</returns>
        public int CompareTo(RXTagCompareable other)
        {
            // A missing tag on either side compares as smaller, so two missing tags are never
            // equal.
            if (other == null || other.Tag == null || this.Tag == null)
            {
                return -1;
            }
            else
            {
                // Sorts by tag number alone; tags with the same number compare as equal.
                return this.Tag.Number - other.Tag.Number;
            }
        }

        /// <summary>
        /// Tests whether two objects are equals by using the comparison of CompareTo method.
        /// </summary>
        /// <param name="obj">The one.</param>
        /// <returns>Returns true if both rx tags have the same tag number. Returns false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // Equality follows CompareTo, so two wrappers match whenever their tag numbers match.
            // GetHashCode is not overridden, so equal wrappers can still land in different hash
            // buckets.
            if (!(obj is RXTagCompareable))
            {
                return false;
            }

            RXTagCompareable rxTag = (RXTagCompareable)obj;
            return CompareTo(rxTag) == 0;
        }
    }
}
