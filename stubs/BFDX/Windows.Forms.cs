// Stand-in for the controls of BFDX.Windows.Forms, BFDX's control library, which is not available:
// thin subclasses of the Windows Forms controls with the members that this program uses.
using System.Windows.Forms;

namespace BFDX.Windows.Forms
{
    public class ExNumericUpDown : NumericUpDown
    {
    }

    public class PasswordBox : TextBox
    {
        public PasswordBox()
        {
            PasswordChar = '*';
        }
    }
}
