// Stand-in for the iPhone: the managed device. lib__Internal.so forwards every UP_* entry point
// here; the device keeps the native objects, answers by the generic rules below, hands an entry
// point's real work to the handler written for it, and calls the library back through the pointers
// it was given.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace iOSDevice
{
    public static unsafe partial class Device
    {
        static readonly Dictionary<string, Obj> objects = new Dictionary<string, Obj>();
        static readonly Dictionary<string, Obj> singletons = new Dictionary<string, Obj>();
        static readonly Dictionary<string, Func<Call, object>> handlers = new Dictionary<string, Func<Call, object>>();
        static readonly List<Delegate> keptAlive = new List<Delegate>();
        static IntPtr callbackPointer, removePointer;
        static bool started;

        /// <summary>Class factories that hand out one shared object.</summary>
        static readonly HashSet<string> singletonFactories = new HashSet<string> {
            "mainQueue", "defaultCenter", "currentDevice", "sharedApplication", "currentCalendar",
            "autoupdatingCurrentCalendar", "currentLocale", "autoupdatingCurrentLocale", "systemLocale",
            "systemTimeZone", "localTimeZone", "defaultTimeZone", "null",
        };

        [DllImport("__Internal")]
        static extern void device_setDispatcher(delegate* unmanaged<byte*, int, byte**, byte*> dispatcher);

        /// <summary>Starts the device: the host calls this before it touches the library.</summary>
        public static void Start()
        {
            if (started) return;
            started = true;
            Library.Load();
            foreach (Type type in typeof(Device).Assembly.GetTypes())
                foreach (MethodInfo m in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (m.Name.StartsWith("UP_") && m.ReturnType == typeof(object) && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(Call))
                        handlers[m.Name] = (Func<Call, object>)m.CreateDelegate(typeof(Func<Call, object>));
            device_setDispatcher(&Dispatch);
        }

        [UnmanagedCallersOnly]
        static byte* Dispatch(byte* name, int argc, byte** argv)
        {
            try
            {
                string[] args = new string[argc];
                for (int i = 0; i < argc; i++) args[i] = Marshal.PtrToStringUTF8((IntPtr)argv[i]);
                string reply = Handle(Marshal.PtrToStringUTF8((IntPtr)name), args);
                return reply == null ? null : (byte*)Marshal.StringToCoTaskMemUTF8(reply);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("device: " + e);
                return null;
            }
        }

        static string Handle(string name, string[] args)
        {
            Call call = new Call(name, Library.Entry(name), args);
            object result;
            try
            {
                result = handlers.TryGetValue(name, out Func<Call, object> handler) ? handler(call) : Generic(call);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("device: " + name + ": " + e.Message);
                result = null;
            }
            if (result is Obj o) return Library.IsDeserialized(name) ? Values.Ser(o) : o.Uuid;
            return Values.Text(result) ?? Empty(call);
        }

        /// <summary>The empty value of the entry's return type.</summary>
        static string Empty(Call call)
        {
            if (call.Returns == typeof(void)) return null;
            if (call.Returns == typeof(string)) return Library.IsDeserialized(call.Name) ? Values.Null : null;
            return "0";
        }

        /// <summary>
        /// alloc/init entries and class factories make an object of the named class, keeping their
        /// arguments as properties; get_x/set_x and x/setX_ (also setX_animated_) read and write
        /// property x;
        /// set__sel__handler keeps the callback id for delegate method sel; all else is empty.
        /// </summary>
        static object Generic(Call call)
        {
            string sel = call.Selector;
            if (sel.StartsWith("alloc_") && call.Params.Length > 0 && call.Params[0].Name == "className")
                return WithArgs(New(call.Args[0]), call, 1);
            if (!call.IsInstance)
            {
                if (call.Returns != typeof(string) || Library.IsDeserialized(call.Name) || call.Class.Length == 0) return null;
                if (call.Params.Length == 0 && singletonFactories.Contains(sel)) return Singleton(call.Class);
                return WithArgs(New(call.Class), call, 0);
            }
            Obj self = call.Self;
            if (self == null) return null;
            if (sel.StartsWith("set__") && sel.EndsWith("__handler"))
            {
                string selector = sel.Substring(5, sel.Length - 14).Replace('_', ':') + ":";
                if (string.IsNullOrEmpty(call.Args[1])) self.Handlers.Remove(selector); else self.Handlers[selector] = call.Args[1];
                return null;
            }
            if (sel.StartsWith("get_")) return Read(self, sel.Substring(4), call);
            if (sel.StartsWith("set_") && call.Args.Length == 2)
            {
                self[sel.Substring(4)] = call.Args[1];
                return null;
            }
            int cut = sel.IndexOf('_');
            if (sel.StartsWith("set") && call.Args.Length >= 2 && (cut == sel.Length - 1 || sel.EndsWith("_animated_") || sel.EndsWith("_withAnimation_")))
            {
                self[sel.Substring(3, cut - 3)] = call.Args[1];
                return null;
            }
            if (call.Args.Length == 1 && !sel.Contains('_') && call.Returns != typeof(void)) return Read(self, sel, call);
            return null;
        }

        static string Read(Obj self, string prop, Call call)
        {
            string value = self[prop];
            if (value == null && prop.StartsWith("is") && call.Returns == typeof(bool)) value = self[prop.Substring(2)];
            return value;
        }

        /// <summary>Keeps the call's arguments from index first on, under their parameter names (aName as name).</summary>
        static Obj WithArgs(Obj obj, Call call, int first)
        {
            for (int i = first; i < call.Params.Length; i++)
            {
                string name = call.Params[i].Name;
                int cut = name.StartsWith("an") && name.Length > 2 && char.IsUpper(name[2]) ? 2 : name.StartsWith("a") && name.Length > 1 && char.IsUpper(name[1]) ? 1 : 0;
                if (cut > 0) name = char.ToLowerInvariant(name[cut]) + name.Substring(cut + 1);
                obj[name] = call.Args[i];
            }
            return obj;
        }

        // ---- objects ----

        public static Obj Find(string uuid)
        {
            return uuid != null && objects.TryGetValue(uuid, out Obj o) ? o : null;
        }

        public static bool Exists(string uuid)
        {
            return Find(uuid) != null;
        }

        /// <summary>Makes a new object of the class, with a new uuid.</summary>
        public static Obj New(string className)
        {
            Obj o = new Obj(Guid.NewGuid().ToString().ToUpperInvariant(), className);
            objects[o.Uuid] = o;
            return o;
        }

        /// <summary>The one shared object kept under the key, made on first use.</summary>
        public static Obj Singleton(string className, string key = null)
        {
            key = key ?? className;
            if (!singletons.TryGetValue(key, out Obj o)) singletons[key] = o = New(className);
            return o;
        }

        /// <summary>
        /// The library released its wrapper. The object is forgotten unless it is a singleton,
        /// another object still holds it in a property, or it is on screen, as a shown alert is
        /// until it is dismissed.
        /// </summary>
        static object UP_disposeObject(Call c)
        {
            string uuid = c[0];
            if (uuid == null || singletons.Values.Any(s => s.Uuid == uuid)) return null;
            if (objects.Values.Any(o => o.Uuid != uuid && o.Props.Values.Any(v => v.Contains(uuid)))) return null;
            if (objects.TryGetValue(uuid, out Obj shown) && shown["visible"] == "1") return null;
            objects.Remove(uuid);
            return null;
        }

        static object UP_newObject(Call c) { return New(c[0]); }
        static object UP_NSObject_alloc_init(Call c) { return New(c[0]); }
        static object UP_setDebugOn(Call c) { return null; }
        static object UP_getClassHierarchy(Call c) { return Values.Ser(Library.Hierarchy(c[0])); }

        // ---- callbacks ----

        static object UP_initObjectCache(Call c)
        {
            KeepAlive(c, 0);
            return null;
        }

        static object UP_initCallbackCache(Call c)
        {
            for (int i = 0; i < 4; i++) KeepAlive(c, i);
            callbackPointer = c.Ptr(1);
            removePointer = c.Ptr(2);
            return null;
        }

        /// <summary>
        /// On a phone, an AOT build keeps a static callback's native entry for good; here the
        /// marshalled delegate behind the pointer is held, so that it is never collected.
        /// </summary>
        static void KeepAlive(Call c, int i)
        {
            keptAlive.Add(Marshal.GetDelegateForFunctionPointer(c.Ptr(i), c.Params[i].ParameterType));
        }

        /// <summary>Calls the library's callback with the id and the JSON args; returns its reply.</summary>
        public static string Callback(string callbackId, string argsJson)
        {
            if (string.IsNullOrEmpty(callbackId) || callbackPointer == IntPtr.Zero) return null;
            IntPtr id = Marshal.StringToCoTaskMemUTF8(callbackId), args = Marshal.StringToCoTaskMemUTF8(argsJson);
            try
            {
                byte* reply = ((delegate* unmanaged<byte*, byte*, byte*>)callbackPointer)((byte*)id, (byte*)args);
                string text = Marshal.PtrToStringUTF8((IntPtr)reply);
                Marshal.FreeCoTaskMem((IntPtr)reply);
                return text;
            }
            finally
            {
                Marshal.FreeCoTaskMem(id);
                Marshal.FreeCoTaskMem(args);
            }
        }

        /// <summary>Tells the library that the device holds the callback no longer.</summary>
        public static void ReleaseCallback(string callbackId)
        {
            if (string.IsNullOrEmpty(callbackId) || removePointer == IntPtr.Zero) return;
            IntPtr id = Marshal.StringToCoTaskMemUTF8(callbackId);
            try { ((delegate* unmanaged<byte*, void>)removePointer)((byte*)id); }
            finally { Marshal.FreeCoTaskMem(id); }
        }

        /// <summary>
        /// Plays UIKit calling a delegate method of the object: the handler is looked up on the
        /// object's delegate, then its data source. Returns the handler's reply, or null.
        /// </summary>
        public static string CallDelegate(string objUuid, string selector, string argsJson)
        {
            string callbackId = DelegateHandler(Find(objUuid), selector);
            return callbackId == null ? null : Callback(callbackId, argsJson);
        }

        /// <summary>The callback id of the delegate method, or null when no delegate implements it.</summary>
        public static string DelegateHandler(Obj obj, string selector)
        {
            foreach (string role in new[] { "delegate", "dataSource" })
            {
                Obj d = obj == null ? null : Find(obj[role]);
                if (d != null && d.Handlers.TryGetValue(selector, out string id)) return id;
            }
            return null;
        }
    }
}
