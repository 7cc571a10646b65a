/*
 * Runs a dialog for creating a user-defined fluid or editing an existing one, with name, phase,
 * one to three property points, and a unit system chosen from two. The grid holds the property
 * values in whichever unit system is selected: switching units rewrites every numeric cell through
 * FormUnits, and saving first switches back to index 0 and sorts the rows by temperature.
 * Validation builds a temporary fluid and copies it into Fluid only if every check passes. The
 * caller then reads Fluid and the DialogResult, which is OK only after a successful save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxsaTia
{
    public partial class FormNewFluid : Form
    {
        /// <summary>
        /// Quelle FormLanguage. 用于多语言显示。
        /// </summary>
        private readonly ComponentResourceManager _resHeat;

        /// <summary>
        /// Quelle FormUnits.
        /// </summary>
        private readonly string[,] _unitSignArray;

        /// <summary>
        /// Index of the unit system the grid values are currently in, so ConvertUnits knows what to
        /// convert from. It is static, so all instances share it, and InitializeForm resets it to
        /// 0.
        /// </summary>
        private static int _savedUnitIndex;

        /// <summary>
        /// Names a new fluid may not take. It is read only when the name box is enabled, so it must
        /// be set before a new fluid is saved.
        /// </summary>
        public List<String> BuildInFluidList { private get; set; }

        /// <summary>
        /// 流体数据（和窗体对象不同，如果保存，只有在完全正确的情况下才会写入这里）
        /// </summary>
        public UserDefinedFluid Fluid { get; private set; }

        /// <summary>
        /// Constructor for a new fluid: Fluid starts as an empty UserDefinedFluid that a successful
        /// save fills in.
        /// </summary>
        public FormNewFluid()
        {
            // Row 0 holds the SI unit signs and row 1 the British ones. Column order matches the
            // grid columns, and the signs are the keys passed to FormUnits for conversion.
            _unitSignArray = new[,] { { "°C", "mPa-s", "kg/m^3", "kJ/kg-K", "W/m-K" }, { "°F", "mPa-s", "lb/ft^3", "Btu/lb-R", "Btu/ft-h-R" } };
            _resHeat = new ComponentResourceManager(typeof(FormLanguage));

            var fluid = new UserDefinedFluid();
            InitializeForm(fluid);
        }

        /// <summary>
        /// FormNewFluid函数的另一个重载
        /// </summary>
        /// <param name="fluid">需要修改的流体</param>
        public FormNewFluid(UserDefinedFluid fluid)
        {
            // Same unit table as the parameterless constructor; both constructors must set it
            // before InitializeForm runs, because the combo handlers fired there read it.
            _unitSignArray = new[,] { { "°C", "mPa-s", "kg/m^3", "kJ/kg-K", "W/m-K" }, { "°F", "mPa-s", "lb/ft^3", "Btu/lb-R", "Btu/ft-h-R" } };
            _resHeat = new ComponentResourceManager(typeof(FormLanguage));

            // The passed object becomes Fluid itself, so a successful save overwrites the caller's
            // instance in place.
            InitializeForm(fluid);
            // Disabling the name box is also what tells SaveFluidToProperties to skip the
            // duplicate-name check.
            mtbFluidName.Enabled = false;
            mtbFluidName.Text = fluid.Name;
            // Any other state keeps the Liquid selection made in InitializeForm.
            switch (fluid.State)
            {
                case FluidState.Liquid:
                    comboBoxFluidState.SelectedIndex = 0;
                    break;
                case FluidState.Gas:
                    comboBoxFluidState.SelectedIndex = 1;
                    break;
                    // No default needed
            }
            // NumberOfPoints must be 1 to 3, or this assignment throws. Setting it fires
            // comboBoxPoints_SelectedIndexChanged, which creates the rows that
            // LoadFluidToDataGridView fills next.
            comboBoxPoints.SelectedIndex = fluid.NumberOfPoints - 1;
            LoadFluidToDataGridView(fluid);
        }

        // 初始化
        private void InitializeForm(UserDefinedFluid fluid)
        {
            // InitializeComponent wires the event handlers, so the SelectedIndex assignments below
            // already run comboBoxUnits_SelectedIndexChanged and
            // comboBoxPoints_SelectedIndexChanged.
            InitializeComponent();
            Fluid = fluid;
            // Cancel is the default result, so closing by the Close button or the title bar
            // reports Cancel; only buttonSave_Click sets OK.
            DialogResult = DialogResult.Cancel;

            // The second unit item is only the first character of the "British" resource string.
            var tmp = new[] { _resHeat.GetString("SI"), _resHeat.GetString("British").Substring(0, 1) };
            comboBoxUnits.Items.Clear();
            comboBoxUnits.Items.AddRange(tmp);
            // This fires the units handler while the grid has no rows, so only the headers change
            // and nothing is converted.
            comboBoxUnits.SelectedIndex = 0;
            _savedUnitIndex = 0;

            tmp = new[] { _resHeat.GetString("Single phase") };
            comboBoxFluidType.Items.Clear();
            comboBoxFluidType.Items.AddRange(tmp);
            comboBoxFluidType.SelectedIndex = 0;

            tmp = new[] { _resHeat.GetString("Liquid"), _resHeat.GetString("Gas") };
            comboBoxFluidState.Items.Clear();
            comboBoxFluidState.Items.AddRange(tmp);
            comboBoxFluidState.SelectedIndex = 0;

            // Item i is the point count and its index is i - 1; the points handler and the edit
            // constructor both rely on that offset.
            comboBoxPoints.Items.Clear();
            const int MaxFluidPoints = 3;
            for (var i = 1; i <= MaxFluidPoints; i++)
            {
                comboBoxPoints.Items.Add(i);
            }
            // Fires the points handler, which adds the first row, so the grid always has at least
            // one row.
            comboBoxPoints.SelectedIndex = 0;
        }

        /// <summary>
        /// 只要切换了显示单位，就更改列标题（度数和物性单位）
        /// </summary>
        private void UpdateDataGridViewPropertiesColumnHeader()
        {
            // Index -1 (nothing selected) or any index past the second unit system leaves the
            // headers as they are.
            var unitIndex = comboBoxUnits.SelectedIndex;
            if (unitIndex < 0 || unitIndex > 1)
            {
                return;
            }
            // The line break puts the unit on a second header line.
            ColumnTemp.HeaderText = _resHeat.GetString("Temp") + "\n[" + _unitSignArray[unitIndex, 0] + "]";
            ColumnViscosity.HeaderText = _resHeat.GetString("Viscosity") + "\n[" + _unitSignArray[unitIndex, 1] + "]";
            ColumnDensity.HeaderText = _resHeat.GetString("Density") + "\n[" + _unitSignArray[unitIndex, 2] + "]";
            ColumnHeatCapacity.HeaderText = _resHeat.GetString("HeatCp") + "\n[" + _unitSignArray[unitIndex, 3] + "]";
            ColumnConductivity.HeaderText = _resHeat.GetString("ThermCond") + "\n[" + _unitSignArray[unitIndex, 4] + "]";
            // Mono keeps the AutoSize header row one line high and repaints no changed header text,
            // so the row is set to the tallest (wrapped) header and drawn again.
            var headerHeight = 0;
            // Each header is measured wrapped to its column width, and the tallest one sets the
            // header row height.
            foreach (DataGridViewColumn column in dataGridViewProperties.Columns)
            {
                headerHeight = Math.Max(headerHeight, TextRenderer.MeasureText(column.HeaderText, dataGridViewProperties.Font, new System.Drawing.Size(column.Width - 6, 0), TextFormatFlags.WordBreak).Height);
            }
            dataGridViewProperties.ColumnHeadersHeight = headerHeight + 8;
            dataGridViewProperties.Invalidate();
        }

        /// <summary>
        /// Converts every numeric cell from the unit system in _savedUnitIndex to the selected one.
        /// The selected index must be 0 or 1, since it indexes _unitSignArray directly.
        /// </summary>
        private void ConvertUnits()
        {
            var nUniti = comboBoxUnits.SelectedIndex; // targetUnit index
            var nUnitj = _savedUnitIndex; // current unit index
            // Updated before the loop so the next switch converts from the system chosen now.
            _savedUnitIndex = nUniti;
            // 更新 unit sign
            foreach (DataGridViewTextBoxColumn column in dataGridViewProperties.Columns)
            {
                // The grid column index is also the column in _unitSignArray, so the five grid
                // columns must stay in the table's order.
                var ncolumn = column.Index; // current column index
                var stepi = _unitSignArray[nUniti, ncolumn]; // target unit sign
                var stepj = _unitSignArray[nUnitj, ncolumn]; // current unit sign
                // 单位换算
                foreach (DataGridViewRow row in dataGridViewProperties.Rows)
                {
                    // Null, empty and non-numeric cells are left exactly as typed.
                    if (row.Cells[ncolumn].Value == null)
                    {
                        continue;
                    }
                    var stri = row.Cells[ncolumn].Value.ToString();
                    if (stri.Length <= 0)
                    {
                        continue;
                    }
                    var valuei = 0.0;
                    if (!double.TryParse(stri, out valuei))
                    {
                        continue;
                    }
                    // Converts from the current sign to a base value, then from the base value to
                    // the target sign.
                    var valuebase = FormUnits.ConvertToBase(valuei, stepj);
                    // The cell now holds a double rather than the typed string; later readers
                    // parse it back through ToString.
                    row.Cells[ncolumn].Value = FormUnits.ConvertFromBase(valuebase, stepi);
                }
            }
        }

        /// <summary>
        /// Resizes the grid to the chosen count. For example, going from 1 to 3 adds two empty
        /// rows, and going from 3 to 1 removes rows 2 and then 1, so the first rows keep their
        /// data.
        /// </summary>
        private void comboBoxPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            var iNewCount = comboBoxPoints.SelectedIndex + 1;
            var iOldCount = dataGridViewProperties.Rows.Count;
            if (iNewCount > iOldCount)
            {
                for (var i = 0; i + iOldCount < iNewCount; i++)
                {
                    dataGridViewProperties.Rows.Add();
                }
            }
            else if (iNewCount < iOldCount)
            {
                for (var i = iOldCount - 1; i + 1 > iNewCount; i--)
                {
                    dataGridViewProperties.Rows.RemoveAt(i);
                }
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Switching back to index 0 fires the units handler only if the index actually
            // changes; it converts the grid back so saved values are always in SI units. If the
            // save then fails, the dialog stays open showing SI units.
            comboBoxUnits.SelectedIndex = 0;
            // Sorting ascending by temperature lets the spacing check in SaveFluidToProperties
            // compare each row only with the row before it.
            dataGridViewProperties.Sort(new RowComparer());
            if (SaveFluidToProperties())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        // 按比较参数列升序排序
        private class RowComparer : IComparer
        {
            /// <summary>
            /// Orders rows by the temperature cell. TryParse leaves 0 when a cell is empty or
            /// non-numeric, so cells "50", "" and "20" sort as "", 20, 50.
            /// </summary>
            public int Compare(object x, object y)
            {
                var x1 = (DataGridViewRow)x;
                var y1 = (DataGridViewRow)y;
                double value1 = 0, value2 = 0;
                double.TryParse(Convert.ToString(x1.Cells[0].Value), out value1);
                double.TryParse(Convert.ToString(y1.Cells[0].Value), out value2);
                if (value1 == value2)
                {
                    return 0;
                }
                return value1 > value2 ? 1 : -1;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Headers are updated before the values are converted; each step depends only on the
        /// selected index.
        /// </summary>
        private void comboBoxUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDataGridViewPropertiesColumnHeader();
            ConvertUnits();
        }

        // 验证单元格数据有效性（是不是double型）
        private void dataGridViewProperties_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only ErrorText is set and e.Cancel is never set, so a bad value is flagged but the
            // user can still leave the cell.
            if (e.FormattedValue == null)
            {
                dataGridViewProperties.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = _resHeat.GetString("emptyInputs");
                return;
            }
            string strNewValue = e.FormattedValue.ToString();
            double d = 0;
            // An empty string also fails TryParse and gets the "not a number" message.
            if (!double.TryParse(strNewValue, out d))
            {
                dataGridViewProperties.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = _resHeat.GetString("invalidInputs") + " " + _resHeat.GetString("noNumber");
                return;
            }
            // A valid value clears any error left from an earlier edit.
            dataGridViewProperties.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = string.Empty;
        }

        private void LoadFluidToDataGridView(UserDefinedFluid fluid)
        {
            // Assumes the grid already has at least FluidPoints.Count rows, which the edit
            // constructor creates first through comboBoxPoints.
            for (var i = 0; i < fluid.FluidPoints.Count; i++)
            {
                dataGridViewProperties.Rows[i].Cells[0].Value = fluid.FluidPoints[i].ReferenceTemperature;
                dataGridViewProperties.Rows[i].Cells[1].Value = fluid.FluidPoints[i].Viscosity;
                dataGridViewProperties.Rows[i].Cells[2].Value = fluid.FluidPoints[i].Density;
                dataGridViewProperties.Rows[i].Cells[3].Value = fluid.FluidPoints[i].HeatCapacity;
                dataGridViewProperties.Rows[i].Cells[4].Value = fluid.FluidPoints[i].ThermalConductivity;
            }
        }

        /// <summary>
        /// 保存数据网格中的数据到流体
        /// </summary>
        /// <returns>true: 保存成功，false:保存失败</returns>
        private bool SaveFluidToProperties()
        {
            var ifSuccess = true; // 标记位
            var strErrMsg = "";
            // 消息框标题
            string strMsgTitle = _resHeat.GetString("fluidEditor");

            // if the difference of t-temperature between two points is less than the number below:
            var resolutionAcc = 0.99;
            // 流体临时对象（当流体对象保存后才会修改）
            var mayNewFluid = new UserDefinedFluid();
            // 检测
            // 名称
            var name = mtbFluidName.Text.Trim();
            // The box is enabled only for a new fluid, so an edited fluid keeps its name without
            // the duplicate check. An empty name falls into the same duplicate-name message.
            if (mtbFluidName.Enabled)
            {
                if (name.Length > 0 && !BuildInFluidList.Contains(name))
                {
                    mayNewFluid.Name = name;
                }
                else
                {
                    strErrMsg = _resHeat.GetString("sameFluid") + "\"" + name + "\"" + _resHeat.GetString("existFluid");
                    MessageBox.Show(strErrMsg, strMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            else
            {
                mayNewFluid.Name = name;
            }
            // 检测流体状态
            var strState = comboBoxFluidState.SelectedItem.ToString();
            // The selected item is one of these same resource strings, so Contains matches it. The
            // error branch runs only if neither string contains the selected text.
            if (_resHeat.GetString("Liquid").Contains(strState))
            {
                mayNewFluid.State = FluidState.Liquid;
            }
            else if (_resHeat.GetString("Gas").Contains(strState))
            {
                mayNewFluid.State = FluidState.Gas;
            }
            else
            {
                strErrMsg = _resHeat.GetString("invalidState") + " " + comboBoxFluidState.SelectedItem + ". " + _resHeat.GetString("selectGas");
                MessageBox.Show(strErrMsg, strMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // 流体温限点数
            var nCount = dataGridViewProperties.Rows.Count;
            // Fails with a message when the grid has no rows.
            if (nCount <= 0)
            {
                ifSuccess = false;
                strErrMsg = _resHeat.GetString("noPoint") + " " + _resHeat.GetString("checkInputs");
                MessageBox.Show(strErrMsg, strMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ifSuccess;
            }
            // Trims or pads the temporary point list so it has exactly one point per grid row,
            // whatever count a new UserDefinedFluid starts with.
            if (mayNewFluid.FluidPoints.Count > nCount)
            {
                for (var i = mayNewFluid.FluidPoints.Count - 1; i > nCount - 1; i--)
                {
                    mayNewFluid.FluidPoints.RemoveAt(i);
                }
            }
            if (mayNewFluid.FluidPoints.Count < nCount)
            {
                for (var i = mayNewFluid.FluidPoints.Count; i < nCount; i++)
                {
                    mayNewFluid.FluidPoints.Add(new UserDefinedFluidPoint());
                }
            }
            // 逐行逐列检查与赋值
            for (var i = 0; i < nCount; i++)
            {
                for (var j = 0; j < dataGridViewProperties.Columns.Count; j++)
                {
                    var cell = dataGridViewProperties.Rows[i].Cells[j];
                    double valuei = 0;
                    if (cell.Value != null && double.TryParse(cell.Value.ToString(), out valuei))
                    {
                        switch (j)
                        {
                            case 0:
                                // Each temperature must exceed the previous row's stored
                                // temperature by at least resolutionAcc. For example, 20 followed
                                // by 20.5 gives 0.5 < 0.99 and is rejected, while 20 followed by
                                // 21 passes.
                                if (i > 0 && valuei - mayNewFluid.FluidPoints[i - 1].ReferenceTemperature < resolutionAcc)
                                {
                                    cell.ErrorText = _resHeat.GetString("closeTemp");
                                    ifSuccess = false;
                                    continue;
                                }
                                mayNewFluid.FluidPoints[i].ReferenceTemperature = valuei;
                                break;
                            case 1:
                                if (valuei > 0)
                                {
                                    mayNewFluid.FluidPoints[i].Viscosity = valuei;
                                    // Here continue and break both move to the next column,
                                    // because the switch is the last statement in the inner loop.
                                    continue;
                                }
                                cell.ErrorText = _resHeat.GetString("invalidInputs") + " " + _resHeat.GetString("valuebig0");
                                ifSuccess = false;
                                break;
                            case 2:
                                if (valuei > 0)
                                {
                                    mayNewFluid.FluidPoints[i].Density = valuei;
                                    break;
                                }
                                cell.ErrorText = _resHeat.GetString("invalidInputs") + " " + _resHeat.GetString("valuebig0");
                                ifSuccess = false;
                                break;
                            case 3:
                                if (valuei > 0)
                                {
                                    mayNewFluid.FluidPoints[i].HeatCapacity = valuei;
                                    break;
                                }
                                cell.ErrorText = _resHeat.GetString("invalidInputs") + " " + _resHeat.GetString("valuebig0");
                                ifSuccess = false;
                                break;
                            case 4:
                                if (valuei > 0)
                                {
                                    mayNewFluid.FluidPoints[i].ThermalConductivity = valuei;
                                    break;
                                }
                                cell.ErrorText = _resHeat.GetString("invalidInputs") + " " + _resHeat.GetString("valuebig0");
                                ifSuccess = false;
                                break;
                                // No default needed
                        }
                    }
                    else
                    {
                        // Reached for null cells and for values that do not parse as numbers.
                        cell.ErrorText = _resHeat.GetString("invalidInputs");
                        ifSuccess = false;
                    }
                }
            }
            // 保存流体
            if (ifSuccess)
            {
                // Fluid is changed only here, after every check has passed, and field by field, so
                // an edited fluid keeps its object identity.
                Fluid.Name = mayNewFluid.Name;
                Fluid.State = mayNewFluid.State;
                Fluid.FluidPoints.Clear();
                foreach (var fluidPoiint in mayNewFluid.FluidPoints)
                {
                    // Each point is added through ShallowCopy rather than reusing the temporary
                    // fluid's point instance.
                    Fluid.FluidPoints.Add(fluidPoiint.ShallowCopy());
                }
            }
            else
            { // 提示手动修改错误
                strErrMsg = _resHeat.GetString("invalidData") + " " + _resHeat.GetString("checkInputs");
                MessageBox.Show(strErrMsg, strMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ifSuccess;
        }

        private void FormNewFluid_Load(object sender, EventArgs e)
        {
            // Load reapplies the resource texts to the form, labels, columns and buttons. Because
            // Load runs before Shown, the column headers it sets are replaced by
            // FormNewFluid_Shown.
            var res = new ComponentResourceManager(typeof(FormNewFluid));
            res.ApplyResources(this, Name);
            // 标签
            res.ApplyResources(labelFluidName, labelFluidName.Name);
            res.ApplyResources(labelUnits, labelUnits.Name);
            res.ApplyResources(labelFluidType, labelFluidType.Name);
            res.ApplyResources(labelFluidState, labelFluidState.Name);
            res.ApplyResources(labelPoints, labelPoints.Name);
            // 数据网格
            foreach (DataGridViewTextBoxColumn column in dataGridViewProperties.Columns)
            {
                res.ApplyResources(column, column.Name);
            }
            // 按钮
            res.ApplyResources(buttonSave, buttonSave.Name);
            res.ApplyResources(buttonClose, buttonClose.Name);
        }

        /// <summary>
        /// Runs once the form has been laid out, so header heights are measured against final
        /// column widths. The unit index and _savedUnitIndex are equal at this point, so
        /// ConvertUnits converts each value from SI to SI.
        /// </summary>
        private void FormNewFluid_Shown(object sender, EventArgs e)
        {
            UpdateDataGridViewPropertiesColumnHeader();
            ConvertUnits();
        }
    }
}
