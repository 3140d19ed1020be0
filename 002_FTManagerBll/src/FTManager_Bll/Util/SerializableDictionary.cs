using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FTManager_Bll.Util
{
    /// <summary>A Dictionary that travels inside the adjust and log files.</summary>
    [Serializable]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public SerializableDictionary() { }

        public SerializableDictionary(int capacity) : base(capacity) { }

        public SerializableDictionary(IDictionary<TKey, TValue> items) : base(items) { }

        protected SerializableDictionary(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
