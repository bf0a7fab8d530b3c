/*
 * Holds the scroll bar's logical state and turns mouse input into value changes. Value stays in
 * [Minimum, Maximum]. Thumb pixels and value are kept in step both ways: through the ThumbPosition
 * setter while dragging and through SyncThumbPositionWithLogicalValue after each step or resize. A
 * left press picks an action from the region hit, applies one step at once, and starts a timer
 * that repeats it after 250 ms and then every 50 ms. Mouse-up ends the action and disposes the
 * timer. Painting fills a black slot with a border, then draws the thumb on top.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Resources;

namespace ValvoNix
{
	public partial class BridaTixHScrollBar : UserControl
	{
	   	/// <summary>
	   	/// Defaults are range 0..100, SmallChange 1, LargeChange 10 and height 15.
	   	/// </summary>
	   	public BridaTixHScrollBar()
		{
			InitializeComponent();
			_minimum = 0;
			_maximum = 100;
			_value = 0;
			_smallChange = 1;
			_largeChange = 10;
			_thumbPosition = 0;
			_scrollbarAction = ScrollBarAction.None;
			_scrollbarActionFlag = false;
			_thumbVisible = true;
			_timer = null;
			this.Height = 15;
			
			loadImages();
		}

		public int Minimum
		{
			get{ return _minimum; }
			set
			{
				// Only Maximum is checked; Value and the thumb position are not adjusted here.
				if( value > _maximum )
					throw new ArgumentOutOfRangeException( "Minimum", "Minimum cannot be greater than Maximum.");
				_minimum = value;
				Invalidate( );
			}
		}
		
		public int Maximum
		{
			get { return _maximum; }
			set
			{
				if( value < _minimum )
					throw new ArgumentOutOfRangeException( "Maximum", "Maximum cannot be less than Minimum.");
				_maximum = value;
				Invalidate( );
			}
		}
		
		public int Value
		{
			get { return _value;  }
			set
			{
				// Throws outside the range. An equal value does nothing and raises no event.
				// Otherwise it repaints the track and raises ValueChanged, but leaves the thumb
				// where it is, so callers sync it afterwards.
				if( value < _minimum || value > _maximum)
					throw new ArgumentOutOfRangeException( "Value", "Value must be in range [Minimum,Maximum].");

				if( _value != value)
				{
					_value = value;
					Rectangle thumbRect = ThumbBarRectangle;
					Invalidate( thumbRect );
					OnValueChanged( EventArgs.Empty );
				}
			}
		}
		
		public int SmallChange
		{	
			get { return _smallChange; }
			set
			{
				// Zero is allowed, and steps then leave the value unchanged.
				if( value < 0)
					throw new ArgumentOutOfRangeException( "SmallChange", string.Format( "Value must be in range [0,{0}].", int.MaxValue ) );
				_smallChange = value;
			}
		}
		
		public int LargeChange
		{
			get { return _largeChange; }
			set
			{
				if( value < 0 )
					throw new ArgumentOutOfRangeException( "LargeChange", string.Format("Value must be in range [0,{0}].", int.MaxValue ) );
				_largeChange = value;
			}
		}

		/// <summary>
		/// Setting this clamps the position to [0, PixelDomain] and then derives Value from it,
		/// truncated, from Minimum up. Example: PixelDomain 200, position 50, range 0..100 gives
		/// Value 25, range 50..150 gives 75. A position past either end is stored as the end.
		/// </summary>
		public int ThumbPosition
		{
			get { return _thumbPosition; }
			set
			{
				_thumbPosition = value;
				int pixelDomain = PixelDomain;

				if( value < 0)
				{
					_thumbPosition = 0;
				}
				if( value > pixelDomain )
				{
					_thumbPosition = pixelDomain;
				}

				double scaleFactor;
				int min = _minimum;
				scaleFactor = _maximum - min;
				if( scaleFactor > 0)
				{
					// Value raises ValueChanged only when the truncated result differs from the
					// current value.
					Value = min + (int)( ( (double) _thumbPosition / (double) pixelDomain ) * scaleFactor);
				}
				else
				{
					Value = min;
				}
			}
		}

		/// <summary>
		/// The first tick comes after 250 ms and switches to 50 ms, so holding speeds up. Page
		/// steps also need the last pointer position inside the current page region; that region
		/// follows the thumb, so paging stops once the thumb reaches the pointer.
		/// </summary>
		public void OnTimerTick(Object sender, EventArgs e)
		{
			if(_timer.Interval == 250)
				_timer.Interval = 50;

			switch (_scrollbarAction)
			{
				case BridaTixHScrollBar.ScrollBarAction.SmallDecrement:
					if(_value != _minimum)
						SmallDecrement();
					break;
				case BridaTixHScrollBar.ScrollBarAction.SmallIncrement:
					if(_value != _maximum)
						SmallIncrement();
					break;
				case BridaTixHScrollBar.ScrollBarAction.LargeDecrement:
					Rectangle largeDecRect = LargeDecrementRectangle;
					if(largeDecRect.Contains(_mouseX, _mouseY) && _value != _minimum)
						LargeDecrement();
					break;
				case BridaTixHScrollBar.ScrollBarAction.LargeIncrement:
					Rectangle largeIncRect = LargeIncrementRectangle;
					if(largeIncRect.Contains(_mouseX, _mouseY) && _value != _maximum)
						LargeIncrement();
					break;
				
			}
		}

		private System.ComponentModel.Container components;
		
		private void InitializeComponent()
		{
			
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			
			this.SetStyle(ControlStyles.UserPaint|ControlStyles.ResizeRedraw|ControlStyles.AllPaintingInWmPaint|ControlStyles.DoubleBuffer, true );
			

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{
				try
				{
					// base.Dispose runs in finally, so it happens even if disposing components
					// throws.
					if (components != null) 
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
				base.Dispose( disposing );
		}
		
		protected virtual void OnValueChanged( EventArgs e)
		{
			RaiseValueChanged( this, e );
		}
		
		protected override void OnPaint( PaintEventArgs e)
		{
			base.OnPaint (e);

			Rectangle slotRect = this.ClientRectangle;

			// Slot first, so the thumb is drawn over it.
			drawSlot( e.Graphics, slotRect);
			
			Rectangle thumbRect = ThumbRectangle;
			drawThumb( e.Graphics, thumbRect);
		
		}


		protected virtual void drawSlot( Graphics g, Rectangle r)
		{
			SolidBrush brush = new SolidBrush(Color.Black);
			g.FillRectangle( brush, r);

			DrawBorder(g,r,true);
			brush.Dispose();
		}

		protected void SyncThumbPositionWithLogicalValue()
		{
			// Example: value 50 in range 0..100, or 100 in range 50..150, with PixelDomain 200 gives
			// position 100. A zero range puts the thumb at 0.
			double denom = _maximum - _minimum;
			if( denom > 0)
			{
				_thumbPosition = (int)( PixelDomain * ( ( _value - _minimum ) / denom ));
			}
			else
			{
				_thumbPosition = 0;
			}
			// The whole control is invalidated because the thumb may have moved anywhere on the
			// track.
			Invalidate();
		}

		protected void SmallIncrement() 
		{
			// Clamped before the Value setter, which would otherwise throw, e.g. value 95 plus 10
			// with Maximum 100 becomes 100. The thumb is then synced because Value does not move
			// it.
			int tempValue = _smallChange + _value;
			int maximum = _maximum;

			if( tempValue > maximum )
			tempValue = maximum;

			Value = tempValue;

			SyncThumbPositionWithLogicalValue();
		}

		protected void SmallDecrement()
		{
			int tempValue = _value - _smallChange;
			int minimum = _minimum;

			if( tempValue < minimum )
			tempValue = minimum;

			Value = tempValue;

			SyncThumbPositionWithLogicalValue();
			
		}
		
		protected void LargeIncrement()
		{
			int tempValue = _largeChange + _value;
			int maximum = _maximum;

			if( tempValue > maximum)
				tempValue = maximum;

			Value = tempValue;

			SyncThumbPositionWithLogicalValue();

		}

		protected void LargeDecrement()
		{
			int tempValue = _value - _largeChange;
			int minimum = _minimum;

			if(tempValue < minimum)
				tempValue = minimum;

			Value = tempValue;

			SyncThumbPositionWithLogicalValue();
		}

		/// <summary>
		/// An existing timer is reused with its Tick handler attached once; every press resets the
		/// interval to the 250 ms first delay.
		/// </summary>
		protected void StartTimer()
		{
			if( _timer == null )
			{
				_timer = new Timer();
				_timer.Tick += new EventHandler(OnTimerTick);
			}

			_timer.Interval = 250;
			_timer.Start();
		}


		protected override void OnMouseDown( MouseEventArgs e)
		{
			base.OnMouseDown (e);

			if( e.Button == MouseButtons.Left)
			{
				Rectangle thumbRect = ThumbRectangle;

				// The thumb is tested first, so a press on it starts a drag rather than a page
				// step. Dragging needs a visible thumb and LargeChange below Maximum. The offset
				// is taken along X for this exact type and along Y for any derived type. Capture
				// keeps mouse events arriving after the pointer leaves the control.
				if(_thumbVisible && _largeChange < _maximum && thumbRect.Contains(e.X, e.Y ) )
				{
					if( this.GetType() == typeof( BridaTixHScrollBar ) )
					{
						_diffMouseDownThumbOffset = e.X - thumbRect.Left;
					}
					else
					{
						_diffMouseDownThumbOffset = e.Y - thumbRect.Top;
					}
					this.Capture = true;
					_scrollbarAction = ScrollBarAction.ThumbTrack;

				}
				else if( SmallDecrementRectangle.Contains(e.X,e.Y) )
				{
					this.Capture = true;
					_scrollbarAction = ScrollBarAction.SmallDecrement;
					_scrollbarActionFlag = true;
					Invalidate(SmallDecrementRectangle);
					if(_value != _minimum)
					{
						SmallDecrement();
						StartTimer();
					}
				}
				else if( SmallIncrementRectangle.Contains(e.X,e.Y) )
				{
					this.Capture = true;
					_scrollbarAction = ScrollBarAction.SmallIncrement;
					_scrollbarActionFlag = true;
					Invalidate(SmallIncrementRectangle);
					if(_value != _maximum)
					{
						SmallIncrement();
						StartTimer();
					}
				}
				else if( LargeDecrementRectangle.Contains(e.X,e.Y) )
				{
					this.Capture = true;
					_scrollbarAction = ScrollBarAction.LargeDecrement;
					_scrollbarActionFlag = true;
					_mouseX = e.X;
					_mouseY = e.Y;
					// One step at once on press; at the end of the range no step is taken and no
					// timer starts.
					if(_value != _minimum)
					{
						LargeDecrement();
						StartTimer();
					}
					
				}
				else if( LargeIncrementRectangle.Contains(e.X,e.Y) )
				{
					this.Capture = true;
					_scrollbarAction = ScrollBarAction.LargeIncrement;
					_scrollbarActionFlag = true;
					_mouseX = e.X;
					_mouseY = e.Y;
					if(_value != _maximum)
					{
						LargeIncrement();
						StartTimer();
					}
				}
			}
		}
		
		protected override void OnMouseMove( MouseEventArgs e) 
		{
			base.OnMouseMove(e);

			if( e.Button == MouseButtons.Left)
			{
		
				switch (_scrollbarAction)
				{                          
					
					case ScrollBarAction.ThumbTrack:
						if(_thumbVisible)
						{
							if( this.GetType() == typeof( BridaTixHScrollBar ) )
							{
								Rectangle decRect = SmallDecrementRectangle;
								// e.g. a press 5 pixels into the thumb followed by a move to x 60
								// gives 60 - 3 - 5 - 0 = 52, which the ThumbPosition setter clamps
								// and turns into Value.
								int offset = -3 - _diffMouseDownThumbOffset - decRect.Width;
								ThumbPosition = e.X + offset;
							}
							else
							{
								Rectangle decRect = SmallDecrementRectangle;
								int offset = -3 - _diffMouseDownThumbOffset - decRect.Height;
								ThumbPosition = e.Y + offset;
							}
						}
						break;
					

					case ScrollBarAction.SmallDecrement:
						Rectangle smallDecRect = SmallDecrementRectangle;
						// The flag and the timer follow whether the pointer is over the arrow, so
						// repeating pauses when the pointer leaves and resumes when it returns.
						_scrollbarActionFlag = smallDecRect.Contains(e.X,e.Y);
						Invalidate(smallDecRect);
						if(_timer != null)
							_timer.Enabled = _scrollbarActionFlag;
						break;
					
					case ScrollBarAction.SmallIncrement:
						Rectangle smallIncRect = SmallIncrementRectangle;
						_scrollbarActionFlag = smallIncRect.Contains(e.X,e.Y);
						Invalidate(smallIncRect);
						if(_timer != null)
							_timer.Enabled = _scrollbarActionFlag;
						break;
					
					case ScrollBarAction.LargeDecrement:
						Rectangle largeDecRect = LargeDecrementRectangle;
						// The timer runs only while the pointer is inside the page region; the
						// stored position is what the tick checks.
						if(_timer != null)
							_timer.Enabled = largeDecRect.Contains(e.X,e.Y);
						_mouseX = e.X;
						_mouseY = e.Y;
						break;
					
					case ScrollBarAction.LargeIncrement:
						Rectangle largeIncRect = LargeIncrementRectangle;
						if(_timer != null)
							_timer.Enabled = largeIncRect.Contains(e.X,e.Y);
						_mouseX = e.X;
						_mouseY = e.Y;
						break;
				}
			}
		}

		protected override void OnMouseUp( MouseEventArgs e)
		{
			base.OnMouseUp (e);
			if( e.Button == MouseButtons.Left)
			{
				// Releases capture, clears the action and disposes the timer, so the next press
				// makes a new one through StartTimer.
				this.Capture = false;
				_scrollbarAction = ScrollBarAction.None;
				_scrollbarActionFlag = false;
				Invalidate();
				if(_timer != null)
				{
					_timer.Dispose();
					_timer = null;
				}
			}
		}
		

		/// <summary>
		/// Draws a 2-pixel bevel, or nothing when BorderStyle is None. With inset true the top and
		/// left edges are dark and the bottom and right light, so the slot looks sunken.
		/// </summary>
		private void DrawBorder(Graphics g, Rectangle r, bool inset)
		{
			if(BorderStyle != BorderStyle.None)
			{
				
				Color c1, c2;
				
				if(inset == true)
				{
					c1 = SystemColors.ControlDark;
					c2 = SystemColors.ControlLight;
				}
				else
				{
					c1 = SystemColors.ControlLight;
					c2 = SystemColors.ControlDark;
				}
				
				Pen p1 = new Pen(c1);
				Pen p2 = new Pen(c2);
				
				g.DrawLine(p1, r.X, r.Y, r.Right-1, r.Y);
				g.DrawLine(p1, r.X, r.Y+1, r.Right-1, r.Y+1);
				g.DrawLine(p1, r.X, r.Y, r.X, r.Bottom-1);
				g.DrawLine(p1, r.X+1, r.Y, r.X+1, r.Bottom-2);
				
				g.DrawLine(p2, r.X+2, r.Bottom-2, r.Right-1, r.Bottom-2);
				g.DrawLine(p2, r.X+1, r.Bottom-1, r.Right-1, r.Bottom-1);
				g.DrawLine(p2, r.Right-1, r.Y+1, r.Right-1, r.Bottom-1);
				g.DrawLine(p2, r.Right-2, r.Y+2, r.Right-2, r.Bottom-1);
				
				p1.Dispose();
				p2.Dispose();
			}
		}
		
		private void DrawFocusRectangle(Graphics g, Rectangle r)
		{
			ControlPaint.DrawFocusRectangle(g, r);
		}





	}
}
