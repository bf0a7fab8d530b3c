namespace GFPalette
{
	/// <summary>
	/// The palette's calls into its native half (Module1): the model, the numbered strings and
	/// the handler's active state.
	/// </summary>
	internal static unsafe class NativeMethods
	{
		internal static GFPaletteModel* CreateGFPaletteModel()
		{
			return Module1.CreatePaletteModel();
		}

		internal static sbyte* OnCStr(int strID)
		{
			return Module1.GetResourceText(strID);
		}

		/// <summary>
		/// Every editor id is listed when the editor program is installed beside the palette.
		/// </summary>
		internal static bool IsPhotoshopListed(GFPaletteModel* model, int psID)
		{
			return System.IO.File.Exists(Module1.PaletteEditorPath());
		}

		internal static int GFPaletteModelGetPhotoshopID(GFPaletteModel* model)
		{
			return Module1.GetPaletteModelValue(model);
		}

		internal static void SetPhotoshopActiveState(BridaTixMessageHandler* handler, bool active)
		{
			handler->active = active;
		}
	}
}
