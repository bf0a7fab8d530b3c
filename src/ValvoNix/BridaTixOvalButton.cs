using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ValvoNix
{
    /// <summary>
    /// Button drawn as an oval.
    /// </summary>
    public class BridaTixOvalButton : Button
    {
        private Container components;
        #region private memberVars
        private GraphicsPath _path;
        #endregion
        #region constructors
        /// <summary>
        /// Takes the place of an existing button: removes it from its parent, adds itself at the
        /// same spot and copies layout, text, tab order, flat colors and dialog result. The mold
        /// must already have a parent, or the first step fails with a null reference before
        /// anything moves.
        /// </summary>
        public BridaTixOvalButton(Button moldFrom)
        {
            try
            {
                Control parent = moldFrom.Parent;
                // Removal comes before the copy so the two buttons never sit in the parent
                // together; the mold is left detached but is not disposed here.
                parent.Controls.Remove(moldFrom);
                parent.Controls.Add(this);
                Point moldLoc = moldFrom.Location;
                Location = moldLoc;
                Size moldSize = moldFrom.Size;
                // Size is copied before InitializeCustomComponent, which builds the oval path from
                // ClientRectangle; OnSizeChanged rebuilds it on each later resize.
                Size = moldSize;
                Text = moldFrom.Text;
                TabIndex = moldFrom.TabIndex;
                TabStop = moldFrom.TabStop;
                Name = moldFrom.Name;
                Anchor = moldFrom.Anchor;
                FlatStyle = moldFrom.FlatStyle;
                FlatAppearance.BorderSize = moldFrom.FlatAppearance.BorderSize;
                Color moldBorderColor = moldFrom.FlatAppearance.BorderColor;
                FlatAppearance.BorderColor = moldBorderColor;
                Color moldCheckedBackColor = moldFrom.FlatAppearance.CheckedBackColor;
                FlatAppearance.CheckedBackColor = moldCheckedBackColor;
                Color moldMouseDownBackColor = moldFrom.FlatAppearance.MouseDownBackColor;
                FlatAppearance.MouseDownBackColor = moldMouseDownBackColor;
                Color moldMouseOverBackColor = moldFrom.FlatAppearance.MouseOverBackColor;
                FlatAppearance.MouseOverBackColor = moldMouseOverBackColor;
                DialogResult = moldFrom.DialogResult;
                InitializeCustomComponent();
            }
            catch
            {
                // On any failure the partly built control is released before the exception is
                // rethrown, so a half-initialised button is not left holding its handle.
                base.Dispose(true);
                throw;
            }
        }
        public BridaTixOvalButton()
        {
            try
            {
                InitializeCustomComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
                components.Dispose();
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
        /// <summary>
		/// Custom Initialization
		/// </summary>
        private void InitializeCustomComponent()
        {
            // We draw everything on the fly in the OnPaint override
            SetStyle(ControlStyles.UserPaint, true);
            // Not selectable, so the button never takes keyboard focus even though TabIndex and
            // TabStop were copied from the mold.
            SetStyle(ControlStyles.Selectable, false);
            // Create an oval path which will be used to draw the button
            Rectangle clientRect = ClientRectangle;
            // One less than the client height so the arc's stroke stays inside the control; the
            // same height is used as the arc diameter, which gives round ends.
            int height = clientRect.Height - 1;
            Rectangle yRect = ClientRectangle;
            Rectangle xRect = ClientRectangle;
            Rectangle leftArcRect = new Rectangle(xRect.X, yRect.Y, height, height);
            Rectangle rect = leftArcRect;
            GraphicsPath path = new GraphicsPath();
            _path = path;
            // Left half-circle, swept from the bottom (90°) through the left side to the top.
            _path.AddArc(rect, 90f, 180f);

            Rectangle widthRect = ClientRectangle;
            // Moves the arc rectangle so its right edge lands one pixel inside the client area.
            // For a 100×24 client: height 23, X = 100 - 23 + 0 - 1 = 76, so the arc spans 76 to
            // 99.
            rect.X = widthRect.Width - height + rect.X - 1;

            // Right half-circle from the top (-90°) round to the bottom; CloseFigure then joins
            // the two arcs with the top and bottom straight edges.
            _path.AddArc(rect, -90f, 180f);
            _path.CloseFigure();
        } // InitializeCustomComponent()
        /// <summary>
        /// Rebuilds the oval path for the new size once it has been built.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_path != null)
            {
                _path.Dispose();
                InitializeCustomComponent();
            }
        }
        /// <summary>
        /// Overrided OnPaint method to add rendering
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Background is painted by hand because the UserPaint style is set; the clip is
            // applied after it, so the flat fill still covers the corners outside the oval.
            OnPaintBackground(e);
            e.Graphics.SetClip(_path);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            SolidBrush lightBrush = new SolidBrush(Color.FromArgb(175, 175, 175));
            SolidBrush buttonBrush = lightBrush;
            SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(0, 0, 0));
            SolidBrush textBrush = shadowBrush;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            
            // The text is drawn twice: first in black one pixel down and right as a shadow, then
            // in light grey at the true position on top of it.
            Rectangle shadowRect = ClientRectangle;
            shadowRect.X = (int)((double)shadowRect.X + 1);
            shadowRect.Y = (int)((double)shadowRect.Y + 1);
            RectangleF shadowRectF = shadowRect; // temporary conversion to float
            e.Graphics.DrawString(Text, Font, textBrush, shadowRectF, format);


            RectangleF textRectF = ClientRectangle; // temporary conversion to float
            e.Graphics.DrawString(Text, Font, buttonBrush, textRectF, format);
            lightBrush.Dispose();
            shadowBrush.Dispose();
            format.Dispose();
        } // OnPaint()

        /// <summary>
        /// Overridden OnPaintBackground to add rendering
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color backgroundColor = Color.FromArgb(78, 78, 78);
            using (SolidBrush backgroundBrush = new SolidBrush(backgroundColor))
                e.Graphics.FillRectangle(backgroundBrush, ClientRectangle);

            // If the button is pressed with the mouse over it, lighten the color
            Point mousePosition = Control.MousePosition;
            Point point = PointToClient(mousePosition);

            int buttonColor;
            // Shows the pressed shade only while the left button is held and the cursor is inside
            // the client rectangle; this reads global mouse state at paint time rather than
            // tracking it with events.
            if (Control.MouseButtons == MouseButtons.Left && ClientRectangle.Contains(point))
                buttonColor = 109;
            else if (!Enabled)
                buttonColor = 29;
            else
                buttonColor = 70; 


            Color realColor = Color.FromArgb(buttonColor, buttonColor, buttonColor);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Antialiasing is switched on here, before the fill, so the oval's edge is smoothed
            // where it meets the flat background.
            using (SolidBrush realBrush = new SolidBrush(realColor))
                e.Graphics.FillPath(realBrush, this._path);

            // Draw the border only if the border size is not 0
            if (FlatAppearance.BorderSize != 0)
                e.Graphics.DrawPath(Pens.Black, this._path);
        } // OnPaintBackground()

        /// <summary>
        /// Overridden OnClick method
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }
        #region IDisposable Members

        /// <summary>
        /// Releases the resources used by the button.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                    if (_path != null)
                        _path.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        #endregion
    } // BridaTixOvalButton

} // ValvoNix
