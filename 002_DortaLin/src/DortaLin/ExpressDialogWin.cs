using System.Windows.Forms;

namespace DortaLin
{
	public partial class ExpressDialogWin : Form
	{
	}
}
