using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace ValvoNix
{
	public class BridaTixPopUpButton : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private int _currentIndex;
		private Image _arrowImage;

		public BridaTixPopUpButton(ComboBox comboBox)
		{
			try
			{
				SetStyle( ControlStyles.UserMouse, true );
				SetStyle( ControlStyles.UserPaint, true );
				InitializeCustomComponent( comboBox );

				// see if we have an image from our assembly
				Assembly assembly = Assembly.GetExecutingAssembly();
				// The resource name must match the embedded resource exactly; a missing image
				// leaves _arrowImage null and painting then fails.
				ResourceManager rm  = new ResourceManager( "DortaLin.BridaTixPopUpButton", assembly );
				_arrowImage = (Image)rm.GetObject( "BridaTixPopupArrowDownDark" );
			}
			catch
			{
				Dispose();
				throw;
			}
		}


		public BridaTixPopUpButton()
		{
			try
			{
				SetStyle( ControlStyles.UserMouse, true );
				SetStyle( ControlStyles.UserPaint, true );
			}
			catch
			{
				Dispose();
				throw;
			}
		}
		

		public void Clear()
		{
			ContextMenu.MenuItems.Clear();
			// As for an empty combo box: the first item added later is selected with index 0.
			_currentIndex = 0;
		}


		public void Add( string item )
		{
			EventHandler eventHandler = new EventHandler( this.menuClick );
			ContextMenu.MenuItems.Add( item, eventHandler );
		}


		public void Insert( int index, string itemText )
		{
			MenuItem menuItem = new MenuItem( itemText, new EventHandler( this.menuClick ) );
			ContextMenu.MenuItems.Add( index, menuItem );
		}


		public void SetItemTag( int index, int tag )
		{
			ContextMenu.MenuItems[index].Tag = tag;
		}


		public void RemoveAt( int index )
		{
			ContextMenu.MenuItems.RemoveAt( index );
			// Removing the selected last item selects the new last one.
			if( _currentIndex >= Count && Count > 0 )
				SelectedIndex = Count - 1;
		}


		public int SelectedIndex
		{
			get { return _currentIndex; }
			set
			{
				// The range check lets the first assignment run while the menu is empty or the old
				// index is stale after a removal.
				if( _currentIndex >= 0 && _currentIndex < Count )
					ContextMenu.MenuItems[_currentIndex].Checked = false;

				// The old index is unchecked before the new one is stored, so at most one entry
				// stays checked; an out-of-range value throws from the indexer after _currentIndex
				// has already changed.
				_currentIndex = value;
				ContextMenu.MenuItems[value].Checked = true;
				Invalidate();
			}
		}


		public object SelectedItem
		{
			get { return ContextMenu.MenuItems[_currentIndex]; }
		}
		

		public int Count
		{
			get { return ContextMenu.MenuItems.Count; }
		}


		void InitializeComponent()
		{
			// NOTE: The following procedure is required by the Windows Form Designer
			// It can be modified using the Windows Form Designer.
			// Do not modify it using the code editor.
		}


		#region Events
		
		protected override void OnMouseDown( MouseEventArgs e )
		{
			Point menuAnchor = new Point( 1, 1 );
			ContextMenu.Show( this, menuAnchor );
		}

		protected override void OnMouseClick( MouseEventArgs e )
		{
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			if( DesignMode )
			{
				Rectangle area = ClientRectangle;
				e.Graphics.DrawRectangle( Pens.Blue, area );
				return;
			}

			// Painting requires a context menu; the parameterless constructor creates none, so only
			// the design-mode branch is drawable then. An empty menu shows only the background.
			if( _currentIndex >= Count )
				return;
			MenuItem currentItem = ContextMenu.MenuItems[_currentIndex];
			SolidBrush brush = new SolidBrush( Color.FromArgb( 175, 175, 175 ) );
			StringFormat sf = new StringFormat();
			sf.LineAlignment = StringAlignment.Center;
			sf.Alignment = StringAlignment.Near;
			sf.Trimming = StringTrimming.EllipsisCharacter;
			sf.FormatFlags = StringFormatFlags.NoWrap;


			// first, get the text width so we can center the text
			SizeF areaSize = ClientRectangle.Size;
			SizeF textSize = e.Graphics.MeasureString( currentItem.Text, Font, areaSize, sf );

			// calculate our initial text draw area which will shrink if needed due to the width of the drop down
			Rectangle drawArea = new Rectangle( ClientRectangle.X, ClientRectangle.Y, (int)textSize.Width + 1, ClientRectangle.Height );
			
			// see if we need to shrink the drawArea to leave room for the drop down
			if( drawArea.Width + _arrowImage.Size.Width + 5 > ClientRectangle.Width )
				drawArea.Width = ClientRectangle.Width + (-5 - _arrowImage.Size.Width);

			// draw the image for the drop down
			Rectangle imageRect = new Rectangle();
			imageRect.Width = _arrowImage.Size.Width;
			imageRect.Height = _arrowImage.Size.Height;
			// The arrow sits 5 pixels after the text, so with short text it follows the text
			// rather than the right edge.
			imageRect.X = drawArea.Width + ClientRectangle.X + 5;

			// put it right in the middle, veritcally
			int yOffset = ( Size.Height - imageRect.Height ) / 2;
			imageRect.Y = ClientRectangle.Y + yOffset;
			
			// draw it!
			e.Graphics.DrawImage( _arrowImage, imageRect );

			// draw the dropshadow
			Color darkColor = Color.FromArgb( 0, 0, 0 );
			
			// it looked ok with just a single shadow, but we can clean it up by drawing a shadow on the right and bottom
			drawArea.X += 1;
			drawArea.Y += 1;
			RectangleF drawAreaF = drawArea;
			using( SolidBrush darkBrush = new SolidBrush( darkColor ) )
				e.Graphics.DrawString( currentItem.Text, this.Font, darkBrush, drawAreaF, sf );

			// draw the text over the shadow
			drawArea.X -= 1;
			drawArea.Y -= 1;
			drawAreaF = drawArea;
			e.Graphics.DrawString( currentItem.Text, this.Font, brush, drawAreaF, sf );
			brush.Dispose();
			sf.Dispose();
		}

		protected override void OnPaintBackground( PaintEventArgs e )
		{
			// fill in the background color
			SolidBrush brush = new SolidBrush( Parent.BackColor );
			Rectangle area = ClientRectangle;
			e.Graphics.FillRectangle( brush, area );
			brush.Dispose();
		}
		#endregion


		private void menuClick( object sender, EventArgs e )
		{
			// Clearing the old check here repeats what the SelectedIndex setter already does.
			ContextMenu.MenuItems[_currentIndex].Checked = false;
			MenuItem menuItem = (MenuItem)sender;
			SelectedIndex = ContextMenu.MenuItems.IndexOf( menuItem );
			menuItem.Checked = true;
			Invalidate();

			// Selection is reported through the ordinary Click event, not a separate change event.
			OnClick( e );
		}


		void InitializeCustomComponent( ComboBox comboBox )
		{
			// assume Win styles and size that we've got in Designer
			Location = comboBox.Location;
			Size = comboBox.Size;
			Font = comboBox.Font;
			ForeColor = Color.FromArgb( 175, 175, 175 );
			BackColor = Color.Transparent;
			
			Control parent = comboBox.Parent;

			// get a delegate for our menu click
			EventHandler eventHandler = new EventHandler( this.menuClick );
			ContextMenu = new ContextMenu();

			// fill in the combo box items
			int count = comboBox.Items.Count;
			for( int i = 0; i < count; i++ )
			{
				// Each combo box item must be a string, or the cast throws.
				string item = (string)comboBox.Items[i];
				ContextMenu.MenuItems.Add( item, eventHandler );
			}

			// preselect the first index; an empty combo box leaves the items to be added later
			if( count > 0 )
				SelectedIndex = 0;

			// remove the ComboBox and add in our current one
			parent.Controls.Remove( comboBox );
			parent.Controls.Add( this );
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (this.components != null)
					this.components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
