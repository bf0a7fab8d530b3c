/*
 * Draws a label's text itself: a black copy shifted one pixel right and down, then the text in
 * grey (175,175,175) on top, placed by turning TextAlign into a StringFormat. One constructor
 * swaps the new control into an existing Label's place in its parent and copies that label's
 * layout, text and font. Both constructors run InitializeCustomComponent first, which sets a
 * transparent background, the grey ForeColor and the shadow properties.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Resources;
using ContentAlignment = System.Drawing.ContentAlignment;

namespace ValvoNix
{
    /// <summary>
    /// Summary description for Label.
    /// </summary>
    public class BridaTixLabel : System.Windows.Forms.Label
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Shadow settings exposed through HasShadow, ShadowOffset and ShadowColor;
        /// InitializeCustomComponent gives them true, (2, 2) and black.
        /// </summary>
        private bool _hasShadow;
        private Size _shadowOffset;
        private Color _shadowColor;

        /// <summary>
        /// The given label must already sit in a parent, since its Parent is read and used at once;
        /// the new label takes its slot in that parent's Controls, and only then are location,
        /// size, anchoring, auto-sizing, alignment, text and font copied over.
        /// </summary>
        public BridaTixLabel(Label label)
        {
            InitializeCustomComponent();
            // Set after InitializeCustomComponent, so the shadow flag ends false here even though
            // that method sets it true.
            _hasShadow = false;

            Control parent = label.Parent;
            parent.Controls.Remove(label);
            parent.Controls.Add(this);


            this.Location = label.Location;
            this.Size = label.Size;
            this.Anchor = label.Anchor;
            AutoSize = label.AutoSize;
            TextAlign = label.TextAlign;
            Text = label.Text; 
            this.Font = label.Font;
        }

        public BridaTixLabel() : base()
        {
            InitializeCustomComponent();
            // As in the other constructor, this replaces the true that InitializeCustomComponent
            // gave HasShadow.
            _hasShadow = false;
        }

        public bool HasShadow 
        {
            get { return _hasShadow; }
            set { _hasShadow = value; }
        }

        public Size ShadowOffset 
        {
            get{ return _shadowOffset;}
            set{ _shadowOffset = value;}
        }

            public Color ShadowColor 
        {
            get{ return _shadowColor;}
            set{ _shadowColor = value;}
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

        /// <summary>
        /// The base OnPaint is not called, so all drawing comes from the two DrawString calls
        /// below, which share one StringFormat so the shadow and the text line up.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            StringFormat stringFormat1 = new StringFormat();

            // Vertical placement comes from the row of TextAlign and horizontal placement from its
            // column; MiddleRight, for example, gives LineAlignment Center and Alignment Far.
            switch (TextAlign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    stringFormat1.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.MiddleCenter:
                    stringFormat1.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    stringFormat1.LineAlignment = StringAlignment.Far;
                    break;
            }

            switch (TextAlign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    stringFormat1.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    stringFormat1.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    stringFormat1.Alignment = StringAlignment.Far;
                    break;
            }

            {
                // The shadow rectangle keeps the client size but starts one pixel right and down,
                // so a client area at (0,0) sized 100x20 gives a shadow box at (1,1) that is still
                // 100x20.
                Rectangle shadowRect = ClientRectangle;
                shadowRect.X = shadowRect.X + 1;
                shadowRect.Y = shadowRect.Y + 1;
                RectangleF shadowRectF = shadowRect;
                using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb( 0 , 0, 0 )))
                    e.Graphics.DrawString( Text, Font, shadowBrush,
                        shadowRectF, stringFormat1);
            }
 
            {
                // Drawn after the shadow so the grey text covers it, leaving the black visible
                // only along the offset edges.
                RectangleF textRectF = this.ClientRectangle;
                using (SolidBrush textBrush = new SolidBrush(Color.FromArgb( 175, 175, 175 )))
                    e.Graphics.DrawString( Text, Font, textBrush,
                        textRectF, stringFormat1);
            }
            stringFormat1.Dispose();
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }


        public void InitializeCustomComponent()
        {
            // A transparent back colour lets the parent's painting show behind the text.
            this.BackColor = Color.Transparent;
            this.ForeColor = Color.FromArgb( 175, 175, 175 );

            HasShadow = true;
            ShadowColor = Color.Black;
            
            ShadowOffset = new Size( 2, 2 );
        }



        #endregion
    }

}
