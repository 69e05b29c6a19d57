// Stand-in for the iPhone: calendars and date components, worked out by .NET's Calendar classes on
// the wall-clock time of the calendar's zone. Dates cross as seconds since 1970 in UTC.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TELREVIK.iOS.Native.Foundation;
using Unit = TELREVIK.iOS.Native.Foundation.NSCalendarUnit;

namespace iOSDevice
{
    public static partial class Device
    {
        /// <summary>The .NET calendar behind each identifier that NSLocale names.</summary>
        static readonly Dictionary<string, Func<Calendar>> calendarKinds = new Dictionary<string, Func<Calendar>> {
            [NSLocale.NSGregorianCalendar] = () => new GregorianCalendar(),
            [NSLocale.NSISO8601Calendar] = () => new GregorianCalendar(),
            [NSLocale.NSBuddhistCalendar] = () => new ThaiBuddhistCalendar(),
            [NSLocale.NSJapaneseCalendar] = () => new JapaneseCalendar(),
            [NSLocale.NSRepublicOfChinaCalendar] = () => new TaiwanCalendar(),
            [NSLocale.NSChineseCalendar] = () => new ChineseLunisolarCalendar(),
            [NSLocale.NSHebrewCalendar] = () => new HebrewCalendar(),
            [NSLocale.NSIslamicCalendar] = () => new UmAlQuraCalendar(),
            [NSLocale.NSIslamicCivilCalendar] = () => new HijriCalendar(),
            [NSLocale.NSPersianCalendar] = () => new PersianCalendar(),
            [NSLocale.NSIndianCalendar] = () => new IndianCalendar(),
        };

        /// <summary>The units that add up, largest first, each with the most days it can last.</summary>
        static readonly (Unit Unit, double Days)[] calendarSpans = {
            (Unit.Year, 385), (Unit.Month, 31), (Unit.Week, 7), (Unit.WeekOfYear, 7), (Unit.WeekOfMonth, 7),
            (Unit.Day, 1), (Unit.Hour, 1 / 24.0), (Unit.Minute, 1 / 1440.0), (Unit.Second, 1 / 86400.0),
        };

        static string CalendarIdentifier(Obj cal) => cal["calendarIdentifier"] ?? NSLocale.NSGregorianCalendar;
        static Calendar NetCalendar(Obj cal) => calendarKinds[CalendarIdentifier(cal)]();

        /// <summary>A property as a number, or the given value when unset.</summary>
        static int ComponentValue(Obj o, string key, int unset = 0) => o?[key] == null ? unset : (int)long.Parse(o[key], CultureInfo.InvariantCulture);

        /// <summary>The property that holds a unit in a date components object: year, weekOfMonth...</summary>
        static string ComponentKey(Unit unit) => char.ToLowerInvariant(unit.ToString()[0]) + unit.ToString().Substring(1);

        static object UP_NSCalendar_calendarIdentifier(Call c) => CalendarIdentifier(c.Self);

        static object UP_NSCalendar_alloc_initWithCalendarIdentifier_(Call c)
        {
            if (!calendarKinds.ContainsKey(c[1])) return null;
            Obj cal = New(c[0]);
            cal["calendarIdentifier"] = c[1];
            return cal;
        }

        static object UP_NSCalendar_locale(Call c) => Find(c.Self["locale"]) ?? CurrentLocale;
        static object UP_NSCalendar_timeZone(Call c) => Find(c.Self["timeZone"]) ?? DefaultZone;

        /// <summary>As set, else Monday (2) for ISO 8601, else the first day of the week in the calendar's locale (Sunday is 1).</summary>
        static int FirstWeekday(Obj cal)
        {
            return ComponentValue(cal, "firstWeekday", CalendarIdentifier(cal) == NSLocale.NSISO8601Calendar ? 2 : (int)LocaleCulture(Find(cal["locale"])).DateTimeFormat.FirstDayOfWeek + 1);
        }

        /// <summary>As set, else 4 for ISO 8601, else what the locale's week rule asks of a first week.</summary>
        static int MinimumDays(Obj cal)
        {
            CalendarWeekRule rule = LocaleCulture(Find(cal["locale"])).DateTimeFormat.CalendarWeekRule;
            return ComponentValue(cal, "minimumDaysInFirstWeek", CalendarIdentifier(cal) == NSLocale.NSISO8601Calendar ? 4 : rule == CalendarWeekRule.FirstDay ? 1 : rule == CalendarWeekRule.FirstFourDayWeek ? 4 : 7);
        }

        static object UP_NSCalendar_firstWeekday(Call c) => (uint)FirstWeekday(c.Self);
        static object UP_NSCalendar_minimumDaysInFirstWeek(Call c) => (uint)MinimumDays(c.Self);

