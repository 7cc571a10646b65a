/*
 * Builds the form's designer controls, then sets up a local red pen, three units wide, whose line
 * ends in a filled arrowhead.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxsaTia
{
    public partial class FormFor2AC : Form
    {
        public FormFor2AC()
        {
            // Creates and lays out every designer control, applying texts and positions from the
            // form's resources.
            InitializeComponent();

            //make a pen with a custom arrow cap
            System.Drawing.Drawing2D.AdjustableArrowCap bigArrow = new System.Drawing.Drawing2D.AdjustableArrowCap(3, 3, true);
            float penwidth = 3;
            Pen redPen = new Pen(Color.Red, penwidth);
            redPen.CustomEndCap = bigArrow;
        }
    }
}
