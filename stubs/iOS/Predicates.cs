// Stand-in for the iPhone: predicates and expressions, evaluated for real in their value, block,
// comparison and compound forms, and their constant, evaluated object, key path, variable,
// function, aggregate, set and block forms. Values travel as the serialized text that crossed the
// bridge, so they come back with the type they were given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TELREVIK.Utils;

namespace iOSDevice
{
    public static partial class Device
    {
        // ---- predicates ----
        // The value, block and format factories are left to the generic rule, which keeps their
        // argument as the property value, block or predicateFormat. A format is kept, not parsed.

        static object UP_NSComparisonPredicate_alloc_initWithLeftExpression_rightExpression_modifier_type_options_(Call c)
        {
            Obj p = New(c[0]);
            p["leftExpression"] = c[1];
            p["rightExpression"] = c[2];
            p["comparisonPredicateModifier"] = c[3];
            p["predicateOperatorType"] = c[4];
            p["options"] = c[5];
            return p;
        }

        static object UP_NSCompoundPredicate_alloc_initWithType_subpredicates_(Call c) { return Predicates.Compound(c.Int(1), c[2]); }
        static object UP_NSCompoundPredicate_andPredicateWithSubpredicates_(Call c) { return Predicates.Compound(1, c[0]); }
        static object UP_NSCompoundPredicate_orPredicateWithSubpredicates_(Call c) { return Predicates.Compound(2, c[0]); }
        static object UP_NSCompoundPredicate_notPredicateWithSubpredicate_(Call c) { return Predicates.Compound(0, Values.Ser(new List<object> { c.Obj(0) })); }

        static object UP_NSPredicate_evaluateWithObject_(Call c) { return Predicates.Evaluate(c.Self, c[1], Values.Null); }
        static object UP_NSPredicate_evaluateWithObject_substitutionVariables_(Call c) { return Predicates.Evaluate(c.Self, c[1], c[2]); }
        static object UP_NSPredicate_predicateWithSubstitutionVariables_(Call c) { return Predicates.Substitute(c.Self, c[1]); }

        // ---- expressions ----

        static object UP_NSExpression_expressionForConstantValue_(Call c) { return Predicates.Expression(0, "constantValue", c[0]); }
        static object UP_NSExpression_expressionForEvaluatedObject(Call c) { return Predicates.Expression(1); }
        static object UP_NSExpression_expressionForVariable_(Call c) { return Predicates.Expression(2, "variable", c[0]); }
        static object UP_NSExpression_expressionForKeyPath_(Call c) { return Predicates.Expression(3, "keyPath", c[0]); }
        static object UP_NSExpression_expressionForFunction_arguments_(Call c) { return Predicates.Expression(4, "function", c[0], "arguments", c[1]); }
        static object UP_NSExpression_expressionForUnionSet_with_(Call c) { return Predicates.Expression(5, "leftExpression", c[0], "rightExpression", c[1]); }
        static object UP_NSExpression_expressionForIntersectSet_with_(Call c) { return Predicates.Expression(6, "leftExpression", c[0], "rightExpression", c[1]); }
        static object UP_NSExpression_expressionForMinusSet_with_(Call c) { return Predicates.Expression(7, "leftExpression", c[0], "rightExpression", c[1]); }
        static object UP_NSExpression_expressionForAggregate_(Call c) { return Predicates.Expression(14, "collection", c[0]); }
        static object UP_NSExpression_expressionForBlock_arguments_(Call c) { return Predicates.Expression(19, "block", c[0], "arguments", c[1]); }

        /// <summary>The expression's value for the object and the context.</summary>
        static object UP_NSExpression_expressionValueWithObject_context_(Call c) { return Predicates.Eval(c.Self, c[1], c[2]); }
    }

    /// <summary>The evaluation of predicates and expressions, on the device's objects.</summary>
    static class Predicates
    {
        public static Obj Expression(uint type, params string[] props)
        {
            Obj e = Device.New("NSExpression");
            e["expressionType"] = type.ToString(CultureInfo.InvariantCulture);
            for (int i = 0; i < props.Length; i += 2) e[props[i]] = props[i + 1];
            return e;
        }

        public static Obj Compound(int type, string subpredicates)
        {
            Obj p = Device.New("NSCompoundPredicate");
            p["compoundPredicateType"] = type.ToString(CultureInfo.InvariantCulture);
            p["subpredicates"] = subpredicates;
            return p;
        }

        static List<Obj> Subpredicates(Obj p)
        {
            return Values.Parse(p["subpredicates"]) is List<object> items ? items.OfType<Obj>().ToList() : new List<Obj>();
        }

