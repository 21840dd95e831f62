/*
 * Exercises FenceParametersW over a stack-held FenceParameters. It covers defaults and row
 * building for both kinds of fence, clones that share the struct, setting the row count, and what
 * happens after the pointer is released.
 */
using Melsatia.Utilities;
using Xunit;

public unsafe class FenceParametersTests
{
    [Fact]
    public void DefaultsOfEachKindThenInitFenceRowsBuildRowsUpToTheHeight()
    {
        FenceParameters fence = default;
        FenceParameters copy = default;
        var wrapper = new FenceParametersW(&fence);

        wrapper.SetDefaults(false);
        wrapper.InitFenceRows();
        wrapper.GetParameters(&copy);
        Assert.False(copy.IsEconomy);
        Assert.Equal(3, wrapper.FenceRows.Length);
        Assert.Equal(3, copy.FenceRows.Length);
        // The standard height of 2200 gives rows 0–1000, 1000–2000 and 2000–2200, so the top row
        // is 200 mm high.
        Assert.Equal(copy.Height - 2000.0, copy.FenceRows.Rows[2].Height);
        Assert.Equal(1000.0, copy.FenceRows.Rows[1].DistFromGround);
        Assert.Equal(1000.0, copy.FenceRows.Rows[1].Height);

        // The economy height is a whole number of rows: no empty row is added on top.
        wrapper.SetDefaults(true);
        Assert.Equal(0, wrapper.FenceRows.Length);
        Assert.True(fence.IsEconomy);
        Assert.NotEqual(copy.Height, fence.Height);
        wrapper.InitFenceRows();
        Assert.Equal(2, wrapper.FenceRows.Length);
        Assert.Equal(1000.0, fence.FenceRows.Rows[1].Height);
    }

    [Fact]
    public void CloneSeesTheSameFence()
    {
        FenceParameters fence = default;
        // The clone writes through to the same local, so the original struct sees the 2200 mm
        // height.
        var clone = new FenceParametersW(&fence).Clone();

        clone.SetDefaults(false);
        clone.InitFenceRows();

        Assert.Equal(2200.0, fence.Height);
        Assert.Equal(fence.FenceRows.Length, clone.FenceRows.Length);
    }

    [Fact]
    public void SettingLengthChangesTheRowsInUse()
    {
        FenceParameters fence = default;
        var rows = new FenceParametersW(&fence).FenceRows;

        // Only the count changes; no rows are built or cleared.
        rows.Length = 5;

        Assert.Equal(5, fence.FenceRows.Length);
        Assert.Equal(FenceRowParametersArray.MaxLength, rows.MaxLength);
    }

    [Fact]
    public void ReleaseResourcesLetsGoOfTheFence()
    {
        FenceParameters fence = default;
        var wrapper = new FenceParametersW(&fence);

        wrapper.ReleaseResources();

        // After ReleaseResources the wrapper's pointer is gone, so a call throws and the struct
        // keeps its old values.
        Assert.Throws<System.NullReferenceException>(() => wrapper.SetDefaults(true));
        Assert.False(fence.IsEconomy);
    }
}
