/*
 * xUnit checks of the wand on a saved file, and of both startup test modes run through the
 * constructor.
 */
using System.Drawing;
using AlphaLab;
using Xunit;

public class MainFormTests
{
    [Fact]
    public void WandClearsOnlyTheClickedRegion()
    {
        // The middle pixel is never set, so it does not match blue and keeps the fill from
        // reaching (2,0).
        Bitmap file = new Bitmap(3, 1);
        file.SetPixel(0, 0, Color.Blue);
        file.SetPixel(2, 0, Color.Blue);
        file.Save("wand.png");
        MainForm form = new MainForm("wand.png");
        form.Wand(0, 0);
        Assert.Equal(0, form.Picture.GetPixel(0, 0).A);
        Assert.Equal(255, form.Picture.GetPixel(2, 0).A);
    }

    [Fact]
    public void WandTestClearsTheBackground()
    {
        Assert.Equal(0, new MainForm("__WANDTEST__").Picture.GetPixel(0, 149).A);
    }

    [Fact]
    public void SelfTestPasses()
    {
        Assert.Equal("Alpha Lab passed", new MainForm("__SELFTEST__").Text);
    }
}
