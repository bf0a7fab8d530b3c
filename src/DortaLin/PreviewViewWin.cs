using System.Windows.Forms;

namespace DortaLin
{
	/// <summary>
	/// Wrapper-control to add support for double-buffered drawing to the standard panel.
	/// </summary>
	public class PreviewViewWin : Panel
    {
		public PreviewViewWin(): base()
		{                        
			// Double buffering avoids flicker while the preview is redrawn.
			DoubleBuffered = true;
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void 
            Dispose( bool disposing )
        {
            if(disposing) {
                base.Dispose(true);
            }
            else {
				base.Dispose(false);
			}
		}
	}
}
