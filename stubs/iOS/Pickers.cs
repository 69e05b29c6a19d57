// Stand-in for the iPhone: picker views, which ask their data source for counts and their delegate
// for titles and sizes and keep each component's selection, and date pickers.
using System;
using System.Collections.Generic;
using TELREVIK.Utils;

namespace iOSDevice
{
    public static partial class Device
    {
        /// <summary>The picker's answer for the delegate or data source method, parsed; null when none.</summary>
        static object AskPicker(Obj picker, string selector, string extraArgs = "")
        {
            string answer = CallDelegate(picker.Uuid, selector, "{\"pickerView\":\"" + picker.Uuid + "\"" + extraArgs + "}");
            return answer == null ? null : Values.Parse(answer);
        }

        static string ComponentArg(int component) { return ",\"component\":" + component; }

        static int Components(Obj picker) { return (int)(AskPicker(picker, "numberOfComponentsInPickerView:") as long? ?? 0); }

        static int Rows(Obj picker, int component) { return (int)(AskPicker(picker, "pickerView:numberOfRowsInComponent:", ComponentArg(component)) as long? ?? 0); }

        /// <summary>What the picker shows: the title of each row, component by component.</summary>
        static List<List<string>> Titles(Obj picker)
        {
            if (!(picker.Data is List<List<string>> titles))
            {
                picker.Data = titles = new List<List<string>>();
                for (int component = 0, count = Components(picker); component < count; component++) titles.Add(RowTitles(picker, component));
            }
            return titles;
        }

        static List<string> RowTitles(Obj picker, int component)
        {
            List<string> rows = new List<string>();
            for (int row = 0, count = Rows(picker, component); row < count; row++)
                rows.Add(AskPicker(picker, "pickerView:titleForRow:forComponent:", ",\"row\":" + row + ComponentArg(component)) as string);
            return rows;
        }

        static object UP_UIPickerView_get_numberOfComponents(Call c) { return Components(c.Self); }

        static object UP_UIPickerView_numberOfRowsInComponent_(Call c) { return Rows(c.Self, c.Int(1)); }

        static object UP_UIPickerView_reloadAllComponents(Call c)
        {
            c.Self.Data = null;
            Titles(c.Self);
            return null;
        }

        static object UP_UIPickerView_reloadComponent_(Call c)
        {
            List<List<string>> titles = Titles(c.Self);
            if (c.Int(1) >= 0 && c.Int(1) < titles.Count) titles[c.Int(1)] = RowTitles(c.Self, c.Int(1));
            return null;
        }

        static object UP_UIPickerView_rowSizeForComponent_(Call c)
        {
            string component = ComponentArg(c.Int(1));
            return Values.Ser(new Size(Convert.ToSingle(AskPicker(c.Self, "pickerView:widthForComponent:", component)), Convert.ToSingle(AskPicker(c.Self, "pickerView:rowHeightForComponent:", component))));
        }

        static object UP_UIPickerView_selectRow_inComponent_animated_(Call c)
        {
            c.Self["selectedRow" + c.Int(2)] = c[1];
            return null;
        }

        static object UP_UIPickerView_selectedRowInComponent_(Call c) { return c.Self["selectedRow" + c.Int(1)] ?? "-1"; }

        /// <summary>
        /// The user turns component to row: the picker selects it and tells its delegate. Returns
        /// the row's title as the picker shows it, or null when there is no such row.
        /// </summary>
        public static string SelectPickerRow(string pickerUuid, int row, int component)
        {
            Obj picker = Find(pickerUuid);
            List<List<string>> titles = picker == null ? null : Titles(picker);
            if (titles == null || component < 0 || component >= titles.Count || row < 0 || row >= titles[component].Count) return null;
            picker["selectedRow" + component] = row.ToString();
            AskPicker(picker, "pickerView:didSelectRow:inComponent:", ",\"row\":" + row + ComponentArg(component));
            return titles[component][row];
        }
    }
}
