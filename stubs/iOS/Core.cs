// Stand-in for the iPhone: NSObject's own entry points, delegate protocols and the main queue.
using System.Collections.Generic;
using System.Linq;
using TELREVIK.Core;

namespace iOSDevice
{
    public static partial class Device
    {
        /// <summary>
        /// A class answers a selector when it, or a known base, has an entry point for it; every
        /// known class answers init.
        /// </summary>
        static bool ClassResponds(string className, string selector)
        {
            List<string> classes = Library.Hierarchy(className);
            if (classes.Count == 0) return false;
            if (selector == "init") return true;
            string name = selector.Replace(':', '_');
            return classes.Any(c => new[] { name, "alloc_" + name, "get_" + name }.Any(s => Library.Entry("UP_" + c + "_" + s) != null));
        }

        static object UP_NSObject_instancesRespondToSelector(Call c) { return ClassResponds(c[0], c[1]); }

        static object UP_NSObject_respondsToSelector(Call c)
        {
            Obj self = c.Self;
            return self != null && (ClassResponds(self.Class, c[1]) || self.Optionals.Contains(c[1]) || self.Handlers.ContainsKey(c[1]));
        }

        static object UP_NSObject_setValue_forKey_(Call c)
        {
            Obj self = c.Self;
            if (self != null) self[c[2]] = c[1];
            return null;
        }

        static object UP_NSObject_valueForKey_(Call c)
        {
            return c.Self?[c[1]];
        }

        static object UP_ProtocolBase_add_optionals(Call c)
        {
            Obj self = c.Self;
            if (self != null && Values.Parse(c[1]) is List<object> selectors)
                foreach (object s in selectors) self.Optionals.Add((string)s);
            return null;
        }

        /// <summary>
        /// The main queue runs the block, added from any thread, on the main thread in the next
        /// frame, as the main run loop would, then lets it go. The frame's own queue of work does
        /// that.
        /// </summary>
        static object UP_NSOperationQueue_addOperationWithBlock_(Call c)
        {
            string block = c[1];
            CoreXT.RunOnMainThread(() =>
            {
                Callback(block, "{}");
                ReleaseCallback(block);
            });
            return null;
        }
    }
}
