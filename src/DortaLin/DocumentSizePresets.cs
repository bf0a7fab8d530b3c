/*
 * Builds a popup menu of document size presets held in Core Foundation arrays and runs a dialog
 * for editing custom presets. DocumentSizePresetsWin loads the built-in presets from a URL into a
 * context menu, puts a None item first and appends a submenu of custom presets that ends in a
 * manage entry. Clicking a preset raises its event with that item's dictionary, and clicking None
 * raises it with null. The manage entry opens CustomSizePresetsDialogWin, which copies the custom
 * array into a binding list, shows the form and writes the list back only on OK. The menu object
 * then rebuilds the custom submenu and saves the array. An optional delegate object is told when
 * the dialog begins and ends.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ValvoNix;
using Microsoft.VisualC;

namespace DortaLin
{
	public unsafe partial class CustomSizePresetsDialogWin : IDisposable
	{
		/// <summary>
		/// The array pointer is stored without being retained here. ShowDialog reads it and, on OK,
		/// writes into it, so the caller must keep it valid while the dialog runs.
		/// </summary>
		public CustomSizePresetsDialogWin(__CFArray* presetsArray, object customDialogDelegate)
		{
			this._customDialogDelegate = customDialogDelegate;
			this._presetsArray = presetsArray;
		}

		/// <summary>
		/// Accepts any object, but ShowDialog casts a non-null value to CustomSizePresetsDelegate
		/// for its begin and end notices.
		/// </summary>
		public object CustomDialogDelegate
		{
			get
			{
				return this._customDialogDelegate;
			}
			set
			{
				this._customDialogDelegate = value;
			}
		}

		public DialogResult ShowDialog()
		{
			CustomSizePresetsForm theDialog = new CustomSizePresetsForm();
			// The field is read separately before and after the modal form, so the end notice goes
			// to whichever delegate is set when the form closes.
			object beginDelegate = this._customDialogDelegate;
			if (beginDelegate != null)
			{
				((CustomSizePresetsDelegate)beginDelegate).customSizeDialogWillBegin(this);
			}
			// A new list is made on every call, so edits from a cancelled run never carry over;
			// plusButtonClick adds to this same field while the form is open.
			this._presetsList = new BindingList<CustomPreset>();
			this.fillBindingList(this._presetsArray, this._presetsList);
			theDialog.setBindingList(this._presetsList);
			EventHandler addAction = new EventHandler(this.plusButtonClick);
			theDialog.setPlusAction(addAction);
			EventHandler minusAction = new EventHandler(this.minusButtonClick);
			theDialog.setMinusAction(minusAction);
			EventHandler duplicateAction = new EventHandler(this.duplicateButtonClick);
			theDialog.setDuplicateAction(duplicateAction);
			// Blocks until the form closes, and the button handlers change _presetsList in the
			// meantime.
			DialogResult result = theDialog.ShowDialog();
			object endDelegate = this._customDialogDelegate;
			if (endDelegate != null)
			{
				((CustomSizePresetsDelegate)endDelegate).customSizeDialogWillEnd(this);
			}
			// Any result other than OK leaves the Core Foundation array untouched and drops the
			// list edits.
			if (result == DialogResult.OK)
			{
				this.fillPresetsArray(this._presetsList, this._presetsArray);
			}
			theDialog.Dispose();
			return result;
		}

		/// <summary>
		/// Supplies the size and units given to presets made by plusButtonClick. If it is not
		/// called before ShowDialog, new presets get zero sizes and null units.
		/// </summary>
		public void setDefaultWidthHeightUnits(float width, float height, string units)
		{
			this._defaultWidth = width;
			this._defaultHeight = height;
			this._defaultUnits = units;
		}

		private void plusButtonClick(object sender, EventArgs e)
		{
			// Height is passed before width here.
			CustomPreset newPreset = new CustomPreset(new string(new char[]
			{
				'N',
				'e',
				'w',
				' ',
				'P'
			}), this._defaultHeight, this._defaultWidth, this._defaultUnits);
		    // Adding to the BindingList raises ListChanged, which lets the form bound to the list
		    // show the new row.
		    _presetsList.Add(newPreset);
		}

		private void minusButtonClick(object sender, EventArgs e)
		{
		}

		private void duplicateButtonClick(object sender, EventArgs e)
		{
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

	    private object _customDialogDelegate;

	    private __CFArray* _presetsArray;

	    private float _defaultWidth;

	    private float _defaultHeight;

	    private string _defaultUnits;

	    private BindingList<CustomPreset> _presetsList;
	}

    internal unsafe partial class DocumentSizePresetsWin : IDisposable
	{
		/// <summary>
		/// Fired by preset and None clicks; buildDocumentSizePresetsMenu subscribes the caller's
		/// handler.
		/// </summary>
		private event DocumentSizePresetsWin.DocumentSizePresetsEventHandler _action;

		public DocumentSizePresetsWin()
		{
		}

		public object CustomDialogDelegate
		{
			get
			{
				return this._customDialogDelegate;
			}
			set
			{
				this._customDialogDelegate = value;
			}
		}

		/// <summary>
		/// Fills the popup button's context menu and selects None. If the presets URL is null, no
		/// menu is built and the button is left unchanged.
		/// </summary>
		public void buildDocumentSizePresetsMenu(BridaTixPopUpButton popupButton, DocumentSizePresetsWin.DocumentSizePresetsEventHandler clickAction)
		{
			this._popupButton = popupButton;
			this._action += clickAction;
			string currentDir = Directory.GetCurrentDirectory();
			__CFURL* presetsURL = this.documentSizePresetsURL();
		    if (!(presetsURL == null))
		    {
		        EventHandler documentPresetClickAction = new EventHandler(this.documentSizePresetItem_Click);
		        ContextMenu popupMenu = this.buildMenuWithPresetsURLClickAction(presetsURL, documentPresetClickAction);
		        CoreFoundation.CFRelease((void*) presetsURL);
		        Directory.SetCurrentDirectory(currentDir);
		        // A failed load of the built-in presets still yields a menu holding only None and
		        // the custom entry.
		        if (popupMenu == null)
		        {
		            popupMenu = new ContextMenu();
		        }

		        MenuItem noneItem = new MenuItem(new string(new char[]
		        {
		            'N',
		            'o',
		            'n',
		            'e'
		        }));
		        noneItem.Click += new EventHandler(this.noneItem_Click);
		        // Inserted at index 0 so None comes first; selectedPreset and setNoneSelected both
		        // compare the first item's text with this label.
		        popupMenu.MenuItems.Add(0, noneItem);
		        // This root item only carries the custom submenu. manageCustomItem_Click finds it
		        // again by matching this exact text, non-breaking spaces included.
		        MenuItem manageItem = new MenuItem(new string(new char[]
		        {
		            'M',
		            'a',
		            'n',
		            'a',
		            'g',
		            'e',
		            '\u00a0',
		            'C',
		            'u',
		            's',
		            't',
		            'o',
		            'm',
		            '\u00a0',
		            'S',
		            'i',
		            'z',
		            'e',
		            '.',
		            '.',
		            '.'
		        }));
		        __CFArray* customPresetsArray = this.loadCustomDocumentSizePresetsArray();
		        this.fillCustomPresetsMenu(manageItem.MenuItems, customPresetsArray, documentPresetClickAction);
		        CoreFoundation.CFRelease((void*) customPresetsArray);
		        popupMenu.MenuItems.Add(manageItem);
		        popupButton.ContextMenu = popupMenu;
		        // Index 0 is the None item added above.
		        popupButton.SelectedIndex = 0;
		    }
		}

		/// <summary>
		/// Returns null when the presets cannot be loaded; otherwise the array is released once its
		/// items have been added.
		/// </summary>
		private ContextMenu buildMenuWithPresetsURLClickAction(__CFURL* presetsURL, EventHandler clickAction)
		{
		    __CFArray* presetsArray = this.loadPresets(presetsURL);
		    if (presetsArray == null)
		    {
		        return null;
		    }

		    ContextMenu contextMenu = new ContextMenu();
		    Menu.MenuItemCollection menu = contextMenu.MenuItems;
		    this.menuItemsFromArrayClickAction(menu, presetsArray, clickAction);
		    CoreFoundation.CFRelease((void*) presetsArray);
		    return contextMenu;
		}

		/// <summary>
		/// Serves both the first build and the rebuild after the dialog. The separator appears only
		/// when the array is non-empty, so 3 presets give 3 items, a separator and the manage
		/// entry, 5 in all, while an empty array gives just the manage entry.
		/// </summary>
		private void fillCustomPresetsMenu(Menu.MenuItemCollection menu, __CFArray* presetsArray, EventHandler clickAction)
		{
			this.menuItemsFromArrayClickAction(menu, presetsArray, clickAction);
		    if (CoreFoundation.CFArrayGetCount(presetsArray) != 0L)
		    {
		        menu.Add("-");
		    }

		    MenuItem manageItem = new MenuItem(new string(new char[]
		    {
		        'M',
		        'a',
		        'n',
		        'a',
		        'g',
		        'e',
		        '\u00a0',
		        'C',
		        'u',
		        's',
		        't',
		        'o',
		        'm',
		        '\u00a0',
		        'S',
		        'i',
		        'z',
		        'e',
		        '.',
		        '.',
		        '.'
		    }));
		    manageItem.Click += new EventHandler(this.manageCustomItem_Click);
		    menu.Add(manageItem);
		}

		/// <summary>
		/// The sender must be a DocumentSizePresetMenuItem, because its represented dictionary is
		/// what the handlers receive.
		/// </summary>
		private void documentSizePresetItem_Click(object sender, EventArgs e)
		{
		    DocumentSizePresetsWin.DocumentSizePresetsEventHandler action;
		    DocumentSizePresetsWin.DocumentSizePresetsEventArgs args = new DocumentSizePresetsWin.DocumentSizePresetsEventArgs(((DocumentSizePresetMenuItem) sender).RepresentedObject);
		    action = this._action;
		    if (action != null)
		    {
		        action(this, args);
		    }
		}
		    
		/// <summary>
		/// A null preset in the event args is how handlers learn that None was chosen.
		/// </summary>
		private void noneItem_Click(object sender, EventArgs e)
		{
		    DocumentSizePresetsWin.DocumentSizePresetsEventHandler action;
		    DocumentSizePresetsWin.DocumentSizePresetsEventArgs args = new DocumentSizePresetsWin.DocumentSizePresetsEventArgs(null);
		    action = this._action;
		    if (action != null)
		    {
		        action(this, args);
		    }
		}
		    
		/// <summary>
		/// Loads the custom array fresh and lets the dialog edit it in place. On OK, it locates the
		/// root manage entry, rebuilds that entry's submenu from the edited array and writes the
		/// array to the custom presets URL.
		/// </summary>
		private void manageCustomItem_Click(object sender, EventArgs e)
		{
		    __CFArray* presetsArray = this.loadCustomDocumentSizePresetsArray();
		    if (new CustomSizePresetsDialogWin(presetsArray, _customDialogDelegate).ShowDialog() == DialogResult.OK)
		    {
		        MenuItem manageMenuItem = null;
		        Menu.MenuItemCollection rootMenu = _popupButton.ContextMenu.MenuItems;
                int counter = 0;
                int rootSize = rootMenu.Count;
		        if (0 < rootSize)
		        {
		            do
		            {
                        MenuItem menuItem = rootMenu[counter];
                        // The label must match the root item's text character for character,
                        // including the non-breaking spaces.
                        string manageCustomStr = new string(new char[] { 'M', 'a', 'n', 'a', 'g', 'e', '\u00a0', 'C', 'u', 's', 't', 'o', 'm', '\u00a0', 'S', 'i', 'z', 'e', '.', '.', '.' });
                        if (menuItem.Text.Equals(manageCustomStr))
		                {
		                    manageMenuItem = menuItem;
		                    break;
		                }

                        counter = counter + 1;
                    }
		            while (counter < rootSize);
		        }

		        // Without the root entry, nothing is rebuilt or written.
		        if (manageMenuItem == null)
		        {
		            return;
		        }

		        Menu.MenuItemCollection useMenu = manageMenuItem.MenuItems;
		        useMenu.Clear();
		        EventHandler documentPresetClickAction = new EventHandler(this.documentSizePresetItem_Click);
		        this.fillCustomPresetsMenu(useMenu, presetsArray, documentPresetClickAction);
		        __CFURL* outURL = this.customPresetsURL();
		        if (outURL != null)
		        {
                    this.writePresetsToFile(presetsArray, outURL);
                }
            }
             
		    // Reached on cancel as well as after saving.
		    CoreFoundation.CFRelease((void*) presetsArray);
		}
		    
		/// <summary>
		/// Returns null while None is the first item. Otherwise the first item is cast to a preset
		/// item and its dictionary is returned.
		/// </summary>
		public __CFDictionary* selectedPreset()
		{
		    MenuItem firstItem = _popupButton.ContextMenu.MenuItems[0];
            string expectedNoneStr = new string(new char[] { 'N', 'o', 'n', 'e' });
            if (firstItem.Text.Equals(expectedNoneStr))
            {
                return null;
		    }
		    return ((DocumentSizePresetMenuItem) firstItem).RepresentedObject;
		}

		/// <summary>
		/// A null preset means None; any other dictionary is put at the top.
		/// </summary>
		public void setSelectedPreset(__CFDictionary* preset)
		{
		    if (preset == null)
		    {
		        setNoneSelected();
		    }
		    else
		    {
		        setTopPreset(preset);
		    }
		}

	    /// <summary>
	    /// Does nothing when None already leads. Otherwise it removes the first two root items,
	    /// selects index 0 and repaints the button.
	    /// </summary>
	    private void setNoneSelected()
	    {
	        MenuItem firstItem = _popupButton.ContextMenu.MenuItems[0];
	        string noneStr = new string(new char[] { 'N', 'o', 'n', 'e' });
            if (!firstItem.Text.Equals(noneStr))
	        {
	            _popupButton.ContextMenu.MenuItems.RemoveAt(1);
	            _popupButton.ContextMenu.MenuItems.RemoveAt(0);
	            _popupButton.SelectedIndex = 0;
	            _popupButton.Invalidate();
	        }
	    }

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

	    /// <summary>
	    /// Carries the chosen preset dictionary, or null for None.
	    /// </summary>
	    public class DocumentSizePresetsEventArgs : EventArgs
	    {
	        private __CFDictionary* _preset;
	        public DocumentSizePresetsEventArgs(__CFDictionary* preset)
	        {
	            this._preset = preset;
	        }
	        public __CFDictionary* Preset
	        {
	            get
	            {
	                return this._preset;
	            }
	        }
        }
	public delegate void DocumentSizePresetsEventHandler(object sender, DocumentSizePresetsWin.DocumentSizePresetsEventArgs e);

	/// <summary>
	/// Set by buildDocumentSizePresetsMenu and read by the selection and manage methods, so that
	/// build must run before any of them.
	/// </summary>
	private BridaTixPopUpButton _popupButton;
	    
	private object _customDialogDelegate;	}
}
