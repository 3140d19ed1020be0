/*
 * Groups one timestamp in milliseconds with channel values keyed by short channel ID.
 */
using System.Collections.Generic;

namespace FtmlConverter
{
    internal class ConsolidatedSample
    {
        public uint TimestampMs;
        public Dictionary<short, float> Values;

        public ConsolidatedSample()
        {
            // Built in the constructor, so Values is never null on a new instance.
            Values = new Dictionary<short, float>();
        }
    }
}
