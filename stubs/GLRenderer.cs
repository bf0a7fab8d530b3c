using System.Runtime.InteropServices;

/// <summary>
/// Stand-in for the OpenGL renderer and the Windows GL driver (device contexts, pixel formats,
/// wgl contexts, gl queries), which are not part of this source. It answers with one fixed driver
/// description and counts the rendering contexts it holds, the contexts made current and the
/// buffers swapped, so a view's own calls can be seen. Its device and rendering contexts are
/// plain numbers that nothing reads through.
/// </summary>
internal static unsafe class GLRenderer
{
	// The driver description: version, extension list and texture units. A test may set another
	// version with SetVersion.
	internal static string Version { get; private set; } = "2.1.0 Stand-in";
	internal const string Extensions = "GL_ARB_multitexture GL_ARB_texture_env_combine GL_EXT_framebuffer_object";
	internal const int TextureUnits = 8;

	internal static int Contexts;    // rendering contexts made and not yet deleted
	internal static int MadeCurrent; // times a rendering context was made current
	internal static int Swaps;       // buffers swapped

	private static long lastHandle;
	private static byte* version = (byte*)Marshal.StringToHGlobalAnsi(Version);
	private static readonly byte* extensions = (byte*)Marshal.StringToHGlobalAnsi(Extensions);

	internal static void SetVersion(string text)
	{
		Marshal.FreeHGlobal((System.IntPtr)version);
		version = (byte*)Marshal.StringToHGlobalAnsi(Version = text);
	}

	internal static HDC__* GetDC(HWND__* window) => (HDC__*)++lastHandle;

	internal static int DeleteDC(HDC__* dc) => 1;

	internal static int ChoosePixelFormat(HDC__* dc, tagPIXELFORMATDESCRIPTOR* format) => 1;

	internal static int SetPixelFormat(HDC__* dc, int format, tagPIXELFORMATDESCRIPTOR* descriptor) => 1;

	internal static HGLRC__* CreateContext(HDC__* dc)
	{
		Contexts++;
		return (HGLRC__*)++lastHandle;
	}

	internal static int DeleteContext(HGLRC__* context)
	{
		Contexts--;
		return 1;
	}

	// A null context makes none current.
	internal static int MakeCurrent(HDC__* dc, HGLRC__* context)
	{
		if (context != null)
			MadeCurrent++;
		return 1;
	}

	internal static int SwapBuffers(HDC__* dc)
	{
		Swaps++;
		return 1;
	}

	// GL_VERSION (0x1F02) and GL_EXTENSIONS (0x1F03); other names have no string.
	internal static byte* GetString(uint name) => name == 0x1F02 ? version : name == 0x1F03 ? extensions : null;

	// GL_MAX_TEXTURE_UNITS (0x84E2) is the one integer asked for.
	internal static void GetIntegerv(uint name, int* value)
	{
		if (name == 0x84E2)
			*value = TextureUnits;
	}
}
