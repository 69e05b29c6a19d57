// Stand-in for the iPhone: what the device reads, by reflection, from the library's declarations.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using TELREVIK.iOS.Native.Internals;

namespace iOSDevice
{
    public static class Library
    {
        static readonly Dictionary<string, MethodInfo> entries = new Dictionary<string, MethodInfo>();
        static readonly Dictionary<string, Type> wrappers = new Dictionary<string, Type>();
        static readonly HashSet<string> deserialized = new HashSet<string>();
        static readonly Dictionary<short, OpCode> opCodes = typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(f => (OpCode)f.GetValue(null)).ToDictionary(o => o.Value);

        public static Assembly Assembly { get { return typeof(_IosBaseClass).Assembly; } }

        internal static void Load()
        {
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            foreach (Type type in Assembly.GetTypes())
            {
                if (typeof(_IosBaseClass).IsAssignableFrom(type) && type != typeof(_IosBaseClass)) wrappers[type.Name] = type;
                foreach (MethodInfo m in type.GetMethods(all))
                {
                    DllImportAttribute import = m.GetCustomAttribute<DllImportAttribute>();
                    if (import != null) entries[import.EntryPoint ?? m.Name] = m;
                }
            }
            foreach (Type type in Assembly.GetTypes())
                foreach (MethodBase m in type.GetMethods(all).Cast<MethodBase>().Concat(type.GetConstructors(all)))
                    ScanCalls(m);
        }

        public static MethodInfo Entry(string name)
        {
            return entries.TryGetValue(name, out MethodInfo m) ? m : null;
        }

        /// <summary>Whether the library reads the entry's string result through _Serializer._Deserialize.</summary>
        public static bool IsDeserialized(string entry)
        {
            return deserialized.Contains(entry);
        }

        /// <summary>The class and its known bases, most-derived first; empty when the class is unknown.</summary>
        public static List<string> Hierarchy(string className)
        {
            List<string> names = new List<string>();
            if (className != null && wrappers.TryGetValue(className, out Type t))
                for (; t != null && t != typeof(_IosBaseClass); t = t.BaseType) names.Add(t.Name);
            return names;
        }

        /// <summary>
        /// Walks the method's IL, and marks each string-returning entry whose result goes straight
        /// on to _Serializer._Deserialize.
        /// </summary>
        static void ScanCalls(MethodBase m)
        {
            byte[] il;
            try { il = m.GetMethodBody()?.GetILAsByteArray(); } catch (Exception) { return; }
            if (il == null) return;
            string pending = null;
            for (int i = 0; i < il.Length;)
            {
                short code = il[i] == 0xFE ? unchecked((short)(0xFE00 | il[i + 1])) : il[i];
                i += il[i] == 0xFE ? 2 : 1;
                if (!opCodes.TryGetValue(code, out OpCode op)) return;
                if (op == OpCodes.Call || op == OpCodes.Callvirt)
                {
                    MethodBase callee = null;
                    try { callee = m.Module.ResolveMethod(BitConverter.ToInt32(il, i), m.DeclaringType.IsGenericType ? m.DeclaringType.GetGenericArguments() : null, m.IsGenericMethod ? m.GetGenericArguments() : null); } catch (Exception) { }
                    if (pending != null && callee != null && callee.DeclaringType == typeof(_Serializer) && callee.Name == "_Deserialize") deserialized.Add(pending);
                    pending = null;
                    DllImportAttribute import = callee?.GetCustomAttribute<DllImportAttribute>();
                    if (import != null && ((MethodInfo)callee).ReturnType == typeof(string)) pending = import.EntryPoint ?? callee.Name;
                }
                i += OperandSize(op.OperandType, il, i);
            }
        }

        static int OperandSize(OperandType type, byte[] il, int at)
        {
            switch (type)
            {
                case OperandType.InlineNone: return 0;
                case OperandType.ShortInlineBrTarget:
                case OperandType.ShortInlineI:
                case OperandType.ShortInlineVar: return 1;
                case OperandType.InlineVar: return 2;
                case OperandType.InlineI8:
                case OperandType.InlineR: return 8;
                case OperandType.InlineSwitch: return 4 + 4 * BitConverter.ToInt32(il, at);
                default: return 4;
            }
        }
    }
}
