using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CommonTests
{
    /// <summary>
    /// The first aircraft and level are open from the start; a save opens that lock and no other.
    /// Other tests keep off slot 2 and level 2.
    /// </summary>
    [Fact]
    public void LocksOpenOnlyWhatIsSaved()
    {
        Assert.True(Common.Get_AirPlane_Lock(1));
        Assert.True(Common.Get_Level_Lock(1));
        Assert.False(Common.Get_AirPlane_Lock(2));
        Assert.False(Common.Get_Level_Lock(2));
        Assert.False(Common.Get_FreedomMode_Lock());
        Common.Save_AirPlane_Lock(2);
        Assert.True(Common.Get_AirPlane_Lock(2));
        Assert.False(Common.Get_AirPlane_Lock(3));
        Assert.False(Common.Get_Level_Lock(2));
        Common.Save_Level_Lock(2);
        Assert.True(Common.Get_Level_Lock(2));
    }
}
