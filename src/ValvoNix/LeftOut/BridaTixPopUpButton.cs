using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoNix
{    
    /// <summary>
    /// A button with a popup menu when clicked.
    /// </summary>
    public class BridaTixPopUpButton : UserControl
    {

        private System.ComponentModel.Container components;
        private int _currentIndex;

        private Image _arrowImage;

        /// <summary>
        /// Takes the place of the given combo box in its parent, copying its bounds, font and
        /// items; the combo box must have a parent and string items.
        /// </summary>
        public BridaTixPopUpButton(ComboBox comboBox)
		{
            SetStyle(ControlStyles.UserMouse, true);
            SetStyle(ControlStyles.UserPaint, true);

            InitializeCustomComponent(comboBox);

            System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();

            System.Resources.ResourceManager res = new System.Resources.ResourceManager("DortaLin.BridaTixPopUpButton", thisExe);

            _arrowImage = (Image)res.GetObject("BridaTixPopupArrowDownDark");

        }

		/// <summary>
		/// This constructor sets no ContextMenu or arrow image; Add, Clear and painting need both
		/// before use.
		/// </summary>
		public BridaTixPopUpButton()
		{
			SetStyle(ControlStyles.UserMouse, true);
			SetStyle(ControlStyles.UserPaint, true);

        }

        /// <summary>
        /// Clears all menu items from this BridaTix popup button.
        /// </summary>
		public void Clear()
		{
            this.ContextMenu.MenuItems.Clear();
		}
		

		public void Add(string item)
		{
			EventHandler clickHandler = new EventHandler(this.menuClick);
			this.ContextMenu.MenuItems.Add(item, clickHandler);
		}
		
		public void Insert(int index, string itemText)
		{
			EventHandler clickHandler = new EventHandler(this.menuClick);
			MenuItem item = new MenuItem(itemText, clickHandler);
			this.ContextMenu.MenuItems.Add(index, item);
		}
		
		public void RemoveAt(int index)
		{
			this.ContextMenu.MenuItems.RemoveAt(index);
		}
		
		public int SelectedIndex
		{
			get
			{
				return _currentIndex;
			}
			set
			{				
				// Unchecks the old item only when it still exists, since items can be removed
				// after selection.
				if ( _currentIndex >= 0 )
				{
					int c = _currentIndex;
					if (c < Count)
					{
						this.ContextMenu.MenuItems[c].Checked = false;
					}
				}				
				_currentIndex = value;
				// The new index is not range-checked; an out-of-range value throws after
				// _currentIndex has already been changed.
				this.ContextMenu.MenuItems[value].Checked = true;	
                    
				Invalidate();					
			}
		}
		
		public object SelectedItem
		{
			
			get
			{
				return this.ContextMenu.MenuItems[_currentIndex];
			}
		}		
		
		public int Count
		{
			get
			{
				return this.ContextMenu.MenuItems.Count;
			}
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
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
		
		#region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
		}

		#endregion
		
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Point pos = new Point(1, 1);
			// The menu opens on any mouse button press, anchored just inside the top-left corner.
			this.ContextMenu.Show(this, pos);					
		}	
	
	    
        /// <summary>
        /// Left empty so a click does nothing beyond opening the menu from OnMouseDown.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
		{
		}
	
		
		protected override void OnPaint(PaintEventArgs e)
		{
			if(this.DesignMode)
			{	
				e.Graphics.DrawRectangle(Pens.Blue, this.ClientRectangle);
			}
			else
			{		
				// Needs a valid selected item; an empty menu throws while painting.
				MenuItem item = this.ContextMenu.MenuItems[_currentIndex];		
				SolidBrush darkBrush = new SolidBrush(Color.FromArgb(175,175,175));
				StringFormat format = new StringFormat();
				format.LineAlignment = StringAlignment.Center;
				format.Alignment = StringAlignment.Near;
				format.Trimming = StringTrimming.EllipsisCharacter;
				format.FormatFlags = StringFormatFlags.NoWrap;
			

				// Workout the size of the text.
				SizeF size = new SizeF(this.ClientRectangle.Size);
			
				e.Graphics.MeasureString(item.Text, this.Font, size, format);
            

				//Gap between image arrow and text
			
				//Text rectangle
				Rectangle txtRect = this.ClientRectangle;
				// The text area leaves room for the arrow plus a 5-pixel gap on the right.
				txtRect.Width = txtRect.Width+( -5-_arrowImage.Size.Width );

				if ( _arrowImage.Size.Width + txtRect.Width + 5 > this.ClientRectangle.Width )
				{
					txtRect.Width = this.ClientRectangle.Width + ( -5-_arrowImage.Size.Width );
				}
			
			
				//Image rect

				Rectangle imgRect = new Rectangle();

				imgRect.Width = _arrowImage.Size.Width;
				imgRect.Height = _arrowImage.Size.Height;
				imgRect.X = this.ClientRectangle.X + txtRect.Width + 5;
				imgRect.Y = this.ClientRectangle.Y + (int)(this.Size.Height - imgRect.Height)/2;

				e.Graphics.DrawImage(_arrowImage, imgRect);

				// Draw the string.
				Color shadowColor = Color.FromArgb(0, 0, 0);
				
				// Black text offset by one pixel is drawn first as a shadow under the grey text.
				txtRect.X = txtRect.X + 1;
				txtRect.Y = txtRect.Y + 1;
				
				RectangleF shadowRect = txtRect;
				using (SolidBrush shadowBrush = new SolidBrush(shadowColor))
					e.Graphics.DrawString( item.Text, this.Font, shadowBrush, shadowRect, format);
			
				txtRect.X = txtRect.X - 1;
				txtRect.Y = txtRect.Y - 1;
			
				RectangleF mRect = txtRect;
			
				e.Graphics.DrawString( item.Text, this.Font, darkBrush, mRect, format);			
				darkBrush.Dispose();
				format.Dispose();
			}			
		}
        
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Fills with the parent's colour so the transparent BackColor matches its
			// surroundings; requires a parent.
			using (SolidBrush brush = new SolidBrush(Parent.BackColor))
				e.Graphics.FillRectangle (brush, ClientRectangle);
		}

        /// <summary>
        /// Selects the clicked menu item and raises the Click event.
        /// </summary>
		private void menuClick(object sender, EventArgs e)
		{			
			// The old selection may have been removed since.
			if (_currentIndex < Count)
				this.ContextMenu.MenuItems[_currentIndex].Checked = false;
			MenuItem newItem = (MenuItem) sender;

			// SelectedIndex unchecks the previous item and checks this one; OnClick then tells
			// listeners the selection changed.
			SelectedIndex = this.ContextMenu.MenuItems.IndexOf(newItem);
			newItem.Checked = true;
			Invalidate();			
			OnClick(e);
        }

        /// <summary>
        /// Populates the combo box into a popup button at runtime.
        /// </summary>
        private void InitializeCustomComponent(ComboBox comboBox)
		{
			//Copy location, size and color of comboBox:				
			Control parentControl = comboBox.Parent;
			Location = comboBox.Location;
			Size = comboBox.Size;
			Font = comboBox.Font;
			ForeColor = Color.FromArgb(175, 175, 175);
			BackColor = Color.Transparent;

			//get the menuitems; make this independant of the arrow button

			EventHandler clickHandler = new EventHandler(this.menuClick);
			ContextMenu = new ContextMenu();			
			
			//and the items of the ComboBox
			int count = comboBox.Items.Count;
			for ( int i=0; i<count; ++i )
			{
				// Each combo box item is cast to string, so non-string items throw.
				string str = (string)comboBox.Items[i];
				ContextMenu.MenuItems.Add(str, clickHandler);
			}
			// The first item is selected initially, so the combo box must have at least one item.
			this.SelectedIndex = 0;
		
			//remove ComboBox and insert PopUp button instead				
			parentControl.Controls.Remove(comboBox);
			parentControl.Controls.Add(this);
		}
    }
}
