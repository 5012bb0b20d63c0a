/*
 * Tests the switch between the main window and the compact panel using real forms. Buttons are
 * driven with PerformClick, and mouse input goes through protected handlers reached by reflection.
 * Every test starts from a fresh frmMain with the saved position cleared and the mode flag off,
 * and both forms are disposed afterwards. Assertions read ctVar, because the mode and the saved
 * position live there.
 */
using System;
using System.Drawing;
using System.Reflection;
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
        // This reset is needed because ctVar outlives each test instance, so a position saved in
        // one test would otherwise place the next test's panel.
        ctVar.pntMini = new Point();
        ctVar.bln_MiniMode = false;
        main = new frmMain();
        main.Show();
    }

    public void Dispose()
    {
        // Disposing a form that is already disposed is harmless, so tests that close the panel
        // themselves need no special case.
        ctVar.formMini?.Dispose();
        main.Dispose();
    }

    private frmMini EnterMiniMode()
    {
        ((Button)main.Controls["btn_Mini"]).PerformClick();
        // The click handler keeps no reference to the frmMini it creates, so the panel is read
        // back from the shared slot.
        return ctVar.formMini;
    }

    // Raises a form's own event the way Windows Forms does, through its protected On… method.
    private static void Raise(Form form, string method, EventArgs e)
    {
        // The method is looked up on Control, where these handlers are declared, and the call
        // still reaches any override on the form.
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { e });
    }

    private static MouseEventArgs Mouse(MouseButtons button, int x, int y)
    {
        return new MouseEventArgs(button, 1, x, y, 0);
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

    [Fact]
    public void LeftDragMovesPanelUntilButtonGoesUp()
    {
        frmMini mini = EnterMiniMode();
        Point start = mini.Location;
        Point moved = new Point(start.X + 5, start.Y + 3);

        Raise(mini, "OnMouseDown", Mouse(MouseButtons.Left, 10, 10));
        Raise(mini, "OnMouseMove", Mouse(MouseButtons.Left, 15, 13));
        // Moving from (10,10) to (15,13) with Left held must shift the panel by the same (5,3).
        Assert.Equal(moved, mini.Location);

        Raise(mini, "OnMouseUp", Mouse(MouseButtons.Left, 10, 10));
        // Once the button is up, even a large move must leave the panel where the drag stopped.
        Raise(mini, "OnMouseMove", Mouse(MouseButtons.None, 30, 30));
        Assert.Equal(moved, mini.Location);

        // A drag with the right button must not move the panel at all.
        Raise(mini, "OnMouseDown", Mouse(MouseButtons.Right, 10, 10));
        Raise(mini, "OnMouseMove", Mouse(MouseButtons.Right, 30, 30));
        Assert.Equal(moved, mini.Location);
    }

    [Fact]
    public void PanelReopensAtSavedPlaceElseCentered()
    {
        frmMini centered = EnterMiniMode();
        Rectangle screen = Screen.FromControl(centered).WorkingArea;
        // With nothing saved, the panel is expected at the centre of the working area: a 1000 by
        // 700 area at the origin and a 200 by 100 panel give (400, 300).
        Assert.Equal(new Point(screen.X + (screen.Width - centered.Width) / 2, screen.Y + (screen.Height - centered.Height) / 2), centered.Location);
        centered.Dispose();

        ctVar.pntMini = new Point(77, 66);
        frmMini saved = new frmMini();
        saved.Show();
        Assert.Equal(new Point(77, 66), saved.Location);
    }

    [Fact]
    public void OtherCloseShowsMainAndKeepsModeAndPlace()
    {
        frmMini mini = EnterMiniMode();
        mini.Location = new Point(123, 45);

        // Closing without btn_Main must still show main, but it leaves the flag on and saves no
        // position.
        mini.Close();

        Assert.True(main.Visible);
        Assert.True(ctVar.bln_MiniMode);
        Assert.Equal(new Point(), ctVar.pntMini);
    }

    [Fact]
    public void PaintDrawsBlackFrameInsideEdge()
    {
        frmMini mini = EnterMiniMode();
        using (Bitmap bmp = new Bitmap(mini.Width, mini.Height))
        {
            mini.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
            // At mid-height, column 2 must be black and column 5 white, so the frame sits inset
            // from the edge.
            Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(2, mini.Height / 2).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(5, mini.Height / 2).ToArgb());
        }
    }
}
