/*
 * A small WinForms control that shows a disclosure triangle by drawing one of four images from the
 * assembly's resources, stretched over its client area. The current image follows the expanded or
 * collapsed state, and a pressed variant is shown while a mouse button is held over the control.
 * The State setter picks the unpressed image and repaints at once. The mouse overrides share the
 * _mouseDown flag, so OnMouseMove can swap between pressed and unpressed images as the pointer
 * leaves or re-enters the control. The constructor that takes a panel puts the control in the
 * panel's place in its parent, at the panel's location and size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace ValvoNix
{
    public class BridaTixDisclosureTriangleControl : UserControl
    {

         #region Enums

        /// <summary>
        /// Collapsed is 0, so a default States value is Collapsed, but both constructors start in
        /// Expanded.
        /// </summary>
        public enum States
        {
            Collapsed = 0,
            Expanded,
        }

        #endregion Enums

        #region Member Fields

        private States _state;
        /// <summary>
        /// Set by OnMouseDown and cleared by OnMouseUp or OnClick; only OnMouseMove reads it.
        /// </summary>
        private bool _mouseDown;

        private Image _expandedImage;
        private Image _expandedPressedImage;
        private Image _collapsedImage;
        private Image _collapsedPressedImage;
        /// <summary>
        /// The image OnPaint draws; it is only ever assigned from the four image fields.
        /// </summary>
        private Image _currentImage;

        private System.ComponentModel.Container components = null;

        #endregion  // Member Fields

        #region Constructors and Destructors

        /// <summary>
        /// The panel's Parent must not be null, or the parent lookup below throws a
        /// NullReferenceException.
        /// </summary>
        public BridaTixDisclosureTriangleControl(Panel panel)
        {
            InitializeComponent();

            _state = States.Expanded;
            _mouseDown = false;

            // If a named entry is absent, GetObject returns null and that image stays null;
            // OnPaint skips drawing a null image.
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            ResourceManager myResources = new ResourceManager("DortaLin.BridaTixDisclosureTriangleControl", myAssembly);
		  
            _collapsedImage = (Image)myResources.GetObject("BridaTixDisclosureClosed");
            _collapsedPressedImage = (Image)myResources.GetObject("BridaTixDisclosureClosedPressed");
            _expandedImage = (Image)myResources.GetObject("BridaTixDisclosureOpen");
            _expandedPressedImage = (Image)myResources.GetObject("BridaTixDisclosureOpenPressed");
       
            _currentImage = _expandedImage;
            
            // The parent is read before Remove, because removing the panel from the collection
            // also clears its Parent.
            Control parent = panel.Parent;
            parent.Controls.Remove(panel);

            parent.Controls.Add(this);
            Location = panel.Location;
            // Replaces the 9x9 size set in InitializeComponent with the panel's size.
            base.Size = panel.Size;
            BackColor = Color.FromKnownColor(KnownColor.Transparent);
        }
        
        /// <summary>
        /// Used where no placeholder panel exists: the control keeps the 9x9 size and has no parent
        /// until one adds it.
        /// </summary>
        public BridaTixDisclosureTriangleControl()
        {
            InitializeComponent();

            _state = States.Expanded;
            _mouseDown = false;

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            ResourceManager myResources = new ResourceManager("DortaLin.BridaTixDisclosureTriangleControl", myAssembly);
		  
            _collapsedImage = (Image)myResources.GetObject("BridaTixDisclosureClosed");
            _collapsedPressedImage = (Image)myResources.GetObject("BridaTixDisclosureClosedPressed");
            _expandedImage = (Image)myResources.GetObject("BridaTixDisclosureOpen");
            _expandedPressedImage = (Image)myResources.GetObject("BridaTixDisclosureOpenPressed");
       
            _currentImage = _expandedImage;
        }
        
        #endregion Constructors and Destructors

        #region Public Methods

        #region Properties

        public States State
        {
            get
            {
                return _state;
            }
            set
            {
                // Setting State always shows the unpressed image, even while a button is held.
                // Invalidate followed by Update repaints immediately instead of waiting for the
                // next paint message.
                _state = value;
                if (value == States.Expanded)
                    _currentImage = _expandedImage;
                else
                    _currentImage = _collapsedImage;

                Invalidate();
                Update();
            }
        }

        /// <summary>
        /// Shows read-only in the designer; code sets it through the inherited setter.
        /// </summary>
        [Category("Layout")]
        [ReadOnly(true)]
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = value;
            }
        }

        #endregion Properties
        
        #endregion  // Public Methods

        #region Protected Methods

        #region Overrides
        
        /// <summary>
        /// The image is scaled to ClientRectangle, so a 9x9 image fills a 20x20 control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) 
        {
            Graphics g = e.Graphics;
            if ( _currentImage != null )
            {
                Rectangle r = ClientRectangle;
                g.DrawImage( _currentImage, r );
            }
        }

        protected override void OnMouseMove ( MouseEventArgs eventArgs )
        {
            base.OnMouseMove( eventArgs );

            if ( _mouseDown == true ) 
            {
                Point p = eventArgs.Location;
                Rectangle r = ClientRectangle;
                // For example, press while Expanded and drag outside: _expandedImage is shown;
                // move back inside: _expandedPressedImage returns.
                Image i = r.Contains( p ) ? ((_state == States.Expanded) ? _expandedPressedImage : _collapsedPressedImage) :
                    ((_state == States.Expanded) ? _expandedImage : _collapsedImage);
                // Refresh runs only when the image actually changes, not on every mouse move.
                if ( i != _currentImage )
                {
                    _currentImage = i;
                    Refresh();
                }
            }
        }

        protected override void OnMouseDown ( MouseEventArgs eventArgs )
        {
            // The second press of a double-click (Clicks == 2) is ignored, so base is not called
            // and MouseDown is not raised for it.
            if ( !Enabled || eventArgs.Clicks > 1 ) return;

            base.OnMouseDown ( eventArgs );

            _mouseDown = true;

            _currentImage = (_state == States.Expanded) ? _expandedPressedImage : _collapsedPressedImage;
            Refresh();
        }

        protected override void OnMouseUp ( MouseEventArgs e ) 
        {
            // When the control is disabled, the flag is left as it is and base.OnMouseUp is
            // skipped.
            if (!Enabled) return; 

            _mouseDown = false;

            base.OnMouseUp (e);
        }

        protected override void OnClick(EventArgs e)
        {
            _mouseDown = false;
            base.OnClick (e);
        }
        
        #endregion Overrides

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Size = new Size ( 9, 9 );
            this.BackColor = Color.Transparent;
        }
        
        #endregion Component Designer generated code
        
        #region Overrides

        /// <summary>
        /// base.Dispose is reached on both branches; the finally makes sure it runs even if
        /// components.Dispose throws.
        /// </summary>
        protected override void Dispose ( bool disposing )
        {
            if ( disposing ) 
            {
                try 
                {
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
            else base.Dispose( disposing );
        }
        #endregion Overrides
        
        #endregion  // Protected Methods
    }
}
