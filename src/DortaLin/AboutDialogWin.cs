using System;

namespace DortaLin
{
    public partial class AboutDialogWin
    {
        /// <summary>
        /// Fills the version from the plug-in's assembly. The serial number stays empty: there is
        /// no registration, the licence check refuses.
        /// </summary>
        private void AboutDialogWin_Load(object sender, EventArgs e)
        {
            this.AboutBuildLabel.Text = typeof(AboutDialogWin).Assembly.GetName().Version.ToString();
            this.AboutSerialNumberLabel.Text = String.Empty;
        }
    }
}
