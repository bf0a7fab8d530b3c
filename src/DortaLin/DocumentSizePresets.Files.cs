using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace DortaLin
{
	/// <summary>
	/// Told when the custom size manager opens and closes; the one who shows it can set the
	/// defaults of a new size (setDefaultWidthHeightUnits) as it begins.
	/// </summary>
	public interface CustomSizePresetsDelegate
	{
		void customSizeDialogWillBegin(CustomSizePresetsDialogWin dialog);

		void customSizeDialogWillEnd(CustomSizePresetsDialogWin dialog);
	}

	public unsafe partial class CustomSizePresetsDialogWin
	{
		private void fillBindingList(__CFArray* presetsArray, BindingList<CustomPreset> presetsList)
		{
			for (long i = 0; i < CoreFoundation.CFArrayGetCount(presetsArray); i++)
			{
				__CFDictionary* preset = (__CFDictionary*)CoreFoundation.CFArrayGetValueAtIndex(presetsArray, i);
				presetsList.Add(new CustomPreset((string)DocumentSizePresetsWin.presetValue(preset, "name"), Convert.ToSingle(DocumentSizePresetsWin.presetValue(preset, "height")), Convert.ToSingle(DocumentSizePresetsWin.presetValue(preset, "width")), (string)DocumentSizePresetsWin.presetValue(preset, "units")));
			}
		}

		/// <summary>
		/// The array's presets are replaced by the list's. A name left empty becomes the name a new
		/// preset gets (plusButtonClick).
		/// </summary>
		private void fillPresetsArray(BindingList<CustomPreset> presetsList, __CFArray* presetsArray)
		{
			CoreFoundation.CFArrayRemoveAllValues(presetsArray);
			foreach (CustomPreset preset in presetsList)
			{
				__CFDictionary* dictionary = CoreFoundation.CFDictionaryCreateMutable(null, 0, null, null);
				setPresetValue(dictionary, "name", string.IsNullOrEmpty(preset.Name) ? "New P" : preset.Name);
				setPresetValue(dictionary, "width", preset.Width);
				setPresetValue(dictionary, "height", preset.Height);
				setPresetValue(dictionary, "units", preset.Units);
				CoreFoundation.CFArrayAppendValue(presetsArray, dictionary);
				CoreFoundation.CFRelease(dictionary);
			}
		}

		// No units (a new preset without defaults) leaves the key out.
		private static void setPresetValue(__CFDictionary* preset, string key, object value)
		{
			if (value == null)
				return;
			void* cfValue = CoreFoundation.CFBridgingRetain(value);
			CoreFoundation.CFDictionarySetValue(preset, CoreFoundation.CFSTR(key), cfValue);
			CoreFoundation.CFRelease(cfValue);
		}
	}

	internal unsafe partial class DocumentSizePresetsWin
	{
		/// <summary>
		/// A preset's name, width, height or units; null when it has none.
		/// </summary>
		internal static object presetValue(__CFDictionary* preset, string key)
		{
			return CoreFoundation.Bridge(CoreFoundation.CFDictionaryGetValue(preset, CoreFoundation.CFSTR(key)));
		}

		// The presets file that ships beside the plug-in (CodeBase: where it was loaded from, even
		// when a shadow copy runs).
		private __CFURL* documentSizePresetsURL()
		{
			return (__CFURL*)CoreFoundation.CFBridgingRetain(new Uri(new Uri(typeof(DocumentSizePresetsWin).Assembly.CodeBase), "DocumentSizePresets.plist"));
		}

		// The custom presets file, in the user's settings folder.
		private __CFURL* customPresetsURL()
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DortaLin");
			Directory.CreateDirectory(folder);
			return (__CFURL*)CoreFoundation.CFBridgingRetain(new Uri(Path.Combine(folder, "CustomDocumentSizePresets.plist")));
		}

		// The presets array of a property-list file; null when there is none to read.
		private __CFArray* loadPresets(__CFURL* presetsURL)
		{
			__CFData* data;
			if (CoreFoundation.CFURLCreateDataAndPropertiesFromResource(null, presetsURL, &data, null, null, null) == 0)
				return null;
			__CFArray* presetsArray = (__CFArray*)CoreFoundation.CFPropertyListCreateFromXMLData(null, data, 2, null);
			CoreFoundation.CFRelease(data);
			return presetsArray;
		}

		// The custom presets; an empty array while none were saved.
		private __CFArray* loadCustomDocumentSizePresetsArray()
		{
			__CFURL* presetsURL = this.customPresetsURL();
			__CFArray* presetsArray = this.loadPresets(presetsURL);
			CoreFoundation.CFRelease(presetsURL);
			return presetsArray != null ? presetsArray : CoreFoundation.CFArrayCreateMutable(null, 0, null);
		}

		private void writePresetsToFile(__CFArray* presetsArray, __CFURL* presetsURL)
		{
			__CFData* data = CoreFoundation.CFPropertyListCreateXMLData(null, presetsArray);
			CoreFoundation.CFURLWriteDataAndPropertiesToResource(presetsURL, data, null, null);
			CoreFoundation.CFRelease(data);
		}

		private void menuItemsFromArrayClickAction(Menu.MenuItemCollection menu, __CFArray* presetsArray, EventHandler clickAction)
		{
			for (long i = 0; i < CoreFoundation.CFArrayGetCount(presetsArray); i++)
			{
				menu.Add(presetItem((__CFDictionary*)CoreFoundation.CFArrayGetValueAtIndex(presetsArray, i), clickAction));
			}
		}

		// An item titled with the preset's name that holds the preset.
		private static DocumentSizePresetMenuItem presetItem(__CFDictionary* preset, EventHandler clickAction)
		{
			DocumentSizePresetMenuItem item = new DocumentSizePresetMenuItem((string)presetValue(preset, "name"));
			item.RepresentedObject = preset;
			item.Click += clickAction;
			return item;
		}

		/// <summary>
		/// The chosen preset shows at the top of the menu over a separator, in place of "None" or
		/// of an earlier choice (setNoneSelected takes these two away again).
		/// </summary>
		private void setTopPreset(__CFDictionary* preset)
		{
			this.setNoneSelected();
			_popupButton.ContextMenu.MenuItems[0].Checked = false;
			_popupButton.ContextMenu.MenuItems.Add(0, new MenuItem("-"));
			_popupButton.ContextMenu.MenuItems.Add(0, presetItem(preset, null));
			_popupButton.SelectedIndex = 0;
			_popupButton.Invalidate();
		}
	}
}