        /// <summary>The wall-clock time of an instant in the calendar's zone.</summary>
        static DateTime WallClock(Obj cal, double seconds)
        {
            return DateTime.SpecifyKind(TimeZoneInfo.ConvertTimeFromUtc(UnixInstant(seconds), ZoneInfo(Find(cal["timeZone"]))), DateTimeKind.Unspecified);
        }

        static DateTime AddUnit(Calendar k, DateTime d, Unit unit, int n) => unit switch
        {
            Unit.Year => k.AddYears(d, n),
            Unit.Month => k.AddMonths(d, n),
            Unit.Day => d.AddDays(n),
            Unit.Hour => d.AddHours(n),
            Unit.Minute => d.AddMinutes(n),
            Unit.Second => d.AddSeconds(n),
            _ => d.AddDays(7 * n),
        };

        // ---- weeks ----

        static int DaysIntoWeek(Obj cal, DateTime d) => ((int)d.DayOfWeek - FirstWeekday(cal) + 8) % 7;
        static DateTime YearStart(Calendar k, DateTime d) => d.Date.AddDays(1 - k.GetDayOfYear(d));
        static DateTime MonthStart(Calendar k, DateTime d) => d.Date.AddDays(1 - k.GetDayOfMonth(d));

        /// <summary>
        /// The first day of week 1 of a year or month that begins on the given day: the week that
        /// holds that day when enough of it lies inside, else the week after.
        /// </summary>
        static DateTime FirstWeek(Obj cal, DateTime start)
        {
            int before = DaysIntoWeek(cal, start);
            return start.AddDays(7 - before >= MinimumDays(cal) ? -before : 7 - before);
        }

        /// <summary>The week number of the day in the span that begins on start; 0 before week 1.</summary>
        static int WeekNumber(Obj cal, DateTime start, DateTime d) => (int)Math.Floor((d.Date - FirstWeek(cal, start)).Days / 7.0) + 1;

        /// <summary>The week of the year, counted in the year that its week 1 belongs to, which may be the one before or after.</summary>
        static int WeekOfYear(Obj cal, Calendar k, DateTime d, out int weekYear)
        {
            DateTime start = YearStart(k, d), next = k.AddYears(start, 1);
            if (d.Date < FirstWeek(cal, start)) start = YearStart(k, start.AddDays(-1));
            else if (d.Date >= FirstWeek(cal, next)) start = next;
            weekYear = k.GetYear(start);
            return WeekNumber(cal, start, d);
        }

        static int ComponentOf(Obj cal, Calendar k, Unit unit, DateTime d)
        {
            int weekOfYear = WeekOfYear(cal, k, d, out int weekYear);
            return unit switch
            {
                Unit.Era => k.GetEra(d),
                Unit.Year => k.GetYear(d),
                Unit.Month => k.GetMonth(d),
                Unit.Day => k.GetDayOfMonth(d),
                Unit.Hour => d.Hour,
                Unit.Minute => d.Minute,
                Unit.Second => d.Second,
                Unit.Weekday => (int)k.GetDayOfWeek(d) + 1,
                Unit.WeekdayOrdinal => (k.GetDayOfMonth(d) - 1) / 7 + 1,
                Unit.Quarter => (k.GetMonth(d) - 1) * 4 / k.GetMonthsInYear(k.GetYear(d), k.GetEra(d)) + 1,
                Unit.WeekOfMonth => WeekNumber(cal, MonthStart(k, d), d),
                Unit.YearForWeekOfYear => weekYear,
                _ => weekOfYear,
            };
        }

        static object UP_NSCalendar_components_fromDate_(Call c)
        {
            Obj cal = c.Self, comps = New("NSDateComponents");
            Calendar k = NetCalendar(cal);
            DateTime d = WallClock(cal, c.Double(2));
            foreach (Unit unit in Enum.GetValues<Unit>().Where(u => (c.UInt(1) & (uint)u) != 0))
            {
                if (unit == Unit.Calendar) comps["calendar"] = cal.Uuid;
                else if (unit == Unit.TimeZone) comps["timeZone"] = ((Obj)UP_NSCalendar_timeZone(c)).Uuid;
                else comps[ComponentKey(unit)] = Values.Text(ComponentOf(cal, k, unit, d));
                if (unit == Unit.Month) comps["leapMonth"] = Values.Text(k.IsLeapMonth(k.GetYear(d), k.GetMonth(d), k.GetEra(d)));
            }
            return comps;
        }

