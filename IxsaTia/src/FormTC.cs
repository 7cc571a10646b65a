using System.Windows.Forms;

namespace IxsaTia
{
    /// <summary>
    /// A form that displays the EnFusion Terms and Conditions.
    /// </summary>
    public partial class FormTC : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormTC"/> class.
        /// </summary>
        public FormTC()
        {
            // The terms text is loaded from this form's resource file.
            InitializeComponent();
        }
    }
}
