/*
 * Follows the 3D view through its life on a restarted main window: it opens, follows a focal
 * length change, is destroyed through freeglut, reopens and closes with the main window. Private
 * fields of the window and view are read with Ui.Field, and a nonzero window field counts as open,
 * zero as closed. These fields change apart from the UI call that triggers them, so every check
 * first polls with WaitFor.
 */
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Tao.FreeGlut;
using Xunit;

namespace StereoBrain.Tests
{
    [Collection("Program")]
    public class View3DTests
    {
        private Ui ui;

        public View3DTests(Ui ui)
        {
            this.ui = ui;
        }

        [Fact]
        public void The3DViewOpensFollowsChangesReopensAndClosesWithTheMainWindow()
        {
            MainWindow again = ui.Program.StartAgain(welcome => Ui.Click(welcome, "Continue"));
            object view = null;
            ui.Run(main =>
            {
                Ui.Click(again, "3D diagram");
                view = Ui.Field(again, "view3D");
            });
            Ui.WaitFor(() => (int)Ui.Field(view, "window") != 0);
            Assert.NotEqual(0, (int)Ui.Field(view, "window"));

            ui.Run(main => Ui.Find<NumericUpDown>(again, "numFocalLength").Value = 70);
            // 28.84 equals 2·atan(36/140) in degrees, the angle across a 36 mm wide frame at 70
            // mm.
            Ui.WaitFor(() => (double)Ui.Field(view, "horizontalFOV") < 30);
            Assert.Equal(28.84, (double)Ui.Field(view, "horizontalFOV"), 2);
            Assert.Equal(0.0343, (double)Ui.Field(view, "interaxial"), 4);

            // The user closes the 3D window: freeglut destroys it.
            int window = (int)Ui.Field(view, "window");
            // The private static RunOnGlutThread is called through reflection with a delegate that
            // destroys the window, and the main window's view3DOpen must then turn false.
            typeof(view3D).GetMethod("RunOnGlutThread", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { new ThreadStart(delegate { Glut.glutDestroyWindow(window); }) });
            Ui.WaitFor(() => !again.view3DOpen);
            Assert.False(again.view3DOpen);

            ui.Run(main => Ui.Click(again, "3D diagram"));
            // Read again after the click, since reopening yields a new view object whose window
            // field is polled.
            object reopened = Ui.Field(again, "view3D");
            Ui.WaitFor(() => (int)Ui.Field(reopened, "window") != 0);
            Assert.NotEqual(0, (int)Ui.Field(reopened, "window"));

            ui.Run(main => again.Close());
            // Closing the main window must also close the view, bringing its window field back to
            // zero.
            Ui.WaitFor(() => (int)Ui.Field(reopened, "window") == 0);
            Assert.Equal(0, (int)Ui.Field(reopened, "window"));
            Assert.True(again.IsDisposed);
        }
    }
}
