using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ValvoNix
{
	/// <summary>
	/// Summary description for BridaTixCheckBox.
	/// </summary>
	public class BridaTixCheckBox : CheckBox
	{
		// Constructors and deconstructors
		public BridaTixCheckBox(CheckBox moldFrom) : base()
		{
			// Make sure Dispose gets called if we throw an exception
			try {
				// Add us to our parent's children
				Control parent = moldFrom.Parent;
				// The parent must be set; a null Parent throws and the new control is disposed
				// before rethrowing.
				parent.Controls.Remove (moldFrom);
				parent.Controls.Add (this);

				// And copy over the checkbox's properties
				Point locat = moldFrom.Location;
				this.Location = locat;
				Size size = moldFrom.Size;
				this.Size = size;
				this.Anchor = moldFrom.Anchor;
				this.Name = moldFrom.Name;

				Text = moldFrom.Text;

				// Alignment
				TextAlign = moldFrom.TextAlign;

				// Copy over state information
				Checked = moldFrom.Checked;
				Enabled = moldFrom.Enabled;
				// Enabled and AutoSize are copied too, unlike in the on/off button.
				AutoSize = moldFrom.AutoSize;

				// Font doesn't seem to copy
				this.Font = moldFrom.Font;
					
				// Initialize our defaults
				InitializeCustomComponent();
				return;
			} catch {
				Dispose (true);
				throw;
			}
		}

		// Make a checkbox from scratch.
		public BridaTixCheckBox() : base()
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
					if (_enabledImage != null)
						_enabledImage.Dispose();
					if (_checkMark != null)
						_checkMark.Dispose();
				}
			} finally {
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

		// initializers
		private void InitializeCustomComponent ()
		{
			// This is just prep for the paint methods
			SetStyle(ControlStyles.UserPaint, true);

			// Make our background image
			makeImage();
		}

		private void makeImage ()
		{
			// load our image bundle
			System.Reflection.Assembly ourAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			// Images come from the named resource bundle in this assembly; if a name is missing
			// GetObject returns null, and DrawImage throws on it.
			System.Resources.ResourceManager rm = new System.Resources.ResourceManager ("DortaLin.BridaTixCheckBox", ourAssembly);

			// load up our pieces
			Image shadowLayer = (Image)rm.GetObject("BridaTixCheckBoxShadow");
			Image backLayer = (Image)rm.GetObject("BridaTixCheckBoxBackground");
			Image maskLayer = (Image)rm.GetObject("BridaTixCheckBoxColorMask");
			_checkMark = (Image)rm.GetObject("BridaTixCheckBoxCheckMark");

			// make our color image
			Rectangle triGDIRect = new Rectangle (0, 0, 14, 16);
			Rectangle imgRect = triGDIRect;

			Bitmap greyImage = new Bitmap (14, 16);
			Graphics greyGraph = Graphics.FromImage (greyImage);
			Color shade = Color.FromArgb (78, 78, 78);
			greyGraph.FillRectangle (new SolidBrush (shade), imgRect);
			// Release our GDI+ object
			greyGraph.Dispose (); 

			// make our masked image
			Bitmap enabledImage = new Bitmap (14, 16);
			Graphics enabledGraph = Graphics.FromImage (enabledImage);
			enabledGraph.DrawImage (maskLayer, imgRect);
			// The flat grey fill is drawn over the mask layer at the same 14x16 size.
			enabledGraph.DrawImage (greyImage, imgRect);
			// Release our GDI+ object
			enabledGraph.Dispose (); 
			greyImage.Dispose(); 
			// The grey keeps only the mask's shape: each pixel takes the mask's alpha.
			using (Bitmap mask = new Bitmap (maskLayer, 14, 16))
				for (int x = 0; x < 14; x++)
					for (int y = 0; y < 16; y++)
						enabledImage.SetPixel (x, y, Color.FromArgb (mask.GetPixel (x, y).A, enabledImage.GetPixel (x, y)));

			// now composite our final image
			_enabledImage = new Bitmap (14, 16);
			Graphics enabledGraphics = Graphics.FromImage (_enabledImage);
			// Order sets stacking: shadow first, the masked grey body in the middle, the background
			// layer on top.
			enabledGraphics.DrawImage (shadowLayer, imgRect);
			enabledGraphics.DrawImage (enabledImage, imgRect);
			enabledGraphics.DrawImage (backLayer, imgRect);
			// Release our GDI+ object
			enabledImage.Dispose (); 
			enabledGraphics.Dispose(); 
			shadowLayer.Dispose ();
			backLayer.Dispose ();
			maskLayer.Dispose ();
		}

		// drawing
		protected override void OnPaint (PaintEventArgs e)
		{
			OnPaintBackground (e);

			// do our text
			RectangleF textRect = new RectangleF (this.ClientRectangle.X, 
				this.ClientRectangle.Y,
				this.ClientRectangle.Width,
				this.ClientRectangle.Height);
			// Leaves room for the 14-pixel box plus a 2-pixel gap before the text.
			textRect.X += 16;
			textRect.Width = (float)this.ClientRectangle.Width - textRect.X;

			StringFormat format = new StringFormat ();
			format.Alignment = StringAlignment.Near;
			format.LineAlignment = StringAlignment.Center;

			Color color = new Color ();
			if (Enabled) {
				Color shadowColor = Color.FromArgb(0,0,0);
				textRect.X += 1;
				textRect.Y += 1;
				using (SolidBrush shadowBrush = new SolidBrush(shadowColor))
					e.Graphics.DrawString (Text, Font, shadowBrush,
						textRect, format);
				textRect.X -= 1;
				textRect.Y -= 1;
				color = Color.FromArgb (175,175,175);
			} else {
				color = Color.FromArgb (36,36,36);
			}

			using (SolidBrush textBrush = new SolidBrush(color))
				e.Graphics.DrawString(Text, Font, textBrush,
					textRect, format);
			format.Dispose ();
		}

		// Repaint our background 
		protected override void OnPaintBackground (PaintEventArgs e)
		{
			// fill the whole filtered image
			using (SolidBrush backBrush = new SolidBrush (Color.FromArgb (78, 78, 78)))
				e.Graphics.FillRectangle (backBrush,
					this.ClientRectangle);

			// create the clip prectangle for the checkbox
			Rectangle checkRect = this.ClientRectangle;
			// Centres a 16-pixel box; for example a 24-pixel height gives an offset of 4.
			int sel = (this.ClientRectangle.Height - 16) / 2;
			checkRect.Y += sel;
			checkRect.Width = 14;
			checkRect.Height = 16;

			if (Enabled) {
				// When enabled the box takes its size and centring from the composited image
				// rather than the fixed 14x16.
				checkRect.Y = this.ClientRectangle.Y + (this.ClientRectangle.Height - _enabledImage.Size.Height) / 2;
				checkRect.Width = _enabledImage.Size.Width;
				checkRect.Height = _enabledImage.Size.Height;
				e.Graphics.DrawImage (_enabledImage, checkRect);
				if (Checked) {
					e.Graphics.DrawImage (_checkMark, checkRect);
				}
				// Enabled boxes use only the custom images; the system renderers below draw
				// disabled boxes only.
				return;
			}

			if (Application.RenderWithVisualStyles) {
				System.Windows.Forms.VisualStyles.VisualStyleRenderer visualStyleRenderer;
				if (Checked) {
					visualStyleRenderer = new System.Windows.Forms.VisualStyles.VisualStyleRenderer (
						System.Windows.Forms.VisualStyles.VisualStyleElement.Button.CheckBox.CheckedDisabled);
				} else {
					visualStyleRenderer = new System.Windows.Forms.VisualStyles.VisualStyleRenderer (
						System.Windows.Forms.VisualStyles.VisualStyleElement.Button.CheckBox.UncheckedDisabled);
				}
				visualStyleRenderer.DrawBackground (e.Graphics, checkRect);
			} else {
				// Without visual styles, checked and unchecked disabled boxes look the same.
				ControlPaint.DrawCheckBox (e.Graphics, checkRect, 
					ButtonState.Inactive | ButtonState.Flat);
					// we ignore the checked state here - treat it the same
			}
		}


		// members and properties
		private System.ComponentModel.Container components = null;
		private Bitmap _enabledImage;
		private Image _checkMark;
	}
}
