/*
 * Hosts an OpenGL surface in a Panel: once the panel's handle exists it creates a
 * BridaTixGLNativeWindow child over it, and that child's paint and mouse messages are routed back
 * into the panel's own OnPaint and mouse handlers. After the base class raises each event, these
 * handlers make this view's GL context current again on the calling thread. Mouse, pen and handler
 * state live in plain fields that Reset clears. Disposing the panel disposes the GL window first.
 */
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System;


namespace DortaLin 
{  
	public class BridaTixGLViewWin : Panel
	{
		/// <summary>
		/// Built once in the constructor around Refresh, so PostRefresh can hand the same delegate
		/// to Invoke from any thread.
		/// </summary>
		protected VoidVoidDelegate m_postRefreshDelegate;

		/// <summary>
		/// Stored by SetEventHandler; Reset sets it back to null, including when the GL window is
		/// released.
		/// </summary>
		protected unsafe BridaTixMessageHandler* m_pHandler;
		protected BridaTixGLNativeWindow m_glWindow; 

		protected bool m_bMouseDown;                     // For knowing if we should route mouse moved events
		protected bool m_bEnableMouseMovedEvents;        // Used by some GL windows to control idle behaviour.

		protected bool mIsMouseInside;                   // For when we need to know if mouse is in the window

		protected bool m_bIsPen;                         // We can determine this from messages, but it's State we want to pay attention to in most cases

		public BridaTixGLViewWin() : base()
		{
			// If Reset or building the delegate throws, the panel's base resources are disposed
			// before the exception is rethrown.
			try
			{
				Reset();
				m_postRefreshDelegate = new VoidVoidDelegate(Refresh);
			}
			catch
			{
				base.Dispose(true);
				throw ;
			}
		}

		public void MakeCurrent()
        {
            if (m_glWindow != null) 
                m_glWindow.MakeCurrent();
		}

		public void SwapGLBuffers() 
        {
			if (m_glWindow != null)
                m_glWindow.SwapOpenGLBuffers();
		}

		public unsafe void SetEventHandler(BridaTixMessageHandler* pHandler) 
        { 
            m_pHandler = pHandler; 
        }

		public void EnableMouseMovedEvents(bool bEnable ) 
        {
            m_bEnableMouseMovedEvents = bEnable;
		}

		public void PostRefresh() 
        {
			// From another thread, Invoke blocks until the UI thread has run Refresh; on the UI
			// thread, Refresh runs directly.
			if (InvokeRequired) 
            {
                Invoke(m_postRefreshDelegate); 
			} 
            else 
            {
                Refresh();
			}
		}

		public bool IsMouseDown() 
        { 
            return m_bMouseDown; 
        }

		public void SetMouseDown(bool bMouseDown) 
        { 
            m_bMouseDown = bMouseDown; 
        }

		public bool IsPen() 
        { 
            return m_bIsPen; 
        }

		public BridaTixGLNativeWindow GetNativeWindow() 
        { 
            return m_glWindow; 
        }

		void ReleaseGLWindow() 
        {
            // Disposing deletes the native window's GL and device contexts and lets go of its
            // window; nulling the field makes later MakeCurrent and SwapGLBuffers calls do
            // nothing.
            IDisposable glWindow = m_glWindow;
            if (glWindow != null)
                glWindow.Dispose();
            m_glWindow = null;
            Reset();
		}

		protected unsafe void Reset() 
        {
            m_bMouseDown = false;
            m_bIsPen = false;
            m_bEnableMouseMovedEvents = false;
            m_pHandler = null;
            mIsMouseInside = false;
		}

