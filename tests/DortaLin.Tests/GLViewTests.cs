using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DortaLin.Tests
{
    public class GLViewTests
    {
        [Fact]
        public void TheCapabilityFormAnswersFromTheDriverDescription()
        {
            using (var form = new GLTestViewWin())
            {
                form.Show();
                Assert.Equal(new object[] { true, true, true, GLRenderer.TextureUnits },
                    new object[] { form.SupportsOpenGL15(), form.SupportsShaders(), form.SupportsFramebufferObjects(), form.GetTextureUnitCount() });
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
                Assert.Equal(contexts + 1, GLRenderer.Contexts);
                int current = GLRenderer.MadeCurrent, swaps = GLRenderer.Swaps;
                view.MakeCurrent();
                view.SwapGLBuffers();
                Assert.Equal(new[] { current + 1, swaps + 1 }, new[] { GLRenderer.MadeCurrent, GLRenderer.Swaps });
            }
            Assert.Equal(contexts, GLRenderer.Contexts);
        }
    }
}
