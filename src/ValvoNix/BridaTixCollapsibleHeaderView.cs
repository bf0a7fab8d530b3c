using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Resources;

namespace ValvoNix
{
    /// <summary>
    /// Summary description for BridaTixCollapsibleHeaderView.
    /// </summary>
    public class BridaTixCollapsibleHeaderView : System.Windows.Forms.Panel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Values 0 to 2; none of the code here reads _highlightState after setting it.
        /// </summary>
        public enum HighlightState
        {
            HighlightRollover = 0x2,
            HighlightOn = 0x1, 
            HighlightOff = 0x0
        }

        private HighlightState _highlightState;
        private bool _mouseDown;
        private Control _disclosureControl;
        private BridaTixLabel _label;

        /// <summary>
        /// Double buffering with all painting in WM_PAINT avoids flicker while the 47,47,47 fill is
        /// drawn through the Paint event.
        /// </summary>
        public BridaTixCollapsibleHeaderView()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            _highlightState = HighlightState.HighlightOff;
            _mouseDown = false;
            _disclosureControl = null;
            _label = null;

            BridaTixFillRectPainter painter = 
                new BridaTixFillRectPainter(Color.FromArgb(47, 47, 47));
            Paint += new PaintEventHandler(painter.draw);
            ControlAdded += new ControlEventHandler( this.controlAdded );            
        }

        /// <summary>
        /// Syncs the disclosure arrow to the expanded state of containingView; the argument must be
        /// a BridaTixCollapsibleView or the cast throws, and nothing happens until a disclosure
        /// control has been added.
        /// </summary>
        public void collapsibleViewStateChanged(Control containingView)
        {
            if (_disclosureControl != null)
            {
                BridaTixCollapsibleView collapsableView = (BridaTixCollapsibleView)containingView;
                if (collapsableView.Expanded)
                    ((BridaTixDisclosureTriangleControl)_disclosureControl).State = BridaTixDisclosureTriangleControl.States.Expanded;
                else
                    ((BridaTixDisclosureTriangleControl)_disclosureControl).State = BridaTixDisclosureTriangleControl.States.Collapsed;
            }
        }

        /// <summary>
        /// Text is routed to the child label, so it reads as empty and ignores writes until a
        /// BridaTixLabel is added.
        /// </summary>
        public override string Text
        {
            get{ return Title;}
            set{ Title = value;}
        }

        [Description("Gets or sets the title of the CollapsibleHeaderView.")]
        public string Title
        {   
            get
            {
                if (_label == null)
                    return String.Empty;
                else
                    return _label.Text;
            }
            set
            {
                if (_label != null)
                    _label.Text = value;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
			

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        #region Component Designer generated code


        /// <summary>
        /// Picks out child controls by exact runtime type, so subclasses of either type are not
        /// picked up; a later match replaces the stored one.
        /// </summary>
        private void controlAdded(Object sender, ControlEventArgs e)
        {
            // Type.GetType with a plain name searches only the calling assembly and mscorlib, so
            // these checks depend on both types living in this assembly.
            if (e.Control.GetType() == System.Type.GetType("ValvoNix.BridaTixDisclosureTriangleControl"))
            {
                _disclosureControl = e.Control;
                _disclosureControl.Click += new EventHandler(this.disclosureControlClicked);
            }
            else if (e.Control.GetType() == System.Type.GetType("ValvoNix.BridaTixLabel"))
            {
                _label = (BridaTixLabel)( e.Control );
            }
        }


        private void disclosureControlClicked(object sender, System.EventArgs e)
        {
            // Call our OnClick, because the disclosure control is on top of us and
            // would eat the event.
            base.OnClick(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        #endregion
    }
}
