/*
 * A panel that hosts one content control and scrolls it vertically with a custom scroll bar along
 * its right edge. Assigning contentView wires size, wheel and click handlers to the content and
 * sets the scroll range from how much taller the content is than the panel's inner height, which
 * is the panel height minus a 1-pixel border at top and bottom. When the scroll bar's value
 * changes, every child except the scroll bar shifts up by the change, so _vValue must always hold
 * the last value applied. Resizing the panel re-lays the bar and recomputes the range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoNix
{
	/// <summary>
	/// Summary description for BridaTixScrollView.
	/// </summary>
	public class BridaTixScrollView : Panel
	{
		BridaTixVScrollBar _vScrollBar;
		BridaTixHScrollBar _hScrollBar;
		/// <summary>
		/// Last scroll bar value already applied to the children's positions; scrollVertical moves
		/// them by the difference from it.
		/// </summary>
		int _vValue;
		int _hValue;
		/// <summary>
		/// Control being scrolled, placed at (1,1) inside the 1-pixel border.
		/// </summary>
		Control _contentView;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Takes the place of an existing control in its parent, copying its location, size and
		/// anchor, so the control is expected to have a parent.
		/// </summary>
		public BridaTixScrollView(Control control):this()
		{
			// replace control with this view
			Control parent = control.Parent;
			parent.Controls.Remove(control);
			parent.Controls.Add(this);
			this.Location = control.Location;
			this.Size = control.Size;
			this.Anchor = control.Anchor;

		}
		/// <summary>
		/// Width and Height here are the panel's values at construction; OnSizeChanged re-lays the
		/// bar once the real size is set.
		/// </summary>
		public BridaTixScrollView()
		{			
			// create the scrollbars
			_vScrollBar = new BridaTixVScrollBar();
			int scrollbarWidth = _vScrollBar.Width;
			_vScrollBar.LargeChange = Height-2;
			_vScrollBar.Location = new Point(Width-scrollbarWidth-1,1);
			// The range starts at zero, so there is nothing to scroll until content is assigned.
			_vScrollBar.Maximum = 0;
			_vScrollBar.Minimum=0;
			_vScrollBar.Name = "vScrollBar";
			_vScrollBar.Size = new Size(15,Height-2);
			_vScrollBar.SmallChange = 1;
			_vScrollBar.ThumbPosition =0;
			_vScrollBar.Value = _vValue;
			Controls.Add(_vScrollBar);

			_vScrollBar.ValueChanged += new EventHandler(scrollVertical);
			
			_vValue = 0;
			_hValue = 0;
			_contentView = null;
		}

		#region misc
		public int VerticalMaximum
		{
			get
			{
				return (_vScrollBar != null ? _vScrollBar.Maximum : 0);
			}
			set
			{
				if (_vScrollBar != null)
				{
					_vScrollBar.Maximum = value;
				}
			}
		}
		public int VerticalMinimum
		{
			get
			{
				return (_vScrollBar != null ? _vScrollBar.Minimum : 0);
			}
			set
			{
				if (_vScrollBar != null)
				{
					_vScrollBar.Minimum = value;
				}
			}
		}
		public Control contentView
		{
			get
			{
				return _contentView;
			}
			set
			{
				// Assigning the same control again does nothing, so its handlers are not attached
				// twice.
				if (value != _contentView)
				{
					if (_contentView != null)
					{
						this.Controls.Remove(_contentView);
						_contentView.SizeChanged -= new EventHandler(contentSizeChanged);
						_contentView.MouseWheel -= new MouseEventHandler(contentView_mouseWheel);
						_contentView.Click -= new EventHandler(contentView_click);
					}
					_contentView = value;
					
					// The handlers move from the previous content to the new one; null leaves the
					// view empty.
					if (_contentView != null)
					{
						_contentView.SizeChanged += new EventHandler(contentSizeChanged);
						_contentView.MouseWheel += new MouseEventHandler(contentView_mouseWheel);
						_contentView.Click += new EventHandler(contentView_click);
						_contentView.Location = new Point(1,1);
						this.Controls.Add(_contentView);

						adjustScrollbars();
					}
					Invalidate();
					Update();		
				}
			}
		}

		void disposeComponents()
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		#endregion
		protected override void OnSizeChanged(EventArgs e)
		{
			int scrollbarWidth = _vScrollBar.Width;
			_vScrollBar.Location = new Point(Width-scrollbarWidth-1,1);
			_vScrollBar.Height = Height-2;
			// LargeChange equals the inner height, so a page step moves by one visible area.
			_vScrollBar.LargeChange = Height-2;	
			// The scroll range follows the new inner height.
			if (_contentView != null)
				adjustScrollbars();
			base.OnSizeChanged(e);
		}
		protected override void OnLocationChanged(EventArgs e)
		{
			int scrollbarWidth = _vScrollBar.Width;
			_vScrollBar.Location = new Point(Width-scrollbarWidth-1,1);
		}
		protected override void OnScroll(ScrollEventArgs e)
		{

		}

		protected virtual void Scroll(object sender, ScrollEventArgs e)
		{

		}
		protected override void OnMouseWheel(MouseEventArgs e)
		{	

			// The wheel delta is scaled by SmallChange; with SmallChange 1, one upward notch of
			// 120 lowers the value by 120.
			_vScrollBar.Value = _vScrollBar.Value-e.Delta*_vScrollBar.SmallChange;
		}
		#region Events

		void scrollVertical(object sender, EventArgs e)
		{
			BridaTixVScrollBar sb = (BridaTixVScrollBar)sender;

			int newV = sb.Value;

			// For example, moving from 0 to 30 gives a dif of 30, so content at y=1 moves to
			// y=-29.
			int dif = newV-_vValue;

			ControlCollection controls = Controls;
			int count = controls.Count;
			for (int i=0; i<count; ++i)
			{
				Control control = controls[i];
				if (control != _vScrollBar)
				{
					control.Location = new Point(control.Location.X,control.Location.Y - dif);
				}
			}
			_vValue = newV;

			Invalidate();
			Update();
		}

		void contentSizeChanged(object sender, EventArgs e)
		{
			if (sender == _contentView)
			{				
				adjustScrollbars();		
			}
		}
		void contentView_mouseWheel(object sender, MouseEventArgs e)
		{
		}
		void contentView_click(object sender, EventArgs e)
		{
			// Gives the panel focus when the content is clicked.
			Focus();
		}
		#endregion
		#region Layout
		void adjustScrollbars()
		{
			// Overflow is the content height minus the inner height: content 500 pixels tall in a
			// 202-pixel panel gives 500-200=300, the maximum scroll value.
			int contentHeight = _contentView.Height-(ClientRectangle.Height-2);

			if ( contentHeight < 0)
			{
				// When the content fits, the range drops to zero and the scroll bar and the content
				// go back to the top so that no old offset is left behind.
				contentHeight = 0;
				_vScrollBar.Value = 0;
				_contentView.Location = new Point(1,1); // for safety
			}

			VerticalMaximum = contentHeight;

			Invalidate();
			Update();
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion

		#region others

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; base.Dispose handles the child
			// controls.
			if ( disposing )
			{
				disposeComponents();
			}
			base.Dispose( disposing );
		}
		#endregion

		#endregion
	}
}
