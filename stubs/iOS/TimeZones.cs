// Stand-in for the iPhone: time zones, each kept as the TimeZoneInfo behind it. The system zone is
// .NET's local zone; the host posts the notification that it changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using TELREVIK.iOS.Native.Foundation;

namespace iOSDevice
{
    public static partial class Device
    {
        /// <summary>The abbreviation dictionary that the game set, as it crossed the bridge.</summary>
        static string abbreviationsSet;

        /// <summary>The system zone reads .NET's local zone, which .NET caches until it is reset.</summary>
        static Obj SystemZone => Singleton("NSTimeZone", "systemTimeZone");

        /// <summary>The local zone forwards to the default zone, kept in its "default" property.</summary>
        static Obj LocalZone => Singleton("NSTimeZone", "localTimeZone");

        static Obj DefaultZone => Find(LocalZone["default"]) ?? SystemZone;

        /// <summary>The TimeZoneInfo of a zone object; no object means the default zone.</summary>
        static TimeZoneInfo ZoneInfo(Obj o)
        {
            if (o == null || o == LocalZone) o = DefaultZone;
            return o.Data as TimeZoneInfo ?? TimeZoneInfo.Local;
        }

        static DateTime UnixInstant(double seconds) => DateTime.UnixEpoch.AddSeconds(seconds);
        static double UnixSeconds(DateTime utc) => (utc - DateTime.UnixEpoch).TotalSeconds;

        /// <summary>The instant that a ...ForDate_ entry names, else now.</summary>
        static DateTime InstantArg(Call c) => c.Args.Length > 1 ? UnixInstant(c.Double(1)) : DateTime.UtcNow;

        static Obj NewZone(TimeZoneInfo zone)
        {
            if (zone == null) return null;
            Obj o = New("NSTimeZone");
            o.Data = zone;
            return o;
        }

        /// <summary>A fixed offset, named as iOS names it: GMT+0200, or GMT for none.</summary>
        static TimeZoneInfo FixedZone(int seconds)
        {
            TimeSpan offset = TimeSpan.FromSeconds(seconds);
            string name = seconds == 0 ? "GMT" : "GMT" + (seconds < 0 ? "-" : "+") + offset.ToString("hhmm");
            return TimeZoneInfo.CreateCustomTimeZone(name, offset, name, name);
        }

        /// <summary>A zone by name: a fixed offset written GMT+0200, GMT+2 or GMT+5:30, or a system zone.</summary>
        static TimeZoneInfo ZoneNamed(string name)
        {
            Match m = Regex.Match(name, @"^(?:GMT|UTC)([+-])(\d{1,2})(?::?(\d{2}))?$");
            if (m.Success)
                return FixedZone((m.Groups[1].Value == "-" ? -1 : 1) * (int.Parse(m.Groups[2].Value) * 3600 + (m.Groups[3].Success ? int.Parse(m.Groups[3].Value) * 60 : 0)));
            return TimeZoneInfo.TryFindSystemTimeZoneById(name, out TimeZoneInfo zone) ? zone : null;
        }

        /// <summary>The abbreviation dictionary that the game set; the device knows none of its own.</summary>
        static Dictionary<object, object> ZoneAbbreviations() => Values.Parse(abbreviationsSet) as Dictionary<object, object> ?? new Dictionary<object, object>();

        /// <summary>The zone's key in the abbreviation dictionary, else its offset then, as GMT+2 or GMT+5:30.</summary>
        static string ZoneAbbreviation(TimeZoneInfo zone, DateTime utc)
        {
            foreach (KeyValuePair<object, object> pair in ZoneAbbreviations())
                if (zone.Id.Equals(pair.Value)) return (string)pair.Key;
            return GmtName(zone.GetUtcOffset(utc));
        }

