/*
 * Stacks child panels vertically and keeps this container's height equal to the lowest child's
 * bottom edge. appendPanel places each new panel under the current lowest child. It also hooks
 * three handlers: click, size change, and, for exact BridaTixCollapsibleView instances, an
 * animation delegate. When such a view raises that delegate, animate resizes it to the requested
 * frame height, either in one jump or in 24-pixel steps. Every other child at or below the view's
 * top moves by the same amount, and the container height is then recomputed. Index-based helpers
 * expand or toggle panes by their position in Controls.
 */
using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValvoNix
{
  public class BridaTixCollapsiblePanesView : System.Windows.Forms.Panel
  {
    /// <summary>
    /// Never assigned in this class; disposeComponents only disposes it when it is non-null.
    /// </summary>
    private System.ComponentModel.Container components;

    public BridaTixCollapsiblePanesView()
    {
      InitializeCustomComponent();
    }

    /// <summary>
    /// Places the panel directly under the current lowest child and grows this container to the new
    /// bottom. Example: a first pane 100 high goes to (0,0) and Height becomes 100. A second pane
    /// 50 high then goes to Y=100 and Height becomes 150.
    /// </summary>
    public void  appendPanel(Panel panel)
    {
      Rectangle panelBounds = panel.Bounds;

      Size tempSize;

      if(Controls.Count == 0)
      {
        Controls.Add(panel);
        Point panelPos = new Point(0,0);
        panel.Location = panelPos;
        Height = panel.Height;
      }
      else
      {
        // newRect keeps the lowest child's X, so each appended pane lines up with that child
        // rather than with X=0.
        Rectangle newRect = bottomSubview().Bounds;
        newRect.Y += newRect.Height;
        tempSize = panel.Size;
        newRect.Size = tempSize;
        Controls.Add(panel);
        Point panelPos = newRect.Location;
        panel.Location = panelPos;
        Height = newRect.Top + newRect.Height;
      }


      // The type is compared by exact name, so a subclass of BridaTixCollapsibleView is stacked
      // but never gets the animation handler hooked up.
      if(panel.GetType() == Type.GetType("ValvoNix.BridaTixCollapsibleView"))
      {
          ((BridaTixCollapsibleView)panel).AnimationDelegate += new BridaTixCollapsibleView.BridaTixCollapsibleViewAnimationHandler (animate);
      }
      // Child clicks are re-raised as this container's Click through subview_click.
      panel.Click += new System.EventHandler(subview_click);
      //update size of this container once pane size has changed
      panel.SizeChanged += new System.EventHandler(paneSizeChanged);
    }

    /// <summary>
    /// Only a form holding exactly one control, and that control being exactly a
    /// BridaTixCollapsibleView, is accepted; anything else returns null and nothing is added.
    /// </summary>
    public Panel appendCollapsibleViewFromForm(Form form, bool isCollapsible)
    {
      Panel returnVal = null;

      Control.ControlCollection childControls = form.Controls;
      if(childControls.Count != 1)
      {
        return returnVal;
      }

      Control thisControl = childControls[0];
      if(thisControl.GetType() == Type.GetType("ValvoNix.BridaTixCollapsibleView"))
      {
        ((BridaTixCollapsibleView)thisControl).IsCollapsible = isCollapsible;
        appendPanel((BridaTixCollapsibleView)thisControl);
        returnVal = (Panel)thisControl;
      }

      return returnVal;
    }

    public Panel appendCollapsibleViewFromForm(Form form)
    {
      return (appendCollapsibleViewFromForm(form, true));
    }

    public void  expandAndScrollIntoViewPaneAtIndex(int index)
    {
      // Out-of-range indexes are ignored; the cast throws if the pane at that index is not a
      // BridaTixCollapsibleView.
      if(index >= 0 && index < Controls.Count)
      {
          BridaTixCollapsibleView pane = (BridaTixCollapsibleView) (Controls[index]);
          if(pane != null)
          {
            // Expanded is only set while it is false, so an already expanded pane is left as it
            // is.
            if(!pane.Expanded)
            {
              pane.Expanded = true;
            }
          }
      }
    }

    /// <summary>
    /// Uses the same range guard and cast as expandAndScrollIntoViewPaneAtIndex, then hands the
    /// state switch to the pane's toggleState.
    /// </summary>
    public void  togglePaneAtIndex(int index)
    {
      if((index >= 0) && (index < Controls.Count))
      {
          BridaTixCollapsibleView pane = (BridaTixCollapsibleView) (Controls[index]);
          if(pane != null)
          {
            pane.toggleState();
          }
      }
    }

    /// <summary>
    /// appendPanel hooks this handler into each BridaTixCollapsibleView's AnimationDelegate.
    /// ViewExpanded false shrinks the sender to the height of e.NewFrame, and true grows it; only
    /// the frame's Height is used. Afterwards the container height is reset to the lowest child's
    /// bottom, and the result is always true.
    /// </summary>
    public bool animate (System.Object sender, BridaTixCollapsibleView.BridaTixCollapsibleViewEventArgs e)
    {

      if(e.ViewExpanded == false)
      {
        collapseView((BridaTixCollapsibleView)sender, e.NewFrame);
      }
      else
      {
        expandView((BridaTixCollapsibleView)sender, e.NewFrame);
      }

      Control lastSubview = bottomSubview();
      Point tempPoint = lastSubview.Location;
      Height = lastSubview.Height + tempPoint.Y;

      return true;
    }

    /// <summary>
    /// The test matches index &lt; numberOfPanes; the cast throws if that child is not a Panel.
    /// </summary>
    public Panel  collapsibleViewAtIndex(int index)
    {
      if(index >= 0 && index <= numberOfPanes-1)
      {
        return (Panel) (Controls[index]);
      }
      return null;
    }

    /// <summary>
    /// Re-syncs Height with the lowest child and repaints at once. It needs at least one child,
    /// since bottomSubview returns null when there are none.
    /// </summary>
    public void  adjustSize()
    {
      Control lastSubview = bottomSubview();
      Point tempPoint = lastSubview.Location;
      Height = lastSubview.Height + tempPoint.Y;
      Invalidate();
      Update();
    }

    public int  numberOfPanes
    {
      get
      {
        return (Controls.Count);
      }
    }

    private void disposeComponents()
    {
      if(components != null)
      {
        components.Dispose();
      }
    }

    /// <summary>
    /// Not calling the base keeps this control from raising its MouseWheel event.
    /// </summary>
    protected override void OnMouseWheel(MouseEventArgs e)
    {
    }

    /// <summary>
    /// Picks the child with the largest Bottom, the first one on a tie, even a Bottom of 0; with no
    /// children the result is null.
    /// </summary>
    private Control bottomSubview()
    {
      Control bottomView = null;
      Control pane;
      // Starting at float.MinValue lets the first child win even when its Bottom is negative.
      float maxBottom = float.MinValue;

      Control.ControlCollection controls = Controls;
      int count = controls.Count;
      for (int i = 0; i < count; i++)
      {
        pane = controls[i];
        if((float)(pane.Bottom) > maxBottom)
        {
          bottomView = pane;
          maxBottom = pane.Bottom;
        }
      }

      return bottomView;
    }

    /// <summary>
    /// Shrinks view to newFrame.Height and pulls every other child whose top is at or below view's
    /// top up by the same amount, so the stack keeps no gap.
    /// </summary>
    private void  collapseView(BridaTixCollapsibleView view, Rectangle newFrame)
    {
      int widgetHeight = newFrame.Height;

      Control.ControlCollection controlArray = Controls;
      int controlCount = controlArray.Count;
      Control pane;
      int animationStepValue = 0;

      Point controlLocation;
      Point viewLocation;
      Point updatedLocationPoint;
      Point currentLocationPoint;
      Point storedLocation;
      Point updatedControlLocation;

      // An ExpandAnimationSpeed of zero means one jump to the target height. heightChange turns
      // negative if the frame is taller than the view, and the panes then move down instead.
      if((int) view.ExpandAnimationSpeed == 0)
      {
        int heightChange = view.Height - widgetHeight;
        view.Height = widgetHeight;
        for (int m = 0; m < controlCount; m++)
        {
          pane = controlArray[m];
          if(pane != view)
          {
            controlLocation = pane.Location;
            viewLocation = view.Location;
            if(controlLocation.Y >= viewLocation.Y)
            {
              storedLocation = pane.Location;
              currentLocationPoint = pane.Location;
              updatedControlLocation = new Point(currentLocationPoint.X, (storedLocation.Y) - heightChange);
              pane.Location = updatedControlLocation;
            }
          }
        }
      }
      else
      {
        // Steps are 24 pixels, with the last step cut to land exactly on the target: 100 down to
        // 30 goes 76, 52, then a step of 22 to 30. Each step repaints synchronously and then
        // sleeps AnimationStepDelay milliseconds on the calling thread, so the UI stays busy until
        // the animation ends.
        while (view.Height > widgetHeight)
        {
          if(view.Height - 24 < widgetHeight)
          {
            animationStepValue = view.Height - widgetHeight;
          }
          else
          {
            animationStepValue = 24;
          }
          view.Height = view.Height - animationStepValue;

          for (int m = 0; m < controlCount; m++)
          {
            pane = controlArray[m];
            if(pane != view)
            {
              controlLocation = pane.Location;
              viewLocation = view.Location;
              // Children sharing the view's top are moved as well as those below it; children
              // above it stay put.
              if(controlLocation.Y >= viewLocation.Y)
              {
                storedLocation = pane.Location;
                updatedLocationPoint = pane.Location;
                updatedControlLocation = new Point(updatedLocationPoint.X, (storedLocation.Y) - (animationStepValue));
                pane.Location = updatedControlLocation;
              }
            }
          }

          Invalidate();
          Update();
          System.Threading.Thread.Sleep(view.AnimationStepDelay);
        }

      }
    }

    /// <summary>
    /// Mirrors collapseView: grows view to newFrame.Height and pushes every other child at or below
    /// its top down by the same amount.
    /// </summary>
    private void  expandView(BridaTixCollapsibleView view, Rectangle newFrame)
    {
      int widgetHeight = newFrame.Height;

      Control.ControlCollection controlArray = Controls;
      int controlCount = controlArray.Count;
      Control pane;
      int animationStepValue = 0;

      Point controlLocation;
      Point viewLocation;
      Point currentLocationPoint;
      Point storedLocation;
      Point updatedControlLocation;

      if((int) view.ExpandAnimationSpeed == 0)
      {
        int heightChange = widgetHeight - view.Height;
        view.Height = widgetHeight;
        for (int m = 0; m < controlCount; m++)
        {
          pane = controlArray[m];
          if(pane != view)
          {
            controlLocation = pane.Location;
            viewLocation = view.Location;
            if(controlLocation.Y >= viewLocation.Y)
            {
              storedLocation = pane.Location;
              currentLocationPoint = pane.Location;
              updatedControlLocation = new Point(currentLocationPoint.X, (storedLocation.Y) + heightChange);
              pane.Location = updatedControlLocation;
            }
          }
        }
      }
      else
      {
        // Example: 30 up to 100 goes 54, 78, then a step of 22 to 100. A view already at least as
        // tall as the target is left unchanged.
        while (view.Height < widgetHeight)
        {
          if ((view.Height + 24) > widgetHeight)
          {
            animationStepValue = widgetHeight - view.Height;
          }
          else
          {
            animationStepValue = 24;
          }
          view.Height = view.Height + animationStepValue;

          for (int m = 0; m < controlCount; m++)
          {
            pane = controlArray[m];
            if(pane != view)
            {
              controlLocation = pane.Location;
              viewLocation = view.Location;
              if(controlLocation.Y >= viewLocation.Y)
              {
                storedLocation = pane.Location;
                currentLocationPoint = pane.Location;
                updatedControlLocation = new Point(currentLocationPoint.X, (storedLocation.Y) + (animationStepValue));
                pane.Location = updatedControlLocation;
              }
            }
          }

          Invalidate();
          Update();
          System.Threading.Thread.Sleep(view.AnimationStepDelay);
        }
      }
    }

    /// <summary>
    /// Re-raises a child's click as this container's Click, passing the child's EventArgs along.
    /// </summary>
    private void subview_click(System.Object sender, System.EventArgs e)
    {
      OnClick(e);
    }

    /// <summary>
    /// Keeps the container height equal to the lowest pane bottom whenever any pane, of any panel
    /// type, is resized.
    /// </summary>
    private void paneSizeChanged(System.Object sender, System.EventArgs e)
    {
      Panel cachedPane = (Panel) (sender);
      //recalculate size of panel
      Control lastSubview = bottomSubview();
      Point tempPoint = lastSubview.Location;
      Height = lastSubview.Height + tempPoint.Y;
    }

    private void InitializeComponent()
    {
    }

    private void InitializeCustomComponent()
    {
      // These three styles together route painting through an off-screen buffer, which keeps the
      // repeated Invalidate and Update calls during animation from flickering.
      SetStyle (ControlStyles.DoubleBuffer, true);
      SetStyle (ControlStyles.UserPaint, true);
      SetStyle (ControlStyles.AllPaintingInWmPaint, true);
    }

    /// <summary>
    /// Managed components are released only when disposing is true, and base.Dispose runs in
    /// finally even if that release throws.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        try
        {
          disposeComponents();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
