using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace IxsaTia
{
    /// <summary>
    /// Edits one value of a duty file of the library: FormLoadDuty passes the file, the row label
    /// (the name of the Duty property) and the value shown; OK writes the new value into the file.
    /// </summary>
    public class FormDutyEdit : Form
    {
        private readonly Label lblItem = new Label();
        private readonly TextBox tbValue = new TextBox();
        private string dutyFile;
        private PropertyInfo dutyProperty;

        public FormDutyEdit()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 95);
            lblItem.SetBounds(10, 12, 310, 20);
            tbValue.SetBounds(10, 35, 310, 20);
            Button btnOK = new Button { Text = "OK" };
            btnOK.SetBounds(150, 63, 80, 25);
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(240, 63, 80, 25);
            Controls.AddRange(new Control[] { lblItem, tbValue, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public void SetControls(string fileName, string item, string value)
        {
            dutyFile = fileName;
            Text = item;
            lblItem.Text = item;
            tbValue.Text = value;
            // The grid labels are the Duty property names; a label that names none cannot be edited.
            dutyProperty = typeof(Duty).GetProperty(item, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            tbValue.Enabled = dutyProperty != null && dutyProperty.PropertyType == typeof(string);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (tbValue.Enabled)
            {
                Duty duty = Duty.GetInstance();
                duty.Open(dutyFile);
                dutyProperty.SetValue(duty, tbValue.Text, null);
                duty.Save(dutyFile);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
