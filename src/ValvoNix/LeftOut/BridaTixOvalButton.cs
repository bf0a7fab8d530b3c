/*
 * A pill-shaped button that takes over a mold Button the same way the gradient button does. The
 * pill is a GraphicsPath made of two half-circle arcs, with a diameter one less than the client
 * height, that the path joins by straight edges. The path is rebuilt whenever the size changes.
 * The background fills the whole client area dark gray, then fills the pill in a state-dependent
 * gray and outlines it when BorderSize is nonzero. OnPaint then clips to the pill and draws the
 * shadowed, centered text. The Selectable style is turned off, so the button cannot take focus.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace ValvoNix
{
	/// <summary>
	/// Summary description for BridaTixOvalButton.
	/// </summary>
	public class BridaTixOvalButton : Button
	{
		private System.ComponentModel.Container components;
		
		private GraphicsPath _path;
		
		/// <summary>
		/// The copied Size fires OnSizeChanged while _path is still null, so no rebuild happens
		/// then; InitializeCustomComponent at the end builds the pill at the mold's size.
		/// </summary>
		public BridaTixOvalButton(Button moldFrom) : base()	{
			Control parent = moldFrom.Parent;
			parent.Controls.Remove (moldFrom);
			parent.Controls.Add (this);
			
			this.Location = moldFrom.Location;
			this.Size = moldFrom.Size;
			this.Text = moldFrom.Text;
			this.TabIndex = moldFrom.TabIndex;
			this.TabStop = moldFrom.TabStop;
			this.Name = moldFrom.Name;
			this.Anchor = moldFrom.Anchor;
			this.FlatStyle = moldFrom.FlatStyle;
			this.FlatAppearance.BorderSize = moldFrom.FlatAppearance.BorderSize;
			this.FlatAppearance.BorderColor = moldFrom.FlatAppearance.BorderColor;
			this.FlatAppearance.CheckedBackColor = moldFrom.FlatAppearance.CheckedBackColor;
			this.FlatAppearance.MouseDownBackColor = moldFrom.FlatAppearance.MouseDownBackColor;
			this.FlatAppearance.MouseOverBackColor = moldFrom.FlatAppearance.MouseOverBackColor;
			
			this.DialogResult = moldFrom.DialogResult;
			
			InitializeCustomComponent ();
		}
		
		public BridaTixOvalButton() : base()
		{
			InitializeCustomComponent();
		}
		
		private void dispose()
		{
			if ( components != null) 
			{
				components.Dispose();
			}
		}
		
		private void InitializeComponent()
		{
		}
		
		/// <summary>
		/// The pill outline is computed from the size at construction time; OnSizeChanged rebuilds
		/// it on each later resize.
		/// </summary>
		private void InitializeCustomComponent () 
		{
			this.SetStyle ( ControlStyles.UserPaint, true);
			this.SetStyle ( ControlStyles.Selectable, false);
			
			Rectangle rectOval;
			// For a 100 by 30 client area the diameter is 29: the left arc uses (0,0,29,29) from
			// 90 degrees for 180, and the right arc moves to X = 0+100-29-1 = 70, so the pill
			// spans pixels 0 to 99.
			int diameter = this.ClientRectangle.Height - 1;
			Rectangle rect = this.ClientRectangle;
			Rectangle clientFrameLess = new Rectangle ( rect.X, rect.Y, diameter, diameter);
			rectOval = clientFrameLess;
			
			_path = new GraphicsPath();
			_path.AddArc(rectOval, 90, 180);
			Rectangle cfl = this.ClientRectangle;
			rectOval.X = rectOval.X + cfl.Width - diameter - 1;
			_path.AddArc ( rectOval, -90, 180 );
			_path.CloseFigure ();
		}
		
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			// The pill follows the new size once it has been built.
			if (_path != null)
			{
				// The old path is released before the new one is built for the new size.
				_path.Dispose ();
				InitializeCustomComponent ();
			}
		}
		
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) 
		{
			// draw our background
			OnPaintBackground(e);
			
			// The clip is set after the background is drawn and stays on e.Graphics, so only the
			// text is cut to the pill.
			e.Graphics.SetClip (_path);
			
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			
			// draw our text...
			using(SolidBrush brush = new 
				SolidBrush( Color.FromArgb( 175, 175, 175 ) ),
				blackBrush = new
				SolidBrush( Color.FromArgb( 0, 0, 0) )   )
			{
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				Rectangle ab = ClientRectangle;
				ab.X = (int)(ab.X + 1);
				ab.Y = (int)(ab.Y + 1);
				RectangleF rectBack = (RectangleF)ab;
				e.Graphics.DrawString( this.Text, Font, blackBrush, rectBack, sf );
				
				RectangleF rect = (RectangleF)ClientRectangle;
				
				e.Graphics.DrawString( this.Text, Font, brush, rect, sf );
			}
		}
		
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pe) 
		{
			// This color fills the whole rectangle and stays visible in the corners outside the
			// pill.
			Color bg = Color.FromArgb ( 78, 78, 78);
			Rectangle rect = this.ClientRectangle;
			using (SolidBrush bgBrush = new SolidBrush(bg))
				pe.Graphics.FillRectangle ( bgBrush, rect );
			
			int fillColor;
			Point mousePosition = Control.MousePosition;
			Point editedPosition = this.PointToClient(mousePosition);
			// The pill is 109 gray when the left button is down with the cursor inside, 70 when
			// enabled and 29 when disabled.
			if (( Control.MouseButtons == MouseButtons.Left ) && 
				( this.ClientRectangle.Contains(editedPosition)))
			{
				// highlighted!
				fillColor = 109;
			} else {
				if (Enabled) 
				{
					fillColor = 70;
				} else {
					fillColor = 29;
				}
			}
			
			pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			
			Color fill = Color.FromArgb (fillColor, fillColor, fillColor);
			
			using (SolidBrush fillBrush = new SolidBrush ( fill))
				pe.Graphics.FillPath(fillBrush, _path);
			
			if (this.FlatAppearance.BorderSize != 0) 
			{
				// The outline is always a one-pixel black pen, whatever the BorderSize value is.
				pe.Graphics.DrawPath ( Pens.Black, _path);
			}
		}
		
		protected override void OnClick(EventArgs e) 
		{
			base.OnClick (e);
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					dispose();
					// The path is released along with components, and the finally block makes sure
					// base.Dispose still runs.
					if (_path != null)
						_path.Dispose();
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
