using System;
using System.Windows.Forms;

namespace ValvoNix
{
  public partial class BridaTixTextBox : System.Windows.Forms.Label
  {
    /// <summary>
    /// Ends editing: the editor's text is taken over unless editing was aborted, or NumbersOnly is
    /// set and it is not a number; with Limits a number is held between Minimum and Maximum.
    /// </summary>
    private void Editor_LostFocus(Object sender, System.EventArgs e)
    {
      string newText = _editor.Text;
      double newValue;
      bool isNumber = Double.TryParse(newText, out newValue);

      if(!_aborting && (isNumber || !_numbersOnly))
      {
        if(isNumber && _hasLimits && (newValue > _maximum || newValue < _minimum))
        {
          newText = Math.Max(_minimum, Math.Min(_maximum, newValue)).ToString();
        }
        if(newText != Text)
        {
          Text = newText;
          OnTextDidChange(e);
        }
      }
      _aborting = false;

      _editor.Visible = false;
      base.Visible = true;
      OnTextDidEndEditing(e);
    }
  }
}
