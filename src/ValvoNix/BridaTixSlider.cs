using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoNix
{
	/// <summary>
	/// A slider (scrollbar) widget with custom painting.
	/// </summary>
	public class BridaTixSlider : UserControl
	{
		private const int WM_KEYDOWN = 0x0100;
		private const int WM_SYSKEYDOWN = 0x0104;

		private System.ComponentModel.Container components;
		private int _value;
		private int _minimum;
		private int _maximum;
		private float _floatValue;
		private float _floatMinimum;
		private float _floatMaximum;
		private int _largeChange;
		private int _smallChange;
		private bool _leftButtonDown;
		private float _mouseStartPos;
		private Image _slotLeftCap;
		private Image _slotDarkLeftCap;
		private Image _slotFill;
		private Image _slotDarkFill;
		private Image _slotRightCap;
		private Image _slotDarkRightCap;
		private Image _knob;
		private Image _darkKnob;
	
		/// <summary>
		/// Defaults give an integer range 0..10 with the knob centred at 5; the float range starts
		/// at 0..10 too but is independent of the integer one.
		/// </summary>
		public BridaTixSlider()
		{
			InitializeComponent();
			_maximum = 10;
			_floatMaximum = 10;
			_minimum = 0;
			_floatMinimum = 0;
			_value = 5;
			_floatValue = 5;
			_largeChange = 2;
			_smallChange = 1;
			_leftButtonDown = false;
			_mouseStartPos = -1;
		
			// ResizeRedraw repaints the whole slot on resize, since its fill width depends on the
			// client width.
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
		
			ForeColor = Color.FromArgb(123, 125, 123);
		
			BackColor = Color.Transparent;
		
			// Images are loaded here and used unchecked by every paint; outside design mode a
			// missing resource leaves a null image and painting fails.
			loadImages();
		}
	
		/// <summary>
		/// Gets or sets a value to be added to or subtracted from the Value property when the slider is moved a large distance.
		/// </summary>
		/// <remarks>Typically a larger change maps to a left or right PageUp, PageDown key operation </remarks>
		[Category("Behavior"),
		DefaultValue(2),
		Description("Gets or sets a value to be added to or subtracted from the Value property when the slider is moved a large distance.")]
		public int LargeChange
		{
			get { return _largeChange; }
			set
			{
				// Values below 1 are raised to 1, so a page step always moves the knob.
				_largeChange = value;
				if ( value < 1 )
				{
					_largeChange = 1;
				}
			}
		}
	
		/// <summary>
		/// Gets or sets a value to be added to or subtracted from the Value property when the slider is moved a small distance.
		/// </summary>
		/// <remarks>Typically a smaller change maps to a left, right arrow key operation </remarks>
		[Category("Behavior"),
		DefaultValue(1),
		Description("Gets or sets a value to be added to or subtracted from the Value property when the slider is moved a small distance.")]
		public int SmallChange
		{
			get { return _smallChange; }
			set 
			{ 
				// Values below 1 are raised to 1, so an arrow-key step always moves the knob.
				_smallChange = value;
				if ( value < 1 )
				{
					_smallChange = 1;
				}
			}
		}
					
		/// <summary>
		/// The current value for the BridaTixSlider, in the range specified by the Minimum and Maximum properties.
		/// </summary>
		/// <remarks>
		/// Specifies the current position of the BridaTixSlider.
		/// </remarks>
		[Category("Behavior"), 
		Description("The current value for the BridaTixSlider, in the range specified by the Minimum and Maximum properties.")]
		public int Value
		{		
			get{ return _value; }
			set 
			{
				// Assigning the current value raises no event and skips the repaint; any other
				// value is clamped to Minimum..Maximum before ValueChanged fires.
				if(_value != value)
				{
					int min = _minimum;
					if(value < min)
					{
						_value = min;
					}
					else
					{
						int max = _maximum;
						if(value > max)
						{
							_value = max;
						}
						else
						{
							_value = value;
						}
					}
				
					OnValueChanged(_value);						
					Invalidate();
				}
			}
		}
	
		/// <summary>
		/// The lower bound of the range this BridaTixSlider is working with.
		/// </summary>
		/// <remarks>If Minimum is greater than Maximum, Maximum is set to Minimum patched to Minimum if value is lower.</remarks>
		[Category("Behavior"),
		Description("The lower bound of the range this BridaTixSlider is working with.")]
		public int Minimum
		{
			get { return _minimum; }
			set
			{ 
				// Raising Minimum above Maximum drags Maximum up with it and raises MaximumChanged
				// before MinimumChanged; Value is pulled up to stay in range without raising
				// ValueChanged.
				_minimum = value;
				if ( value > _maximum )
				{
					_maximum = value;
					OnMaximumChanged(value);
				}
				int min = _minimum;
				if ( min > _value )
				{
					_value = min;
				}
			
				Invalidate();
				OnMinimumChanged(_minimum);
			}
		}
	
		/// <summary>
		/// The uppper bound of the range this BridaTixSlider is working with.
		/// </summary>
		/// <remarks>If Maximum is less than Minimum, Minimum is set to Maximum patched to Maximum if value is greater.</remarks>
		[Category("Behavior"),
		Description("The uppper bound of the range this BridaTixSlider is working with.")]
		public int Maximum
		{
			get { return _maximum; }
			set
			{
				// Value is pulled down first, then Minimum follows if it would exceed Maximum;
				// ValueChanged is not raised for the clamp.
				_maximum = value;
				if ( value < _value )
				{
					_value = value;
				}
				if ( value < _minimum )
				{
					_minimum = value;
					OnMinimumChanged(value);
				}
				Invalidate();
				OnMaximumChanged(_maximum);
			}
		}
	
		public float floatMin
		{
			get { return _floatMinimum; }
			set { _floatMinimum = value; }
		}
	
		public float floatValue
		{
			get 
			{
				// The integer Value is read as a position on the 0..1000000 scale, so floatValue
				// only matches the user range when Maximum is 1000000 and Minimum 0. Example:
				// floatMin 0, floatMax 2, Value 250000 gives 0.5.
				return SliderToUserValue((uint)Value);
			}
			set
			{
				// The result goes through the Value setter, so it is clamped to Minimum..Maximum
				// and raises ValueChanged.
				Value = (int)UserToSliderValue(value);
			}
		}
	
		public float floatMax
		{
			get { return _floatMaximum; }
			set { _floatMaximum = value; }
		}

        public delegate void ValueChangedHandler(object sender, decimal value);
		public delegate void MinimumChangedHandler(object sender, double value);
		public delegate void MaximumChangedHandler(object sender, double value);

        public virtual void OnValueChanged(int value)
        {
            // Subscribers receive the raw integer position, not the mapped float value.
            decimal decValue = (decimal)value;
            if (ValueChanged != null)
                ValueChanged(this, decValue);
        }

        public event ValueChangedHandler ValueChanged;

        public virtual void OnScroll()
        {
            // Any exception from a Scroll handler is shown in a message box and swallowed, so
            // dragging continues.
            try
            {
                if (Scroll != null)
                    Scroll(this, new EventArgs());
            }
            catch (Exception ex)
            {
                MessageBox.Show("OnScroll Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Hides Control.Scroll; it is raised only by mouse clicks and drags, not by keys or
        /// property setters.
        /// </summary>
        public new event EventHandler Scroll;

		public void Increment(int value)
		{
			// Clamps to Maximum and always raises ValueChanged, even when already at Maximum and
			// nothing moved.
			int val = _value;
			int max = _maximum;
			if ( val < max )
			{
				int newValue = val + value;
				_value = newValue;
				if ( newValue > max )
				{
					_value = max;
				}
			}
			else
			{
				_value = max;
			}
			// Fire ValueChanged event
			OnValueChanged(_value);	
			Invalidate();
		}
	
		public void Decrement(int value)
		{
			// Clamps to Minimum and always raises ValueChanged, even when already at Minimum and
			// nothing moved.
			int val = _value;
			int min = _minimum;
			if ( val > min )
			{	
				int newValue = val  - value;
				_value = newValue;
				if ( newValue < min )
				{
					_value = min;
				}
			}
			else
			{
				_value = min;
			}
			// Fire ValueChanged event
			OnValueChanged(_value);	
			Invalidate();
		}
	
		/// <summary>
		/// Sets the minimum and maximum boundaries for this BridaTixSlider.
		/// </summary>
		/// <param name="minValue">The lower bound of the range this BridaTixSlider is working with.</param>
		/// <param name="maxValue">The upper bound of the range this BridaTixSlider is working with.</param>
		/// <remarks>If Value is less than minValue or greater than maxValue, Value is set to minValue or maxValue, respectively.</remarks>
		public void SetRange(int minValue, int maxValue)
		{
			// Value is clamped against each bound as it is set; if maxValue < minValue the range
			// collapses to maxValue and Value ends at maxValue. No ValueChanged is raised.
			_minimum = minValue;
			if ( minValue > _value )
			{
				_value = minValue;
			}
			_maximum = maxValue;
			if ( maxValue < _value )
			{
				_value = maxValue;
			}
			if ( maxValue < minValue )
			{
				_minimum = maxValue;
			}
		
			Invalidate();
			OnMinimumChanged(_minimum);
			OnMaximumChanged(_maximum);
		}

        protected virtual void OnMinimumChanged(double value)
        {
            if (MinimumChanged != null)
                MinimumChanged(this, value);
        }
        public event MinimumChangedHandler MinimumChanged;

        protected virtual void OnMaximumChanged(double value)
        {
            if (MaximumChanged != null)
                MaximumChanged(this, value);
        }
        public event MaximumChangedHandler MaximumChanged;
		
		private void InitializeComponent()
		{
			this.Size = new System.Drawing.Size(100, 15);
            Text = "BridaTixSlider";
			this.AutoScaleMode = AutoScaleMode.Font;
		}
	
		/// <summary>
		/// Dispose of our resources when done...
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				base.Dispose(true);
			}
			else
			{
				base.Dispose(false);
			}
		}
	
		// Load resource images to paint the control
		protected void loadImages()
		{
            if (!this.DesignMode)
            {
                System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                System.Resources.ResourceManager res = new System.Resources.ResourceManager("DortaLin.BridaTixSlider", thisExe);

                _slotLeftCap = (Image)res.GetObject("LightSliderSlotLeftCap");
                _slotDarkLeftCap = (Image)res.GetObject("DarkSliderSlotLeftCap");
                _slotFill = (Image)res.GetObject("LightSliderSlotFill");
                _slotDarkFill = (Image)res.GetObject("DarkSliderSlotFill");
                _slotRightCap = (Image)res.GetObject("LightSliderSlotRightCap");
                _slotDarkRightCap = (Image)res.GetObject("DarkSliderSlotRightCap");
                _knob = (Image)res.GetObject("LightSliderThumb");
                _darkKnob = (Image)res.GetObject("DarkSliderThumb");
            }
		}
		
		protected override void OnCreateControl()
		{				
			base.OnCreateControl();
		}
	
		/// <summary>
		///  Overridden to ensure UI updates appropriately.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			// Update curently shown control.
			Invalidate();	
			base.OnLostFocus (e);
		}
	
		/// <summary>
		///  Overridden to ensure UI updates appropriately.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			// Update curently shown control.
			Invalidate();
			base.OnGotFocus (e);
		}
	
		/// <summary>
		///  Overridden to ensure UI updates appropriately.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			Focus();
			Invalidate();
			base.OnClick (e);
		}

		/// <summary>
		/// Override for key selection.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Only key-down messages are handled; every other message and unlisted key is consumed
			// by returning true.
			if ( msg.Msg == WM_KEYDOWN
				|| msg.Msg == WM_SYSKEYDOWN )
			{
				switch (keyData)
				{
					case Keys.PageUp: 		
						Increment(_largeChange);				
						break;
					case Keys.PageDown:				
						Decrement(_largeChange);			
						break;
					// End jumps to Minimum and Home to Maximum.
					case Keys.End:
						Value = _minimum;
						break;
					case Keys.Home:
						Value = _maximum;
						break;		
					case Keys.Left:
					case Keys.Down:
						Decrement(_smallChange);				
						break;
					case Keys.Up:
					case Keys.Right:
						Increment(_smallChange);				
						break;
					default: 
						return base.ProcessCmdKey (ref msg, keyData);				
				}
			}
			return true;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (this.DesignMode)
			{
				// The designer has no images loaded, so only an outline is drawn.
				e.Graphics.DrawRectangle(new Pen(SystemColors.ActiveBorder), this.ClientRectangle);
			}
			else
			{
				drawSlot(e.Graphics, this.ClientRectangle);
				drawKnob(e.Graphics, this.ClientRectangle);
			}
		}
		
		/// <summary>
		/// Maps the currently selected user value to the slider value '0 .. 1000000'
		/// (depends on user mapped 'Minimum' and 'Maximum' value)
		/// </summary>
		private uint UserToSliderValue(float userValue)
		{
			// Linear map onto 0..1000000 rounded to nearest. Example: min 0, max 2, user 0.5 gives
			// 250000. Inputs below floatMin give a negative float, so the uint cast is not a valid
			// position; equal floatMin and floatMax divide by zero.
			uint sliderValue = (uint)((userValue - _floatMinimum)*1000000.0f/(_floatMaximum - _floatMinimum) + 0.5f);
			return sliderValue;
		}
		
		/// <summary>
		/// Maps slider value '0 .. 1000000' to the currently selected user value
		/// (depends on user mapped 'Minimum' and 'Maximum' value)
		/// </summary>
		/// <remarks>'sliderValue' must be a value from '0 .. 1000000'.</remarks>
		private float SliderToUserValue(uint sliderValue)
		{
			// Inverse of UserToSliderValue. Example: min -1, max 1, slider 500000 gives 0.
			float userValue = (_floatMaximum - _floatMinimum) * sliderValue / 1000000.0f + _floatMinimum;
			return userValue;
		}
	
	
		/// <summary>
		/// Draws the slot tracks that the BridaTixSlider traverses when a scroll event occurs.
		/// </summary>
		private void drawSlot(Graphics g,  Rectangle r)
		{	
			float x = r.Left;
			float y = r.Top;
			float width = r.Width;
			float height = r.Height;		
		
			// A control taller than the cap image keeps the slot at image height and centres it
			// vertically.
			if ( height > _slotLeftCap.Size.Height )
			{
				y += (height-_slotLeftCap.Size.Height)*0.5f;
				height = _slotLeftCap.Size.Height;
			}
		
			float capWidth = _slotLeftCap.Size.Width;
		
			RectangleF leftCapRect = new RectangleF(x,y,capWidth,height);
			RectangleF rect = leftCapRect;
			g.DrawImage(_slotLeftCap, rect);
			// The dark image is drawn over the light one at the same rectangle to compose the
			// final look.
			g.DrawImage(_slotDarkLeftCap, rect);
		
		
			x += capWidth;
		
			// The fill is stretched one pixel column at a time across the width left between the
			// two caps.
			width -= capWidth + _slotRightCap.Size.Width;
			for ( int i = 0; i < (int)width; ++i )
			{
				rect = new RectangleF((float)(i + x),y,1,height);
				g.DrawImage(_slotFill,			rect);
				g.DrawImage(_slotDarkFill,		rect);
			}
			x += width;

			width = _slotRightCap.Size.Width;
			RectangleF rightCapRect = new RectangleF(x,y,width,height);
			rect = rightCapRect;
			g.DrawImage(_slotRightCap,			rect);
			g.DrawImage(_slotDarkRightCap,		rect);
		}
	
		/// <summary>
		/// Draws the knob that the BridaTixSlider traverses when a scroll event occurs.
		/// </summary>
		private void drawKnob(Graphics g,  Rectangle r)
		{
			float x = r.Left;
			float y = r.Top;
			float width = r.Width;
			float height = r.Height;		
		
			if ( height > _knob.Size.Height )
			{
				y += (height-_knob.Size.Height)*0.5f;
				height = _knob.Size.Height;
			}
		
			SizeF size = _knob.Size;
		
			float knobMin = this.Minimum;
			float knobValue = this._value;
			float knobMax = this.Maximum;
		
		
			// Knob centre is the value's fraction of the width; the knob is clamped so it stays
			// fully inside the control at both ends.
			float modPos = (knobValue - knobMin) / (knobMax - knobMin) * width + (float)x;
			if ( modPos > width + x - size.Width*0.5f )
			{
				x = width - size.Width + x;
			}		
			else if ( modPos > size.Width*0.5f + x )
			{
				x = modPos - size.Width*0.5f;
			}
		
			RectangleF rect = new RectangleF(x,y,size.Width,height);
			// The knob is drawn at KnobRect, which repeats this position calculation.
			RectangleF knobRect = KnobRect;
			g.DrawImage(_knob, knobRect);

			RectangleF darkKnobRect = KnobRect;
			g.DrawImage(_darkKnob, darkKnobRect);
		}
	
		/// <summary>
		/// Overridden to trap mouse button presses and deal with them either as a press on the thumb or a click in the trough.
		/// </summary>
		/// <param name="e">The event data.</param>
		/// <remarks>Pressing the thumb starts dragging it; a click in the trough moves the thumb to the click position.</remarks>
		protected override void OnMouseDown (MouseEventArgs e)
		{
			if(!DesignMode)
			{
				PointF ptPos = new PointF(0,0);
				RectangleF thumbRect = KnobRect;
				ptPos = new PointF(e.X, e.Y);
			
				int value;
			
				if(thumbRect.Contains(ptPos))
				{
					if ( !_leftButtonDown)
					{
						_leftButtonDown = true;
						Capture = true;
						// Remembers the grab offset inside the knob so the knob does not jump to
						// the cursor when dragging starts.
						_mouseStartPos = ptPos.X - thumbRect.X;
					}
				}
				else
				{
					float halfThumbWidth = thumbRect.Width/2;
					// Clicks within half a knob width of either edge snap to that end of the
					// range.
					if(ptPos.X + halfThumbWidth >= Width)
					{
						value = _maximum-_minimum;
					}
					else if(ptPos.X - halfThumbWidth <= 0)
					{
						value = 0;
					}
					else
					{
						// Maps the knob's left edge over the travel width (control width minus
						// knob width) to 0..range, rounded. Example: width 100, knob 10, range 10,
						// click at x 50 gives (45*10)/90+0.5 = 5.
						value = (int)(((ptPos.X - halfThumbWidth)*(_maximum - _minimum))/((float)Width - thumbRect.Width) + 0.5);
					}
					int prevValue = _value;
					_value = _minimum + value;
					Invalidate();
					if (prevValue != _value)		// prevents ValueChanged from being called twice
					{
						OnScroll();
						OnValueChanged(_value);	
					}
				}
				base.OnMouseDown(e);
			}
		}
	
		protected override void OnMouseUp (MouseEventArgs e)
		{
			if(!DesignMode)
			{
				_leftButtonDown = false;
				Capture = false;
				base.OnMouseUp(e);
			}
		}
	
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if(!DesignMode)
			{
				int value = 0;
				PointF ptPos = new PointF(0,0);
				RectangleF thumbRect = KnobRect;
				ptPos = new PointF(e.X, e.Y);
				// Deal with mouse movements over the thumb
				if ( _leftButtonDown )
				{				
					try
					{
						float mousePosX = thumbRect.Width + ptPos.X - _mouseStartPos;
						// Same mapping as a trough click, but using the knob's left edge derived
						// from the grab offset.
						if(mousePosX >= Width)
						{
							value = _maximum-_minimum;
						}
						else if (ptPos.X - _mouseStartPos <= 0 )
						{
							value = 0;
						}
						else
						{
							value = (int)(((ptPos.X-_mouseStartPos)*(_maximum - _minimum))/((float)Width - thumbRect.Width) + 0.5);
						}		
					}
					catch(Exception){}
					finally
					{	
						// The finally block always applies the value, so an exception in the
						// mapping leaves value at 0 and moves the knob to Minimum.
						int prevValue = _value;
						_value = _minimum + value;	
						Invalidate();	
						if (prevValue != _value)		// prevents ValueChanged from being called twice
						{
							OnScroll();		
							OnValueChanged(_value);	
						}
					}
				}
				base.OnMouseMove(e);
			}
		}
	
		/// <summary>
		/// Gets the rectangle containing the knob.
		/// </summary>
		[Description("Gets the rectangle containing the slider.")]
		private RectangleF KnobRect
		{
			get
			{
				RectangleF result = new RectangleF();
				// Workout how big the thumb rect should be
				Rectangle trackRect = ClientRectangle;
			
				float y = trackRect.Top;
				float x = trackRect.Left;
				float width = trackRect.Width;
				float height = trackRect.Height;
			
				if ( height > _knob.Size.Height )
				{
					y += (height-_knob.Size.Height)*0.5f;
					height = _knob.Size.Height;
				}
			
				SizeF size = _knob.Size;
			
				float modValue = (float)_value;
				float modMin = _minimum;
				float modMax = _maximum;
				// Minimum equal to Maximum divides by zero here; the float result is then not a
				// usable position.
				float modPos = ((modValue - modMin) / (modMax - modMin) * width + (float)x);
			
				if ( modPos > width + x - size.Width*0.5f )
				{
					x = width - size.Width + x;
				}		
				else if ( modPos > size.Width*0.5f + x )
				{
					x = modPos - size.Width*0.5f;
				}
			
				result = new RectangleF(x,y,size.Width,height);
				return result;
			}
		}
	}
}
