using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// The text box the panels' designers place for their text fields.
    /// </summary>
    public class TextBoxUi : TextBox
    {
    }
}
