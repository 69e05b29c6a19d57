using System.Collections.Generic;
using TELREVIK.Core;
using Xunit;

public class CoreTests
{
    [Fact]
    public void QueuedWorkRunsOnlyInTheNextFrameInOrder()
    {
        var ran = new List<int>();
        CoreXT.RunOnMainThread(() => { ran.Add(1); CoreXT.RunOnMainThread(() => ran.Add(3)); });
        CoreXT.RunOnMainThread(() => ran.Add(2));
        Assert.Empty(ran);
        Host.Frame();
        Assert.Equal(new[] { 1, 2 }, ran);
        Host.Frame();
        Assert.Equal(new[] { 1, 2, 3 }, ran);
    }
}
