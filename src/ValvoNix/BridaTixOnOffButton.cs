using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ValvoNix
{
	/// <summary>
	/// Summary description for BridaTixOnOffButton.
	/// </summary>
	public class BridaTixOnOffButton : CheckBox
	{
		// Constructors and deconstructors
		public BridaTixOnOffButton(CheckBox checkbox) : base()
		{
			// Make sure Dispose gets called if we throw an exception
			try {
				// Initialize our defaults
				InitializeCustomComponent();

				// Add us to our parent's children
				Control parent = checkbox.Parent;
				// The checkbox must already have a parent; a null Parent throws here and the new
				// control is disposed.
				parent.Controls.Remove (checkbox);
				parent.Controls.Add (this);

				// And copy over the checkbox's properties
				Point locat = checkbox.Location;
				// Only location, size, anchor, name and text are copied; the checked state and
				// font stay at their defaults.
				this.Location = locat;
				Size size = checkbox.Size;
				this.Size = size;
				this.Anchor = checkbox.Anchor;
				this.Name = checkbox.Name;

				Text = checkbox.Text;
				return;
			} catch {
				// Disposing before rethrowing releases the window handle and knob bitmap of a
				// half-built control.
				Dispose (true);
				throw;
			}
		}

		// Make a checkbox from scratch.
		public BridaTixOnOffButton() : base()
		{
			// Make sure Dispose gets called if we throw an exception
			try {
				// Initialize our defaults
				InitializeCustomComponent();
				return;
			} catch {
				Dispose (true);
				throw;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// No matter what we were called with, call our parent's method
			try {
				if (disposing) {
					if (components != null) 
						components.Dispose();
					if (_knobImage != null)
						_knobImage.Dispose();
				}
			} finally {
				// The finally makes sure base disposal still runs if component disposal throws.
				base.Dispose( disposing );
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		// accessors
		public new bool Checked
		{
			set {
				base.Checked = value;
				// Hiding the base property lets a checked change set through this type repaint at
				// once.
				Invalidate ();
			}
			get {
				return base.Checked;
			}
		}

		public bool Selected
		{
			get {
				return _selected;
			}
			set {
				_selected = value;
			}
		}
		

		public string AlternateText
		{
			get {
				return _alternateText;
			}
			set {
				_alternateText = value;
				// While unchecked the plain Text is drawn, so a new alternate text needs no
				// repaint.
				if (Checked) {
					Invalidate ();
				}
			}
		}

		// drawing
		protected override void OnPaint (PaintEventArgs e)
		{
			// Background is drawn first so the track exists before the knob and text are painted
			// over it.
			OnPaintBackground (e);

			// create the clip prectangle for the triangle
			RectangleF triRect = new RectangleF (0, 0, 21, 14);

			// translate the triangle
			triRect.Y = (float)this.ClientRectangle.Y + (((float)this.ClientRectangle.Height - triRect.Height) * .5f);

			// safe clipping
			Rectangle triGDIRect = new Rectangle ((int)(triRect.X),
				(int)(triRect.Y),
				(int)(triRect.Width),
				(int)(triRect.Height));
			// This may not be needed, but just to be safe...
			triGDIRect.Inflate (-1, -1);


			Point start = new Point (), end = new Point ();
			// Pressed wins over checked, putting the knob halfway (6 pixels in); checked moves it
			// to the far end (11 pixels), and unchecked leaves it at the left.
			if (Selected) {
				// Selected is down
				start = triGDIRect.Location;
				start.X += 5;

				end = start; end.Y += triGDIRect.Height;
				using (Pen pressedLine = new Pen (Color.FromArgb(16,16,16)))
					e.Graphics.DrawLine (pressedLine, start, end);
				triGDIRect.X += 6;
			} else if (Checked) {
				// Checked is up
				start = triGDIRect.Location;
				start.X += 10;

				end = start; end.Y += triGDIRect.Height;
				using (Pen checkedLine = new Pen (Color.FromArgb(16,16,16)))
					e.Graphics.DrawLine (checkedLine, start, end);
				triGDIRect.X += 11;
			}

			// Draw the knob
			triGDIRect.Width = 10;
			triGDIRect.Height = 12;
			e.Graphics.DrawImage (_knobImage, triGDIRect, 
				0, 0, _knobImage.Width, _knobImage.Height, GraphicsUnit.Pixel);


			// Darken the knob if we are off
			if (Enabled == false) {
				// A half-transparent dark fill over the knob shows the disabled state.
				using (SolidBrush darkBrush = new SolidBrush (Color.FromArgb(127,36,36,26)))
					e.Graphics.FillRectangle (darkBrush, triGDIRect);
			}

			// draw the text
			string text;
			if ((_alternateText != null) && Checked) {
				text = _alternateText;
			} else {
				text = Text;
			}

			RectangleF textRect = new RectangleF (this.ClientRectangle.X, 
				this.ClientRectangle.Y,
				this.ClientRectangle.Width,
				this.ClientRectangle.Height);
			// leave room for the controls
			textRect.X += 26;
			textRect.Width = (float)this.ClientRectangle.Width - textRect.X;
			// add some shadow here

			StringFormat format = new StringFormat ();
			format.Alignment = StringAlignment.Near;
			format.LineAlignment = StringAlignment.Center;

			Color color = new Color ();
			if (Enabled) {
				// add shadow here...
				Color shadowColor = Color.FromArgb(0,0,0);
				// A black copy offset by one pixel gives the text a drop shadow; the offset is
				// undone before the main draw.
				textRect.X += 1;
				textRect.Y += 1;
				using (SolidBrush shadowBrush = new SolidBrush(shadowColor))
					e.Graphics.DrawString (text, Font, shadowBrush,
						textRect, format);
				// remove shadow
				textRect.X -= 1;
				textRect.Y -= 1;
				color = Color.FromArgb (175,175,175);
			} else {
				color = Color.FromArgb (36,36,36);
			}

			SolidBrush brush = new SolidBrush (color);
			e.Graphics.DrawString(text, Font, brush, textRect, format);
			brush.Dispose ();
			format.Dispose ();
		}

		// Repaint our background 
		protected override void OnPaintBackground (PaintEventArgs e)
		{
			Color c = Color.FromArgb (47, 47, 47);
			using (SolidBrush backBrush = new SolidBrush (c))
				e.Graphics.FillRectangle (backBrush, this.ClientRectangle);


			// create the clip prectangle for the triangle
			RectangleF triRect = new RectangleF (0, 0, 21, 14);

			// translate the triangle
			triRect.Y = (float)this.ClientRectangle.Y + (((float)this.ClientRectangle.Height - triRect.Height) * .5f);

			// safe clipping
			Rectangle triGDIRect = new Rectangle ((int)(triRect.X),
				(int)(triRect.Y),
				(int)(triRect.Width),
				(int)(triRect.Height));
	
			// create the lines
			Pen darkLine = new Pen (Color.FromArgb (37, 37, 37));
			e.Graphics.DrawRectangle (darkLine, triGDIRect);
			darkLine.Dispose ();

			Point start = new Point (), end = new Point ();
			// Two passes draw nested bevel borders, inflating by one pixel between them; darker
			// left and top edges with lighter bottom and right edges make the track look sunken.
			for (int i = 0; i < 2; i++) {
				Color c2 = new Color (), c1 = new Color ();
				if (i == 0) {
					c2 = Color.FromArgb(57, 57, 57); c1 = Color.FromArgb(37, 37, 37);
				} else {
					c2 = Color.FromArgb(47, 47, 47); c1 = Color.FromArgb(26, 26, 26);
				}

				Pen pen1 = new Pen (c1), pen2 = new Pen (c2);
				start = new Point (triGDIRect.X, triGDIRect.Y);
				end = new Point (start.X, start.Y + triGDIRect.Height);
				e.Graphics.DrawLine (pen1, start, end);

				start = end;
				end.X += triGDIRect.Width;
				e.Graphics.DrawLine (pen2, start, end);

				start = end;
				end.Y -= triGDIRect.Height;
				e.Graphics.DrawLine (pen2, start, end);

				start = end;
				end.X -= triGDIRect.Width;
				e.Graphics.DrawLine (pen1, start, end);
				pen1.Dispose ();
				pen2.Dispose ();
				triGDIRect.Inflate (-1, -1);
			}
		}


		// events for force selected and up checked
		protected override void OnMouseDown (MouseEventArgs e)
		{
			// ignore mouse clicks when we're not enabled
			if (Enabled == false) {
				// Disabled clicks go to the base handler and leave Selected unchanged.
				base.OnMouseDown (e);
				return;
			}

			// Only marks the knob pressed; the toggle waits for mouse up so a drag can still
			// cancel.
			Selected = true;
			Invalidate ();
			// Update paints at once instead of waiting for the next idle repaint.
			Update ();
		}

		protected override void OnMouseUp (MouseEventArgs e)
		{
			// ignore mouse clicks when we're not enabled
			if (Enabled == false) {
				base.OnMouseUp (e);
				return;
			}

			Point mousePoint = e.Location;
			Rectangle clientBounds = this.ClientRectangle;
			// Releasing outside the control cancels the toggle, but the pressed look is always
			// cleared.
			if (clientBounds.Contains (mousePoint)) {
				Checked = (Checked == false);
			}
			Selected = false;
			Invalidate ();
			Update ();
		}

		private void makeKnobImage ()
		{
			// _knobImage = 10x12 (two layers)
			Rectangle knobRect = new Rectangle (0, 0, 10, 12);
			Rectangle layerRect = knobRect;
			// Two 6-pixel halves, each a vertical gradient, give 12 pixels of height; the last
			// column is left for a darker edge strip.
			layerRect.Height = 6;
			layerRect.Width -= 1;
			_knobImage = new Bitmap (10, 12);
			Graphics graph = Graphics.FromImage (_knobImage);
			// top light gradient
			Color start, end;
			LinearGradientBrush brush;
			start = Color.FromArgb (200, 200, 200);
			end = Color.FromArgb (160, 160, 160);
			brush = new LinearGradientBrush (layerRect, start, end, LinearGradientMode.Vertical);
			graph.FillRectangle (brush, layerRect);
			brush.Dispose ();
			start = Color.FromArgb (160, 160, 160);
			end = Color.FromArgb (120, 120, 120);
			layerRect.Y += layerRect.Height;
			brush = new LinearGradientBrush (layerRect, start, end, LinearGradientMode.Vertical);
			graph.FillRectangle (brush, layerRect);
			brush.Dispose ();
			// start the right light gray line
			layerRect.X += layerRect.Width;
			layerRect.Width = 1;
			layerRect.Y -= layerRect.Height;
			start = Color.FromArgb (128, 128, 128);
			end = Color.FromArgb (110, 110, 110);
			brush = new LinearGradientBrush (layerRect, start, end, LinearGradientMode.Vertical);
			graph.FillRectangle (brush, layerRect);
			brush.Dispose ();
			layerRect.Y += layerRect.Height;
			start = Color.FromArgb (110, 110, 110);
			end = Color.FromArgb (92, 92, 92);
			brush = new LinearGradientBrush (layerRect, start, end, LinearGradientMode.Vertical);
			graph.FillRectangle (brush, layerRect);
			brush.Dispose ();

			// Release our GDI+ object
			graph.Dispose (); 
		}
		
		// other funcs
		private void InitializeCustomComponent () {
			// This is just prep for the paint methods
			SetStyle(ControlStyles.DoubleBuffer, true);
			// UserPaint makes OnPaint and OnPaintBackground draw the whole control.
			SetStyle(ControlStyles.UserPaint, true);

			// The knob bitmap is built once and reused on every paint.
			makeKnobImage();

			// Force us to unselected
			Selected = false;
		}


		// members and properties
		private System.ComponentModel.Container components = null;
		private Bitmap _knobImage;
		private string _alternateText;
		private bool _selected;
	}
}
