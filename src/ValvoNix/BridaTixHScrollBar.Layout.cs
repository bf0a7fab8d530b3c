/*
 * Lays out and draws a horizontal scroll bar. Properties work out the thumb, track and page-step
 * rectangles from the client size and the stored thumb pixel position. drawThumb paints the thumb
 * from three images, and OnResize recomputes the thumb position from the logical value. The
 * small-step arrow rectangles have zero size, so PixelDomain subtracts only a fixed 6 pixels
 * besides the thumb width. The geometry is virtual and the state lives in protected fields, so a
 * derived bar can replace either one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace ValvoNix
{
	public partial class BridaTixHScrollBar : UserControl
	{
		/// <summary>
		/// The gesture in progress from mouse-down to mouse-up; the timer tick and mouse-move
		/// handlers choose their behaviour from it.
		/// </summary>
		public enum ScrollBarAction
		{
			None = 0,
			SmallDecrement = 1,
			LargeDecrement = 2,
			ThumbTrack = 3,
			LargeIncrement = 4,
			SmallIncrement = 5
		}
		public enum ArrowDirections
		{
			Left,
			Up,
			Right,
			Down
		}
		/// <summary>
		/// Draws the left cap, then the middle as 1-pixel-wide stretched copies of the fill image,
		/// then the right cap flush with the right edge. A cap shorter than the rectangle is
		/// centred at its own height, e.g. rectangle height 13 and cap height 9 give a y offset of
		/// 2.
		/// </summary>
		protected virtual void drawThumb( Graphics g, Rectangle r)
{
			float y = r.Top;
			float x = r.Left;
			float width = r.Width;
			float height = r.Height;

			Size capSize = _thumbTopLeftCap.Size;
			if( capSize.Height < height )
			{
				y = (float)(((height - capSize.Height) * 0.5) + y);
				height = capSize.Height;
			}

			width = capSize.Width;
			RectangleF destRect = new RectangleF(x, y, width, height);
			g.DrawImage( _thumbTopLeftCap,destRect);
			
			// Fill in the middle.
			x += capSize.Width;
			capSize = _thumbBottomRightCap.Size;
    		// The middle spans the rectangle width minus both cap widths, e.g. width 20 with two
    		// 4-pixel caps gives 12 columns; a negative width draws no columns.
    		width = r.Width - width - capSize.Width;
			int i = 0; 
			int w = (int)width;
			while( i < w)
			{
				destRect = new RectangleF(x + i, y, 1, height);
				g.DrawImage(_thumbFill, destRect);
				i++;
			}
			// The right cap works out its centring again from r, independently of the left cap.
			capSize = _thumbBottomRightCap.Size;
			y = r.Top;
			width = r.Width;
			height = r.Height;
			x = (r.Left + r.Width) - capSize.Width;

			if( capSize.Height < height )
			{
				y = (float)(((height - capSize.Height) * 0.5) + y);
				height = capSize.Height;
			}

			width = capSize.Width;
			destRect = new RectangleF(x, y, width, height);
			g.DrawImage(_thumbBottomRightCap, destRect);
		}
		
		/// <summary>
		/// Zero-size, so Contains never matches it and its width adds 0 to PixelDomain and
		/// OnResize.
		/// </summary>
		protected virtual Rectangle SmallDecrementRectangle 
		{
			get 
			{
				Rectangle r = new Rectangle (0, 0, 0, 0);
				return r;
			}
		}
		protected virtual Rectangle SmallIncrementRectangle
		{
			get
			{
				Rectangle r = new Rectangle (0, 0, 0, 0);
				return r;
			}
		}
		/// <summary>
		/// Runs from x 2 for _thumbPosition pixels, inset 2 pixels top and bottom, so it ends at
		/// the thumb's left side.
		/// </summary>
		protected virtual Rectangle LargeDecrementRectangle 
		{
			get
			{
				int y = 2;
				int height = this.Height - 4;
				int width = _thumbPosition;
				Rectangle largeDecrement = new Rectangle(2, y, width, height);
				return largeDecrement;
			}
		}
		/// <summary>
		/// Runs from the thumb's right edge to 2 pixels short of the client's right edge.
		/// </summary>
		protected virtual Rectangle LargeIncrementRectangle
		{
			get 
			{
				Rectangle r = this.ClientRectangle;
		
				Rectangle thumbRect = this.ThumbRectangle;
				int x = thumbRect.X + thumbRect.Width;
                		int y = 2;
				int width = (r.Right - 2) - x;
				int height = this.Height - 4;
				Rectangle largeIncrement = new Rectangle(x, y, width, height);
				return largeIncrement;
			}
		}

		protected virtual Rectangle ThumbRectangle
		{
			get
			{
				Rectangle R = this.ClientRectangle;
				
				double dWidth;
				int thumbWidth;
				int max = _maximum;
				int min = _minimum;
				int lgc = _largeChange;
				
				// The thumb width is proportional to LargeChange over the range count, and fills the
				// track from a LargeChange of the whole count up. Example: Width 202, range 0..99,
				// LargeChange 10 gives 200 / (100 / 10) = 20.
				dWidth = max - min + 1;
				
				if(lgc >= dWidth ) {
				thumbWidth = ( this.Width - 2);
			
				} else {
				// A LargeChange of 0 makes the divisor infinite in double arithmetic, so the width
				// comes out 0 and the floor below applies.
				thumbWidth = (int) ( ( this.Width - 2 ) / ( dWidth / lgc ) );

				}
				
				// Floor of 6 pixels, e.g. range 0..9999 with LargeChange 10 and Width 202 gives
				// 200 / 1000, truncated to 0, then 6.
				if( thumbWidth < 6 )
				thumbWidth = 6;
					
				int y = 1;
				int height = R.Height - 2;
				int pos = _thumbPosition;
				// Offset by 1 to sit inside the 1-pixel border.
				Rectangle thumb = new Rectangle( pos + 1, y, thumbWidth, height );
				return thumb;
			}
		}

		protected virtual Rectangle ThumbBarRectangle
		{
			get
			{
				Rectangle thumbBarRectangle = new Rectangle(1,1, this.Width - 2, this.Height - 2 );
				return thumbBarRectangle;
			}
		}

		protected virtual ArrowDirections SmallDecrementArrowDirection
		{
			get { return ArrowDirections.Left; }
		}
		protected virtual ArrowDirections SmallIncrementArrowDirection
		{
			get { return ArrowDirections.Right; }
		}

		/// <summary>
		/// How far the thumb's left offset can travel: Width minus 6 minus the thumb width, e.g.
		/// 202 - 6 - 20 = 176. The ThumbPosition setter and SyncThumbPositionWithLogicalValue map
		/// pixels and values through it.
		/// </summary>
		protected virtual int PixelDomain
		{ 
			 get
			{
				int rectWidth;
				rectWidth = SmallDecrementRectangle.Width * 2 + 6;
				Rectangle thumb = ThumbRectangle;
				return this.Width - rectWidth - thumb.Width;
			}
		}

		
		protected int _minimum;
		protected int _maximum;
		protected int _value;
		protected int _smallChange;
		protected int _largeChange;
		protected int _thumbPosition;
		/// <summary>
		/// Pointer distance from the thumb's leading edge at mouse-down, subtracted while dragging.
		/// </summary>
		protected int _diffMouseDownThumbOffset;
		protected ScrollBarAction _scrollbarAction;
		/// <summary>
		/// Whether the pointer is still over the arrow held down.
		/// </summary>
		protected bool _scrollbarActionFlag;
		protected bool _thumbVisible;
		protected System.Windows.Forms.Timer _timer;
		/// <summary>
		/// Last pointer position, read by the timer tick to decide whether paging continues.
		/// </summary>
		protected int _mouseX;
		protected int _mouseY;
		
		protected Image _thumbTopLeftCap;
		protected Image _thumbFill;
		protected Image _thumbBottomRightCap;
		
		/// <summary>
		/// The constructor calls this, so the images are set before the first paint.
		/// </summary>
		protected virtual void loadImages() 
		{
			Assembly currentAssembly = Assembly.GetExecutingAssembly();
			ResourceManager rm = new ResourceManager("DortaLin.BridaTixScrollBars", currentAssembly);
		
			_thumbTopLeftCap = (Image) rm.GetObject("ScrollerThumbHLeftCap");
			_thumbFill = (Image) rm.GetObject("ScrollerThumbHFill");
			_thumbBottomRightCap = (Image) rm.GetObject("ScrollerThumbHRightCap");
		}


		/// <summary>
		/// Recomputes the thumb position for the new PixelDomain, then hides the thumb when Width
		/// minus 6 is under 6, e.g. Width 11 gives 5 and hides it.
		/// </summary>
		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );

			SyncThumbPositionWithLogicalValue();

			int value;
		
			Rectangle smallDecRect = SmallDecrementRectangle;
			int rectWidth = smallDecRect.Width * 2 + 6;
			
			if((this.Width - rectWidth) < 6) 
				value = 0;
			else value = 1;
			
			_thumbVisible = value > 0;
		}

		private System.EventHandler valueChangedHandler;

		public event System.EventHandler ValueChanged
		{
			// Synchronized makes add and remove lock on the instance, so concurrent subscriptions
			// don't lose each other.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add{valueChangedHandler = (System.EventHandler)System.Delegate.Combine(valueChangedHandler, value);} 

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{valueChangedHandler = (System.EventHandler)System.Delegate.Remove(valueChangedHandler, value);} 

   		} 

		// by virtue of the event declaration, this sends properly to all concerned
		protected void RaiseValueChanged(Object sender, EventArgs e)
		{
   			// Copying to a local means a handler removed between the null check and the call can't
   			// leave a null delegate to invoke.
   			System.EventHandler handler = valueChangedHandler;
			if (handler != null) 
			{
         				handler(sender, e);
			} 
		}

		
	}
}
