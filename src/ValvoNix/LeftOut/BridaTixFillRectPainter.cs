/*
 * A painter that fills the sender control's whole client rectangle with PainterColor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValvoNix
{
    public class BridaTixFillRectPainter : BridaTixPainter
    {
        #region Constructors and Destructors

        public BridaTixFillRectPainter( Color painterColor )
            : base( painterColor )
        {
        }

        #endregion  // Constructors and Destructors

        #region Public Methods

        /// <summary>
        /// Matches the PaintEventHandler signature, so it can be attached directly to a control's
        /// Paint event.
        /// </summary>
        public override void draw ( object sender, PaintEventArgs e )
        {
            // The sender must be a Control, or the cast throws InvalidCastException.
            Rectangle r = ((Control)sender).ClientRectangle;
            // A new brush is created and disposed on each paint.
            using ( SolidBrush brush = new SolidBrush(PainterColor) )
            {
                e.Graphics.FillRectangle( brush, r );
            }
        }

        #endregion  // Public Methods

        #region Protected Methods

        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }
      
        #endregion  // Protected Methods
    }
}
