/*
 * Stacks panels vertically. Each new pane is placed under the child with the greatest Bottom, and
 * this panel's Height is kept equal to that child's bottom edge. A pane whose exact type is
 * BridaTixCollapsibleView has animate attached to its AnimationDelegate. animate changes the
 * sender's height to the event's NewFrame height, either at once or in steps of at most 24 pixels.
 * Every other child at or below the sender's top moves by the same amount. Steps repaint
 * synchronously and sleep between them, so the animation blocks the calling thread until it
 * finishes. Child clicks are raised again as this panel's Click.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace ValvoNix {
	public class BridaTixCollapsiblePanesView : Panel {
		private System.ComponentModel.Container components;
		
		public BridaTixCollapsiblePanesView ()
		{
			InitializeCustomComponent();
		}
		
		public void appendPanel (Panel panel)
		{
			Rectangle paneFrame = panel.Bounds; // this should be set from designer
			if (this.Controls.Count == 0)
			{
				// first pane
				this.Controls.Add (panel);
				// The first pane sits at the origin, and this panel takes its height.
				Point panelOrigin = new Point (0, 0);
				panel.Location = panelOrigin;
				this.Height = panel.Height;
			} else {
				// panes that follow
				Control pane = bottomSubview();
				paneFrame = pane.Bounds;
				paneFrame.Y = paneFrame.Y + paneFrame.Height;
				Size s = panel.Size;
				paneFrame.Size = s;
				
				this.Controls.Add (panel);
				
				Point origin = paneFrame.Location;
				panel.Location = origin;
				this.Height = paneFrame.Top + paneFrame.Height;             
			}
			// The exact type is compared, so a subclass of BridaTixCollapsibleView gets no
			// animation handler.
			if (panel.GetType() == Type.GetType("ValvoNix.BridaTixCollapsibleView"))
			{
				// it's an pane view, so we'll want to respond to 
				// requests to expand/collapse
				((BridaTixCollapsibleView)panel).AnimationDelegate += new BridaTixCollapsibleView.BridaTixCollapsibleViewAnimationHandler(this.animate);
			}
			// These handlers are added on each call, so appending the same panel twice subscribes
			// it twice.
			panel.Click += new EventHandler(subview_click);
			panel.SizeChanged += new EventHandler(paneSizeChanged);
		}
		
		public Panel appendCollapsibleViewFromForm (Form form, bool isCollapsible)
		{
			// Returns null unless the form holds exactly one control whose exact type is
			// BridaTixCollapsibleView; on success that control moves out of the form into this
			// panel.
			if (form.Controls.Count != 1)
			return null;
			
			// pull single control out of form, and make sure
			// it's a Collapsible view...
			Control.ControlCollection formSubViews = form.Controls;
			Control embeddedView = formSubViews[0];
			
			embeddedView.GetType().ToString();
			
			if (embeddedView.GetType() == Type.GetType("ValvoNix.BridaTixCollapsibleView")) 
			{
				((BridaTixCollapsibleView)embeddedView).IsCollapsible = isCollapsible;
				appendPanel ((BridaTixCollapsibleView)embeddedView);
				return (Panel) (embeddedView);
			}
			else 
			{ 
				return (Panel) null; 
			}
		}
		
		public Panel appendCollapsibleViewFromForm (Form form)
		{
			return appendCollapsibleViewFromForm (form, true);
		}
		
		public void expandAndScrollIntoViewPaneAtIndex (int index)
		{
			Control.ControlCollection paneViews = this.Controls;
			// Indexes outside 0 to Count-1 do nothing, and Expanded is set only when the pane is
			// not already expanded.
			if ((index >= 0) && (index < paneViews.Count))
			{
				// The cast throws for a child that is not a BridaTixCollapsibleView, so the null
				// check below never catches a wrong type.
				BridaTixCollapsibleView subview = (BridaTixCollapsibleView)(paneViews [index]);
				if ((subview != null) && (!subview.Expanded)) 
				{
					subview.Expanded = true;
				}
			}
		}
		
		public void togglePaneAtIndex (int index)
		{
			Control.ControlCollection paneViews = this.Controls;
			if ((index >= 0) && (index < paneViews.Count))
			{
				BridaTixCollapsibleView subview = (BridaTixCollapsibleView)(paneViews [index]);
				if (subview != null)
				{
					subview.toggleState();
				}
			}
		}
		
		public bool animate (object sender, BridaTixCollapsibleView.BridaTixCollapsibleViewEventArgs e)
		{
			// When e.ViewExpanded is false, the sender goes through collapseView, otherwise
			// through expandView; Height is then refitted to the lowest child, and true is always
			// returned.
			bool expanding = ! (e.ViewExpanded);
			Rectangle newFrame = e.NewFrame;
			
			if (expanding)
			collapseView ((BridaTixCollapsibleView)sender, newFrame); 
			else
			expandView ((BridaTixCollapsibleView)sender, newFrame);
			
			Control subview = bottomSubview();
			Point origin = subview.Location;
			this.Height = subview.Height + origin.Y;
			
			return true;
		}
		
		public Panel collapsibleViewAtIndex (int index)
		{
			// Gives the child at a valid index cast to Panel, or null for any index outside 0 to
			// numberOfPanes-1.
			if ( (index >=0) && (index <= this.numberOfPanes - 1) )
			return (Panel)(Controls[index]);
			
			return null;
		}
		
		public void adjustSize()
		{	
			Control subview = bottomSubview();
			Point origin = subview.Location;
			this.Height = subview.Height + origin.Y;
			// Invalidate followed by Update forces the repaint to happen now instead of waiting
			// for the message loop.
			this.Invalidate();
			this.Update();
		}
		
		public int numberOfPanes {
			get {
				return this.Controls.Count;
			}
		}
		
		protected override void Dispose (bool baseDispose)
		{
			if (baseDispose)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				} finally
				{
					base.Dispose (true);
				}
			} else {
				base.Dispose (false);
			}
		}
		
		/// <summary>
		/// Not calling the base method means the MouseWheel event is never raised for this panel.
		/// </summary>
		protected override void OnMouseWheel (MouseEventArgs e)
		{
			// doing nothing
		}
		
		/// <summary>
		/// Returns the child with the greatest Bottom, even a Bottom of 0, or null when empty; for
		/// equal Bottoms the first in collection order wins.
		/// </summary>
		private Control bottomSubview ()
		{
			Control sub, maxBottom = null;
			Control.ControlCollection collection = this.Controls;
			// Starting at float.MinValue lets the first child win even when its Bottom is
			// negative.
			float maxBottomPosition = float.MinValue;
			int idx, count = collection.Count;
			for (idx = 0; idx < count; idx ++)
			{
				sub = (Control)(collection[idx]);
				if (((float)(sub.Bottom) > maxBottomPosition))
				{
					maxBottom = sub;
					maxBottomPosition = sub.Bottom;
				}
			}
			return maxBottom;
		}
		
		private void collapseView (BridaTixCollapsibleView view, Rectangle newFrame)
		{
			Control.ControlCollection collection = this.Controls;
			int idx, totalCount = collection.Count;
			// The target is the final height of the view; the immediate branch below shifts later
			// panes up by the height change.
			int targetDistance = newFrame.Height;
			
			// With speed Now, the view jumps straight to the target. For a change from 200 to 40,
			// every later pane moves up 160 in one pass.
			if (view.ExpandAnimationSpeed == BridaTixCollapsibleView.AnimationSpeed.Now)
			{
				int heightChange = view.Height - targetDistance;
				view.Height = targetDistance;
				for (idx = 0; idx < totalCount; idx ++)
				{
					Control subview = (Control)(collection[idx]);
					if ((subview != view) && (subview.Location.Y >= view.Location.Y))
					{
						Point o = new Point (subview.Location.X, subview.Location.Y - heightChange);
						subview.Location = o;
					}
				}
				return;
			}
			// For a height of 100 and a target of 40, the steps are 24, 24 and 12, giving 76, 52
			// and 40. If the view is already at or below the target, nothing changes. Only
			// children other than the view whose top is at or below the view's top are moved.
			if (view.Height > targetDistance)
			{
				// animate!!!
				do {
					int stepSize;
					// remove the step size from the target...
					if ((view.Height - 24) < targetDistance)
					stepSize = (view.Height - targetDistance);
					else
					stepSize = 24;
					
					view.Height = view.Height - stepSize;
					
					for (idx = 0; idx < totalCount; idx ++)
					{
						Control subview = (Control)(collection[idx]);
						if ((subview != view) && (subview.Location.Y >= view.Location.Y))
						{
							Point o = new Point (subview.Location.X, subview.Location.Y - stepSize);
							subview.Location = o;
						}
					}
					
					this.Invalidate();
					this.Update();
					
					// AnimationStepDelay is in milliseconds, and each step pauses this thread for
					// that long.
					Thread.Sleep (view.AnimationStepDelay);
				} while (view.Height > targetDistance);
			}
		}	
		
		private void expandView (BridaTixCollapsibleView view, Rectangle newFrame)
		{
			Control.ControlCollection collection = this.Controls;
			int idx, totalCount = collection.Count;
			int targetDistance = newFrame.Height;
			
			if (view.ExpandAnimationSpeed == BridaTixCollapsibleView.AnimationSpeed.Now)
			{
				int heightChange = targetDistance - view.Height;
				view.Height = targetDistance;
				for (idx = 0; idx < totalCount; idx ++)
				{
					Control subview = (Control)(collection[idx]);
					if ((subview != view) && (subview.Location.Y >= view.Location.Y))
					{
						Point o = new Point (subview.Location.X, subview.Location.Y + heightChange);
						subview.Location = o;
					}
				}
				return;
			}
			// Growing from 40 to 100 takes steps of 24, 24 and 12, giving 64, 88 and 100; a view
			// already at or above the target is left as it is.
			if (view.Height < targetDistance)
			{
				// animate!!!
				do {
					int stepSize;
					// add the step size to the target...
					if ((view.Height + 24) > targetDistance)
					stepSize = (targetDistance - view.Height);
					else
					stepSize = 24;
					
					view.Height = view.Height + stepSize;
					
					for (idx = 0; idx < totalCount; idx ++)
					{
						Control subview = (Control)(collection[idx]);
						if ((subview != view) && (subview.Location.Y >= view.Location.Y))
						{
							Point o = new Point (subview.Location.X, subview.Location.Y + stepSize);
							subview.Location = o;
						}
					}
					
					this.Invalidate();
					this.Update();
					
					Thread.Sleep (view.AnimationStepDelay);
				} while (view.Height < targetDistance);
			}
		}
		
		private void subview_click (object sender, EventArgs e) 
		{
			// just pass it along...
			this.OnClick(e);
		}
		
		/// <summary>
		/// Each height step set by collapseView or expandView fires this handler as well, so Height
		/// is refitted after every step.
		/// </summary>
		private void paneSizeChanged (object sender, EventArgs e)
		{
			// Any panel may change size.
			Panel eventView = (Panel)sender;
			
			Control lastSubview = bottomSubview();
			Point lastSubviewOrigin = lastSubview.Location;
			this.Height = lastSubview.Height + lastSubviewOrigin.Y;   
		}
		
		private void InitializeComponent()
		{
		}
		
		private void InitializeCustomComponent()
		{
			this.SetStyle (ControlStyles.DoubleBuffer, true);
			this.SetStyle (ControlStyles.UserPaint, true);
			this.SetStyle (ControlStyles.AllPaintingInWmPaint, true);
		}
	}
}
