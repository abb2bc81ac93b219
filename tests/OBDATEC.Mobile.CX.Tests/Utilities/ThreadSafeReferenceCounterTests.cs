/*
 * Nested use: only the first FirstTime returns true; LastTime returns false until the count
 * reaches zero, true there and again on an extra call, and Count stays 0.
 */
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Tests.Utilities;

public class ThreadSafeReferenceCounterTests
{
    [Fact]
    public void FirstAndLastTimeBracketNestedUsesAndNeverGoBelowZero()
    {
        var counter = new ThreadSafeReferenceCounter();

        Assert.True(counter.FirstTime());
        Assert.False(counter.FirstTime());
        Assert.False(counter.LastTime());
        Assert.True(counter.LastTime());
        Assert.True(counter.LastTime());
        Assert.Equal(0, counter.Count);
    }
}
