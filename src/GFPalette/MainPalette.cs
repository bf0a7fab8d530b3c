/*
 * Shows a small top-most options form and passes each user choice to a native message handler as a
 * numbered message. The constructor builds the designer controls. InitializeCustomComponent then
 * creates a native model, sets label text from numbered native strings, fills four pop-up buttons
 * that wrap the native combo boxes, and applies one of two layouts depending on whether the screen
 * is 120 DPI. SetEventHandler must be called before control events can reach the handler; until
 * then the message handlers return without doing anything. RefreshFromModel copies the model's
 * chosen editor back into its pop-up. Dispose destroys the model.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Resources;
using ValvoNix;

namespace GFPalette
{
	/// <summary>
	/// WARNING: If you change the name of this class, you will need to change the
	///          'Resource File Name' property for the managed resource compiler tool
	///          associated with all .resx files this class depends on.  Otherwise,
	///          the designers will not be able to interact properly with localized
	///          resources associated with this form.
	/// </summary>
	public unsafe partial class MainPalette : System.Windows.Forms.Form
	{
		/// <summary>
		/// Message ids sent as the first argument of HandleMessage, one for each control or form
		/// event that reports to the native handler.
		/// </summary>
		private const int kBridaTixMessageColorSpace = 0;
		private const int kBridaTixMessageFileFormat = 1;
		private const int kBridaTixMessageBitDepth = 2;
		private const int kBridaTixMessageEditWith = 3;
		private const int kBridaTixMessageOpenButton = 4;
		private const int kBridaTixMessageCancelButton = 5;
		private const int kBridaTixMessageStackWithOriginal = 6;
		private const int kBridaTixMessageEditOriginal = 7;
		private const int kBridaTixMessageEditCopy = 8;
		private const int kBridaTixMessageUIReady = 9;
		private const int kBridaTixMessageHelpButton = 10;

		/// <summary>
		/// Editor ids that the model uses. They are stored as item tags in the Edit With pop-up,
		/// sent back in the EditWith message, and compared against GFPaletteModelGetPhotoshopID in
		/// RefreshFromModel.
		/// </summary>
		private const int kPS_Photoshop14 = 0;
		private const int kPS_Photoshop13 = 1;
		private const int kPS_Photoshop12 = 2;
		private const int kPS_Photoshop21 = 3;

		public MainPalette()
		{
			// InitializeComponent must run first, because the custom step reads and rewires the
			// controls it creates.
			try
			{
				InitializeComponent();
				InitializeCustomComponent();
			}
			catch
			{
				// Calls the base Dispose directly, so the DestroyModel step in this class's
				// override does not run here. Controls created so far are released, and then the
				// original exception is rethrown.
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// The model made in InitializeCustomComponent goes with the palette.
		/// </summary>
		private void DestroyModel()
		{
			// Module1.PaletteModelInstance is shared. It is cleared only when it points at this
			// palette's model, so a reference to another model is left in place.
			if (Module1.PaletteModelInstance == m_pModel)
				Module1.PaletteModelInstance = null;
			Module1.DestroyPaletteModel(m_pModel, 1u);
			// Nulling the pointer means that later code reading m_pModel sees null instead of a
			// destroyed model.
			m_pModel = null;
		}

		protected void InitializeCustomComponent()
		{
			// The model is created before any list is filled, because the Edit With pop-up asks
			// the model which editors to show.
			m_pModel = NativeMethods.CreateGFPaletteModel();

			// This is a separate resource set from the form's own .resx. It also supplies the help
			// button images and the high-DPI logo.
			m_miscResources = new ResourceManager("GFPalette.Artwork", Assembly.GetExecutingAssembly());

			ListExpandedImage = (System.Drawing.Image)m_miscResources.GetObject("OutlineViewDisclosureOpen");
			ListCollapsedImage = (System.Drawing.Image)m_miscResources.GetObject("OutlineViewDisclosureClosed");
			// The logo is loaded in every case but is used only by the 120 DPI layout below.
			Image logo120 = (Image)m_miscResources.GetObject("GFLogo120");

			// Routes the pane's expand and collapse through AnimateOptionsPane, which also resizes
			// the form.
			OptionsPane.AnimationDelegate += new BridaTixCollapsibleView.BridaTixCollapsibleViewAnimationHandler(AnimateOptionsPane);

			// The designer's placeholder text is replaced with strings fetched by number from
			// native code.
			OptionsPane.Text = new String(NativeMethods.OnCStr(11025));
			EditOriginalRadioButton.Text = new String(NativeMethods.OnCStr(11000));
			EditCopyWithAdjRadioButton.Text = new String(NativeMethods.OnCStr(11001));

			FileFormatLabel.Text = new String(NativeMethods.OnCStr(11005));
			ColorSpaceLabel.Text = new String(NativeMethods.OnCStr(11006));
			BitDepthLabel.Text = new String(NativeMethods.OnCStr(11007));
			EditWithAppLabel.Text = new String(NativeMethods.OnCStr(11008));
			StackWithOrigCheckBox.Text = new String(NativeMethods.OnCStr(11009));

			OpenButton.Text = new String(NativeMethods.OnCStr(11011));
			CancelButton.Text = new String(NativeMethods.OnCStr(11012));

			// File format combo
			FileFormatComboBoxNative.Items.Clear();

			// Clearing the native items first drops the designer's placeholder entries. The
			// wrapper then holds the real list. Here each tag equals its index, and the handler
			// sends SelectedIndex.
			FileFormatComboBox = new BridaTixPopUpButton(FileFormatComboBoxNative);
			FileFormatComboBox.Insert(0, new String(NativeMethods.OnCStr(11013)));
			FileFormatComboBox.SetItemTag(0, 0);
			FileFormatComboBox.Insert(1, new String(NativeMethods.OnCStr(11014)));
			FileFormatComboBox.SetItemTag(1, 1);
			FileFormatComboBox.SelectedIndex = 0;
			FileFormatComboBox.Click += new EventHandler(FileFormatComboBox_SelectedIndexChanged);

			// Colorspace combo
			ColorSpaceComboBoxNative.Items.Clear();

			// Three colour-space entries, tagged 0 to 2 to match their positions. The first one is
			// selected by default.
			ColorSpaceComboBox = new BridaTixPopUpButton(ColorSpaceComboBoxNative);
			ColorSpaceComboBox.Click += new EventHandler(ColorSpaceComboBox_SelectedIndexChanged);
			ColorSpaceComboBox.Insert(0, new String(NativeMethods.OnCStr(11015)));
			ColorSpaceComboBox.SetItemTag(0, 0);
			ColorSpaceComboBox.Insert(1, new String(NativeMethods.OnCStr(11016)));
			ColorSpaceComboBox.SetItemTag(1, 1);
			ColorSpaceComboBox.Insert(2, new String(NativeMethods.OnCStr(11017)));
			ColorSpaceComboBox.SetItemTag(2, 2);
			ColorSpaceComboBox.SelectedIndex = 0;

			// Bitdepth combo
			BitDepthComboBoxNative.Items.Clear();

			// Two bit-depth entries, tagged 0 and 1 to match their positions.
			BitDepthComboBox = new BridaTixPopUpButton(BitDepthComboBoxNative);
			BitDepthComboBox.Insert(0, new String(NativeMethods.OnCStr(11018)));
			BitDepthComboBox.SetItemTag(0, 0);
			BitDepthComboBox.Insert(1, new String(NativeMethods.OnCStr(11019)));
			BitDepthComboBox.SetItemTag(1, 1);
			BitDepthComboBox.SelectedIndex = 0;
			BitDepthComboBox.Click += new EventHandler(BitDepthComboBox_SelectedIndexChanged);

			// Edit With note, available options can change based on available photoshops
			int itemCount = 0;
			EditWithComboBoxNative.Items.Clear();

			EditWithComboBox = new BridaTixPopUpButton(EditWithComboBoxNative);

			if ( NativeMethods.IsPhotoshopListed(m_pModel, kPS_Photoshop12) )
			{
				EditWithComboBox.Insert(itemCount, new String(NativeMethods.OnCStr(11022)));
				EditWithComboBox.SetItemTag(itemCount, kPS_Photoshop12);
				itemCount += 1;
			}

			if ( NativeMethods.IsPhotoshopListed(m_pModel, kPS_Photoshop21) )
			{
				EditWithComboBox.Insert(itemCount, new String(NativeMethods.OnCStr(11033)));
				EditWithComboBox.SetItemTag(itemCount, kPS_Photoshop21);
				itemCount += 1;
			}

			if ( NativeMethods.IsPhotoshopListed(m_pModel, kPS_Photoshop13) )
			{
				EditWithComboBox.Insert(itemCount, new String(NativeMethods.OnCStr(11021)));
				EditWithComboBox.SetItemTag(itemCount, kPS_Photoshop13);
				itemCount += 1;
			}

			if ( NativeMethods.IsPhotoshopListed(m_pModel, kPS_Photoshop14) )
			{
				EditWithComboBox.Insert(itemCount, new String(NativeMethods.OnCStr(11020)));
				EditWithComboBox.SetItemTag(itemCount, kPS_Photoshop14);
				itemCount += 1;
			}

			EditWithComboBox.SelectedIndex = 0;
			EditWithComboBox.Click += new EventHandler(EditWithComboBox_SelectedIndexChanged);

			this.Text = new String(NativeMethods.OnCStr(11023));

			// Suspending layout applies all the size and position changes below in one pass when
			// ResumeLayout runs.
			this.SuspendLayout();

			// Any DPI other than exactly 120 (for example 96 or 144) gets this base layout. It
			// mostly repeats the designer's values, but narrows the combo boxes from 137 to 121
			// pixels.
			if ( ! is120DPI() )
			{
				LogoBox.Size = new System.Drawing.Size(277,44);

				// Options
				OptionsPane.Location = new System.Drawing.Point(0,43);
				OptionsPane.Size = new System.Drawing.Size(277,243);

				OptionsBottomView.Location = new System.Drawing.Point(0,26);
				OptionsBottomView.Size = new System.Drawing.Size(277,216);

				FileFormatComboBoxNative.Location = new System.Drawing.Point(127,66);
				FileFormatComboBoxNative.Size = new System.Drawing.Size(121,21);

				EditOriginalRadioButton.Location = new System.Drawing.Point(8,13);
				EditOriginalRadioButton.Size = new System.Drawing.Size(256,17);

				EditCopyWithAdjRadioButton.Location = new System.Drawing.Point(8,36);
				EditCopyWithAdjRadioButton.Size = new System.Drawing.Size(256,17);

				FileFormatLabel.Location = new System.Drawing.Point(8,69);
				FileFormatLabel.Size = new System.Drawing.Size(108,13);

				EditWithComboBoxNative.Location = new System.Drawing.Point(127,147);
				EditWithComboBoxNative.Size = new System.Drawing.Size(121,21);

				ColorSpaceLabel.Location = new System.Drawing.Point(8,96);
				ColorSpaceLabel.Size = new System.Drawing.Size(108,13);

				BitDepthComboBoxNative.Location = new System.Drawing.Point(127,120);
				BitDepthComboBoxNative.Size = new System.Drawing.Size(121,21);

				BitDepthLabel.Location = new System.Drawing.Point(8,123);
				BitDepthLabel.Size = new System.Drawing.Size(108,13);

				ColorSpaceComboBoxNative.Location = new System.Drawing.Point(127,93);
				ColorSpaceComboBoxNative.Size = new System.Drawing.Size(121,21);

				EditWithAppLabel.Location = new System.Drawing.Point(8,150);
				EditWithAppLabel.Size = new System.Drawing.Size(108,13);

				StackWithOrigCheckBox.Location = new System.Drawing.Point(24,181);
				StackWithOrigCheckBox.Size = new System.Drawing.Size(224,22);

				OptionsHeaderView.Location = new System.Drawing.Point(1,1);
				OptionsHeaderView.Size = new System.Drawing.Size(275,26);

				OptionsHeaderLabel.Location = new System.Drawing.Point(24,5);
				OptionsHeaderLabel.Size = new System.Drawing.Size(201,18);

				OptionsDisclosureTriangle.Location = new System.Drawing.Point(10,8);
				OptionsDisclosureTriangle.Size = new System.Drawing.Size(9,9);

				CancelButton.Location = new System.Drawing.Point(0,286);
				CancelButton.Size = new System.Drawing.Size(139,23);

				OpenButton.Location = new System.Drawing.Point(139,286);
				OpenButton.Size = new System.Drawing.Size(137,23);

				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.ClientSize = new System.Drawing.Size(276, 309);
			}
			else
			{
				// The 120 DPI layout uses larger sizes, margins of 4, the separate logo image, and
				// auto-scale dimensions of 8x16 to match.
				LogoBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
				LogoBox.Size = new System.Drawing.Size(369,54);
				LogoBox.Image = logo120;

				// Options
				OptionsPane.Location = new System.Drawing.Point(0,53);
				OptionsPane.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
				OptionsPane.Size = new System.Drawing.Size(369,299);

				OptionsBottomView.Location = new System.Drawing.Point(0,32);
				OptionsBottomView.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
				OptionsBottomView.Size = new System.Drawing.Size(369,266);

				FileFormatComboBoxNative.Location = new System.Drawing.Point(169,81);
				FileFormatComboBoxNative.Size = new System.Drawing.Size(160,24);
				FileFormatComboBoxNative.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);

				EditOriginalRadioButton.Location = new System.Drawing.Point(11,16);
				EditOriginalRadioButton.Size = new System.Drawing.Size(341,21);
				EditOriginalRadioButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);

				EditCopyWithAdjRadioButton.Location = new System.Drawing.Point(11,44);
				EditCopyWithAdjRadioButton.Size = new System.Drawing.Size(341,21);
				EditCopyWithAdjRadioButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);

				FileFormatLabel.Location = new System.Drawing.Point(11,85);
				FileFormatLabel.Size = new System.Drawing.Size(144,17);
				FileFormatLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

				EditWithComboBoxNative.Location = new System.Drawing.Point(169,181);
				EditWithComboBoxNative.Size = new System.Drawing.Size(160,24);
				EditWithComboBoxNative.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);

				ColorSpaceLabel.Location = new System.Drawing.Point(11,118);
				ColorSpaceLabel.Size = new System.Drawing.Size(144,17);
				ColorSpaceLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

				BitDepthComboBoxNative.Location = new System.Drawing.Point(169,148);
				BitDepthComboBoxNative.Size = new System.Drawing.Size(160,24);
				BitDepthComboBoxNative.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);

				BitDepthLabel.Location = new System.Drawing.Point(11,151);
				BitDepthLabel.Size = new System.Drawing.Size(144,17);
				BitDepthLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

				ColorSpaceComboBoxNative.Location = new System.Drawing.Point(169,114);
				ColorSpaceComboBoxNative.Size = new System.Drawing.Size(160,24);
				ColorSpaceComboBoxNative.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);

				EditWithAppLabel.Location = new System.Drawing.Point(11,185);
				EditWithAppLabel.Size = new System.Drawing.Size(144,17);
				EditWithAppLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

				StackWithOrigCheckBox.Location = new System.Drawing.Point(32,223);
				StackWithOrigCheckBox.Size = new System.Drawing.Size(299,27);
				StackWithOrigCheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);

				OptionsHeaderView.Location = new System.Drawing.Point(1,1);
				OptionsHeaderView.Size = new System.Drawing.Size(489,32);
				OptionsHeaderView.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);

				OptionsHeaderLabel.Location = new System.Drawing.Point(32,6);
				OptionsHeaderLabel.Size = new System.Drawing.Size(268,22);
				OptionsHeaderLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);

				OptionsDisclosureTriangle.Location = new System.Drawing.Point(13,10);
				OptionsDisclosureTriangle.Size = new System.Drawing.Size(12,11);
				OptionsDisclosureTriangle.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);

				CancelButton.Location = new System.Drawing.Point(0,352);
				CancelButton.Size = new System.Drawing.Size(185,28);
				CancelButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);

				OpenButton.Location = new System.Drawing.Point(185,352);
				OpenButton.Size = new System.Drawing.Size(183,28);
				OpenButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);

				this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
				this.ClientSize = new System.Drawing.Size(368,380);
				this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			}

			this.ResumeLayout();
		}

		protected System.Boolean is120DPI()
		{
			// A Graphics object is created only to read the horizontal DPI. It is disposed right
			// away, before the result is returned.
			Graphics g = CreateGraphics();

			System.Boolean ret = (g.DpiX == 120);
			g.Dispose();

			return ret;
		}

		/// <summary>
		/// The raw pointer is stored but not owned: the form never frees it. Every message handler
		/// checks it for null before calling through it.
		/// </summary>
		public void SetEventHandler(BridaTixMessageHandler* pHandler)
		{
			m_pHandler = pHandler;
		}

		/// <summary>
		/// Selects the editor the model reports by matching display text, not by tag. The string
		/// must equal the one inserted for that id. If the id is none of the four, pPS stays null,
		/// no item matches and the selection stays. The return value is always 0.
		/// </summary>
		public int RefreshFromModel()
		{
			string pPS = null;
			// The id comes from the native model, not from the current pop-up selection, so this
			// call can overwrite a selection the user made.
			int psID = NativeMethods.GFPaletteModelGetPhotoshopID(m_pModel);

			switch ( psID )
			{
			case kPS_Photoshop14 :
				pPS = new String(NativeMethods.OnCStr(11020));
				break;
			case kPS_Photoshop13 :
				pPS = new String(NativeMethods.OnCStr(11021));
				break;
			case kPS_Photoshop12 :
				pPS = new String(NativeMethods.OnCStr(11022));
				break;
			case kPS_Photoshop21 :
				pPS = new String(NativeMethods.OnCStr(11033));
				break;
			}

			// An editor that the model reports but that was not listed at construction also matches
			// no item.
			foreach ( MenuItem item in EditWithComboBox.ContextMenu.MenuItems )
				if ( item.Text == pPS ) { EditWithComboBox.SelectedIndex = item.Index; break; }

			return 0;
		}

		/// <summary>
		/// Returns false when the sender is not OptionsPane, reporting the animation as not
		/// handled. Otherwise it resizes the pane and the form in steps until the pane reaches the
		/// target height, and returns true.
		/// </summary>
		private Boolean AnimateOptionsPane(Object sender, ValvoNix.BridaTixCollapsibleView.BridaTixCollapsibleViewEventArgs e)
		{
			if ( sender != OptionsPane )
				return false;

			// Collapsing example: from 243 down to 26 there are nine steps of 24, reaching 27,
			// then a last step of 1. The loop never passes the target. If the pane is already at
			// the target, the loop body does not run.
			if ( !e.ViewExpanded )
			{
				int endHeight = e.NewFrame.Height;

				while ( OptionsPane.Height > endHeight )
				{
					int step;

					if ( OptionsPane.Height - 24 < endHeight )
						step = OptionsPane.Height - endHeight;
					else
						step = 24;

					OptionsPane.Height -= step;
					// The form changes by the same step as the pane, so the buttons anchored to
					// the bottom move with the pane's lower edge.
					this.Height -= step;
					// Each step blocks the calling thread for 5 ms. The ten steps in the example
					// above take about 50 ms in total.
					System.Threading.Thread.Sleep(5);
				}
			}
			else
			{
				// Expanding mirrors the collapse: steps of 24 up to the target, with a shorter
				// last step. For example, 26 to 243 ends with a step of 1.
				int endHeight = e.NewFrame.Height;

				while ( OptionsPane.Height < endHeight )
				{
					int step;

					if ( OptionsPane.Height + 24 > endHeight )
						step = endHeight - OptionsPane.Height;
					else
						step = 24;

					OptionsPane.Height += step;
					this.Height += step;
					System.Threading.Thread.Sleep(5);
				}
			}

			return true;
		}

		/// <summary>
		/// bSelected picks the pressed image, and otherwise the released one. Both come from
		/// m_miscResources, so that must be loaded first.
		/// </summary>
		private System.Drawing.Image GetHelpButtonImage(Boolean bSelected)
		{
			System.Drawing.Image ret;

			if ( bSelected )
			{
				ret = (Image)m_miscResources.GetObject("HelpButton-Down");
			}
			else
			{
				ret = (Image)m_miscResources.GetObject("HelpButton-Up");
			}

			return ret;
		}

		/// <summary>
		/// Owner-draws one tree node. Selected nodes get a gray 142 fill with black text. Other
		/// nodes get a gray 78 fill with gray 175 text and a black shadow. A faint line is drawn
		/// along the bottom pixel row of each node.
		/// </summary>
		private void DrawTreeNode(Object sender, DrawTreeNodeEventArgs e)
		{
			const int	kLevelOneMargins = 2;		// Margin between icon and text in the outline view

			TreeNode pNode = e.Node;
			int iVal;
			Color nodeColor_1;
			Color nodeColor_2;

			SolidBrush eraseBrush = null;
			SolidBrush penBrush = null;
			Pen codeLine = null;

			int iconWidth = 0;

			// If the image is missing, iconWidth stays 0 and the text starts right after the
			// indentation.
			if ( ListExpandedImage != null )
			{
				iconWidth = ListExpandedImage.Width;
			}


			if ( pNode.IsSelected )
			{
				iVal = 142;
				nodeColor_1 = Color.FromArgb( iVal, iVal, iVal);
				nodeColor_2 = Color.Black;
			}
			else
			{
				iVal = 78;
				nodeColor_1 = Color.FromArgb( iVal, iVal, iVal);

				iVal = 175;
				nodeColor_2 = Color.FromArgb( iVal, iVal, iVal);
			}


			eraseBrush = new SolidBrush(nodeColor_1);
			penBrush = new SolidBrush(nodeColor_2);

			// Erase the entire rectangle.
			e.Graphics.FillRectangle( eraseBrush, e.Bounds );

			{
			int lineHeight = 0;

			if ( ListExpandedImage != null )
			{
				lineHeight = ListExpandedImage.Height;
			}


			iVal = 142;
			// An alpha of 32 makes the separator mostly transparent over the fill.
			Color lineColor = Color.FromArgb( 32, iVal, iVal, iVal);

			codeLine = new Pen( lineColor, 0.2F);

			Point lineStart = new Point(e.Bounds.X, e.Bounds.Y + e.Bounds.Height -1);
			Point lineEnd = new Point(e.Bounds.X + e.Bounds.Width, e.Bounds.Y + e.Bounds.Height -1);


			// Antialiasing is turned on only for the separator line, and the caller's smoothing
			// mode is restored afterwards.
			System.Drawing.Drawing2D.SmoothingMode holdMode = e.Graphics.SmoothingMode;
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			e.Graphics.DrawLine(codeLine, lineStart, lineEnd );
			codeLine.Dispose();
			e.Graphics.SmoothingMode = holdMode;
			}


			// Draw Node text
			Rectangle bounds = e.Bounds;
			// Text offset example: with an icon 9 wide, level 2, an indent of 19 and the 2-pixel
			// margin, X moves right by 9 + 38 + 2 = 49. Width shrinks by the same amount, so the
			// right edge stays where it was.
			bounds.X += ( iconWidth + pNode.Level * pNode.TreeView.Indent + kLevelOneMargins);

			bounds.Width -= ( iconWidth + pNode.Level * pNode.TreeView.Indent + kLevelOneMargins);

			// Measure the string so we can get the height.
			Graphics g = e.Graphics;
			SizeF labelSize = g.MeasureString(pNode.Text, pNode.TreeView.Font);
			bounds.Height = (int)labelSize.Height;

			// This puts our text in the Vertical Middle.
			bounds.Y += (e.Bounds.Height - bounds.Height)/2;

			// Unselected nodes get a drop shadow behind their text
			if ( pNode.IsSelected == false)
			{
				Color drop = Color.FromArgb(0,0,0);
				System.Drawing.RectangleF rectDrop = bounds;

				// The shadow is the same text in black, drawn one pixel right and one pixel down
				// before the main text is drawn over it.
				rectDrop.X += 1;
				rectDrop.Y += 1;

				using (SolidBrush dropBrush = new SolidBrush(drop))
					e.Graphics.DrawString(pNode.Text, pNode.TreeView.Font, dropBrush, rectDrop);
			}


			System.Drawing.RectangleF rect = bounds;

			e.Graphics.DrawString(pNode.Text, pNode.TreeView.Font, penBrush, rect);

			// Let's clean up Graphics Context
			eraseBrush.Dispose();

			penBrush.Dispose();
		}


		private void HelpButton_MouseDown(Object sender, MouseEventArgs e)
		{
			if ( m_pHandler == null )
				return;

			// The last two HandleMessage arguments carry no data for a button press, so they are
			// sent as 0 and 0.0.
			m_pHandler->HandleMessage(kBridaTixMessageHelpButton, 0, 0.0);
		}

		private void HelpButton_MouseUp(Object sender, MouseEventArgs e)
		{
		}

		private void ColorSpaceComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if ( m_pHandler == null )
				return;

			// Sends the position, which matches the tag set in InitializeCustomComponent for this
			// list.
			m_pHandler->HandleMessage(kBridaTixMessageColorSpace, ColorSpaceComboBox.SelectedIndex, 0.0);
		}

		private void FileFormatComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if ( m_pHandler == null )
				return;

			m_pHandler->HandleMessage(kBridaTixMessageFileFormat, FileFormatComboBox.SelectedIndex, 0.0);
		}

		private void BitDepthComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if ( m_pHandler == null )
				return;

			m_pHandler->HandleMessage(kBridaTixMessageBitDepth, BitDepthComboBox.SelectedIndex, 0.0);
		}

		private void EditWithComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if ( m_pHandler == null )
				return;

			// The item's tag is the model's id of the chosen editor.
			m_pHandler->HandleMessage(kBridaTixMessageEditWith, (int)((MenuItem)EditWithComboBox.SelectedItem).Tag, 0.0);
		}

		private void OpenButton_Click(System.Object sender, System.EventArgs e)
		{
			if ( m_pHandler == null )
				return;

			m_pHandler->HandleMessage(kBridaTixMessageOpenButton, 0, 0.0);
		}

		private void CancelButton_Click(System.Object sender, System.EventArgs e)
		{
			if ( m_pHandler == null )
				return;

			m_pHandler->HandleMessage(kBridaTixMessageCancelButton, 0, 0.0);
		}

		private void StackWithOrigCheckBox_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if ( m_pHandler == null )
				return;

			// The checkbox state is sent as 1 for checked and 0 for unchecked.
			m_pHandler->HandleMessage(kBridaTixMessageStackWithOriginal,
									  StackWithOrigCheckBox.Checked == true ? 1 : 0,
									  0.0);
		}

		/// <summary>
		/// Both radio buttons share this handler. The message is chosen from whichever button is
		/// checked when the call runs, not from which button raised the event.
		/// </summary>
		private void EditModeRadioButton_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if ( m_pHandler == null )
				return;

			int msg;
			msg = 0;

			if ( EditOriginalRadioButton.Checked == true )
			{
				msg = kBridaTixMessageEditOriginal;
			}
			else if ( EditCopyWithAdjRadioButton.Checked == true )
			{
				msg = kBridaTixMessageEditCopy;
			}

			m_pHandler->HandleMessage(msg, 0, 0.0);
		}

		private void MainPalette_Load(System.Object sender, System.EventArgs e)
		{
			// Runs before the form is first shown.
			NativeMethods.SetPhotoshopActiveState(m_pHandler, false);
		}

		private void MainPalette_Shown(System.Object sender, System.EventArgs e)
		{
			// The handler is checked here before it is used, whereas the Load step passes it
			// without a check.
			if ( m_pHandler == null )
				return;

			// When we might receive a message
			NativeMethods.SetPhotoshopActiveState(m_pHandler, true);

			// Allow the scripting to know that we are up and running
			m_pHandler->HandleMessage(kBridaTixMessageUIReady, 0, 0.0);
		}

		/// <summary>
		/// Builds the controls with placeholder text and base-DPI sizes. It also wires the native
		/// combo boxes, radio buttons, checkbox, buttons and the form's Load and Shown events to
		/// the handlers above. InitializeCustomComponent later replaces the text and may replace
		/// the sizes.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPalette));
			this.LogoBox = new System.Windows.Forms.PictureBox();
			this.OptionsPane = new ValvoNix.BridaTixCollapsibleView();
			this.OptionsBottomView = new ValvoNix.BridaTixView();
			this.FileFormatComboBoxNative = new System.Windows.Forms.ComboBox();
			this.EditOriginalRadioButton = new ValvoNix.BridaTixRadioButton();
			this.EditCopyWithAdjRadioButton = new ValvoNix.BridaTixRadioButton();
			this.FileFormatLabel = new ValvoNix.BridaTixLabel();
			this.EditWithComboBoxNative = new System.Windows.Forms.ComboBox();
			this.ColorSpaceLabel = new ValvoNix.BridaTixLabel();
			this.BitDepthComboBoxNative = new System.Windows.Forms.ComboBox();
			this.BitDepthLabel = new ValvoNix.BridaTixLabel();
			this.ColorSpaceComboBoxNative = new System.Windows.Forms.ComboBox();
			this.EditWithAppLabel = new ValvoNix.BridaTixLabel();
			this.StackWithOrigCheckBox = new ValvoNix.BridaTixCheckBox();
			this.OptionsHeaderView = new ValvoNix.BridaTixCollapsibleHeaderView();
			this.OptionsHeaderLabel = new ValvoNix.BridaTixLabel();
			this.OptionsDisclosureTriangle = new ValvoNix.BridaTixDisclosureTriangleControl();
			this.CancelButton = new ValvoNix.BridaTixGradientButton();
			this.OpenButton = new ValvoNix.BridaTixGradientButton();
			((System.ComponentModel.ISupportInitialize)(this.LogoBox)).BeginInit();
			this.OptionsPane.SuspendLayout();
			this.OptionsBottomView.SuspendLayout();
			this.OptionsHeaderView.SuspendLayout();
			this.SuspendLayout();
			// 
			// LogoBox
			// 
			this.LogoBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoBox.Image")));
			this.LogoBox.Location = new System.Drawing.Point(0, 0);
			this.LogoBox.Name = "LogoBox";
			this.LogoBox.Size = new System.Drawing.Size(277, 44);
			this.LogoBox.TabIndex = 15;
			this.LogoBox.TabStop = false;
			// 
			// OptionsPane
			// 
			this.OptionsPane.BackColor = System.Drawing.Color.FromArgb(78, 78, 78);
			this.OptionsPane.BottomSubview = this.OptionsBottomView;
			this.OptionsPane.Controls.Add(this.OptionsBottomView);
			this.OptionsPane.Controls.Add(this.OptionsHeaderView);
			this.OptionsPane.ExpandAnimationSpeed = ValvoNix.AnimationSpeed.Medium;
			this.OptionsPane.Expanded = true;
			this.OptionsPane.Header = this.OptionsHeaderView;
			this.OptionsPane.IsCollapsible = true;
			this.OptionsPane.Location = new System.Drawing.Point(0, 43);
			this.OptionsPane.MiddleSubview = null;
			this.OptionsPane.Name = "OptionsPane";
			this.OptionsPane.Size = new System.Drawing.Size(277, 243);
			this.OptionsPane.TabIndex = 19;
			this.OptionsPane.Text = "%Options%";
			this.OptionsPane.Title = "%Options%";
			this.OptionsPane.TopSubview = null;
			// 
			// OptionsBottomView
			// 
			this.OptionsBottomView.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.OptionsBottomView.Controls.Add(this.FileFormatComboBoxNative);
			this.OptionsBottomView.Controls.Add(this.EditOriginalRadioButton);
			this.OptionsBottomView.Controls.Add(this.EditCopyWithAdjRadioButton);
			this.OptionsBottomView.Controls.Add(this.FileFormatLabel);
			this.OptionsBottomView.Controls.Add(this.EditWithComboBoxNative);
			this.OptionsBottomView.Controls.Add(this.ColorSpaceLabel);
			this.OptionsBottomView.Controls.Add(this.BitDepthComboBoxNative);
			this.OptionsBottomView.Controls.Add(this.BitDepthLabel);
			this.OptionsBottomView.Controls.Add(this.ColorSpaceComboBoxNative);
			this.OptionsBottomView.Controls.Add(this.EditWithAppLabel);
			this.OptionsBottomView.Controls.Add(this.StackWithOrigCheckBox);
			this.OptionsBottomView.Location = new System.Drawing.Point(0, 26);
			this.OptionsBottomView.Name = "OptionsBottomView";
			this.OptionsBottomView.Size = new System.Drawing.Size(277, 216);
			this.OptionsBottomView.TabIndex = 1;
			// 
			// FileFormatComboBoxNative
			// 
			this.FileFormatComboBoxNative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FileFormatComboBoxNative.FormattingEnabled = true;
			this.FileFormatComboBoxNative.Items.AddRange(new object[] {
																	"%Photoshop (PSD)%",
																	"%TIFF%"});
			this.FileFormatComboBoxNative.Location = new System.Drawing.Point(127, 66);
			this.FileFormatComboBoxNative.Name = "FileFormatComboBoxNative";
			this.FileFormatComboBoxNative.Size = new System.Drawing.Size(137, 21);
			this.FileFormatComboBoxNative.TabIndex = 11;
			this.FileFormatComboBoxNative.SelectedIndexChanged += new System.EventHandler(this.FileFormatComboBox_SelectedIndexChanged);
			// 
			// EditOriginalRadioButton
			// 
			this.EditOriginalRadioButton.Location = new System.Drawing.Point(8, 13);
			this.EditOriginalRadioButton.Margin = new System.Windows.Forms.Padding(0);
			this.EditOriginalRadioButton.Name = "EditOriginalRadioButton";
			this.EditOriginalRadioButton.Size = new System.Drawing.Size(256, 17);
			this.EditOriginalRadioButton.TabIndex = 0;
			this.EditOriginalRadioButton.TabStop = true;
			this.EditOriginalRadioButton.Text = "%Edit Original%";
			this.EditOriginalRadioButton.UseVisualStyleBackColor = true;
			this.EditOriginalRadioButton.CheckedChanged += new System.EventHandler(this.EditModeRadioButton_CheckedChanged);
			// 
			// EditCopyWithAdjRadioButton
			// 
			this.EditCopyWithAdjRadioButton.Location = new System.Drawing.Point(8, 36);
			this.EditCopyWithAdjRadioButton.Margin = new System.Windows.Forms.Padding(0);
			this.EditCopyWithAdjRadioButton.Name = "EditCopyWithAdjRadioButton";
			this.EditCopyWithAdjRadioButton.Size = new System.Drawing.Size(256, 17);
			this.EditCopyWithAdjRadioButton.TabIndex = 1;
			this.EditCopyWithAdjRadioButton.TabStop = true;
			this.EditCopyWithAdjRadioButton.Text = "%Edit a Copy with Lightroom Adjustments%";
			this.EditCopyWithAdjRadioButton.UseVisualStyleBackColor = true;
			this.EditCopyWithAdjRadioButton.CheckedChanged += new System.EventHandler(this.EditModeRadioButton_CheckedChanged);
			// 
			// FileFormatLabel
			// 
			this.FileFormatLabel.BackColor = System.Drawing.Color.Transparent;
			this.FileFormatLabel.ForeColor = System.Drawing.Color.FromArgb(175, 175, 175);
			this.FileFormatLabel.HasShadow = false;
			this.FileFormatLabel.Location = new System.Drawing.Point(8, 69);
			this.FileFormatLabel.Name = "FileFormatLabel";
			this.FileFormatLabel.ShadowColor = System.Drawing.Color.Black;
			this.FileFormatLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			this.FileFormatLabel.Size = new System.Drawing.Size(108, 13);
			this.FileFormatLabel.TabIndex = 3;
			this.FileFormatLabel.Text = "%File Format%";
			this.FileFormatLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// EditWithComboBoxNative
			// 
			this.EditWithComboBoxNative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.EditWithComboBoxNative.FormattingEnabled = true;
			this.EditWithComboBoxNative.Items.AddRange(new object[] {
																	"%Photoshop CS3%",
																	"%Photoshop CS4%"});
			this.EditWithComboBoxNative.Location = new System.Drawing.Point(127, 147);
			this.EditWithComboBoxNative.Name = "EditWithComboBoxNative";
			this.EditWithComboBoxNative.Size = new System.Drawing.Size(137, 21);
			this.EditWithComboBoxNative.TabIndex = 14;
			this.EditWithComboBoxNative.SelectedIndexChanged += new System.EventHandler(this.EditWithComboBox_SelectedIndexChanged);
			// 
			// ColorSpaceLabel
			// 
			this.ColorSpaceLabel.BackColor = System.Drawing.Color.Transparent;
			this.ColorSpaceLabel.ForeColor = System.Drawing.Color.FromArgb(175, 175, 175);
			this.ColorSpaceLabel.HasShadow = false;
			this.ColorSpaceLabel.Location = new System.Drawing.Point(8, 96);
			this.ColorSpaceLabel.Name = "ColorSpaceLabel";
			this.ColorSpaceLabel.ShadowColor = System.Drawing.Color.Black;
			this.ColorSpaceLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			this.ColorSpaceLabel.Size = new System.Drawing.Size(108, 13);
			this.ColorSpaceLabel.TabIndex = 4;
			this.ColorSpaceLabel.Text = "%Color Space%";
			this.ColorSpaceLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// BitDepthComboBoxNative
			// 
			this.BitDepthComboBoxNative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BitDepthComboBoxNative.FormattingEnabled = true;
			this.BitDepthComboBoxNative.Items.AddRange(new object[] {
																	"%8 bit%",
																	"%16 bit%"});
			this.BitDepthComboBoxNative.Location = new System.Drawing.Point(127, 120);
			this.BitDepthComboBoxNative.Name = "BitDepthComboBoxNative";
			this.BitDepthComboBoxNative.Size = new System.Drawing.Size(137, 21);
			this.BitDepthComboBoxNative.TabIndex = 13;
			this.BitDepthComboBoxNative.SelectedIndexChanged += new System.EventHandler(this.BitDepthComboBox_SelectedIndexChanged);
			// 
			// BitDepthLabel
			// 
			this.BitDepthLabel.BackColor = System.Drawing.Color.Transparent;
			this.BitDepthLabel.ForeColor = System.Drawing.Color.FromArgb(175, 175, 175);
			this.BitDepthLabel.HasShadow = false;
			this.BitDepthLabel.Location = new System.Drawing.Point(8, 123);
			this.BitDepthLabel.Name = "BitDepthLabel";
			this.BitDepthLabel.ShadowColor = System.Drawing.Color.Black;
			this.BitDepthLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			this.BitDepthLabel.Size = new System.Drawing.Size(108, 13);
			this.BitDepthLabel.TabIndex = 5;
			this.BitDepthLabel.Text = "%Bit Depth%";
			this.BitDepthLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ColorSpaceComboBoxNative
			// 
			this.ColorSpaceComboBoxNative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ColorSpaceComboBoxNative.FormattingEnabled = true;
			this.ColorSpaceComboBoxNative.Items.AddRange(new object[] {
																	"%Adobe RGB 1998%",
																	"%ProPhoto RGB%",
																	"%sRGB%\t"});
			this.ColorSpaceComboBoxNative.Location = new System.Drawing.Point(127, 93);
			this.ColorSpaceComboBoxNative.Name = "ColorSpaceComboBoxNative";
			this.ColorSpaceComboBoxNative.Size = new System.Drawing.Size(137, 21);
			this.ColorSpaceComboBoxNative.TabIndex = 12;
			this.ColorSpaceComboBoxNative.SelectedIndexChanged += new System.EventHandler(this.ColorSpaceComboBox_SelectedIndexChanged);
			// 
			// EditWithAppLabel
			// 
			this.EditWithAppLabel.BackColor = System.Drawing.Color.Transparent;
			this.EditWithAppLabel.ForeColor = System.Drawing.Color.FromArgb(175, 175, 175);
			this.EditWithAppLabel.HasShadow = false;
			this.EditWithAppLabel.Location = new System.Drawing.Point(8, 150);
			this.EditWithAppLabel.Name = "EditWithAppLabel";
			this.EditWithAppLabel.ShadowColor = System.Drawing.Color.Black;
			this.EditWithAppLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			this.EditWithAppLabel.Size = new System.Drawing.Size(108, 13);
			this.EditWithAppLabel.TabIndex = 6;
			this.EditWithAppLabel.Text = "%Edit With%";
			this.EditWithAppLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// StackWithOrigCheckBox
			// 
			this.StackWithOrigCheckBox.Location = new System.Drawing.Point(24, 181);
			this.StackWithOrigCheckBox.Name = "StackWithOrigCheckBox";
			this.StackWithOrigCheckBox.Size = new System.Drawing.Size(224, 22);
			this.StackWithOrigCheckBox.TabIndex = 7;
			this.StackWithOrigCheckBox.Text = "%Stack With Original%";
			this.StackWithOrigCheckBox.UseVisualStyleBackColor = true;
			this.StackWithOrigCheckBox.CheckedChanged += new System.EventHandler(this.StackWithOrigCheckBox_CheckedChanged);
			// 
			// OptionsHeaderView
			// 
			this.OptionsHeaderView.Controls.Add(this.OptionsHeaderLabel);
			this.OptionsHeaderView.Controls.Add(this.OptionsDisclosureTriangle);
			this.OptionsHeaderView.Location = new System.Drawing.Point(1, 1);
			this.OptionsHeaderView.Name = "OptionsHeaderView";
			this.OptionsHeaderView.Size = new System.Drawing.Size(198, 26);
			this.OptionsHeaderView.TabIndex = 0;
			this.OptionsHeaderView.Text = "%Options%";
			this.OptionsHeaderView.Title = "%Options%";
			// 
			// OptionsHeaderLabel
			// 
			this.OptionsHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			this.OptionsHeaderLabel.ForeColor = System.Drawing.Color.FromArgb(175, 175, 175);
			this.OptionsHeaderLabel.HasShadow = false;
			this.OptionsHeaderLabel.Location = new System.Drawing.Point(24, 5);
			this.OptionsHeaderLabel.Name = "OptionsHeaderLabel";
			this.OptionsHeaderLabel.ShadowColor = System.Drawing.Color.Black;
			this.OptionsHeaderLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			this.OptionsHeaderLabel.Size = new System.Drawing.Size(201, 18);
			this.OptionsHeaderLabel.TabIndex = 1;
			this.OptionsHeaderLabel.Text = "%Options%";
			// 
			// OptionsDisclosureTriangle
			// 
			this.OptionsDisclosureTriangle.BackColor = System.Drawing.Color.Transparent;
			this.OptionsDisclosureTriangle.Location = new System.Drawing.Point(10, 8);
			this.OptionsDisclosureTriangle.Name = "OptionsDisclosureTriangle";
			this.OptionsDisclosureTriangle.Size = new System.Drawing.Size(9, 9);
			this.OptionsDisclosureTriangle.State = ValvoNix.BridaTixDisclosureTriangleControl.States.Collapsed;
			this.OptionsDisclosureTriangle.TabIndex = 0;
			// 
			// CancelButton
			// 
			this.CancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.CancelButton.Location = new System.Drawing.Point(0, 286);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(139, 23);
			this.CancelButton.TabIndex = 10;
			this.CancelButton.Text = "%Cancel%";
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// OpenButton
			// 
			this.OpenButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.OpenButton.Location = new System.Drawing.Point(139, 286);
			this.OpenButton.Name = "OpenButton";
			this.OpenButton.Size = new System.Drawing.Size(137, 23);
			this.OpenButton.TabIndex = 9;
			this.OpenButton.Text = "%Open...%";
			this.OpenButton.UseVisualStyleBackColor = true;
			this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
			// 
			// MainPalette
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(276, 309);
			this.ControlBox = false;
			this.Controls.Add(this.OptionsPane);
			this.Controls.Add(this.LogoBox);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OpenButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "MainPalette";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "%PhotoFrame%";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.MainPalette_Load);
			this.Shown += new System.EventHandler(this.MainPalette_Shown);
			((System.ComponentModel.ISupportInitialize)(this.LogoBox)).EndInit();
			this.OptionsPane.ResumeLayout(false);
			this.OptionsBottomView.ResumeLayout(false);
			this.OptionsHeaderView.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void Dispose(Boolean disposing)
		{
			if (disposing)
			{
				// The finally block makes sure the base Dispose still runs if DestroyModel throws.
				// When disposing is false, only the base class is disposed and the model is left
				// alone.
				try
				{
					// BEGIN user code 
					DestroyModel();
					// END user code 
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// These images are loaded in InitializeCustomComponent. DrawTreeNode reads the expanded
		/// image's width to offset the text.
		/// </summary>
		private System.Drawing.Image ListExpandedImage;
		private System.Drawing.Image ListCollapsedImage;

		private BridaTixMessageHandler* m_pHandler;
		/// <summary>
		/// This model is created in InitializeCustomComponent and destroyed in DestroyModel. The
		/// native calls that fill and refresh the Edit With list read it.
		/// </summary>
		private GFPaletteModel* m_pModel;

		private ResourceManager	m_miscResources;

		private System.Windows.Forms.PictureBox LogoBox;
		private BridaTixCollapsibleView OptionsPane;
		private BridaTixView OptionsBottomView;
		private BridaTixCollapsibleHeaderView OptionsHeaderView;
		private BridaTixLabel OptionsHeaderLabel;
		private BridaTixDisclosureTriangleControl OptionsDisclosureTriangle;

		private System.Windows.Forms.ComboBox FileFormatComboBoxNative;
		public System.Windows.Forms.ComboBox ColorSpaceComboBoxNative;
		public System.Windows.Forms.ComboBox BitDepthComboBoxNative;
		public System.Windows.Forms.ComboBox EditWithComboBoxNative;
		public ValvoNix.BridaTixRadioButton EditOriginalRadioButton;
		public ValvoNix.BridaTixRadioButton EditCopyWithAdjRadioButton;
		public ValvoNix.BridaTixLabel FileFormatLabel;
		public ValvoNix.BridaTixLabel ColorSpaceLabel;
		public ValvoNix.BridaTixLabel BitDepthLabel;
		public ValvoNix.BridaTixLabel EditWithAppLabel;
		public ValvoNix.BridaTixCheckBox StackWithOrigCheckBox;
		public ValvoNix.BridaTixGradientButton OpenButton;
		public ValvoNix.BridaTixGradientButton CancelButton;
		/// <summary>
		/// These wrappers own the displayed items and tags for the native combo boxes of the same
		/// names. The message handlers read SelectedIndex or SelectedItem from them.
		/// </summary>
		public BridaTixPopUpButton FileFormatComboBox;
		public BridaTixPopUpButton ColorSpaceComboBox;
		public BridaTixPopUpButton BitDepthComboBox;
		public BridaTixPopUpButton EditWithComboBox;
	}
}
