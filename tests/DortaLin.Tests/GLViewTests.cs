/*
 * Tests the GL view and the capability test form against GLRenderer. GLRenderer's static counters
 * and version setting show which contexts are created, made current, swapped and released.
 * CountingView counts calls to OnMouseMove and feeds messages straight to HandleGLMessage, so a
 * test can see which moves the view passes on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DortaLin.Tests
{
    public class GLViewTests
    {
        class CountingView : BridaTixGLViewWin
        {
            internal int Moves;
            protected override void OnMouseMove(MouseEventArgs e) { Moves++; }
            /// <summary>
            /// Builds a message with no window handle and code 0x0200 and passes it directly to
            /// HandleGLMessage.
            /// </summary>
            internal void Move() { var m = Message.Create(IntPtr.Zero, 0x0200, IntPtr.Zero, IntPtr.Zero); HandleGLMessage(ref m); }
        }

        [Fact]
        public void TheCapabilityFormAnswersFromTheDriverDescription()
        {
            using (var form = new GLTestViewWin())
            {
                form.Show();
                // All three capability checks should be true, and the texture unit count should
                // match GLRenderer's.
                Assert.Equal(new object[] { true, true, true, GLRenderer.TextureUnits },
                    new object[] { form.SupportsOpenGL15(), form.SupportsShaders(), form.SupportsFramebufferObjects(), form.GetTextureUnitCount() });
            }
        }

        [Fact]
        public void AnOpenGL15DriverHasNoShaders()
        {
            string version = GLRenderer.Version;
            // The version is static, shared state, so it is changed for this test only and
            // restored in finally.
            GLRenderer.SetVersion("1.5.0");
            try
            {
                using (var form = new GLTestViewWin())
                    Assert.Equal(new[] { true, false }, new[] { form.SupportsOpenGL15(), form.SupportsShaders() });
            }
            finally
            {
                GLRenderer.SetVersion(version);
            }
        }

        [Fact]
        public void TheViewMakesItsContextCurrentSwapsAndReleasesIt()
        {
            int contexts = GLRenderer.Contexts;
            using (var form = new Form())
            {
                var view = new BridaTixGLViewWin { Size = new Size(64, 48) };
                form.Controls.Add(view);
                form.Show();
                // Showing the form creates the view's handle and one context. Counts are compared
                // with values taken beforehand, so earlier contexts do not matter.
                Assert.Equal(contexts + 1, GLRenderer.Contexts);
                int current = GLRenderer.MadeCurrent, swaps = GLRenderer.Swaps;
                view.MakeCurrent();
                view.SwapGLBuffers();
                Assert.Equal(new[] { current + 1, swaps + 1 }, new[] { GLRenderer.MadeCurrent, GLRenderer.Swaps });
                view.Dispose();
                // Dispose leaves the view without a native window, and once the form is gone the
                // context count is back to its starting value.
                Assert.Null(view.GetNativeWindow());
            }
            Assert.Equal(contexts, GLRenderer.Contexts);
        }

        [Fact]
        public void MouseMovesGoOnOnlyWhileTheMouseIsDownOrMovedEventsAreEnabled()
        {
            using (var view = new CountingView())
            {
                // The first move comes with events disabled and the mouse up, so it is not passed
                // on. The next two pass, giving a count of 2.
                view.Move();
                view.EnableMouseMovedEvents(true);
                view.Move();
                view.EnableMouseMovedEvents(false);
                view.SetMouseDown(true);
                view.Move();
                Assert.Equal(2, view.Moves);
            }
        }
    }
}
