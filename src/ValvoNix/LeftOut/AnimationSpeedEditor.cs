/*
 * A property-grid editor that opens a drop-down list of four animation speed names and returns the
 * matching AnimationSpeed value. EditValue fills a ListBox, shows it through the designer's editor
 * service, and maps the chosen index back to a value. A mouse-up on the list closes the drop-down,
 * which ends the blocking call.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ValvoNix
{
    public class AnimationSpeedEditor : UITypeEditor
    {
        public ListBox lstValues;
        public System.Windows.Forms.Design.IWindowsFormsEditorService wfes;

        public override UITypeEditorEditStyle GetEditStyle
            (ITypeDescriptorContext context)
        {
            // With no instance being edited, the base editor's edit style is used instead of a
            // drop-down.
            if (context != null && context.Instance != null)
                return UITypeEditorEditStyle.DropDown;

            return base.GetEditStyle(context);
        }

        public override object EditValue(ITypeDescriptorContext context,
            IServiceProvider provider, object value)
        {
            if (context != null && context.Instance != null)
            {
                wfes = provider.GetService(typeof( System.Windows.Forms.Design.IWindowsFormsEditorService))
                    as System.Windows.Forms.Design.IWindowsFormsEditorService;
              
                if (wfes == null)
                    return value;

                lstValues = new ListBox();
                lstValues.BorderStyle = System.Windows.Forms.BorderStyle.None;
                lstValues.Items.Add("NoAnimation");
                lstValues.Items.Add("High");
                lstValues.Items.Add("Medium");
                lstValues.Items.Add("Low");
                // The current value's integer is used as the list position, so it must be between
                // 0 and 3, or setting SelectedIndex throws.
                lstValues.SelectedIndex = (int)value;
                lstValues.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstValues_MouseUp);
                // This call blocks until CloseDropDown runs (from the mouse-up handler) or the
                // drop-down is dismissed.
                wfes.DropDownControl(lstValues);

                int picked_index = lstValues.SelectedIndex;
                lstValues.Dispose();
                lstValues = null;

                switch (picked_index)
                {
                case 0: return AnimationSpeed.NoAnimation;
                case 1: return AnimationSpeed.High;
                case 2: return AnimationSpeed.Medium;
                case 3: return AnimationSpeed.Low;
                // Reached when nothing is selected (index -1), which yields High.
                default: return AnimationSpeed.High;
                }
            }
            return value;
        }

        private void lstValues_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if( wfes != null ) wfes.CloseDropDown();
        }
    }
}
