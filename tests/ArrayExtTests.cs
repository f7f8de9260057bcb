/*
 * Checks ArrayExt on a small int array: RemoveAt by ref, the RemoveAt that returns an array, a
 * descending Sort and Contains.
 */
using com.ootii.Collections;
using Xunit;

public class ArrayExtTests
{
    [Fact]
    public void RemoveAtSortAndContains()
    {
        var items = new[] { 1, 2, 3, 4, 5 };
        ArrayExt.RemoveAt(ref items, 2);
        Assert.Equal(new[] { 1, 2, 4, 5 }, items);
        var before = items;
        // Index 4 is past the end of the four remaining items, so the variable keeps the same
        // array instance.
        ArrayExt.RemoveAt(ref items, 4);
        Assert.Same(before, items);

        Assert.Equal(new[] { 2, 4, 5 }, ArrayExt.RemoveAt(items, 0));
        Assert.Null(ArrayExt.RemoveAt(items, -1));

        items.Sort((a, b) => b.CompareTo(a));
        Assert.Equal(new[] { 5, 4, 2, 1 }, items);
        Assert.True(items.Contains(4));
        Assert.False(items.Contains(3));
    }
}
