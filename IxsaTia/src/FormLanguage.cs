using System.Windows.Forms;

namespace IxsaTia
{
    /// <summary>
    /// Holds no controls: its resources (FormLanguage.resx and its language versions) are the
    /// program's captions and messages, read with a ComponentResourceManager of this type.
    /// </summary>
    public class FormLanguage : Form
    {
    }
}
