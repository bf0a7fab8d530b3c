/// <summary>
/// A keyboard modifier the dialogs ask about.
/// </summary>
internal enum GFModifierKey
{
}
