// Host command "gl": opens the GL capability form, prints its four answers and the renderer
// stand-in's counts once it is shown, and the contexts still held after it is closed.
using System;
using System.Windows.Forms;
using DortaLin;

internal static class GLCommand
{
	internal static int Run()
	{
		GLTestViewWin form = new GLTestViewWin();
		form.Shown += delegate
		{
			Console.WriteLine("OpenGL 1.5: " + form.SupportsOpenGL15());
			Console.WriteLine("Shaders: " + form.SupportsShaders());
			Console.WriteLine("Framebuffer objects: " + form.SupportsFramebufferObjects());
			Console.WriteLine("Texture units: " + form.GetTextureUnitCount());
			Console.WriteLine("Contexts: " + GLRenderer.Contexts + ", made current: " + GLRenderer.MadeCurrent + ", buffers swapped: " + GLRenderer.Swaps);
		};
		Application.Run(form);
		Console.WriteLine("Contexts after closing: " + GLRenderer.Contexts);
		return 0;
	}
}
