/*
 * Holds two static fields shared by every FormHeatExchanger instance.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxsaTia
{
    public partial class FormHeatExchanger : Form
    {
        public static bool etoCAvailable = false;
        /// <summary>
        /// Starts empty; being static, its entries outlive any single form instance.
        /// </summary>
        public static List<string> tmpTransferInfo = new List<string>();
    }
}
