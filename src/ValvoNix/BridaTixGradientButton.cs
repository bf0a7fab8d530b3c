/*
 * Replaces a designer-placed Button with this owner-drawn button, moving it into the mold's parent
 * and copying the mold's layout, text, tab order, flat-style colors and dialog result. Painting
 * happens in two steps. OnPaint calls OnPaintBackground first, which fills a vertical gray
 * gradient and draws a black frame. It then draws the text twice, centered: once in black shifted
 * one pixel right and down as a shadow, then in light gray on top. The pressed look comes from
 * reading Control.MouseButtons and Control.MousePosition at paint time, not from tracked mouse
 * events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace ValvoNix
{
	/// <summary>
	/// Summary description for BridaTixGradientButton.
	/// </summary>
	public class BridaTixGradientButton : System.Windows.Forms.Button
	{
		private System.ComponentModel.Container components;
		
		/// <summary>
		/// The mold must already have a parent. This button is appended to the parent's collection
		/// instead of taking the mold's index, and the properties are copied after the swap.
		/// </summary>
		public BridaTixGradientButton(Button mold) : base()	{
			Control parent = mold.Parent;
			parent.Controls.Remove (mold);
			parent.Controls.Add (this);
			
			this.Location = mold.Location;
			this.Size = mold.Size;
			this.Text = mold.Text;
			this.TabIndex = mold.TabIndex;
			this.TabStop = mold.TabStop;
			this.Name = mold.Name;
			this.Anchor = mold.Anchor;
			this.FlatStyle = mold.FlatStyle;
			this.FlatAppearance.BorderSize = mold.FlatAppearance.BorderSize;
			this.FlatAppearance.BorderColor = mold.FlatAppearance.BorderColor;
			this.FlatAppearance.CheckedBackColor = mold.FlatAppearance.CheckedBackColor;
			this.FlatAppearance.MouseDownBackColor = mold.FlatAppearance.MouseDownBackColor;
			this.FlatAppearance.MouseOverBackColor = mold.FlatAppearance.MouseOverBackColor;
			
			this.DialogResult = mold.DialogResult;
		}
		
		public BridaTixGradientButton() : base()
		{
			
		}
		
		private void disposeComponents()
		{
			if ( components != null) 
			{
				components.Dispose();
			}
		}
		
		private void InitializeComponent()
		{
		}
		
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) 
		{   
			// Set before OnPaintBackground runs, so the gradient fill and the frame are drawn
			// antialiased as well as the text.
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			
			// draw our background
			OnPaintBackground(e);
			
			// draw our text...
			using(SolidBrush brush = new 
				SolidBrush( Color.FromArgb( 175, 175, 175 ) ),
				blackBrush = new
				SolidBrush( Color.FromArgb( 0, 0, 0) )   )
			{
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				// The shadow rectangle keeps the client size but moves one pixel right and down,
				// so the centered black text lands one pixel off the gray text drawn over it.
				Rectangle shadowRect = ClientRectangle;
				shadowRect.X = shadowRect.X + 1;
				shadowRect.Y = shadowRect.Y + 1;
				RectangleF rectBack = shadowRect;
				e.Graphics.DrawString( this.Text, Font, blackBrush, rectBack, sf );
				
				RectangleF rect = ClientRectangle;
				e.Graphics.DrawString( this.Text, Font, brush, rect, sf );
				sf.Dispose();
			}
		}
		
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e) 
		{
			int grayStart, grayEnd;
			Point mousePosition = Control.MousePosition;
			Point editedPosition = this.PointToClient(mousePosition);
			// The gradient runs from the lighter top to the darker bottom: pressed with the cursor
			// inside gives 109 to 79, enabled gives 70 to 49, and disabled gives 29 to 19.
			if (( Control.MouseButtons == MouseButtons.Left ) && 
				( this.ClientRectangle.Contains(editedPosition)))
			{
				// highlighted!
				grayStart = 109;
				grayEnd = 79;
			} else {
				if (Enabled) 
				{
					grayStart = 70;
					grayEnd = 49;
				} else {
					grayStart = 29;
					grayEnd = 19;
				}
			}
			Color top = Color.FromArgb( grayStart, grayStart, grayStart ),
				bottom = Color.FromArgb( grayEnd, grayEnd, grayEnd );
			using(LinearGradientBrush brush = new LinearGradientBrush(
				this.ClientRectangle, top, bottom, LinearGradientMode.Vertical))
			{
				e.Graphics.FillRectangle(brush, this.ClientRectangle);
			}
			Rectangle rectangle = ClientRectangle;
			// A one-pixel pen draws Width+1 by Height+1 pixels, so the rectangle is shrunk by one
			// to keep the right and bottom edges inside the client area.
			rectangle.Height -= 1;
			rectangle.Width -= 1;
			e.Graphics.DrawRectangle( Pens.Black, rectangle );
		}	
		
		/// <summary>
		/// When disposing, components is released first, and the finally block still calls
		/// base.Dispose if that throws; the finalizer path goes straight to the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					disposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
