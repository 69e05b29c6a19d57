using System;
using System.Collections.Generic;
using TELREVIK.iOS.Native.Foundation;
using Xunit;

public class PredicateAndNotificationTests
{
    static NSComparisonPredicate ValueAbove3()
    {
        return new NSComparisonPredicate(NSExpression.ExpressionForKeyPath("value"), NSExpression.Expression(3), NSComparisonPredicateModifier.Direct, NSPredicateOperatorType.GreaterThan, 0);
    }

    [Fact]
    public void PredicatesAndExpressions()
    {
        NSPredicate above3 = ValueAbove3();
        var five = new NSObject();
        five.SetValueForKey(5, "value");
        var two = new Dictionary<object, object> { { "value", 2 } };
        Assert.True(above3.Evaluate(five));
        Assert.False(above3.Evaluate(two));

        var seen = new List<object>();
        NSPredicate block = NSPredicate.Predicate((o, bindings) => { seen.Add(o); return !(o is Dictionary<object, object>); });
        Assert.True(block.Evaluate(five));
        Assert.Same(five, seen[0]);

        Assert.True(NSCompoundPredicate.AndPredicate(new object[] { above3, block }).Evaluate(five));
        Assert.False(NSCompoundPredicate.AndPredicate(new object[] { NSPredicate.Predicate(true), above3 }).Evaluate(two));
        Assert.False(NSCompoundPredicate.NotPredicate(above3).Evaluate(five));
        Assert.True(NSCompoundPredicate.NotPredicate(block).Evaluate(two));

        Assert.Equal(5, NSExpression.ExpressionForKeyPath("value").ExpressionValue(five, null));
        NSExpression doubled = NSExpression.Expression((o, expressions, context) => (int)o * 2, new object[0]);
        Assert.Equal(42, doubled.ExpressionValue(21, null));
    }

    [Fact]
    public void Notifications()
    {
        NSNotificationCenter center = NSNotificationCenter.DefaultCenter();
        var got = new List<NSNotification>();
        Action<NSNotification> observer = note => got.Add(note);
        center.AddObserver("ScoreChanged", null, observer);
        center.PostNotificationName("ScoreChanged", null, new Dictionary<object, object> { { "score", 7 } });
        Assert.Single(got);
        Assert.Equal("ScoreChanged", got[0].Name());
        Assert.Equal(7, got[0].UserInfo()["score"]);

        center.RemoveObserver("ScoreChanged", null, observer);
        center.PostNotificationName("ScoreChanged", null);
        Assert.Single(got);
    }

    [Fact]
    public void CompoundResultCastsToNSCompoundPredicate()
    {
        NSPredicate above3 = ValueAbove3(), always = NSPredicate.Predicate(true);
        var or = (NSCompoundPredicate)NSCompoundPredicate.OrPredicate(new object[] { above3, always });
        Assert.Equal(NSCompoundPredicateType.Or, or.CompoundPredicateType());
        Assert.Equal(new object[] { above3, always }, or.Subpredicates());
        Assert.Equal(NSCompoundPredicateType.Not, ((NSCompoundPredicate)NSCompoundPredicate.NotPredicate(above3)).CompoundPredicateType());
    }

    class Counter
    {
        public int Count;
        public void OnNote(NSNotification note) { Count++; }
    }

    [Fact]
    public void RemoveObserverMatchesByMethodAndTarget()
    {
        NSNotificationCenter center = NSNotificationCenter.DefaultCenter();
        Counter a = new Counter(), b = new Counter();
        center.AddObserver("Remove", null, a.OnNote);
        center.AddObserver("Remove", null, b.OnNote);
        center.RemoveObserver("Remove", null, a.OnNote);
        center.PostNotificationName("Remove", null);
        Assert.Equal(0, a.Count);
        Assert.Equal(1, b.Count);
        center.RemoveObserver("Remove", null, b.OnNote);
    }

    [Fact]
    public void ObserverWithSenderFilterIgnoresOtherSenders()
    {
        NSNotificationCenter center = NSNotificationCenter.DefaultCenter();
        NSObject mine = new NSObject(), other = new NSObject();
        int count = 0;
        Action<NSNotification> observer = note => count++;
        center.AddObserver("Sender", mine, observer);
        center.PostNotificationName("Sender", other);
        Assert.Equal(0, count);
        center.PostNotificationName("Sender", mine);
        Assert.Equal(1, count);
        center.RemoveObserver("Sender", mine, observer);
    }

    [Fact]
    public void EventHandlerObserverGetsTheObjectAsSender()
    {
        NSNotificationCenter center = NSNotificationCenter.DefaultCenter();
        var source = new NSObject();
        object sender = null;
        NSNotificationEventArgs args = null;
        EventHandler<NSNotificationEventArgs> handler = (s, e) => { sender = s; args = e; };
        center.AddObserver("Event", null, handler);
        center.PostNotification(NSNotification.Notification("Event", source, new Dictionary<object, object> { { "k", "v" } }));
        Assert.Same(source, sender);
        Assert.Equal("Event", args.name);
        Assert.Equal("v", args.userInfo["k"]);
        center.RemoveObserver("Event", null, handler);
    }
}
