/*
 * Draws a check box entirely itself: a 14x16 box image is built once from resource images, then
 * each paint fills the client area with grey, draws the box centred vertically at the left edge
 * and lays out the text starting 16 pixels in. When enabled, the box is the built image, with a
 * check mark over it if Checked, and the text is grey with a black one-pixel shadow; when
 * disabled, the box comes from visual styles or ControlPaint and the text is dark grey. One
 * constructor replaces an existing CheckBox in its parent and copies its state.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Reflection;
using System.Resources;

namespace ValvoNix
{
    public class BridaTixCheckBox : System.Windows.Forms.CheckBox
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private Bitmap _enabledImage = null;
        private Image _checkMark = null;

        /// <summary>
        /// moldFrom must already have a parent; the new box takes its place in the parent's
        /// Controls before name, text, alignment, checked and enabled state, layout and font are
        /// copied, and the custom setup runs last.
        /// </summary>
        public BridaTixCheckBox(CheckBox moldFrom)
        {
            Control parent = moldFrom.Parent;
            parent.Controls.Remove(moldFrom);
            parent.Controls.Add(this);


            this.Location = moldFrom.Location;
            this.Size = moldFrom.Size;
            this.Anchor = moldFrom.Anchor;
            Name = moldFrom.Name;
            Text = moldFrom.Text;
            TextAlign = moldFrom.TextAlign;
            Checked = moldFrom.Checked;
            Enabled = moldFrom.Enabled;
            AutoSize = moldFrom.AutoSize;
            this.Font = moldFrom.Font;

            InitializeCustomComponent();
        }

        public BridaTixCheckBox() : base()
        {
            InitializeCustomComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) 
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose( disposing );
        }




        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }


        /// <summary>
        /// Must run before the first paint, since OnPaintBackground reads _enabledImage and
        /// _checkMark whenever the control is enabled.
        /// </summary>
        private void InitializeCustomComponent()
        {
            // Make the control a fully user drawn one
            this.SetStyle( ControlStyles.UserPaint, true );
            makeImage();
        }

        /// <summary>
        /// Builds the enabled box image at 14x16: shadow, then the grey fill in the color mask's
        /// shape, then the background on top, so later layers cover earlier ones.
        /// </summary>
        private void makeImage()
        {
            System.Drawing.Rectangle r = 
                new System.Drawing.Rectangle(0,0,14, 16);
            Assembly myAssembly = Assembly.GetExecutingAssembly();

            // All four images come from the resource set with this base name in the executing
            // assembly; the check mark is kept for painting, while the other three are used only
            // inside this method.
            ResourceManager rm = 
                new ResourceManager("DortaLin.BridaTixCheckBox", myAssembly);
            Image shapeImage = (System.Drawing.Image)rm.GetObject("BridaTixCheckBoxShadow");
            Image backImage = (System.Drawing.Image)rm.GetObject("BridaTixCheckBoxBackground");
            Image maskImage = (System.Drawing.Image)rm.GetObject("BridaTixCheckBoxColorMask");
            _checkMark  = (System.Drawing.Image)rm.GetObject("BridaTixCheckBoxCheckMark");

            // A solid bitmap in the same grey (78,78,78) that OnPaintBackground fills the control
            // with.
            Bitmap b = new Bitmap(14, 16);
            using (Graphics g = Graphics.FromImage(b))
            {
                Color c = Color.FromArgb(78, 78, 78);
                g.FillRectangle(new SolidBrush(c), r);
            }

            Bitmap b2 = new Bitmap(14, 16);
            using (Graphics g = Graphics.FromImage(b2))
            {
                g.DrawImage(maskImage, r);
                // The opaque grey fill is drawn over the mask over the full 14x16 rectangle.
                g.DrawImage(b, r);
            }
            // b is no longer needed once drawn into b2; in the loop below a mask pixel with alpha
            // 0 makes that grey pixel fully transparent, and alpha 255 keeps it opaque.
            b.Dispose();
            // The grey keeps only the mask's shape: each pixel takes the mask's alpha.
            using (Bitmap mask = new Bitmap(maskImage, 14, 16))
                for (int x = 0; x < 14; x++)
                    for (int y = 0; y < 16; y++)
                        b2.SetPixel(x, y, Color.FromArgb(mask.GetPixel(x, y).A, b2.GetPixel(x, y)));

            // Kept as the enabled box for every later paint; the shadow goes down first and the
            // background image last, so where they overlap the background wins.
            Bitmap b3 = new Bitmap(14, 16);
            _enabledImage = b3;
            using (Graphics g = Graphics.FromImage(b3))
            {
                g.DrawImage(shapeImage, r);
                g.DrawImage(b2, r);
                g.DrawImage(backImage, r);
                // b2 has been drawn into b3 and is not used again.
                b2.Dispose();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {

            // The background, box and check mark are painted first so the text drawn below lands
            // on top of them.
            this.OnPaintBackground(e);
            Rectangle bounds = this.ClientRectangle;

            Rectangle inner = this.ClientRectangle;
            StringFormat stringFormat2 = new StringFormat();

            RectangleF r2 =
                new RectangleF(inner.X, inner.Y, inner.Width, bounds.Height);
            // The text runs from 16 pixels in to the right edge: a client width of 100 gives a
            // text rectangle starting at x 16 that is 84 wide, at full height, with the text
            // centred vertically.
            r2.X = r2.X + 16;
            r2.Width = (float)(this.ClientRectangle.Width - r2.X);
            stringFormat2.Alignment = StringAlignment.Near;
            stringFormat2.LineAlignment = StringAlignment.Center;
            Color c2 = new Color();
            if ( this.Enabled )
            {
                
                Color c = Color.FromArgb( 0 , 0, 0 );
                // The shadow is drawn one pixel right and down, then the rectangle is moved back
                // so the grey text lands at the original spot over it.
                r2.X = r2.X + 1;
                r2.Y = r2.Y + 1;
                using (SolidBrush shadowBrush = new SolidBrush(c))
                    e.Graphics.DrawString(Text, Font, shadowBrush,
                        r2, stringFormat2);
                r2.X = r2.X - 1;
                r2.Y = r2.Y - 1;
                c2 = Color.FromArgb( 175, 175, 175 );
            }
            else
            {
                // Disabled text gets no shadow, only a dark grey.
                c2 = Color.FromArgb( 36, 36, 36 );
            }
            using (SolidBrush textBrush = new SolidBrush(c2))
                e.Graphics.DrawString(Text, Font, textBrush,
                    r2, stringFormat2);
            stringFormat2.Dispose();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color b = Color.FromArgb( 78, 78, 78 );
            using (SolidBrush backBrush = new SolidBrush( b ))
                e.Graphics.FillRectangle( backBrush, this.ClientRectangle );


            Graphics g = e.Graphics;

            Rectangle r = this.ClientRectangle;
            if ( Enabled == true )
            {
                // Centres the box vertically: a client height of 20 and an image 16 high give a y
                // of 2 below the client top. Width and height come from the image, and the check
                // mark is scaled into that same rectangle.
                r.Y = this.ClientRectangle.Y + ( ( this.ClientRectangle.Height - this._enabledImage.Size.Height ) /2 );
                r.Width = this._enabledImage.Size.Width;
                r.Height = this._enabledImage.Size.Height;

                g.DrawImage( this._enabledImage, r );
                if ( this.Checked )
                    g.DrawImage( this._checkMark, r );
            }
            else
            {
                // Disabled boxes use a fixed 14x16 size, the same as the built image, centred the
                // same way.
                r.Y = this.ClientRectangle.Y + ( ( this.ClientRectangle.Height - 16 ) /2 );
                r.Width = 14;
                r.Height = 16;
                // Only works with Windows XP and later
                if (Application.RenderWithVisualStyles)
                {
                    VisualStyleElement button;
                    if ( Checked == true )
                        button = VisualStyleElement.Button.CheckBox.CheckedDisabled;
                    else
                        button = VisualStyleElement.Button.CheckBox.UncheckedDisabled;

                    VisualStyleRenderer renderer = new VisualStyleRenderer(button);
                    renderer.DrawBackground(g, r);
                }
                else
                {
                    ControlPaint.DrawCheckBox(g, r, ButtonState.Flat | ButtonState.Inactive);
                }
            }            
        }

        #endregion

    }
}
