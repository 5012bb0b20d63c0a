using System;
using System.Drawing;
using System.Windows.Forms;
using Diablo_III_Room_Number_Viewer;
using Xunit;

// ctVar is static: the tests share it, so none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MiniModeTests : IDisposable
{
    private readonly frmMain main;

    public MiniModeTests()
    {
        ctVar.pntMini = new Point();
        ctVar.bln_MiniMode = false;
        main = new frmMain();
        main.Show();
    }

    public void Dispose()
    {
        ctVar.formMini?.Dispose();
        main.Dispose();
    }

    private frmMini EnterMiniMode()
    {
        ((Button)main.Controls["btn_Mini"]).PerformClick();
        return ctVar.formMini;
    }

    [Fact]
    public void MiniButtonHidesMainAndShowsPanel()
    {
        frmMini mini = EnterMiniMode();

        Assert.False(main.Visible);
        Assert.True(ctVar.bln_MiniMode);
        Assert.True(mini.Visible);
    }

    [Fact]
    public void MainButtonSavesPlaceClosesPanelAndShowsMain()
    {
        frmMini mini = EnterMiniMode();
        mini.Location = new Point(123, 45);

        ((Button)mini.Controls["btn_Main"]).PerformClick();

        Assert.Equal(new Point(123, 45), ctVar.pntMini);
        Assert.False(ctVar.bln_MiniMode);
        Assert.True(mini.IsDisposed);
        Assert.True(main.Visible);
    }
}
