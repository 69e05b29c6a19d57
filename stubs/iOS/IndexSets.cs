// Stand-in for the iPhone: NSIndexSet, a sorted set of indexes, with its queries and the blocks
// that enumerate or test its indexes.
using System;
using System.Collections.Generic;
using System.Linq;
using TELREVIK.iOS.Native.Foundation;

namespace iOSDevice
{
    public static partial class Device
    {
        /// <summary>
        /// Indexes are held as 32-bit uint here. Foundation's NSUInteger indexes are 64 bits wide
        /// on 64-bit devices.
        /// </summary>
        static SortedSet<uint> Indexes(Obj set)
        {
            if (!(set?.Data is SortedSet<uint> s))
            {
                s = new SortedSet<uint>();
                if (set != null) set.Data = s;
            }
            return s;
        }

        static Obj NewIndexSet(string className, IEnumerable<uint> indexes)
        {
            Obj set = New(className);
            set.Data = new SortedSet<uint>(indexes);
            return set;
        }

        static SortedSet<uint> InRange(SortedSet<uint> s, NSRange r)
        {
            return r.length == 0 ? new SortedSet<uint>() : s.GetViewBetween(r.location, r.location + r.length - 1);
        }

        static uint FirstOrNotFound(IEnumerable<uint> indexes) { return indexes.DefaultIfEmpty(NotFound).First(); }

        static object UP_NSIndexSet_indexSet(Call c) { return NewIndexSet("NSIndexSet", new uint[0]); }
        static object UP_NSIndexSet_alloc_initWithIndex_(Call c) { return NewIndexSet(c[0], new[] { c.UInt(1) }); }
        static object UP_NSIndexSet_alloc_initWithIndexSet_(Call c) { return NewIndexSet(c[0], Indexes(c.Obj(1))); }

        static object UP_NSIndexSet_alloc_initWithIndexesInRange_(Call c)
        {
            NSRange r = (NSRange)c.Value(1);
            return NewIndexSet(c[0], Enumerable.Range(0, (int)r.length).Select(i => r.location + (uint)i));
        }

        static object UP_NSIndexSet_count(Call c) { return Indexes(c.Self).Count; }
        static object UP_NSIndexSet_firstIndex(Call c) { return FirstOrNotFound(Indexes(c.Self)); }
        static object UP_NSIndexSet_lastIndex(Call c) { return FirstOrNotFound(Indexes(c.Self).Reverse()); }
        static object UP_NSIndexSet_containsIndex_(Call c) { return Indexes(c.Self).Contains(c.UInt(1)); }
        static object UP_NSIndexSet_containsIndexes_(Call c) { return Indexes(c.Self).IsSupersetOf(Indexes(c.Obj(1))); }
        static object UP_NSIndexSet_containsIndexesInRange_(Call c) { NSRange r = (NSRange)c.Value(1); return InRange(Indexes(c.Self), r).Count == r.length; }
        static object UP_NSIndexSet_countOfIndexesInRange_(Call c) { return InRange(Indexes(c.Self), (NSRange)c.Value(1)).Count; }
        static object UP_NSIndexSet_intersectsIndexesInRange_(Call c) { return InRange(Indexes(c.Self), (NSRange)c.Value(1)).Count > 0; }
        static object UP_NSIndexSet_isEqualToIndexSet_(Call c) { return c.Obj(1) != null && Indexes(c.Self).SetEquals(Indexes(c.Obj(1))); }
        static object UP_NSIndexSet_indexGreaterThanIndex_(Call c) { return FirstOrNotFound(Indexes(c.Self).Where(i => i > c.UInt(1))); }
        static object UP_NSIndexSet_indexGreaterThanOrEqualToIndex_(Call c) { return FirstOrNotFound(Indexes(c.Self).Where(i => i >= c.UInt(1))); }
        static object UP_NSIndexSet_indexLessThanIndex_(Call c) { return FirstOrNotFound(Indexes(c.Self).Reverse().Where(i => i < c.UInt(1))); }
        static object UP_NSIndexSet_indexLessThanOrEqualToIndex_(Call c) { return FirstOrNotFound(Indexes(c.Self).Reverse().Where(i => i <= c.UInt(1))); }

