// Stand-in for the iPhone: one call of an entry point, with its declaration and its arguments as text.
using System;
using System.Globalization;
using System.Reflection;

namespace iOSDevice
{
    public sealed class Call
    {
        public Call(string name, MethodInfo method, string[] args)
        {
            Name = name;
            Method = method;
            Params = method != null ? method.GetParameters() : new ParameterInfo[0];
            Args = args;
            string rest = name.StartsWith("UP_") ? name.Substring(3) : name;
            int cut = rest.IndexOf('_');
            Class = cut > 0 ? rest.Substring(0, cut) : "";
            Selector = cut > 0 ? rest.Substring(cut + 1) : rest;
        }

        public string Name { get; }
        public string Class { get; }
        /// <summary>The entry's name after UP_Class_, such as alloc_initWithFrame_ or get_frame.</summary>
        public string Selector { get; }
        public MethodInfo Method { get; }
        public ParameterInfo[] Params { get; }
        public string[] Args { get; }

        public Type Returns { get { return Method != null ? Method.ReturnType : typeof(void); } }
        public bool IsInstance { get { return Params.Length > 0 && Params[0].Name == "objUuid"; } }
        public Obj Self { get { return IsInstance ? Device.Find(Args[0]) : null; } }

        public string this[int i] { get { return Args[i]; } }

        public string Arg(string paramName)
        {
            for (int i = 0; i < Params.Length; i++)
                if (Params[i].Name == paramName) return Args[i];
            return null;
        }

        public Obj Obj(int i) { return Device.Find(Args[i]); }
        public object Value(int i) { return Values.Parse(Args[i]); }
        public bool Bool(int i) { return Long(i) != 0; }
        public int Int(int i) { return (int)Long(i); }
        public uint UInt(int i) { return (uint)Long(i); }
        public long Long(int i) { return string.IsNullOrEmpty(Args[i]) ? 0 : long.Parse(Args[i], CultureInfo.InvariantCulture); }
        public double Double(int i) { return string.IsNullOrEmpty(Args[i]) ? 0 : double.Parse(Args[i], CultureInfo.InvariantCulture); }
        public float Float(int i) { return (float)Double(i); }
        public IntPtr Ptr(int i) { return (IntPtr)(long)ulong.Parse(Args[i], CultureInfo.InvariantCulture); }
    }
}