        /// <summary>
        /// The difference, largest unit first: each unit counts how many of it fit before the end
        /// date (from an estimate that never overshoots), and the rest goes to the next unit.
        /// </summary>
        static object UP_NSCalendar_components_fromDate_toDate_options_(Call c)
        {
            Obj cal = c.Self, comps = New("NSDateComponents");
            Calendar k = NetCalendar(cal);
            DateTime d = WallClock(cal, c.Double(2)), end = WallClock(cal, c.Double(3));
            int sign = end < d ? -1 : 1;
            foreach ((Unit unit, double days) in calendarSpans.Where(s => (c.UInt(1) & (uint)s.Unit) != 0))
            {
                int n = (int)((end - d).Ticks / TimeSpan.FromDays(days).Ticks);
                while (sign * (end - AddUnit(k, d, unit, n + sign)).Ticks >= 0) n += sign;
                d = AddUnit(k, d, unit, n);
                comps[ComponentKey(unit)] = Values.Text(n);
            }
            return comps;
        }

        /// <summary>Years to days are added on the wall clock of the calendar's zone, hours to seconds on the instant.</summary>
        static object UP_NSCalendar_dateByAddingComponents_toDate_options_(Call c)
        {
            Obj cal = c.Self, comps = c.Obj(1);
            Calendar k = NetCalendar(cal);
            DateTime d = WallClock(cal, c.Double(2));
            foreach ((Unit unit, double _) in calendarSpans.Take(6)) d = AddUnit(k, d, unit, ComponentValue(comps, ComponentKey(unit)));
            d = TimeZoneInfo.ConvertTimeToUtc(d, ZoneInfo(Find(cal["timeZone"])));
            foreach ((Unit unit, double _) in calendarSpans.Skip(6)) d = AddUnit(k, d, unit, ComponentValue(comps, ComponentKey(unit)));
            return UnixSeconds(d);
        }

        /// <summary>
        /// The instant that the components name in the calendar, in their own zone or else the
        /// calendar's. Fields past their end carry over, as day 32 to the next month.
        /// </summary>
        static object DateFromComponents(Obj cal, Obj comps)
        {
            Calendar k = NetCalendar(cal);
            int era = ComponentValue(comps, "era");
            DateTime d = k.ToDateTime(ComponentValue(comps, "year", 1), 1, 1, 0, 0, 0, 0, era > 0 ? era : Calendar.CurrentEra);
            d = k.AddMonths(d, ComponentValue(comps, "month", 1) - 1).AddDays(ComponentValue(comps, "day", 1) - 1);
            d = d.AddHours(ComponentValue(comps, "hour")).AddMinutes(ComponentValue(comps, "minute")).AddSeconds(ComponentValue(comps, "second"));
            return UnixSeconds(TimeZoneInfo.ConvertTimeToUtc(d, ZoneInfo(Find(comps["timeZone"]) ?? Find(cal["timeZone"]))));
        }

        static object UP_NSCalendar_dateFromComponents_(Call c) => DateFromComponents(c.Self, c.Obj(1));

        static object UP_NSDateComponents_date(Call c)
        {
            Obj cal = Find(c.Self["calendar"]);
            return cal == null ? null : DateFromComponents(cal, c.Self);
        }

        // ---- ranges ----

        /// <summary>The first day of the year, month or week that holds the day, and the first day of the next.</summary>
        static DateTime UnitStart(Obj cal, Calendar k, Unit larger, DateTime d, out DateTime next)
        {
            DateTime start;
            if (larger == Unit.Year) next = k.AddYears(start = YearStart(k, d), 1);
            else if (larger == Unit.Month) next = k.AddMonths(start = MonthStart(k, d), 1);
            else next = (start = d.Date.AddDays(-DaysIntoWeek(cal, d))).AddDays(7);
            return start;
        }

        /// <summary>Which day, weekday, week or month of the larger unit the day falls in, counting from 1.</summary>
        static uint Ordinality(Obj cal, Calendar k, Unit smaller, Unit larger, DateTime d)
        {
            DateTime start = UnitStart(cal, k, larger, d, out _);
            int days = (d.Date - start).Days;
            return (uint)(smaller switch
            {
                Unit.Day => days + 1,
                Unit.Weekday => (larger == Unit.Year || larger == Unit.Month ? days / 7 : days) + 1,
                Unit.Month => k.GetMonth(d),
                Unit.Week or Unit.WeekOfMonth or Unit.WeekOfYear => (days + DaysIntoWeek(cal, start)) / 7 + 1,
                _ => 0,
            });
        }

        /// <summary>
        /// The smaller unit runs from 1 to its ordinality on the last day of the larger unit; the
        /// weeks of a year run from its week 1 to the next year's.
        /// </summary>
        static NSRange UnitRangeIn(Obj cal, Calendar k, Unit smaller, Unit larger, DateTime d)
        {
            DateTime start = UnitStart(cal, k, larger, d, out DateTime next);
            if (larger == Unit.Year && (smaller == Unit.Week || smaller == Unit.WeekOfYear))
                return new NSRange(1, (uint)(FirstWeek(cal, next) - FirstWeek(cal, start)).Days / 7);
            return new NSRange(1, Ordinality(cal, k, smaller, larger, next.AddDays(-1)));
        }

