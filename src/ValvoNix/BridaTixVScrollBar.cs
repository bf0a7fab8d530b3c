using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValvoNix
{
    /// <summary>
    /// A scrollbar control that replicates the standard NET scrollbar for use with the PictureBox control.
    ///			
    /// Properties are similar to the .NET scrollbar Value Minimum Maximum SmallChange LargeChange
    /// 
    /// ThumbPosition was also added for precise positioning independent from the Value property
    /// </summary>
    public class BridaTixVScrollBar : UserControl
    {
        /// <summary>
        /// Enums to keep track of which action(s) occur
        /// </summary>
        public enum ScrollBarAction
        {
            /// <summary>
            /// SmallIncrement: When the arrow to the right of the scrollbar is pressed, but not held down.
            /// </summary>
            SmallIncrement = 5,
            /// <summary>
            /// LargeIncrement: When the right-hand portion of the scrollbar is pressed, but not held down.
            /// </summary>
            LargeIncrement = 4,
            /// <summary>
            /// ThumbTrack is set while the thumb is dragged. Only OnMouseMove acts on it, and the
            /// timer ignores it.
            /// </summary>
            ThumbTrack = 3,
            /// <summary>
            /// LargeDecrement: When the left-hand portion of the scrollbar is pressed, but not held down.
            /// </summary>
            LargeDecrement = 2,
            /// <summary>
            /// SmallDecrement: When the arrow to the left of the scrollbar is pressed, but not held down.
            /// </summary>
            SmallDecrement = 1,
            /// <summary>
            /// None: Scrollbar is not doing anything
            /// </summary>
            None = 0
        } //mouse action enumeration
        /// <summary>
        /// Arrow directions
        /// </summary>
        public  enum ArrowDirections
        {
            Down = 3,
            Right = 2,
            Up = 1,
            Left = 0,
        } //arrow directions enumeration

        /// <summary>
        /// Starting with an empty delegate keeps ValueChanged non-null after handlers are removed,
        /// so OnValueChanged invokes it without a check.
        /// </summary>
        public event EventHandler ValueChanged = delegate{};

        protected int _minimum;
        protected int _maximum;
        protected int _value;

        protected int _lineSize;
        protected int _pageSize;
        protected int _thumbPosition;

        protected int _diffMouseDownThumbOffset;
        protected ScrollBarAction _scrollbarAction = ScrollBarAction.None;
        protected bool _scrollbarActionFlag = false;
        protected bool _thumbVisible = true;

        protected System.Windows.Forms.Timer _timer = null;
        protected int _mouseX;
        protected int _mouseY;

        protected Image _thumbTopLeftCap;
        protected Image _thumbFill;
        protected Image _thumbBottomRightCap;

        protected System.ComponentModel.Container components = null;

        public BridaTixVScrollBar()
        {
            InitializeComponent();
            loadImages();

            //Default values:
            _minimum = 0;
            _maximum = 100;
            _value = 0;
            _lineSize = 1;
            _pageSize = 50;
           
            _thumbPosition = 0;

            this.Width = 15;

        } 

        #region properties

        /// <summary>
        /// Minimum: Minimum value of scrollbar
        /// </summary>
        /// <remarks>This has not been error-checked.  You should set Value, Minimum and Maximum carefully.</remarks>
        public int Minimum
        {
            get
            {
                return this._minimum;
            }
            set
            {
                // Minimum is capped at the current Maximum, so raise Maximum first when moving the
                // whole range upward. For example, with Maximum 100, setting Minimum to 150 stores
                // 100. Neither range setter re-clamps Value or moves the thumb.
                int nMaximum = this._maximum; //Check whether new minimum is greater than maximum
                if(value > nMaximum)
                {
                    value = nMaximum;
                }//if
                this._minimum = value;
                this.Invalidate();
            }
        } //min

        /// <summary>
        /// Maximum:  Maximum value of scrollbar
        /// </summary>
        /// <remarks>This has not been error-checked.  You should set Value, Minimum and Maximum carefully.</remarks>
        public int Maximum
        {
            get
            {
                return this._maximum;
            }
            set
            {
                // Maximum is raised to at least Minimum, so lower Minimum first when moving the
                // range downward.
                int nMinimum = this._minimum; //Check whether new maximum is less than minimum
                if(value < nMinimum)
                {
                    value = nMinimum;
                }//if
                this._maximum = value;
                this.Invalidate();
            }
        } //max

        /// <summary>
        /// Gets or sets a numeric value that represents the current position of the scroll box on the scroll bar control
        /// </summary>
        /// <remarks>This has not been error-checked.  You should set Value, Minimum and Maximum carefully.</remarks>
        public int Value
        {
            get
            {
                return this._value;
            }
            set
            {
                int nMinimum = this._minimum; //Check whether new value is less than minimum
                if(value < nMinimum)
                {
                    value = nMinimum;
                }
                else
                {
                    int nMaximum = this._maximum; //Check whether new value is greater than maximum
                    if(value > nMaximum)
                    {
                        value = nMaximum;
                    }
                }//if

                // The thumb is synced before ValueChanged fires, so handlers already see the
                // matching ThumbPosition. Assigning the current value raises nothing.
                if(this._value != value)	//Make sure we don't fire this event unnecessarily.
                {
                    this._value = value;
                    this.SyncThumbPositionWithLogicalValue();
                    this.OnValueChanged(EventArgs.Empty);

                    this.Invalidate();
                }
            }
        } //value

        /// <summary>
        /// smallChange: value to increment by when the scrollbar is incremented/decremented by one
        /// notch.
        /// </summary>		
        public int SmallChange
        {
            get
            {
                return this._lineSize;
            }
            set
            {
                // Zero is accepted; only negative values throw.
                if(value < 0)
                    throw new ArgumentOutOfRangeException( "SmallChange", string.Format
                        ( "Value must be in range [0,{0}].", int.MaxValue ) );

                this._lineSize = value;
            }
        } //small

        /// <summary>
        /// largeChange: increment value set when the user selects an area of the scrollbar
        /// </summary>
        public int LargeChange
        {
            get
            {
                return this._pageSize;
            }
            set
            {
                if(value < 0)
                    throw new ArgumentOutOfRangeException( "LargeChange", string.Format
                        ( "Value must be in range [0,{0}].", int.MaxValue ) );

                this._pageSize = value;
            }
        } //large

        /// <summary>
        /// thumbPosition: The precise pixel location of the thumb
        /// </summary>
        /// <remarks>
        /// The thumb position is clamped to the range 0 thru PixelDomain.
        /// 
        /// Thumb position and Value are two different things.  For Value, the largest Value possible is Maximum - Minimum
        /// so if Maximum = 50 and Minimum = 20, then the same Value is 30.  This is not the case for thumb position,
        /// which instead is determined only by pixel constraints.  
        /// 
        /// To account for this, the thumbPosition setter method will also set the Value appropriate, in case any of the controls
        /// rely on the scrollbar value.
        /// </remarks>
        public int ThumbPosition
        {
            get
            {
                return this._thumbPosition;
            }
            set
            {	//####### Code attempts to resolve bounds errors
                // If the Value assignment below changes Value, the Value setter calls
                // SyncThumbPositionWithLogicalValue. That replaces this clamped pixel position
                // with one recomputed from Value, so a dragged thumb snaps to value steps. If
                // Value stays the same, the raw pixel position is kept.
                this._thumbPosition = value;
                int nThumbDomain = this.PixelDomain;
                if(value < 0)
                {
                    this._thumbPosition = 0;
                }//if
                if(value > nThumbDomain)
                {
                    this._thumbPosition = nThumbDomain;
                }//if

                //####### Sync Value positions
                double nLogicalDomain = (double)this._maximum - (double)this._minimum;
                if(nLogicalDomain > 0)
                {
                    // The pixel fraction is scaled by (Maximum - Minimum) and added to Minimum.
                    // Example: PixelDomain 200, thumb 50, range 0..100 gives Value 25, range
                    // 20..120 gives 45.
                    this.Value = this._minimum + (int)(((double)this._thumbPosition / (double)nThumbDomain) * nLogicalDomain);
                }
                else
                {
                    this.Value = this._minimum;
                }

            }
        } //thumbPosition



        #endregion //properties



        #region Events

        public void OnTimerTick(object sender, EventArgs e)
        {
            // 250 is the start delay StartTimer sets, so seeing it here marks the first tick;
            // after that, repeats run every 50 ms. Changing the start interval in StartTimer
            // without changing this test would keep the slow rate.
            if(this._timer.Interval == 250)	//we just came from the first elapse
            {
                this._timer.Interval = 50;
            }//if

            switch(this._scrollbarAction)
            {
                // The arrow cases do not test the pointer, because OnMouseMove disables the timer
                // while the pointer is off the arrow.
                case ScrollBarAction.SmallDecrement:
                    if(this._value != this._minimum)
                    {
                        this.SmallDecrement();
                    }//if
                    break;

                case ScrollBarAction.SmallIncrement:
                    if(this._value != this._maximum)
                    {
                        this.SmallIncrement();
                    }//if
                    break;

                case ScrollBarAction.LargeDecrement:
                    Rectangle nRectLargeDecrement = this.LargeDecrementRectangle;
                    // The page areas are rebuilt from the current thumb position on every tick.
                    // Repeated paging therefore stops once the thumb has moved under the stored
                    // pointer position.
                    if(nRectLargeDecrement.Contains(this._mouseX, this._mouseY) && this._value != this._minimum)
                    {
                        this.LargeDecrement();
                    }//if
                    break;

                case ScrollBarAction.LargeIncrement:
                    Rectangle nRectLargeIncrement = this.LargeIncrementRectangle;
                    if(nRectLargeIncrement.Contains(this._mouseX, this._mouseY) && this._value != this._maximum)
                    {
                        this.LargeIncrement();
                    }//if
                    break;
            }//switch
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if(disposing)
            {
                try
                {
                    if(components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose( disposing );
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            this.ValueChanged(this, e);
        } //event OnValueChanged

        /// <summary>
        /// Make sure thumb position (i.e. the pixel location of the thumb) is synced with the logical Minimum - Maximum Value range
        ///
        /// Value corresponds to Minimum thru Maximum
        /// 
        /// thumbPosition is 0 thru PixelDomain
        /// 
        /// </summary>
        protected void SyncThumbPositionWithLogicalValue()
        {
            double nLogRange = (double)this._maximum - (double)this._minimum;
            if(nLogRange > 0)
            {
                // Inverse of the ThumbPosition setter, from Minimum. Example: PixelDomain 200,
                // Value 25, range 0..100 gives 50. PixelDomain only uses the thumb height, which
                // does not depend on _thumbPosition, so reading it before this assignment gives
                // the same result.
                this._thumbPosition = (int)((double)this.PixelDomain * ((double)(this._value - this._minimum) / nLogRange));
            }
            else
            {
                this._thumbPosition = 0;
            }

            this.Invalidate();
        }//SyncThumbPositionWithLogicalValue


        #endregion //Events


        #region Methods

        /// <summary>
        /// Small increments the value according to SmallChange and updates the thumb position
        /// </summary>
        protected void SmallIncrement()
        {
            int newValue = this._lineSize + this._value;
            
            int nMax = this._maximum;
            if(newValue > nMax)
            {
                newValue = nMax;
            }//if

            // This explicit sync still recomputes the thumb when Value is already at the limit and
            // the setter skips its own sync.
            this.Value = newValue;
            this.SyncThumbPositionWithLogicalValue();
        } //SmallIncrement

        /// <summary>
        /// Small decrements the scrollbar value according to SmallChange and updates the thumb position
        /// </summary>
        protected void SmallDecrement()
        {
            int newValue = this._value - this._lineSize;

            int nMin = this._minimum;
            if(newValue < nMin)
            {
                newValue = nMin;
            }//if

            this.Value = newValue;
            this.SyncThumbPositionWithLogicalValue();
        } //SmallDecrement

        /// <summary>
        /// Large increments the scrollbar value according to LargeChange and updates the thumb position
        /// </summary>
        protected void LargeIncrement()
        {
            int newValue = this._pageSize + this._value;

            int nMax = this._maximum;
            if(newValue > nMax)
            {
                newValue = nMax;
            }//if

            this.Value = newValue;
            this.SyncThumbPositionWithLogicalValue();
        } //LargeIncrement

        /// <summary>
        /// Large decrements the scrollbar value according to LargeChange and updates the thumb position
        /// </summary>
        protected void LargeDecrement()
        {
            int newValue = this._value - this._pageSize;

            int nMin = this._minimum;
            if(newValue < nMin)
            {
                newValue = nMin;
            }//if

            this.Value = newValue;
            this.SyncThumbPositionWithLogicalValue();
        }//LargeDecrement

        protected void StartTimer()
        {
            if(this._timer == null)
            {
                this._timer = new System.Windows.Forms.Timer();
                this._timer.Tick += new System.EventHandler(this.OnTimerTick);
            }//if

            this._timer.Interval = 250; //this is only the initial interval.  controlled by OnTimerTick
            this._timer.Start();
        }//StartTimer


        #endregion //Methods

        #region overidden inherited methods

        /// <summary>
        /// Raises the MouseDown event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown (e); //to ensure any registered delegates are called
            if(e.Button == MouseButtons.Left)
            {
                // The thumb is tested before the page areas. LargeDecrementRectangle ends at
                // _thumbPosition + 2 while the thumb starts at _thumbPosition + 1, so they share a
                // row, and a click there grabs the thumb. Dragging is not started when Maximum is
                // 0 or the thumb is hidden.
                Rectangle nThumbRect = this.ThumbRectangle;
                if(this._thumbVisible && this._maximum != 0 && nThumbRect.Contains(e.X, e.Y))
                {
                    this._diffMouseDownThumbOffset = e.Y - nThumbRect.Top;
                    this.Capture = true; //begin grabbing mouse events
                    this._scrollbarAction = ScrollBarAction.ThumbTrack;
                }//if
                else
                {
                    Rectangle nRectArrowUp = this.SmallDecrementRectangle;
                    if(nRectArrowUp.Contains(e.X, e.Y))
                    {
                        this.Capture = true;
                        this._scrollbarAction = ScrollBarAction.SmallDecrement;
                        this._scrollbarActionFlag = true;
                        this.Invalidate(nRectArrowUp);
                        // At the limit there is no immediate step and no timer is started, so
                        // holding the button does nothing until release.
                        if(this._value != this._minimum)
                        {
                            this.SmallDecrement();
                            this.StartTimer();
                        }//if
                    }//if
                    else
                    {
                        Rectangle nRectArrowDown = this.SmallIncrementRectangle;
                        if(nRectArrowDown.Contains(e.X, e.Y))
                        {
                            this.Capture = true;
                            this._scrollbarAction = ScrollBarAction.SmallIncrement;
                            this._scrollbarActionFlag = true;
                            this.Invalidate(nRectArrowDown);
                            if(this._value != this._maximum)
                            {
                                this.SmallIncrement();
                                this.StartTimer();
                            }//if
                        }//if
                        else
                        {
                            Rectangle nRectLargeDecrement = this.LargeDecrementRectangle;
                            if(nRectLargeDecrement.Contains(e.X, e.Y))
                            {
                                this.Capture = true;
                                this._scrollbarAction = ScrollBarAction.LargeDecrement;
                                this._scrollbarActionFlag = true;
                                // The pointer position is kept for OnTimerTick, which gets no
                                // mouse arguments, to check that the pointer is still inside the
                                // page area.
                                this._mouseX = e.X;
                                this._mouseY = e.Y;
                                if(this._value != this._minimum)
                                {
                                    this.LargeDecrement();
                                    this.StartTimer();
                                }//if
                            }//if
                            else
                            {
                                Rectangle nRectLargeIncrement = this.LargeIncrementRectangle;
                                if(nRectLargeIncrement.Contains(e.X, e.Y))
                                {
                                    this.Capture = true;
                                    this._scrollbarAction = ScrollBarAction.LargeIncrement;
                                    this._scrollbarActionFlag = true;
                                    this._mouseX = e.X;
                                    this._mouseY = e.Y;
                                    if(this._value != this._maximum)
                                    {
                                        this.LargeIncrement();
                                        this.StartTimer();
                                    }//if
                                }//if
                            }
                        }


                    }//if

                }//if
            }//if
        } //OnMouseDown

        /// <summary>
        /// Raises the MouseMove event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if(e.Button == MouseButtons.Left)
            {
                switch(this._scrollbarAction)
                {
					#region ThumbTrack
                    case ScrollBarAction.ThumbTrack:
                        if(this._thumbVisible)
                        {
                            // Example: grabbing the thumb 5 pixels below its top and moving to Y =
                            // 100 gives ThumbPosition 100 - 3 - 5 - 0 = 92 while the arrow
                            // rectangle has zero height.
                            int nOffset = -3 - this._diffMouseDownThumbOffset -
                                SmallDecrementRectangle.Height;
                            this.ThumbPosition = e.Y + nOffset;
                            //### VALUE IS UPDATED by internal thumbPosition setter on call
                        }//if
                        break;
                        #endregion

					#region SmallDecrement_
                    case ScrollBarAction.SmallDecrement:
                    {
                        Rectangle nRectArrowUp = this.SmallDecrementRectangle;
                        // Leaving the arrow pauses the repeat timer and coming back resumes it
                        // without ending the press; the pressed state lasts until mouse up.
                        this._scrollbarActionFlag = nRectArrowUp.Contains(e.X, e.Y);
                        this.Invalidate(nRectArrowUp);
                        if(this._timer != null)
                        {
                            this._timer.Enabled = this._scrollbarActionFlag;
                        }//if
                        break;
                    }
                        #endregion

					#region SmallIncrement_
                    case ScrollBarAction.SmallIncrement:
                    {
                        Rectangle nRectArrowDown = this.SmallIncrementRectangle;
                        this._scrollbarActionFlag = nRectArrowDown.Contains(e.X, e.Y);
                        this.Invalidate(nRectArrowDown);
                        if(this._timer != null)
                        {
                            this._timer.Enabled = this._scrollbarActionFlag;
                        }//if
                        break;
                    }
                        #endregion

					#region LargeDecrement_
                    case ScrollBarAction.LargeDecrement:
                    {
                        Rectangle nRectLargeDecrement = this.LargeDecrementRectangle;
                        if(this._timer != null)
                        {
                            // The pointer is stored even outside the area, so the next tick tests
                            // the latest position.
                            this._timer.Enabled = nRectLargeDecrement.Contains(e.X, e.Y);
                        }//if
                        this._mouseX = e.X;
                        this._mouseY = e.Y;
                        break;
                    }
                        #endregion

					#region LargeIncrement_
                    case ScrollBarAction.LargeIncrement:
                    {
                        Rectangle nRectLargeIncrement = this.LargeIncrementRectangle;
                        if(this._timer != null)
                        {
                            this._timer.Enabled = nRectLargeIncrement.Contains(e.X, e.Y);
                        }//if
                        this._mouseX = e.X;
                        this._mouseY = e.Y;
                        break;
                    }
                        #endregion

                }//switch
            }//if
        } //OnMouseMove

        /// <summary>
        /// Raises the MouseUp event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp (e);
            if(e.Button == MouseButtons.Left)
            {
                // Releasing the left button ends any action and releases capture wherever the
                // pointer is.
                this.Capture = false;
                this._scrollbarAction = ScrollBarAction.None;
                this._scrollbarActionFlag = false;
                this.Invalidate();
                if(this._timer != null)
                {
                    // The timer is disposed rather than stopped, and StartTimer builds a new one
                    // on the next press. A null _timer means no repeat is running.
                    this._timer.Dispose();
                    this._timer = null;
                }
            }
        } //OnMouseUp
        #endregion //overidden inherited methods


        #region System drawn components

        /// <summary>
        /// get a rectangle that specifies SmallDecrement location and area
        /// </summary>
        protected Rectangle SmallDecrementRectangle 
        {
            get
            {
                Rectangle nResult = new Rectangle(0,0,0,0);

                return nResult;
            }
        } //SmallDecrementRectangle


        protected Rectangle SmallIncrementRectangle
        {
            get
            {
                Rectangle result = new Rectangle();

                return result;
            }
        }

        /// <summary>
        /// get a rectangle that specifies LargeDecrement location and area
        /// </summary>
        protected Rectangle LargeDecrementRectangle
        {
            get
            {
                Rectangle rcResult;
                int iWidth = this.Width - 4;
                // The area runs from y = 2 down by _thumbPosition pixels, so it is empty when the
                // thumb is at the top.
                rcResult = new Rectangle(2,2,iWidth,this._thumbPosition);
                return rcResult;
            }
        } //LargeDecrementRectangle

        /// <summary>
        /// get a rectangle that specifies LargeIncrement location and area
        /// </summary>
        protected Rectangle LargeIncrementRectangle
        {
            get
            {
                Rectangle nThumbRect = this.ThumbRectangle;
                int y = nThumbRect.Y + nThumbRect.Height; 
                int nWidth = this.Width - 4;
                Rectangle rcInner = this.ClientRectangle;
                // The area runs from the thumb's bottom edge to 2 pixels above the client bottom.
                int nHeight =  (rcInner.Bottom+(-2-y));
                Rectangle rcResult = new Rectangle(2,y,nWidth,nHeight);
                return rcResult;
            }
        } //LargeIncrementRectangle

        /// <summary>
        /// get a rectangle that specifies Thumb location and area
        /// </summary>
        protected Rectangle ThumbRectangle
        {
            get
            {
                Rectangle rcInner = this.ClientRectangle;

                //we can expand the thumb according to the number of pages.
                //for standard drawing the thumb should perhaps not go below a certain size
                int minThumbSize = 25; 


                int nPages = this._maximum - this._minimum ;
                // pageSize comes from LargeChange, which accepts 0; a LargeChange of 0 counts as 1
                // here, which gives the smallest thumb, so the divisions below never divide by 0.
                int pageSize = Math.Max(this._pageSize, 1);
                int pagesForScroll = nPages / pageSize; //pages left for scrolling with min min thumb size
                int extraPages = nPages - (pageSize * pagesForScroll);

                int theoreticalHeight = (this.Height-2) / (pagesForScroll+1);
                int theoreticalPageHeight = (this.Height-2) / (pagesForScroll+2);

                // The thumb covers one page's share of the track, shrunk by the fraction of a page
                // left over. With Height 200, range 120 and LargeChange 50: pagesForScroll 2,
                // extraPages 20, theoreticalHeight 198/3 = 66, theoreticalPageHeight 198/4 = 49,
                // so height = 66 - (int)(0.4 * 49) = 47. With the defaults (range 100, page 50)
                // there is no remainder and height is 66.
                int height = theoreticalHeight - (int)( ((float)extraPages / (float) pageSize) * (float)theoreticalPageHeight);
                // Any nonzero height under minThumbSize is raised to it. An empty range gives
                // height 0, which drawThumb treats as nothing to draw.
                if(this._maximum == this._minimum)
                    height = 0;
                else if(height != 0 && height < minThumbSize)
                    height = minThumbSize;

                int width = rcInner.Width-2;
                int y = this._thumbPosition + 1;
                // Keeps the thumb's bottom edge at or above Height - 1, so a large _thumbPosition
                // pulls the thumb up instead of letting it run past the slot.
                if(y + height > this.Height - 1)
                    y = this.Height - height - 1;

                Rectangle rcResult = new Rectangle(1, y, width, height);

                return rcResult;
            }
        } //ThumbRectangle

        protected Rectangle ThumbBarRectangle
        {
            get
            {
                Rectangle result = new Rectangle(1,1,this.Width-2 , this.Height-2);
                return result;
            }
        }

        protected ArrowDirections SmallDecrementArrowDirection
        {
            get
            {
                return ArrowDirections.Up;
            }
        }

        protected ArrowDirections SmallIncrementArrowDirection
        {
            get
            {
                return ArrowDirections.Down;
            }
        }


        #endregion


        /// <summary>
        /// Returns the length of the domain(range) of pixels that the thumb can travel
        /// </summary>
        protected int PixelDomain
        {
            get
            {
                //Account a certain amount of space in domain for edges
                Rectangle mainArrowRect = this.SmallDecrementRectangle;
                // With the empty arrow rectangle this works out to 6 pixels of edge space, so
                // PixelDomain = Height - 6 - thumb height. Example: Height 200 and thumb 66 give
                // 128.
                int nSeparation = mainArrowRect.Height * 2 + 6;


                //Retrieve the size of the thumb
                Rectangle thumbRect = this.ThumbRectangle;

                int nPixelDomain = this.Height - nSeparation - thumbRect.Height;

                return nPixelDomain;
            }
        }//PixelDomain


        #region drawing

        protected void loadImages()
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("DortaLin.BridaTixScrollBars", assembly);


            // ResourceManager.GetObject returns null for a name it cannot find. drawThumb reads
            // Size from all three images, so each name must exist in this resource set.
            this._thumbTopLeftCap  = (Image)rm.GetObject("ScrollerThumbVTopCap");

            this._thumbFill  = (Image)rm.GetObject("ScrollerThumbVFill");

            this._thumbBottomRightCap  = (Image)rm.GetObject("ScrollerThumbVBottomCap");

        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // PixelDomain depends on Height, so the thumb pixel position is recomputed from Value
            // after every resize.
            this.SyncThumbPositionWithLogicalValue();

            //Determine if the scroll bar is resized too much to be drawn.  If so, we hide the thumb.
            Rectangle rect;
            rect = this.SmallDecrementRectangle;
            int sep = rect.Height * 2 + 6;
            // With the empty arrow rectangle sep is 6, so the thumb is hidden when the control is
            // shorter than 12 pixels.
            this._thumbVisible = this.Height - sep >= 6;
        }

        /// <summary>
        /// OnPaint method.
        /// 
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint (PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            Rectangle rcInner = this.ClientRectangle;

            //Draw slot
            this.drawSlot(g, rcInner);

            //Draw thumb
            Rectangle rect = this.ThumbRectangle;
            this.drawThumb(g, rect);
        }//OnPaint

        protected virtual void drawSlot(Graphics g, Rectangle r)
        {
            SolidBrush blackBrush = new SolidBrush(Color.Black);

            g.FillRectangle(blackBrush, r);

            DrawBorder(g, r, true);

            blackBrush.Dispose();
        }//drawSlot

        protected virtual void drawThumb(Graphics g, Rectangle r)
        {
            float y = r.Top;
            float x = r.Left;
            float width = r.Width;
            float height;

            if(r.Height == 0)
                return;

            SizeF size;

            //## Draw top...
            size = this._thumbTopLeftCap.Size;

            // A cap narrower than the thumb is centred at its own width, while a wider one is
            // squeezed to the thumb width. Example: a 13-wide thumb and a 9-wide cap give an
            // offset of 2.
            if(size.Width < width)
            {
                x = (x + (width - size.Width) * 0.5f);
                width = size.Width;
            }

            height = size.Height;
			
            RectangleF dest = new RectangleF(x, y, width, height);
            g.DrawImage(this._thumbTopLeftCap, dest);

            y = (y + size.Height);

            size = this._thumbBottomRightCap.Size;
            height = r.Height - height ;
            height = height - size.Height;

            //##  Draw middle...
            for(int i = 0, count = (int)height; i < count; i++)
            {
                dest = new RectangleF(
                    x, (i + y), width, 1);
                g.DrawImage(this._thumbFill, dest);

            }//for

            //## Draw bottom...
            size = this._thumbBottomRightCap.Size;

            // The bottom cap is anchored to the thumb's bottom edge independently of the top cap,
            // so on a short thumb the two caps overlap.
            y = r.Top + r.Height - size.Height;
            x = r.Left;
            width = r.Width;

            if(size.Width < width)
            {
                x = (x + (width - size.Width) * 0.5f);
                width = size.Width;
            }
            height = size.Height;

            dest = new RectangleF(x, y, width, height);
            g.DrawImage(this._thumbBottomRightCap, dest);
        }//drawThumb


        /// <summary>
        /// DrawBorder.
        /// 
        /// This method draws a border around the specified rectangle on the specified
        /// graphics device context.
        /// 
        /// If inset, the top-left edge uses the control dark color and the bottom-right
        /// edge the control light color; otherwise the colors are swapped.
        /// 
        /// </summary>
        /// <param name="g">Graphics.</param>
        /// <param name="r">Rectangle.</param>
        /// <param name="inset">bool.</param>
        protected void DrawBorder(Graphics g, Rectangle r, bool inset)
        {
            // UserControl.BorderStyle defaults to None, so no bevel is drawn unless BorderStyle is
            // set. The bevel is two pixels on each edge.
            if(this.BorderStyle != BorderStyle.None)
            {
                Pen pTopLeftFill;
                Pen pBottomRightFill;
                Color cTopLeftFill;
                Color cBottomRightFill;

                if(inset)
                {
                    cTopLeftFill = SystemColors.ControlDark; 
                    cBottomRightFill = SystemColors.ControlLight; 
                }
                else
                {
                    cTopLeftFill = SystemColors.ControlLight;
                    cBottomRightFill = SystemColors.ControlDark; 
                }

                //##  TopLeft...
                pTopLeftFill = new Pen(cTopLeftFill);

                g.DrawLine(pTopLeftFill, r.X, r.Y, 
                    (r.Right - 1), r.Y);
                g.DrawLine(pTopLeftFill, r.X, (r.Y + 1), 
                    (r.Right - 1), (r.Y + 1));

                g.DrawLine(pTopLeftFill, r.X, r.Y, r.X, 
                    (r.Bottom - 1));
                g.DrawLine(pTopLeftFill, (r.X + 1), r.Y, (r.X + 1), 
                    (r.Bottom - 2));
                pTopLeftFill.Dispose();

                //##  BottomRight...
                pBottomRightFill = new Pen(cBottomRightFill);

                g.DrawLine(pBottomRightFill, (r.X + 2), 
                    (r.Bottom - 2), (r.Right - 1), 
                    (r.Bottom - 2));

                g.DrawLine(pBottomRightFill, (r.X + 1), 
                    (r.Bottom - 1), (r.Right - 1), 
                    (r.Bottom - 1));

                g.DrawLine(pBottomRightFill, r.Right - 1, 
                    (r.Y + 1), r.Right - 1, 
                    (r.Bottom - 1));

                g.DrawLine(pBottomRightFill, (r.Right - 2), 
                    (r.Y + 2), (r.Right - 2), 
                    (r.Bottom - 1));

                pBottomRightFill.Dispose();
            }
        }//DrawBorder


        /// <summary>
        /// DrawFocus.
        /// 
        /// Draws the focus rectangle.
        /// 
        /// </summary>
        /// <param name="g">Graphics.</param>
        /// <param name="r">Rectangle.</param>
        protected void DrawFocusRectangle(Graphics g, Rectangle r)
        {
            ControlPaint.DrawFocusRectangle(g, r);
        }//DrawFocusRectangle

        #endregion // drawing


        /// <summary>
        /// Double buffering with AllPaintingInWmPaint paints each frame in one pass without a
        /// separate background erase. ResizeRedraw repaints the whole control on resize, which the
        /// thumb needs because its size depends on Height.
        /// </summary>
        protected void InitializeComponent()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            SetStyle(
                ControlStyles.UserPaint | 
                ControlStyles.ResizeRedraw | 
                ControlStyles.AllPaintingInWmPaint | 
                ControlStyles.DoubleBuffer, true);
        }
    } 
} 
