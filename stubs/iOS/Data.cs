// Stand-in for the iPhone: NSData, a byte array kept behind the object, read from and written to
// files; a failing file operation fills the NSError that the caller passed in.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using TELREVIK.iOS.Native.Foundation;

namespace iOSDevice
{
    public static partial class Device
    {
        /// <summary>NSNotFound as the library's 32-bit NSUInteger fields carry it (NSIntegerMax).</summary>
        const uint NotFound = int.MaxValue;

        public static Obj NewData(byte[] bytes, string className = "NSData")
        {
            Obj data = New(className);
            data.Data = bytes;
            return data;
        }

        /// <summary>The bytes behind an NSData; none for an object made by plain alloc/init.</summary>
        public static byte[] Bytes(Obj data)
        {
            return data?.Data as byte[] ?? new byte[0];
        }

        static object UP_NSData_fromByteArray(Call c)
        {
            byte[] bytes = new byte[c.Int(1)];
            Marshal.Copy(c.Ptr(0), bytes, 0, bytes.Length);
            return NewData(bytes);
        }

        static object UP_NSData_toByteArray(Call c)
        {
            byte[] bytes = Bytes(c.Self);
            Marshal.Copy(bytes, 0, c.Ptr(1), Math.Min(bytes.Length, c.Int(2)));
            return null;
        }

        static object UP_NSData_length(Call c) { return Bytes(c.Self).Length; }

        /// <summary>Hex, in groups of four bytes: &lt;01020304 05&gt;.</summary>
        static object UP_NSData_description(Call c)
        {
            return "<" + Regex.Replace(Convert.ToHexString(Bytes(c.Self)).ToLowerInvariant(), "(.{8})(?=.)", "$1 ") + ">";
        }

        static object UP_NSData_isEqualToData_(Call c)
        {
            return c.Obj(1) != null && Bytes(c.Self).SequenceEqual(Bytes(c.Obj(1)));
        }

        static object UP_NSData_subdataWithRange_(Call c)
        {
            NSRange r = (NSRange)c.Value(1);
            return NewData(Bytes(c.Self).AsSpan((int)r.location, (int)r.length).ToArray());
        }

        /// <summary>
        /// Searches the range for the bytes, from its end with Backwards (1); with Anchored (2) only
        /// at the range's start (or end). Gives {NSNotFound, 0} when they are missing.
        /// </summary>
        static object UP_NSData_rangeOfData_options_range_(Call c)
        {
            byte[] bytes = Bytes(c.Self), find = Bytes(c.Obj(1));
            uint mask = c.UInt(2);
            NSRange r = (NSRange)c.Value(3);
            bool back = (mask & 1) != 0;
            int first = (int)r.location, last = (int)(r.location + r.length) - find.Length;
            if (find.Length > 0)
                for (int i = back ? last : first; i >= first && i <= last; i += back ? -1 : 1)
                {
                    if (bytes.AsSpan(i, find.Length).SequenceEqual(find)) return new NSRange((uint)i, (uint)find.Length);
                    if ((mask & 2) != 0) break;
                }
            return new NSRange(NotFound, 0);
        }

        static object UP_NSData_alloc_initWithData_(Call c) { return NewData(Bytes(c.Obj(1)).ToArray(), c[0]); }
        static object UP_NSData_alloc_initWithContentsOfFile_(Call c) { return ReadData(c[0], c[1], null); }
        static object UP_NSData_alloc_initWithContentsOfFile_options_error_(Call c) { return ReadData(c[0], c[1], c.Obj(3)); }
        static object UP_NSData_alloc_initWithContentsOfURL_(Call c) { return ReadData(c[0], FilePath(c.Obj(1)), null); }
        static object UP_NSData_alloc_initWithContentsOfURL_options_error_(Call c) { return ReadData(c[0], FilePath(c.Obj(1)), c.Obj(3)); }
        static object UP_NSData_writeToFile_atomically_(Call c) { return WriteData(c.Self, c[1], c.Bool(2) ? 1u : 0, null); }
        static object UP_NSData_writeToFile_options_error_(Call c) { return WriteData(c.Self, c[1], c.UInt(2), c.Obj(3)); }
        static object UP_NSData_writeToURL_atomically_(Call c) { return WriteData(c.Self, FilePath(c.Obj(1)), c.Bool(2) ? 1u : 0, null); }
        static object UP_NSData_writeToURL_options_error_(Call c) { return WriteData(c.Self, FilePath(c.Obj(1)), c.UInt(2), c.Obj(3)); }

        static Obj ReadData(string className, string path, Obj error)
        {
            byte[] bytes = null;
            return FileWork(path, error, false, p => bytes = File.ReadAllBytes(p)) ? NewData(bytes, className) : null;
        }

        /// <summary>Atomic (1) writes an auxiliary file, then moves it into place; WithoutOverwriting (2) keeps an existing file.</summary>
        static bool WriteData(Obj data, string path, uint options, Obj error)
        {
            return FileWork(path, error, true, p =>
            {
                string target = (options & 1) != 0 ? p + "~" : p;
                using (FileStream f = new FileStream(target, (options & 2) != 0 ? FileMode.CreateNew : FileMode.Create)) f.Write(Bytes(data));
                if (target != p) File.Move(target, p, (options & 2) == 0);
            });
        }

        /// <summary>
        /// Runs a file operation on the path (null: the URL is not a file URL). A failure fills the
        /// error with the Cocoa error code that Foundation gives for it, and .NET's message.
        /// </summary>
        static bool FileWork(string path, Obj error, bool writing, Action<string> work)
        {
            try
            {
                if (path == null) throw new NotSupportedException("The file couldn’t be opened because the specified URL type isn’t supported.");
                work(path);
                return true;
            }
            catch (Exception e)
            {
                int code = e switch
                {
                    NotSupportedException => writing ? 518 : 262,
                    UnauthorizedAccessException => writing ? 513 : 257,
                    FileNotFoundException => 260,
                    DirectoryNotFoundException => writing ? 4 : 260,
                    IOException when writing && File.Exists(path) => 516,
                    _ => writing ? 512 : 256,
                };
                FillError(error, "NSCocoaErrorDomain", code, e.Message);
                return false;
            }
        }

        /// <summary>Fills the NSError that a failing call was given, if any.</summary>
        public static void FillError(Obj error, string domain, int code, string description)
        {
            if (error == null) return;
            error["domain"] = domain;
            error["code"] = code.ToString();
            error["localizedDescription"] = description;
        }
    }
}
