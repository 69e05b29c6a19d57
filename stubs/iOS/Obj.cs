// Stand-in for the iPhone: one native object of the device, known by its uuid.
using System;
using System.Collections.Generic;

namespace iOSDevice
{
    public sealed class Obj
    {
        public Obj(string uuid, string className)
        {
            Uuid = uuid;
            Class = className;
        }

        public string Uuid { get; }

        public string Class { get; set; }

        /// <summary>Properties, as the text that crossed the bridge (uuids raw, values serialized).</summary>
        public Dictionary<string, string> Props { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Callback ids of the delegate methods this object implements, by selector.</summary>
        public Dictionary<string, string> Handlers { get; } = new Dictionary<string, string>();

        /// <summary>Optional selectors announced through UP_ProtocolBase_add_optionals.</summary>
        public HashSet<string> Optionals { get; } = new HashSet<string>();

        /// <summary>The real value behind the object, for the classes whose work the device does.</summary>
        public object Data { get; set; }

        public string this[string key]
        {
            get { return Props.TryGetValue(key, out string value) ? value : null; }
            set { if (value == null) Props.Remove(key); else Props[key] = value; }
        }
    }
}