        static string GmtName(TimeSpan offset)
        {
            if (offset == TimeSpan.Zero) return "GMT";
            return "GMT" + (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString(offset.Minutes == 0 ? "%h" : @"h\:mm", CultureInfo.InvariantCulture);
        }

        static double DaylightOffset(TimeZoneInfo zone, DateTime utc) => zone.IsDaylightSavingTime(utc) ? (zone.GetUtcOffset(utc) - zone.BaseUtcOffset).TotalSeconds : 0;

        /// <summary>
        /// The next change of the zone's offset after the instant, to the second: a day-by-day walk
        /// over two years, then halving the day of the change. Null when there is none.
        /// </summary>
        static object NextTransition(TimeZoneInfo zone, DateTime after)
        {
            TimeSpan offset = zone.GetUtcOffset(after);
            for (DateTime day = after.AddDays(1); day < after.AddYears(2); day = day.AddDays(1))
            {
                if (zone.GetUtcOffset(day) == offset) continue;
                DateTime before = day.AddDays(-1);
                while (day - before > TimeSpan.FromSeconds(1))
                {
                    DateTime mid = before + (day - before) / 2;
                    if (zone.GetUtcOffset(mid) == offset) before = mid; else day = mid;
                }
                return Math.Floor(UnixSeconds(before)) + 1;
            }
            return null;
        }

        static object UP_NSTimeZone_systemTimeZone(Call c) => SystemZone;
        static object UP_NSTimeZone_localTimeZone(Call c) => LocalZone;
        static object UP_NSTimeZone_defaultTimeZone(Call c) => DefaultZone;

        static object UP_NSTimeZone_setDefaultTimeZone_(Call c)
        {
            LocalZone["default"] = c.Obj(0)?.Uuid;
            return null;
        }

        static object UP_NSTimeZone_resetSystemTimeZone(Call c)
        {
            TimeZoneInfo.ClearCachedData();
            return null;
        }

        static object UP_NSTimeZone_abbreviationDictionary(Call c) => ZoneAbbreviations();

        static object UP_NSTimeZone_setAbbreviationDictionary_(Call c)
        {
            abbreviationsSet = c[0];
            return null;
        }

        static object UP_NSTimeZone_knownTimeZoneNames(Call c) => TimeZoneInfo.GetSystemTimeZones().Select(z => z.Id).ToList();
        static object UP_NSTimeZone_timeZoneForSecondsFromGMT_(Call c) => NewZone(FixedZone(c.Int(0)));
        static object UP_NSTimeZone_alloc_initWithName_(Call c) => NewZone(ZoneNamed(c[1]));

        static object UP_NSTimeZone_timeZoneWithAbbreviation_(Call c)
        {
            return NewZone(ZoneNamed(ZoneAbbreviations().TryGetValue(c[0], out object name) ? (string)name : c[0]));
        }

        static object UP_NSTimeZone_name(Call c) => ZoneInfo(c.Self).Id;
        static object UP_NSTimeZone_abbreviation(Call c) => ZoneAbbreviation(ZoneInfo(c.Self), InstantArg(c));
        static object UP_NSTimeZone_abbreviationForDate_(Call c) => UP_NSTimeZone_abbreviation(c);
        static object UP_NSTimeZone_secondsFromGMT(Call c) => (int)ZoneInfo(c.Self).GetUtcOffset(InstantArg(c)).TotalSeconds;
        static object UP_NSTimeZone_secondsFromGMTForDate_(Call c) => UP_NSTimeZone_secondsFromGMT(c);
        static object UP_NSTimeZone_isDaylightSavingTime(Call c) => ZoneInfo(c.Self).IsDaylightSavingTime(InstantArg(c));
        static object UP_NSTimeZone_isDaylightSavingTimeForDate_(Call c) => UP_NSTimeZone_isDaylightSavingTime(c);
        static object UP_NSTimeZone_daylightSavingTimeOffset(Call c) => DaylightOffset(ZoneInfo(c.Self), InstantArg(c));
        static object UP_NSTimeZone_daylightSavingTimeOffsetForDate_(Call c) => UP_NSTimeZone_daylightSavingTimeOffset(c);
        static object UP_NSTimeZone_nextDaylightSavingTimeTransition(Call c) => NextTransition(ZoneInfo(c.Self), InstantArg(c));
        static object UP_NSTimeZone_nextDaylightSavingTimeTransitionAfterDate_(Call c) => UP_NSTimeZone_nextDaylightSavingTimeTransition(c);

        static object UP_NSTimeZone_isEqualToTimeZone_(Call c)
        {
            TimeZoneInfo a = ZoneInfo(c.Self), b = c.Obj(1) == null ? null : ZoneInfo(c.Obj(1));
            return a.Id == b?.Id && a.HasSameRules(b);
        }

        /// <summary>
        /// Long names are .NET's, in the language that .NET fixed for zone names when the process
        /// first used one (it offers no other, so the locale is not used); short names are the
        /// standard or daylight offset, as GMT+1.
        /// </summary>
        static object UP_NSTimeZone_localizedName_locale_(Call c)
        {
            TimeZoneInfo zone = ZoneInfo(c.Self);
            return (NSTimeZoneNameStyle)c.Int(1) switch
            {
                NSTimeZoneNameStyle.Standard => zone.StandardName,
                NSTimeZoneNameStyle.DaylightSaving => zone.DaylightName,
                NSTimeZoneNameStyle.ShortStandard => GmtName(zone.BaseUtcOffset),
                _ => GmtName(zone.BaseUtcOffset + zone.GetAdjustmentRules().Select(r => r.DaylightDelta).LastOrDefault()),
            };
        }

        /// <summary>
        /// iOS tells the game that the system time zone changed; the game calls
        /// NSTimeZone.ResetSystemTimeZone to see the new one. The system zone is the sender.
        /// </summary>
        public static void PostTimeZoneChange()
        {
            PostNotification(NSTimeZone.NSSystemTimeZoneDidChangeNotification, Values.Ser(SystemZone));
        }
    }
}
