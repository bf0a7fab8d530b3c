using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Owns a device context and a GL rendering context. Explicit Dispose releases both and then
/// destroys the window handle.
/// </summary>
public class BridaTixGLNativeWindow : NativeWindow, IDisposable
{
    private const int WM_ERASEBKGND = 0x0014;

    private const uint SWP_NOMOVE = 0x0002;
    private const uint SWP_NOZORDER = 0x0004;
    private const uint SWP_NOREDRAW = 0x0008;
    private const uint SWP_NOACTIVATE = 0x0010;
    private const uint SWP_NOCOPYBITS = 0x0100;
    private const uint SWP_NOOWNERZORDER = 0x0200;
    private const uint SWP_NOSENDCHANGING = 0x0400;

    private const int WS_CHILD = 0x40000000;
    private const int WS_CLIPSIBLINGS = 0x04000000;
    private const int WS_CLIPCHILDREN = 0x02000000;

    private unsafe HDC__* m_hDC;
    private unsafe HGLRC__* m_hglrc;
    private Panel m_parent;
    private GLMessageDelegate m_delegate;

    // A child window over the whole parent, with its own device context, pixel format and GL
    // context; the context is left current. It is not made visible: Mono cannot map a window
    // that is not a control's.
    public unsafe BridaTixGLNativeWindow(Panel parent, GLMessageDelegate messageDelegate)
    {
        m_parent = parent;
        m_delegate = messageDelegate;
        CreateParams cp = new CreateParams();
        cp.Caption = string.Empty;
        cp.Parent = parent.Handle;
        cp.Style = WS_CHILD | WS_CLIPSIBLINGS | WS_CLIPCHILDREN;
        cp.Width = parent.Width;
        cp.Height = parent.Height;
        CreateHandle(cp);
        m_hDC = Module1.GetDC((HWND__*)Handle.ToPointer());
        tagPIXELFORMATDESCRIPTOR pfd = new tagPIXELFORMATDESCRIPTOR();
        Module1.SetPixelFormat(m_hDC, Module1.ChoosePixelFormat(m_hDC, &pfd), &pfd);
        m_hglrc = Module1.wglCreateContext(m_hDC);
        MakeCurrent();
    }

    public unsafe void MakeCurrent()
    {
        Module1.wglMakeCurrent(m_hDC, m_hglrc);
    }

    // Mono's window layer destroys only the windows of controls, so this one is let go here and
    // goes with its parent's window.
    public override void DestroyHandle()
    {
        ReleaseHandle();
    }

    private void ReleaseWindow()
    {
        // Dealloc must run before Reset, which nulls the handles Dealloc releases, and before
        // DestroyHandle.
        Dealloc();
        Reset();
        DestroyHandle();
    }

    protected unsafe void Reset()
    {
        m_hDC = null;
        m_hglrc = null;
    }

    protected unsafe void Dealloc()
    {
        // The context is unbound before wglDeleteContext, and the context is deleted before the DC
        // it was used with.
        Module1.wglMakeCurrent(m_hDC, null);      // Hopefully this will force whatever context is active for another thread to not be active in this thread
        if (m_hglrc != null) { Module1.wglDeleteContext(m_hglrc); }
        if (m_hDC != null) { Module1.DeleteDC(m_hDC); }
    }

    protected override void WndProc(ref Message m) 
    {
        // The delegate sees every message first, WM_ERASEBKGND included, before that message is
        // reported as handled.
        if ( m_delegate != null )
            m_delegate(ref m);
        // Just in case a peer has trouble with WM_ERASEBKGND, we report it as handled
        // here. This is because we're going to draw everything ourselves anyway.
        if (m.Msg == WM_ERASEBKGND) 
        {
            m.Result = new System.IntPtr(1);
            return;
        }
        base.WndProc(ref m);
    }

    public unsafe void SwapOpenGLBuffers() 
    {         
        Module1.SwapBuffers(m_hDC);
    }

    // Need this in addition to resizing our Win32 window (done elsewhere. This is
    // called from the .NET resize code.
    public unsafe void SetSize( int width, int height ) 
    {
        // These flags limit the call to a size change: no move, z-order change, redraw,
        // activation, bit copy or WM_WINDOWPOSCHANGING.
        Module1.SetWindowPos((HWND__*)Handle.ToPointer(), 
                       null,
                       0, 0,
                       width, height,
                       SWP_NOMOVE | SWP_NOZORDER | SWP_NOREDRAW | SWP_NOACTIVATE | SWP_NOCOPYBITS | SWP_NOOWNERZORDER | SWP_NOSENDCHANGING);
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitlyCalled) 
    {    
        // Only the explicit path releases anything.
        if (explicitlyCalled == true)
        {
            ReleaseWindow();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
