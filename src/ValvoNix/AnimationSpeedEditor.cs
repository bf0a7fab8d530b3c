/*
 * Lets a property grid pick an AnimationSpeed from a drop-down list. GetEditStyle asks for a
 * drop-down only when there is a context with an instance. EditValue then fills a ListBox with
 * four speeds, preselects the current one and shows it through the editor service. When the list's
 * MouseUp handler closes the drop-down, the chosen index is mapped back to an AnimationSpeed.
 */
namespace ValvoNix
{
  using System;
  using System.ComponentModel;
  using System.Drawing.Design;
  using System.Windows.Forms.Design;
  using System.Windows.Forms;

  //================================================================
  /// <summary>
  /// This is an editor for AnimationSpeed.
  /// </summary>
  public class AnimationSpeedEditor : UITypeEditor {
    public ListBox lstValues;
    public IWindowsFormsEditorService wfes;

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
      if (( context != null ) && (context.Instance != null)) {
        return UITypeEditorEditStyle.DropDown;
      }
      return base.GetEditStyle (context);
    }

    public override Object EditValue(ITypeDescriptorContext context, 
      IServiceProvider provider, Object value) {

      if ((context != null) && (context.Instance  != null)) {
        // Without this service no drop-down can be shown, so the value comes back unchanged.
        wfes = provider.GetService (typeof (IWindowsFormsEditorService)) as IWindowsFormsEditorService;
        if (wfes == null) {
          return value;
        }

        lstValues         = new ListBox();
        lstValues.BorderStyle   = System.Windows.Forms.BorderStyle.None;
        lstValues.Items.Add (      AnimationSpeed.NoAnimation.ToString());
        lstValues.Items.Add (      AnimationSpeed.High.ToString());
        lstValues.Items.Add (      AnimationSpeed.Medium.ToString());
        lstValues.Items.Add (      AnimationSpeed.Low.ToString());
        // The current value's integer is used as the list index, so it must be 0 to 3 to match the
        // order added above.
        lstValues.SelectedIndex     = (int)value;
        lstValues.MouseUp        += new MouseEventHandler (lstValues_MouseUp);

        // This call blocks until CloseDropDown runs.
        wfes.DropDownControl (lstValues);
   
        // The index is read before the list is disposed.
        int ind             = lstValues.SelectedIndex;
        if (lstValues != null) lstValues.Dispose();
        lstValues           = null;

        switch (ind) {
          case 0:
            return AnimationSpeed.NoAnimation;
          case 1:
            return AnimationSpeed.High;
          case 2:
            return AnimationSpeed.Medium;
          case 3:
            return AnimationSpeed.Low;
        }
        // Reached when no item is selected (index -1).
        return      AnimationSpeed.High;
      }
      return value;
    }

    private void lstValues_MouseUp(object sender, MouseEventArgs e) {
      if (wfes != null) {
        wfes.CloseDropDown();
      }
    }
  }
}