        static object UP_NSCalendar_ordinalityOfUnit_inUnit_forDate_(Call c)
        {
            return Ordinality(c.Self, NetCalendar(c.Self), (Unit)c.UInt(1), (Unit)c.UInt(2), WallClock(c.Self, c.Double(3)));
        }

        static object UP_NSCalendar_rangeOfUnit_inUnit_forDate_(Call c)
        {
            return UnitRangeIn(c.Self, NetCalendar(c.Self), (Unit)c.UInt(1), (Unit)c.UInt(2), WallClock(c.Self, c.Double(3)));
        }

        /// <summary>
        /// The shortest or the longest range of a day, weekday, week or month unit in the larger unit
        /// that it is counted in, over the months of a 19-year cycle from now.
        /// </summary>
        static object UnitRangeLimit(Call c, bool longest)
        {
            Obj cal = c.Self;
            Calendar k = NetCalendar(cal);
            Unit unit = (Unit)c.UInt(1), larger = unit switch
            {
                Unit.Day or Unit.WeekOfMonth => Unit.Month,
                Unit.Weekday => Unit.Week,
                Unit.Month or Unit.Week or Unit.WeekOfYear => Unit.Year,
                _ => 0,
            };
            if (larger == 0) return null;
            DateTime first = MonthStart(k, WallClock(cal, UnixSeconds(DateTime.UtcNow)));
            IEnumerable<uint> lengths = Enumerable.Range(0, 19 * 13).Select(i => UnitRangeIn(cal, k, unit, larger, k.AddMonths(first, i)).length);
            return new NSRange(1, longest ? lengths.Max() : lengths.Min());
        }

        static object UP_NSCalendar_minimumRangeOfUnit_(Call c) => UnitRangeLimit(c, false);
        static object UP_NSCalendar_maximumRangeOfUnit_(Call c) => UnitRangeLimit(c, true);

        /// <summary>
        /// The Indian national calendar, which .NET lacks: its year begins on 22 March (21 March in
        /// a Gregorian leap year), 78 years after the Gregorian one. Its first month has 30 days (31
        /// in a leap year), the next five 31 and the last six 30.
        /// </summary>
        sealed class IndianCalendar : Calendar
        {
            static bool Leap(int year) => DateTime.IsLeapYear(year + 78);
            static DateTime Start(int year) => new DateTime(year + 78, 3, Leap(year) ? 21 : 22);
            static int DaysIn(int year, int month) => month == 1 ? (Leap(year) ? 31 : 30) : month <= 6 ? 31 : 30;

            /// <summary>The day of the month of the date, with its year and month.</summary>
            static int Split(DateTime time, out int year, out int month)
            {
                year = time.Date < Start(time.Year - 78) ? time.Year - 79 : time.Year - 78;
                int day = (time.Date - Start(year)).Days + 1;
                for (month = 1; day > DaysIn(year, month); month++) day -= DaysIn(year, month);
                return day;
            }

            public override int[] Eras => new[] { 1 };
            public override int GetEra(DateTime time) => 1;
            public override int GetYear(DateTime time) { Split(time, out int year, out _); return year; }
            public override int GetMonth(DateTime time) { Split(time, out _, out int month); return month; }
            public override int GetDayOfMonth(DateTime time) => Split(time, out _, out _);
            public override int GetDayOfYear(DateTime time) => (time.Date - Start(GetYear(time))).Days + 1;
            public override DayOfWeek GetDayOfWeek(DateTime time) => time.DayOfWeek;
            public override int GetDaysInMonth(int year, int month, int era) => DaysIn(year, month);
            public override int GetDaysInYear(int year, int era) => Leap(year) ? 366 : 365;
            public override int GetMonthsInYear(int year, int era) => 12;
            public override bool IsLeapDay(int year, int month, int day, int era) => month == 1 && day == 31;
            public override bool IsLeapMonth(int year, int month, int era) => false;
            public override bool IsLeapYear(int year, int era) => Leap(year);

            public override DateTime ToDateTime(int year, int month, int day, int hour, int minute, int second, int millisecond, int era)
            {
                DateTime d = Start(year);
                for (int m = 1; m < month; m++) d = d.AddDays(DaysIn(year, m));
                return d.AddDays(day - 1) + new TimeSpan(0, hour, minute, second, millisecond);
            }

            public override DateTime AddMonths(DateTime time, int months)
            {
                int day = Split(time, out int year, out int month), index = year * 12 + month - 1 + months;
                year = (int)Math.Floor(index / 12.0);
                month = index - year * 12 + 1;
                return ToDateTime(year, month, Math.Min(day, DaysIn(year, month)), 0, 0, 0, 0, 1) + time.TimeOfDay;
            }

            public override DateTime AddYears(DateTime time, int years) => AddMonths(time, 12 * years);
        }
    }
}
