/*
 * Paint helpers: each painter keeps a color, and its draw method, shaped like a PaintEventHandler,
 * paints the sender control's client rectangle either filled or outlined.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoNix
{
	public abstract class BridaTixPainter : IDisposable
	{
		private Color painterColor;

		public abstract void draw(object sender, PaintEventArgs e);

		protected BridaTixPainter(Color painterColor)
		{
			this.painterColor = painterColor;
		}

		public Color PainterColor
		{
			get { return painterColor; }
			set { painterColor = value; }
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public class BridaTixFillRectPainter : BridaTixPainter
	{
		public BridaTixFillRectPainter(Color painterColor)
			: base(painterColor)
		{
		}

		public override void draw(object sender, PaintEventArgs e)
		{
			// sender must be a Control, or the cast throws.
			Rectangle rect = ((Control)sender).ClientRectangle;
			using (SolidBrush brush = new SolidBrush(PainterColor))
			{
				e.Graphics.FillRectangle(brush, rect);
			}
		}
	}

	public class BridaTixFrameRectPainter : BridaTixPainter
	{
		public BridaTixFrameRectPainter(Color painterColor)
			: base(painterColor)
		{
		}

		public override void draw(object sender, PaintEventArgs e)
		{
			Rectangle rect = ((Control)sender).ClientRectangle;
			// DrawRectangle with a one-pixel pen covers width plus one pixels, so a 100 by 50
			// client area is outlined as 99 by 49 to keep the right and bottom edges inside it.
			rect.Width = rect.Width - 1;
			rect.Height = rect.Height - 1;
			using (Pen pen = new Pen(PainterColor))
			{
				e.Graphics.DrawRectangle(pen, rect);
			}
		}
	}
}
