/*
 * An abstract painter that holds a color and declares a paint-handler-shaped draw method for
 * subclasses to implement. It uses the standard dispose pattern, in which Dispose() calls the
 * virtual Dispose(bool) with true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoNix
{
    public abstract class BridaTixPainter : IDisposable
    {
        #region Member Fields

        private Color painterColor;

        #endregion  // Member Fields

        #region Constructors and Destructors

        protected BridaTixPainter ( Color painterColor )
        {
            this.painterColor = painterColor;
        }
        
        #endregion Constructors and Destructors

        #region Public Methods

        public Color PainterColor
        {
            get { return painterColor; }
            set { painterColor = value; }
        }

        public abstract void draw ( object sender, PaintEventArgs e );

        public void Dispose ()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        #endregion // Public Methods

        #region Protected Methods

        /// <summary>
        /// Subclasses override this to release their resources when disposing is true, then call
        /// base.
        /// </summary>
        protected virtual void Dispose ( bool disposing )
        {
            if ( disposing ) {}
        }

        #endregion  // Protected Methods
    }
}
