// Stand-in for the iPhone: locales, each kept as the CultureInfo behind it. Identifiers in fr_FR
// form are culture names in fr-FR form; the current locale is .NET's current culture, the system
// locale its invariant culture. The host posts the notification that the locale changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TELREVIK.iOS.Native.Foundation;

namespace iOSDevice
{
    public static partial class Device
    {
        static readonly string[] localeIdentifierParts = { NSLocale.LanguageCode, NSLocale.ScriptCode, NSLocale.CountryCode, NSLocale.VariantCode };

        static Obj CurrentLocale => Singleton("NSLocale", "currentLocale");

        /// <summary>The culture of a locale object; the current locale follows .NET's current culture.</summary>
        static CultureInfo LocaleCulture(Obj o) => o?.Data as CultureInfo ?? CultureInfo.CurrentCulture;

        static string LocaleIdentifier(CultureInfo culture) => culture.Name.Replace('-', '_');

        /// <summary>The culture of an identifier such as fr_FR or fr-FR; keywords after @ are left out.</summary>
        static CultureInfo CultureFor(string identifier) => CultureInfo.GetCultureInfo(identifier.Split('@')[0].Replace('_', '-'));

        static object UP_NSLocale_currentLocale(Call c) => CurrentLocale;
        static object UP_NSLocale_autoupdatingCurrentLocale(Call c) => CurrentLocale;

        static object UP_NSLocale_systemLocale(Call c)
        {
            Obj o = Singleton("NSLocale", "systemLocale");
            o.Data = CultureInfo.InvariantCulture;
            return o;
        }

        static object UP_NSLocale_alloc_initWithLocaleIdentifier_(Call c)
        {
            Obj o = New(c[0]);
            o.Data = CultureFor(c[1]);
            return o;
        }
        static object UP_NSLocale_localeIdentifier(Call c) => LocaleIdentifier(LocaleCulture(c.Self));

        static object UP_NSLocale_objectForKey_(Call c)
        {
            CultureInfo culture = LocaleCulture(c.Self);
            RegionInfo region = culture.IsNeutralCulture || culture.Name == "" ? null : new RegionInfo(culture.Name);
            return Values.Ser((c.Value(1) as string) switch
            {
                NSLocale.Identifier => LocaleIdentifier(culture),
                NSLocale.LanguageCode => culture.Name == "" ? null : culture.TwoLetterISOLanguageName,
                NSLocale.CountryCode => region?.TwoLetterISORegionName,
                NSLocale.ScriptCode => LocaleComponents(culture.Name).GetValueOrDefault(NSLocale.ScriptCode),
                NSLocale.CurrencyCode => region?.ISOCurrencySymbol,
                NSLocale.CurrencySymbol => culture.NumberFormat.CurrencySymbol,
                NSLocale.DecimalSeparator => culture.NumberFormat.NumberDecimalSeparator,
                NSLocale.GroupingSeparator => culture.NumberFormat.NumberGroupSeparator,
                NSLocale.MeasurementSystem => region == null ? null : region.IsMetric ? "Metric" : "U.S.",
                NSLocale.UsesMetricSystem => region?.IsMetric,
                NSLocale.Calendar => LocaleCalendar(c.Self, culture),
                _ => null,
            });
        }

        /// <summary>A calendar of the kind that the locale's culture uses, in that locale.</summary>
        static Obj LocaleCalendar(Obj locale, CultureInfo culture)
        {
            Obj cal = New("NSCalendar");
            cal["calendarIdentifier"] = calendarKinds.FirstOrDefault(p => p.Value().GetType() == culture.Calendar.GetType()).Key;
            cal["locale"] = locale?.Uuid;
            return cal;
        }

        /// <summary>
        /// The name of a locale, a language or a country in the locale's language: .NET writes
        /// display names in the current UI culture, so the locale's culture stands in as that for
        /// the call.
        /// </summary>
        static object UP_NSLocale_displayNameForKey_value_(Call c)
        {
            string key = c.Value(1) as string;
            if (key != NSLocale.Identifier && key != NSLocale.LanguageCode && key != NSLocale.CountryCode) return null;
            CultureInfo ui = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = LocaleCulture(c.Self);
                return key == NSLocale.CountryCode ? CountryDisplayName((string)c.Value(2)) : CultureFor((string)c.Value(2)).DisplayName;
            }
            finally
            {
                CultureInfo.CurrentUICulture = ui;
            }
        }

        /// <summary>
        /// A country's name in the current UI culture. .NET writes it only within the display name
        /// of a culture, such as "Unknown language (Brazil)", so it is taken from there.
        /// </summary>
        static string CountryDisplayName(string code)
        {
            string name = CultureInfo.GetCultureInfo("und-" + new RegionInfo(code).TwoLetterISORegionName).DisplayName;
            return name.Substring(name.LastIndexOfAny(new[] { '(', '（' }) + 1).TrimEnd(')', '）');
        }

