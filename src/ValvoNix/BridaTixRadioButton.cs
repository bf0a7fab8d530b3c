namespace ValvoNix
{
	/// <summary>
	/// Radio button of the palette's edit mode (MainPalette); it draws as the standard one.
	/// </summary>
	public class BridaTixRadioButton : System.Windows.Forms.RadioButton
	{
	}
}
