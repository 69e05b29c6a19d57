/*
 * Checks the calendar, date-component, time-zone and locale wrappers against .NET's own DateTime
 * arithmetic and CultureInfo values. Each fact builds its wrappers directly, then compares their
 * results with values worked out in .NET.
 */
using System;
using System.Globalization;
using TELREVIK.iOS.Native.Foundation;
using Xunit;

public class CalendarAndLocaleTests
{
    /// <summary>
    /// The mask is kept as a uint because that is the form passed to Components; the later fact
    /// widens it with more units.
    /// </summary>
    const uint YearMonthDay = (uint)(NSCalendarUnit.Year | NSCalendarUnit.Month | NSCalendarUnit.Day);

    [Fact]
    public void CalendarsDateComponentsTimeZones()
    {
        NSCalendar calendar = NSCalendar.CurrentCalendar();
        // 29 February 2024 is a leap day, so a one-day step has to roll over into 1 March.
        DateTime date = new DateTime(2024, 2, 29, 12, 30, 0, DateTimeKind.Local);
        NSDateComponents parts = calendar.Components(YearMonthDay, date);
        Assert.Equal((2024, 2, 29), (parts.Year(), parts.Month(), parts.Day()));

        NSDateComponents oneDay = new NSDateComponents();
        oneDay.SetDay(1);
        Assert.Equal(date.AddDays(1), calendar.DateByAddingComponents(oneDay, date, 0));
        // The components read from the leap day are rewritten to 1 March at 12:30, which is the
        // same instant as the one-day addition, so Date must rebuild exactly that.
        parts.SetMonth(3);
        parts.SetDay(1);
        parts.SetHour(12);
        parts.SetMinute(30);
        Assert.Equal(date.AddDays(1), calendar.Date(parts));

        // 7200 seconds is two hours east of GMT; the name is expected as GMT+0200 and the
        // abbreviation as GMT+2.
        NSTimeZone zone = NSTimeZone.TimeZone(7200);
        Assert.Equal((7200, "GMT+0200", "GMT+2"), (zone.SecondsFromGMT(), zone.Name(), zone.Abbreviation()));
        object[] names = NSTimeZone.KnownTimeZoneNames();
        // The first known zone name must survive a round trip through the constructor that takes a
        // name.
        Assert.Equal(names[0], new NSTimeZone((string)names[0]).Name());
    }

    [Fact]
    public void Locales()
    {
        NSLocale locale = new NSLocale("fr_FR");
        Assert.Equal("fr_FR", locale.LocaleIdentifier());
        Assert.Equal(("FR", "fr", "EUR", ","), (locale.Object(NSLocale.CountryCode), locale.Object(NSLocale.LanguageCode), locale.Object(NSLocale.CurrencyCode), locale.Object(NSLocale.DecimalSeparator)));
        Assert.Equal("français (France)", locale.DisplayName(NSLocale.Identifier, "fr_FR"));

        var parts = NSLocale.ComponentsFromLocaleIdentifier("fr_FR");
        Assert.Equal(("FR", "fr"), (parts[NSLocale.CountryCode], parts[NSLocale.LanguageCode]));
        Assert.Equal("fr_FR", NSLocale.LocaleIdentifierFromComponents(parts));
        Assert.Contains("FR", NSLocale.ISOCountryCodes());
        Assert.Contains("fr", NSLocale.ISOLanguageCodes());
        // CultureInfo names use a hyphen where locale identifiers use an underscore, so fr-FR is
        // expected as fr_FR.
        Assert.Equal(CultureInfo.CurrentCulture.Name.Replace('-', '_'), NSLocale.CurrentLocale().LocaleIdentifier());
    }

    [Fact]
    public void DateComponentsKeepTheInstantInUtcAndLocalTime()
    {
        uint units = YearMonthDay | (uint)(NSCalendarUnit.Hour | NSCalendarUnit.Minute | NSCalendarUnit.Second | NSCalendarUnit.Calendar);
        NSCalendar calendar = new NSCalendar(NSLocale.NSGregorianCalendar);
        DateTime utc = new DateTime(2023, 6, 15, 9, 45, 30, DateTimeKind.Utc);
        // The same instant is passed once as UTC and once as local time. Both must give the local
        // hour and the same UTC instant back, so the DateTime's Kind makes no difference.
        foreach (DateTime date in new[] { utc, utc.ToLocalTime() })
        {
            NSDateComponents parts = calendar.Components(units, date);
            Assert.Equal(utc.ToLocalTime().Hour, parts.Hour());
            Assert.Equal(utc, parts.Date().ToUniversalTime());
        }
        // In a zone three hours behind GMT, 09:45:30 UTC reads as 06:45:30. The hour is therefore
        // 6 whatever the machine's zone, and the rebuilt date is still the UTC instant.
        calendar.SetTimeZone(NSTimeZone.TimeZone(-3 * 3600));
        NSDateComponents there = calendar.Components(units, utc);
        Assert.Equal(6, there.Hour());
        Assert.Equal(utc, there.Date().ToUniversalTime());
    }

    [Fact]
    public void ToCultureInfoGivesTheCultureOfTheIdentifier()
    {
        // Assert.Equal uses CultureInfo.Equals, which compares the name and the compare info, so
        // the identifier's underscore must map to the de-CH culture.
        Assert.Equal(CultureInfo.GetCultureInfo("de-CH"), new NSLocale("de_CH").ToCultureInfo());
    }
}