		protected MouseEventArgs MakeMouseEventArgs(ref Message msg) 
        {
			MouseButtons mButton;
			// WParam holds the mouse key-state flags: 1 alone gives Left, 2 alone gives Right, and
			// any other value, such as 3 for both buttons or 0, gives None.
			switch (msg.WParam.ToInt32()) 
            {
                case 1:  mButton = MouseButtons.Left;      break;
                case 2:  mButton = MouseButtons.Right;     break;
                default: mButton = MouseButtons.None;      break;
			}
			// The low 16 bits of LParam are the signed x and the next 16 bits the signed y, so
			// 0x00640032 gives x 50 and y 100. A half of 0xFFFF reads as -1.
			return new MouseEventArgs(mButton, 1, (Int16)msg.LParam.ToInt32(), (Int16)(((UInt64)msg.LParam.ToInt64()) >> 16), 0);
		}

		protected PaintEventArgs MakePaintEventArgs( ref Message msg ) 
        {
			// The message is not read: the clip rectangle is always the whole panel, and a new
			// Graphics comes from CreateGraphics.
			Rectangle cRect = new Rectangle(); 
			cRect.X = 0;
			cRect.Y = 0;
			cRect.Width = Width;
			cRect.Height = Height;
			return new PaintEventArgs(CreateGraphics(), cRect);
		}

		private const int WM_PAINT = 0x000F;
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_RBUTTONDOWN = 0x0204;
		private const int WM_RBUTTONUP = 0x0205;

		// The native GL window covers the panel, so its paint and mouse messages are handed on
		// to the panel's own handlers. Mouse moves go on only while the mouse is down or when
		// mouse-moved events are enabled.
		protected void HandleGLMessage(ref Message msg)
		{
			switch (msg.Msg)
			{
				case WM_PAINT:
					OnPaint(MakePaintEventArgs(ref msg));
					break;
				case WM_LBUTTONDOWN:
				case WM_RBUTTONDOWN:
					OnMouseDown(MakeMouseEventArgs(ref msg));
					break;
				case WM_LBUTTONUP:
				case WM_RBUTTONUP:
					OnMouseUp(MakeMouseEventArgs(ref msg));
					break;
				case WM_MOUSEMOVE:
					if (m_bMouseDown || m_bEnableMouseMovedEvents)
						OnMouseMove(MakeMouseEventArgs(ref msg));
					break;
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// The native window takes the panel's handle as its parent and the panel's size as its
			// own, so it can only be built here, after the base has created the handle.
			m_glWindow = new BridaTixGLNativeWindow(this, new GLMessageDelegate(HandleGLMessage));
		}

		/// <summary>
		/// Left empty so the panel never paints its back color over the GL surface.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// do not allow the background to paint... always clear screen manually.
		}

		protected override void OnPaint(PaintEventArgs e) 
        {
			base.OnPaint(e);
            if (m_glWindow != null) 
                m_glWindow.MakeCurrent();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
            if (m_glWindow != null) 
            {
                // The native child is resized to the panel's new width and height; its position
                // and z-order stay as they are.
                m_glWindow.MakeCurrent();
                m_glWindow.SetSize(Width, Height);
            }
		}

		protected override void OnMouseDown(MouseEventArgs e)
        {
			base.OnMouseDown(e);
            if (m_glWindow != null) 
                m_glWindow.MakeCurrent();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
            if (m_glWindow != null) 
                m_glWindow.MakeCurrent();
		}

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_glWindow != null)
                m_glWindow.MakeCurrent();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            if (m_glWindow != null)
                m_glWindow.MakeCurrent();
        }        

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
            if (m_glWindow != null) 
                m_glWindow.MakeCurrent();
		}

		protected virtual void CursorEnter() 
        {
            if (m_glWindow != null) 
                m_glWindow.MakeCurrent();
		}

		protected virtual void CursorLeave() 
        { 
        }

		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool  disposing )
        {
            if( disposing )
            {
                // Releasing the GL window sits in a try, so base.Dispose still runs if that
                // release throws. When not disposing, only the base is disposed.
                try
                {
                    // Clean up your elements
                    ReleaseGLWindow();
                }
                finally
                {
                    // Clean up your base element
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
		}

		protected delegate void VoidVoidDelegate();
	}
}
