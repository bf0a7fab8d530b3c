using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoNix
{
    /// <summary>
    /// Pane with a header that stays visible; a click on the header (or on the disclosure triangle
    /// in it) collapses the pane to the header's height or expands it back to the height it had.
    /// </summary>
    public class BridaTixCollapsibleView : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Called before the pane changes its height; returning true means the handler has
        /// resized the pane itself.
        /// </summary>
        public delegate bool BridaTixCollapsibleViewAnimationHandler(Object sender, BridaTixCollapsibleViewEventArgs e);

        public class BridaTixCollapsibleViewEventArgs : EventArgs
        {
            private bool _viewExpanded;
            private Rectangle _newFrame;

            public BridaTixCollapsibleViewEventArgs(bool viewExpanded, Rectangle newFrame)
            {
                _viewExpanded = viewExpanded;
                _newFrame = newFrame;
            }

            /// <summary>
            /// The state the pane is going to.
            /// </summary>
            public bool ViewExpanded
            {
                get{ return _viewExpanded;}
            }

            /// <summary>
            /// The pane's bounds once the change is done.
            /// </summary>
            public Rectangle NewFrame
            {
                get{ return _newFrame;}
            }
        }

        public event BridaTixCollapsibleViewAnimationHandler AnimationDelegate;

        private BridaTixCollapsibleHeaderView _header;
        private bool _expanded;
        private bool _isCollapsible;
        private AnimationSpeed _expandAnimationSpeed;
        private int _expandedHeight;
        private Control _topSubview;
        private Control _middleSubview;
        private Control _bottomSubview;

        public BridaTixCollapsibleView()
        {
            _header = null;
            _expanded = true;
            _isCollapsible = true;
            _expandAnimationSpeed = AnimationSpeed.NoAnimation;
        }

        /// <summary>
        /// Clicks on the header toggle the pane; the header must also be added to Controls to show.
        /// </summary>
        public BridaTixCollapsibleHeaderView Header
        {
            get{ return _header;}
            set
            {
                if (_header != null)
                    _header.Click -= new EventHandler(this.headerClicked);
                _header = value;
                if (_header != null)
                    _header.Click += new EventHandler(this.headerClicked);
            }
        }

        /// <summary>
        /// Routed to the header, so it reads as empty and ignores writes until a header is set.
        /// </summary>
        public string Title
        {
            get
            {
                if (_header == null)
                    return String.Empty;
                else
                    return _header.Title;
            }
            set
            {
                if (_header != null)
                    _header.Title = value;
            }
        }

        /// <summary>
        /// Collapsing keeps the current height for the next expand; the header is needed then, for
        /// its height is the collapsed one.
        /// </summary>
        public bool Expanded
        {
            get{ return _expanded;}
            set
            {
                if (value == _expanded)
                    return;

                Rectangle newFrame = Bounds;
                if (value)
                    newFrame.Height = _expandedHeight;
                else
                {
                    _expandedHeight = Height;
                    newFrame.Height = _header.Height;
                }
                _expanded = value;

                // With no handler, or none that resized the pane, the height changes in one step.
                bool animated = false;
                if (AnimationDelegate != null)
                    animated = AnimationDelegate(this, new BridaTixCollapsibleViewEventArgs(value, newFrame));
                if (!animated)
                    Height = newFrame.Height;

                if (_header != null)
                    _header.collapsibleViewStateChanged(this);
            }
        }

        /// <summary>
        /// When false, toggleState leaves the pane as it is; setting Expanded still works.
        /// </summary>
        public bool IsCollapsible
        {
            get{ return _isCollapsible;}
            set{ _isCollapsible = value;}
        }

        public AnimationSpeed ExpandAnimationSpeed
        {
            get{ return _expandAnimationSpeed;}
            set{ _expandAnimationSpeed = value;}
        }

        /// <summary>
        /// Milliseconds between animation steps, 5 per speed value: Low (3) waits 15, High (1) 5.
        /// </summary>
        public int AnimationStepDelay
        {
            get{ return (int)_expandAnimationSpeed * 5;}
        }

        public Control TopSubview
        {
            get{ return _topSubview;}
            set{ _topSubview = value;}
        }

        public Control MiddleSubview
        {
            get{ return _middleSubview;}
            set{ _middleSubview = value;}
        }

        public Control BottomSubview
        {
            get{ return _bottomSubview;}
            set{ _bottomSubview = value;}
        }

        public void toggleState()
        {
            if (_isCollapsible)
                Expanded = !_expanded;
        }

        private void headerClicked(object sender, System.EventArgs e)
        {
            toggleState();
        }
    }
}
