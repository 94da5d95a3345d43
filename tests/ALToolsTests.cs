using System;
using System.Drawing;
using ALTools;
using ALTools.ALModules;
using Xunit;

/// <summary>
/// ALManager keeps its state for the whole process: every test starts it the same way and
/// depends on no other test having run.
/// </summary>
[Collection("ALManager")]
public class ALToolsTests
{
    public ALToolsTests()
    {
        ALManager.Init("SampleProduct", "10.2.0.1", false, false);
    }

    [Fact]
    public void InitSetsProductAndShortVersionOnce()
    {
        Assert.Equal("SampleProduct", ALManager.ProductName);
        Assert.Equal("10.2", ALManager.Version);
        Assert.Throws<ArgumentException>(() => ALManager.Init("", "1.0", true, true));
        ALManager.Init("OtherProduct", "3.4.5.6", true, true);
        Assert.Equal("SampleProduct", ALManager.ProductName);
        Assert.Equal("10.2", ALManager.Version);
    }

    [Fact]
    public void ExecuteActionReportsAKnownCode()
    {
        Assert.True(ALManager.STS.ExecuteAction(BehaviorStatisticsCodes.App_Start));
        Assert.False(ALManager.STS.ExecuteAction(""));
    }

    [Fact]
    public void UpdateIsInitedAndUpdatesTheProduct()
    {
        Assert.True(ALManager.Update.IsInited);
        Assert.True(ALManager.Update.UpdateProduct());
    }

    [Fact]
    public void BannerShowsResizesAndDeletesItsArea()
    {
        var banner = ALManager.Banner;
        Assert.True(banner.Inited);
        Assert.True(banner.Execute(IntPtr.Zero));
        banner.BannerResize(320, 50);
        Assert.True(banner.DeleteArea());
        Assert.False(banner.DeleteArea());
        Assert.IsType<Bitmap>(banner.DefaultAdImage);

        banner.GetLowHighByteValue(0x00100000, out var low, out var high);
        Assert.Equal((0, 16), (low, high));
        banner.GetLowHighByteValue(0x12345678, out low, out high);
        Assert.Equal((0x78, 0x34), (low, high));
    }

    /// <summary>
    /// Binds one more export of the banner's module, so each load of the module shows; its own
    /// delegates stay unbound, so the shared native banner state is never touched.
    /// </summary>
    [CppImport("ALPDF/ALAd.dll")]
    private class LoadWatchingBanner : ALBanner
    {
        [CppImportMethod("ALBanner_Finalize")]
        public FinalizeFunction Bound;
        public delegate bool FinalizeFunction();
    }

    [Fact]
    public void BannerInitLoadsItsModuleOnce()
    {
        var banner = new LoadWatchingBanner();
        banner.Init();
        Assert.NotNull(banner.Bound);
        banner.Bound = null;
        banner.Init();
        Assert.Null(banner.Bound);
        banner.Dispose();
        banner.Init();
        Assert.NotNull(banner.Bound);
        banner.Dispose();
    }

    [Fact]
    public void RegistrationIsRefused()
    {
        Assert.Equal(AuthResult.Failed, ALManager.AuthSerial.Registration());
    }

    [Fact]
    public void LoadingAMissingModuleGivesZero()
    {
        Assert.Equal(IntPtr.Zero, ALCM.LoadUpdateLibrary("SampleProduct", "ALPDF/Missing.dll"));
    }
}
