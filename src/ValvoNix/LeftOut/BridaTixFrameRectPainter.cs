/*
 * Outlines the sender's client area with a one-pixel frame in the color passed to the constructor;
 * draw requires sender to be a Control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValvoNix {
	public class BridaTixFrameRectPainter : BridaTixPainter
	{
		public BridaTixFrameRectPainter(Color painterColor) : base(painterColor)
		{
		}
		
		
		private void InitializeComponent()
		{
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		
		#region Painter interface
		public override void draw(object sender, PaintEventArgs e)
		{
			Control control = (Control)sender;
			Rectangle frameRect = control.ClientRectangle;
			// Shrunk by one pixel so the right and bottom edges of the frame stay visible.
			frameRect.Width -= 1;
			frameRect.Height -= 1;
			
			Pen p = new Pen (this.PainterColor);
			
			e.Graphics.DrawRectangle(p, frameRect);
			p.Dispose();
		}
		#endregion
	}
}