        /// <summary>The predicate's answer for the object; the object and the variables are serialized.</summary>
        public static bool Evaluate(Obj p, string obj, string vars)
        {
            if (p == null) return false;
            if (p["value"] != null) return p["value"] == "1";
            if (p["block"] != null) return Values.Parse(Device.Callback(p["block"], "{\"evaluatedObject\":" + obj + ",\"bindings\":" + vars + "}")) is true;
            if (p["compoundPredicateType"] != null)
            {
                List<Obj> subs = Subpredicates(p);
                switch (p["compoundPredicateType"])
                {
                    case "0": return !Evaluate(subs.FirstOrDefault(), obj, vars);
                    case "1": return subs.All(s => Evaluate(s, obj, vars));
                    default: return subs.Any(s => Evaluate(s, obj, vars));
                }
            }
            // A predicate that holds only its predicateFormat, as predicateWithFormat: leaves it
            // here, always answers false in this stub, unlike Foundation, which parses the format
            // and evaluates it.
            if (p["predicateOperatorType"] == null) return false;
            object left = Values.Parse(Eval(Device.Find(p["leftExpression"]), obj, vars)), right = Values.Parse(Eval(Device.Find(p["rightExpression"]), obj, vars));
            uint type = uint.Parse(p["predicateOperatorType"], CultureInfo.InvariantCulture), options = uint.Parse(p["options"], CultureInfo.InvariantCulture);
            CompareOptions how = ((options & 1) != 0 ? CompareOptions.IgnoreCase : 0) | ((options & 2) != 0 ? CompareOptions.IgnoreNonSpace : 0);
            Func<object, bool> test = l => Compare(type, l, right, how);
            switch (p["comparisonPredicateModifier"])
            {
                case "1": return left is List<object> all && all.All(test);
                case "2": return left is List<object> any && any.Any(test);
                default: return test(left);
            }
        }

        static bool Compare(uint type, object l, object r, CompareOptions how)
        {
            CompareInfo text = CultureInfo.InvariantCulture.CompareInfo;
            int? order = Order(l, r, how);
            switch (type)
            {
                case 0: return order < 0;
                case 1: return order <= 0;
                case 2: return order > 0;
                case 3: return order >= 0;
                case 4: return Same(l, r, how);
                case 5: return !Same(l, r, how);
                case 8: return l is string a && r is string b && text.IsPrefix(a, b, how);
                case 9: return l is string s && r is string t && text.IsSuffix(s, t, how);
                case 99: return l is List<object> items ? items.Any(i => Same(i, r, how)) : l is string u && r is string v && text.IndexOf(u, v, how) >= 0;
                case 10: return Compare(99, r, l, how);
                case 100: return r is List<object> range && range.Count == 2 && Order(l, range[0], how) >= 0 && Order(l, range[1], how) <= 0;
                // Operator types 6 (MATCHES), 7 (LIKE) and 11 (custom selector) reach this default
                // and answer false in this stub, unlike Foundation, which matches a regular
                // expression, matches wildcards or calls the selector.
                default: return false;
            }
        }

        /// <summary>Numbers (numeric text too) by value, strings by the options, dates by time; else null.</summary>
        static int? Order(object l, object r, CompareOptions how)
        {
            if (Number(l) is double a && Number(r) is double b) return a.CompareTo(b);
            if (l is string s && r is string t) return CultureInfo.InvariantCulture.CompareInfo.Compare(s, t, how);
            if (l is DateTime d && r is DateTime e) return d.CompareTo(e);
            return null;
        }

        static bool Same(object l, object r, CompareOptions how)
        {
            return Order(l, r, how) is int n ? n == 0 : Equals(l, r);
        }

        static double? Number(object x)
        {
            if (x is long || x is double) return Convert.ToDouble(x, CultureInfo.InvariantCulture);
            return x is string s && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : (double?)null;
        }

        /// <summary>A copy whose variable expressions, down through its compound and comparison parts, hold their values.</summary>
        public static Obj Substitute(Obj p, string vars)
        {
            if (p["variable"] != null) return Entry(vars, p["variable"]) is string value ? Expression(0, "constantValue", value) : p;
            Obj copy = Device.New(p.Class);
            foreach (KeyValuePair<string, string> prop in p.Props) copy[prop.Key] = prop.Value;
            foreach (string side in new[] { "leftExpression", "rightExpression" })
                if (Device.Find(p[side]) is Obj e) copy[side] = Substitute(e, vars).Uuid;
            if (p["subpredicates"] != null) copy["subpredicates"] = Values.Ser(Subpredicates(p).Select(s => Substitute(s, vars)).ToList());
            return copy;
        }