        /// <summary>
        /// The parts of an identifier such as zh_Hans_CN or de_DE_PHONEBOOK@collation=phonebook:
        /// language, then a four-letter script, a country of two letters or three digits, a
        /// variant, and the keywords under their own names.
        /// </summary>
        static Dictionary<object, object> LocaleComponents(string identifier)
        {
            Dictionary<object, object> parts = new Dictionary<object, object>();
            string[] at = identifier.Split('@');
            Queue<string> tags = new Queue<string>(at[0].Split('_', '-').Where(t => t != ""));
            if (tags.Count > 0) parts[NSLocale.LanguageCode] = tags.Dequeue().ToLowerInvariant();
            if (tags.Count > 0 && tags.Peek().Length == 4) parts[NSLocale.ScriptCode] = CultureInfo.InvariantCulture.TextInfo.ToTitleCase(tags.Dequeue().ToLowerInvariant());
            if (tags.Count > 0 && (tags.Peek().Length == 2 || tags.Peek().Length == 3 && tags.Peek().All(char.IsDigit))) parts[NSLocale.CountryCode] = tags.Dequeue().ToUpperInvariant();
            if (tags.Count > 0) parts[NSLocale.VariantCode] = string.Join("_", tags).ToUpperInvariant();
            foreach (string[] keyword in at.Skip(1).SelectMany(k => k.Split(';')).Select(k => k.Split('=')).Where(k => k.Length == 2))
                parts[keyword[0]] = keyword[1];
            return parts;
        }

        static object UP_NSLocale_componentsFromLocaleIdentifier_(Call c) => LocaleComponents(c[0]);

        static object UP_NSLocale_localeIdentifierFromComponents_(Call c)
        {
            Dictionary<object, object> parts = (Dictionary<object, object>)c.Value(0);
            string id = string.Join("_", localeIdentifierParts.Where(parts.ContainsKey).Select(k => parts[k]));
            string keywords = string.Join(";", parts.Keys.Cast<string>().Except(localeIdentifierParts).OrderBy(k => k, StringComparer.Ordinal).Select(k => k + "=" + parts[k]));
            return keywords == "" ? id : id + "@" + keywords;
        }

        static object UP_NSLocale_canonicalLocaleIdentifierFromString_(Call c) => LocaleIdentifier(CultureFor(c[0]));
        static object UP_NSLocale_canonicalLanguageIdentifierFromString_(Call c) => CultureFor(c[0]).Name;

        static List<string> SortedCodes(IEnumerable<string> codes) => codes.Distinct().OrderBy(s => s, StringComparer.Ordinal).ToList();

        static object UP_NSLocale_availableLocaleIdentifiers(Call c)
        {
            return SortedCodes(CultureInfo.GetCultures(CultureTypes.AllCultures).Where(x => x.Name != "").Select(LocaleIdentifier));
        }

        static IEnumerable<RegionInfo> AllRegions() => CultureInfo.GetCultures(CultureTypes.SpecificCultures).Select(x => new RegionInfo(x.Name));

        static object UP_NSLocale_ISOLanguageCodes(Call c)
        {
            return SortedCodes(CultureInfo.GetCultures(CultureTypes.NeutralCultures).Where(x => x.Name != "").Select(x => x.TwoLetterISOLanguageName).Where(x => x.Length == 2));
        }

        static object UP_NSLocale_ISOCountryCodes(Call c) => SortedCodes(AllRegions().Select(r => r.TwoLetterISORegionName).Where(r => r.All(char.IsLetter)));

        /// <summary>.NET knows only the currencies in use, so the common list and the full one agree.</summary>
        static object UP_NSLocale_ISOCurrencyCodes(Call c) => SortedCodes(AllRegions().Select(r => r.ISOCurrencySymbol));
        static object UP_NSLocale_commonISOCurrencyCodes(Call c) => UP_NSLocale_ISOCurrencyCodes(c);

        /// <summary>The user's languages: .NET's UI culture, then the cultures it falls back on.</summary>
        static object UP_NSLocale_preferredLanguages(Call c)
        {
            List<string> names = new List<string>();
            for (CultureInfo ui = CultureInfo.CurrentUICulture; ui.Name != ""; ui = ui.Parent) names.Add(ui.Name);
            return names;
        }

        static object UP_NSLocale_windowsLocaleCodeFromLocaleIdentifier_(Call c) => (uint)CultureFor(c[0]).LCID;
        static object UP_NSLocale_localeIdentifierFromWindowsLocaleCode_(Call c) => LocaleIdentifier(CultureInfo.GetCultureInfo(c.Int(0)));

        static object UP_NSLocale_characterDirectionForLanguage_(Call c)
        {
            return CultureFor(c[0]).TextInfo.IsRightToLeft ? NSLocaleLanguageDirection.RightToLeft : NSLocaleLanguageDirection.LeftToRight;
        }

        /// <summary>.NET knows no vertical scripts: the lines of each language it knows run top to bottom.</summary>
        static object UP_NSLocale_lineDirectionForLanguage_(Call c)
        {
            CultureFor(c[0]);
            return NSLocaleLanguageDirection.TopToBottom;
        }

        /// <summary>
        /// iOS tells the game that the user's locale changed (the host changes .NET's current
        /// culture first). The current locale is the sender.
        /// </summary>
        public static void PostLocaleChange()
        {
            PostNotification(NSLocale.NSCurrentLocaleDidChangeNotification, Values.Ser(CurrentLocale));
        }
    }
}