        /// <summary>
        /// The indexes that a block entry walks: those in its range argument, if it has one, in
        /// descending order when its options hold Reverse (2).
        /// </summary>
        static List<uint> Walk(Call c)
        {
            string range = c.Arg("range"), opts = c.Arg("opts");
            IEnumerable<uint> indexes = range == null ? Indexes(c.Self) : InRange(Indexes(c.Self), (NSRange)Values.Parse(range));
            // Only the Reverse bit of the options is read, so the walk is always serial.
            // Foundation may call the block concurrently when the Concurrent bit (1) is set.
            return (opts != null && (uint.Parse(opts) & 2) != 0 ? indexes.Reverse() : indexes).ToList();
        }

        /// <summary>The block is the entry's last argument, called once and then let go.</summary>
        static string Block(Call c) { return c[c.Args.Length - 1]; }

        /// <summary>
        /// Calls the block once per index, {"idx":n,"stop":false}. The library only queues the
        /// user's block for the next frame and replies nothing, so the walk never stops early.
        /// </summary>
        static object EnumerateIndexes(Call c)
        {
            foreach (uint i in Walk(c)) Callback(Block(c), "{\"idx\":" + i + ",\"stop\":false}");
            ReleaseCallback(Block(c));
            return null;
        }

        /// <summary>Calls the block once per run of consecutive indexes, {"range":NSRange,"stop":false}.</summary>
        static object EnumerateRanges(Call c)
        {
            List<uint> all = Walk(c);
            for (int i = 0, j; i < all.Count; i = j)
            {
                for (j = i + 1; j < all.Count && Math.Abs((long)all[j] - all[j - 1]) == 1; j++) { }
                Callback(Block(c), "{\"range\":" + Values.Ser(new NSRange(Math.Min(all[i], all[j - 1]), (uint)(j - i))) + ",\"stop\":false}");
            }
            ReleaseCallback(Block(c));
            return null;
        }

        static object UP_NSIndexSet_enumerateIndexesUsingBlock_(Call c) { return EnumerateIndexes(c); }
        static object UP_NSIndexSet_enumerateIndexesWithOptions_usingBlock_(Call c) { return EnumerateIndexes(c); }
        static object UP_NSIndexSet_enumerateIndexesInRange_options_usingBlock_(Call c) { return EnumerateIndexes(c); }
        static object UP_NSIndexSet_enumerateRangesUsingBlock_(Call c) { return EnumerateRanges(c); }
        static object UP_NSIndexSet_enumerateRangesWithOptions_usingBlock_(Call c) { return EnumerateRanges(c); }
        static object UP_NSIndexSet_enumerateRangesInRange_options_usingBlock_(Call c) { return EnumerateRanges(c); }

        /// <summary>The walked indexes whose test replies true; the test runs as the result is read.</summary>
        static IEnumerable<uint> Passing(Call c)
        {
            // A stop set by the test block is never read, so every walked index is tested. In
            // Foundation, setting stop ends the walk.
            return Walk(c).Where(i => Values.Parse(Callback(Block(c), "{\"idx\":" + i + ",\"stop\":false}")) is true);
        }

        static Obj AllPassing(Call c)
        {
            Obj set = NewIndexSet("NSIndexSet", Passing(c));
            ReleaseCallback(Block(c));
            return set;
        }

        static uint FirstPassing(Call c)
        {
            uint found = FirstOrNotFound(Passing(c));
            ReleaseCallback(Block(c));
            return found;
        }

        static object UP_NSIndexSet_indexesPassingTest_(Call c) { return AllPassing(c); }
        static object UP_NSIndexSet_indexesWithOptions_passingTest_(Call c) { return AllPassing(c); }
        static object UP_NSIndexSet_indexesInRange_options_passingTest_(Call c) { return AllPassing(c); }
        static object UP_NSIndexSet_indexPassingTest_(Call c) { return FirstPassing(c); }
        static object UP_NSIndexSet_indexWithOptions_passingTest_(Call c) { return FirstPassing(c); }
        static object UP_NSIndexSet_indexInRange_options_passingTest_(Call c) { return FirstPassing(c); }
    }
}