        /// <summary>The expression's value for the object and the variables, all serialized.</summary>
        public static string Eval(Obj e, string obj, string vars)
        {
            switch (e?["expressionType"])
            {
                case "0": return e["constantValue"] ?? Values.Null;
                case "1": return obj;
                case "2": return Entry(vars, e["variable"]) ?? Values.Null;
                // A key path step on an array gives null here, because Property reads only
                // dictionaries and device objects; Foundation instead applies the key to each
                // element and also supports collection operators such as @count.
                case "3": return e["keyPath"].Split('.').Aggregate(obj, Property);
                case "4": return Function(e["function"], Operands(e["arguments"], obj, vars));
                case "14": return Array(Operands(e["collection"], obj, vars));
                case "5":
                case "6":
                case "7":
                    List<string> left = Elements(Eval(Device.Find(e["leftExpression"]), obj, vars)), right = Elements(Eval(Device.Find(e["rightExpression"]), obj, vars));
                    IEnumerable<string> set = e["expressionType"] == "5" ? left.Concat(right) : left.Where(x => In(right, x) == (e["expressionType"] == "6"));
                    return Array(set.Aggregate(new List<string>(), (kept, x) => { if (!In(kept, x)) kept.Add(x); return kept; }));
                case "19":
                    return Device.Callback(e["block"], "{\"evaluatedObject\":" + obj + ",\"expressions\":" + (e["arguments"] ?? Values.Null) + ",\"context\":" + vars + "}") ?? Values.Null;
            }
            // Other expression types, such as subquery (13), any key (15) or conditional (20),
            // evaluate to null in this stub, unlike Foundation, which evaluates them.
            return Values.Null;
        }

        /// <summary>A key of a dictionary, or a property of a device object, as serialized text.</summary>
        static string Property(string json, string key)
        {
            if (!(Values.Parse(json) is Obj o)) return Entry(json, key) ?? Values.Null;
            string text = o[key];
            return text == null ? Values.Null : text.StartsWith("{") ? text : Device.Find(text) is Obj inner ? Values.Ser(inner) : Values.Ser(text);
        }

        /// <summary>The serialized value under the key of a serialized dictionary, or null.</summary>
        static string Entry(string json, string key)
        {
            if (Json.Deserialize(json ?? "") is Dictionary<string, object> set && "Dictionary".Equals(set["type"]))
                foreach (Dictionary<string, object> pair in (List<object>)set["value"])
                    if (Equals(Values.FromTree(pair["key"]), key)) return Json.Serialize(pair["value"]);
            return null;
        }

        /// <summary>The items of a serialized array, each as serialized text.</summary>
        static List<string> Elements(string json)
        {
            return Json.Deserialize(json ?? "") is Dictionary<string, object> set && "Array".Equals(set["type"]) ? ((List<object>)set["value"]).Select(Json.Serialize).ToList() : new List<string>();
        }

        static string Array(IEnumerable<string> items)
        {
            return "{\"type\":\"Array\",\"value\":[" + string.Join(",", items) + "]}";
        }

        static bool In(List<string> items, string x)
        {
            return items.Any(i => Same(Values.Parse(i), Values.Parse(x), CompareOptions.None));
        }

        /// <summary>Each item of the array: an expression gives its value, anything else stands for itself.</summary>
        static List<string> Operands(string json, string obj, string vars)
        {
            return Elements(json).Select(i => Values.Parse(i) is Obj e && e.Class == "NSExpression" ? Eval(e, obj, vars) : i).ToList();
        }

        /// <summary>The aggregate and arithmetic functions, over the numbers among the arguments or in their one array.</summary>
        static string Function(string name, List<string> args)
        {
            List<object> values = args.Select(Values.Parse).ToList();
            List<object> items = values.Count == 1 && values[0] is List<object> list ? list : values;
            List<double> n = items.Select(Number).Where(x => x != null).Select(x => x.Value).ToList();
            switch (name)
            {
                case "count:": return Values.Ser((long)items.Count);
                case "sum:": return Values.Ser(n.Sum());
                case "average:": return Values.Ser(n.Average());
                case "min:": return Values.Ser(n.Min());
                case "max:": return Values.Ser(n.Max());
                case "add:to:": return Values.Ser(n[0] + n[1]);
                case "from:subtract:": return Values.Ser(n[0] - n[1]);
                case "multiply:by:": return Values.Ser(n[0] * n[1]);
                case "divide:by:": return Values.Ser(n[0] / n[1]);
                // Foundation offers further functions, such as median:, mode:, stddev:, sqrt: and
                // abs:; this stub gives null for every name it does not list.
                default: return Values.Null;
            }
        }
    }
}
