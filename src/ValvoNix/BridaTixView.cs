/*
 * Turns a designer-laid Panel into this double-buffered, user-painted panel. It copies the mold's
 * location, size, anchor and colors, moves every child of the mold into this panel, and then swaps
 * this panel into the mold's place in its parent.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ValvoNix {
	/// <summary>
	/// Summary description for BridaTixView.
	/// </summary>
	public class BridaTixView : System.Windows.Forms.Panel {

		private System.ComponentModel.Container components;

		public BridaTixView ( Panel moldFrom ) : base() {
			InitializeCustomComponent();
			
			// copy properties
			this.Location = moldFrom.Location;
			this.Size = moldFrom.Size;
			this.Anchor = moldFrom.Anchor;
			this.BackColor = moldFrom.BackColor;
			this.ForeColor = moldFrom.ForeColor;
			
			// transfer subviews
			Control.ControlCollection cc = moldFrom.Controls;
			Control c;
			// Adding a child to this panel takes it out of the mold, so walking from the last
			// index down to 0 keeps the remaining indexes valid; for 3 children it takes indexes
			// 2, 1 and 0.
			int idx = cc.Count;
			if (idx > 0)
			{
				do {
					int nidx = idx - 1;
					c = cc[nidx];
					this.Controls.Add (c);
					idx = nidx;
				} while (idx > 0);
			}
			cc.Clear ();
			
			// replace reference
			Control parent = moldFrom.Parent;
			// The mold must have a parent, and the swap runs only after the children have been
			// moved.
			parent.Controls.Remove (moldFrom);
			parent.Controls.Add (this);
			
		}
		
		public BridaTixView() : base()
		{
			InitializeCustomComponent();
		}

		private void disposeComponents() {
			if( components != null ) {
				components.Dispose();
			}
		}
		
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
			base.OnPaint (e);
		}

		private void InitializeComponent() {
		}
		
		private void InitializeCustomComponent() {
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
		}
		
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				try {
					disposeComponents();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
	}
}
