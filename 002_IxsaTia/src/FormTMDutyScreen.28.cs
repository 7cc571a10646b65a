using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using CalculationLibrary;

namespace IxsaTia
{

    public partial class FormTMDutyScreen : Form
    {
        /// <summary>
        /// Take values with 2-AC hex interface
        /// </summary>
        private void Set2ACValueswithInput(bool calcOk)
        {
            mtb2ACHEX2CTin.Text = "";
            mtb2ACHEX2CTout.Text = "";
            mtb2ACHEX2CGin.Text = "";

            mtb2ACHEX2HTin.Text = "";
            mtb2ACHEX2HTout.Text = "";
            mtb2ACHEX2HGout.Text = "";

            mtb2ACHEX1CTin.Text = "";
            mtb2ACHEX1CTout.Text = "";
            mtb2ACHEX1CGout.Text = "";

            mtb2ACHEX1HTin.Text = "";
            mtb2ACHEX1HTout.Text = "";
            mtb2ACHEX1HGin.Text = "";

            mtb2ACHEX1HTin.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX1HGin.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX1CGout.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX1CTout.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX2CTin.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX2HTout.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX2HGout.ForeColor = resultTextBoxForeColor;

            // All routing below happens only when CheckTempMaxMin passes; otherwise every
            // exchanger field stays blank as cleared above and the hex fields keep their previous
            // base values.
            if (CheckTempMaxMin()) //HEX1
            {
                // Every temperature in this method, on either side, converts with the unit label
                // of exchanger 2's cold inlet, so all exchanger temperature fields share one unit.
                string si1 = lbl2ACHEX2CTinUnit.Text;
                string si2 = lbl2ACHEX2CGinUnit.Text;

                //Hot2 hex1
                if (mtbInletTemp1.ForeColor == resultTextBoxForeColor) mtbInletTemp1.Text = "";

                if (mtbInletTemp1.Text != "")
                {
                    // Which exchanger a side feeds depends on side1isHotter: if side 1 is hotter,
                    // its inlet is exchanger 1's hot inlet; if not, it is exchanger 2's cold
                    // inlet. Every block below follows the same swap.
                    if (side1isHotter)
                    {
                        mtb2ACHEX1HTin.Text = mtbInletTemp1.Text;
                        try
                        {
                            // Only this conversion falls back to 0.0 on a parse or conversion
                            // failure; the other temperature conversions let the exception
                            // propagate to the caller.
                            hex1HTin = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX1HTin.Text), si1);
                        }
                        catch
                        {
                            hex1HTin = 0.0;
                        }
                    }
                    else
                    {
                        mtb2ACHEX2CTin.Text = mtbInletTemp1.Text;
                        hex2CTin = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX2CTin.Text), si1);
                    }
                }
                else if (side1isHotter)
                {
                    mtb2ACHEX1HTin.Text = "";
                    hex1HTin = 0.0;
                }
                else
                {
                    mtb2ACHEX2CTin.Text = "";
                    hex2CTin = 0.0;
                }

                // colorChange is switched off while the computed value is blanked, so the text
                // change is not treated as a user edit, then restored to its prior state instead
                // of forced to true.
                bool oldValue = colorChange;
                if (mtbOutletTemp1.ForeColor == resultTextBoxForeColor)
                {
                    colorChange = false;
                    mtbOutletTemp1.Text = "";
                    colorChange = oldValue;
                }

                //Cold2 hex1
                if (mtbOutletTemp1.Text != "")
                {
                    if (side1isHotter)
                    {
                        mtb2ACHEX2HTout.Text = mtbOutletTemp1.Text;
                        // A filled value drops the 3D border and an empty one restores it, so the
                        // border shows whether this exchanger field holds a copied input.
                        mtb2ACHEX2HTout.BorderStyle = BorderStyle.None;
                        mtb2ACHEX1HGin.ForeColor = NormalTextBoxBackColor;
                        hex2HTout = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX2HTout.Text), si1);
                    }
                    else
                    {
                        mtb2ACHEX1CTout.Text = mtbOutletTemp1.Text;
                        hex1CTout = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX1CTout.Text), si1);
                    }
                }
                else if (side1isHotter)
                {
                    mtb2ACHEX2HTout.Text = "";
                    mtb2ACHEX2HTout.BorderStyle = BorderStyle.Fixed3D;
                    mtb2ACHEX1HGin.ForeColor = resultTextBoxForeColor;
                    hex2HTout = 0.0;
                }
                else
                {
                    mtb2ACHEX1CTout.Text = "";
                    hex1CTout = 0.0;
                }

                //Hot1
                if (mtbFlowSide1.ForeColor == resultTextBoxForeColor)
                {
                    oldValue = colorChange;
                    colorChange = false;
                    mtbFlowSide1.Text = "";
                    colorChange = oldValue;
                }

                if (mtbFlowSide1.Text != "")
                {
                    // The flow is converted to base units before the mass-flow conversion, so
                    // density multiplies a base-unit volumetric flow. For example, 2 volume units
                    // converted to base at density 1000 give 2000 base mass units.
                    double helpvalue = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbFlowSide1.Text), lblFlowSide1Unit.Text);

                    // Index 1 means the entry is volumetric; it is multiplied by the side's
                    // density so hex1HGin and hex2CGin always hold mass flow.
                    if (cbFlowRate1.SelectedIndex == 1) // Value in Volumetric
                    {
                        double density = GetFluidDensity(true);
                        helpvalue = helpvalue * density;
                    }

                    if (side1isHotter)
                    {
                        // The exchanger field shows the raw entry in the side's own unit, while
                        // the stored hex value is the converted mass flow, so text and field value
                        // can differ in unit.
                        mtb2ACHEX1HGin.Text = mtbFlowSide1.Text;
                        mtb2ACHEX1HGin.BorderStyle = BorderStyle.None;
                        mtb2ACHEX1HGin.ForeColor = NormalTextBoxBackColor;
                        hex1HGin = helpvalue;
                    }
                    else
                    {
                        mtb2ACHEX2CGin.Text = mtbFlowSide1.Text;
                        hex2CGin = helpvalue;
                    }
                }
                else if (side1isHotter)
                {
                    mtb2ACHEX1HGin.Text = "";
                    mtb2ACHEX1HGin.BorderStyle = BorderStyle.Fixed3D;
                    mtb2ACHEX1HGin.ForeColor = resultTextBoxForeColor;
                    hex1HGin = 0.0;
                }
                else
                {
                    mtb2ACHEX2CGin.Text = "";
                    hex2CGin = 0.0;
                }

                //Cold1for acHexInterface1
                mtb2ACHEX2HGout.Enabled = false;

                //Hot1 hex2
                if (mtbInletTemp2.ForeColor == resultTextBoxForeColor) mtbInletTemp2.Text = "";

                if (mtbInletTemp2.Text != "")
                {
                    if (side1isHotter)
                    {
                        mtb2ACHEX2CTin.Text = mtbInletTemp2.Text;
                        hex2CTin = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX2CTin.Text), si1);
                    }
                    else
                    {
                        mtb2ACHEX1HTin.Text = mtbInletTemp2.Text;
                        hex1HTin = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX1HTin.Text), si1);
                    }
                }
                else if (side1isHotter)
                {
                    mtb2ACHEX2CTin.Text = "";
                    hex2CTin = 0.0;
                }
                else
                {
                    mtb2ACHEX1HTin.Text = "";
                    hex1HTin = 0.0;
                }

                //Hot2
                if (mtbFlowSide2.ForeColor == resultTextBoxForeColor)
                {
                    mtbFlowSide2.Text = "";
                }

                if (mtbFlowSide2.Text != "")
                {
                    double helpvalue = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbFlowSide2.Text), lblFlowSide2Unit.Text);

                    if (cbFlowRate2.SelectedIndex == 1) // Volumetric
                    {
                        double density = GetFluidDensity(false);
                        helpvalue = helpvalue * density;
                    }

                    if (side1isHotter)
                    {
                        mtb2ACHEX2CGin.Text = mtbFlowSide2.Text;
                        hex2CGin = helpvalue;
                    }
                    else
                    {
                        mtb2ACHEX1HGin.Text = mtbFlowSide2.Text;
                        mtb2ACHEX1HGin.BorderStyle = BorderStyle.None;
                        mtb2ACHEX1HGin.ForeColor = NormalTextBoxBackColor;
                        hex1HGin = helpvalue;
                    }
                }
                else if (!side1isHotter)
                {
                    mtb2ACHEX1HGin.Text = "";
                    mtb2ACHEX1HGin.BorderStyle = BorderStyle.Fixed3D;
                    mtb2ACHEX1HGin.ForeColor = resultTextBoxForeColor;
                    hex1HGin = 0.0;
                }
                else
                {
                    mtb2ACHEX2CGin.Text = "";
                    hex2CGin = 0.0;
                }

                //Cold2 
                mtb2ACHEX1CGout.Enabled = false;

                //Cold2 hex2
                if (mtbOutletTemp2.ForeColor == resultTextBoxForeColor) mtbOutletTemp2.Text = "";

                if (mtbOutletTemp2.Text != "")
                {
                    if (side1isHotter)
                    {
                        mtb2ACHEX1CTout.Text = mtbOutletTemp2.Text;
                        hex1CTout = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX1CTout.Text), si1);
                    }
                    else
                    {
                        mtb2ACHEX2HTout.Text = mtbOutletTemp2.Text;
                        mtb2ACHEX2HTout.BorderStyle = BorderStyle.None;
                        mtb2ACHEX1HGin.ForeColor = NormalTextBoxBackColor;
                        hex2HTout = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX2HTout.Text), si1);
                    }
                }
                else if (!side1isHotter)
                {
                    mtb2ACHEX2HTout.Text = "";
                    mtb2ACHEX2HTout.BorderStyle = BorderStyle.Fixed3D;
                    mtb2ACHEX1HGin.ForeColor = resultTextBoxForeColor;
                    hex2HTout = 0.0;
                }
                else
                {
                    mtb2ACHEX1CTout.Text = "";
                    hex1CTout = 0.0;
                }

                // Derived exchanger values are refreshed only after every input field and hex
                // value is set, since both updates read the values assigned above.
                if (calcOk) 
                {
                    Update2ACInOutValue();
                    Update2ACHEX2CToutValue();
                }
            }
        }

        /// <summary>
        /// Check if 2AC mtb eachDP visible
        /// </summary>
        private void Check2ACmtbeachDPVisible()
        {
            bool Checked = checkBox2ACeachDP.Checked;

            // Visibility and enabled state follow the same check box so a hidden pressure-drop
            // field can never be edited.
            mtb2ACHEX2CmaxDP.Visible = Checked;
            mtb2ACHEX2CmaxDP.Enabled = Checked;
            lbl2ACHEX2CmaxDPUnit.Visible = Checked;

            mtb2ACHEX2HmaxDP.Visible = Checked;
            mtb2ACHEX2HmaxDP.Enabled = Checked;
            lbl2ACHEX2HmaxDPUnit.Visible = Checked;

            mtb2ACHEX1CmaxDP.Visible = Checked;
            mtb2ACHEX1CmaxDP.Enabled = Checked;
            lbl2ACHEX1CmaxDPUnit.Visible = Checked;

            mtb2ACHEX1HmaxDP.Visible = Checked;
            mtb2ACHEX1HmaxDP.Enabled = Checked;
            lbl2ACHEX1HmaxDPUnit.Visible = Checked;

            // Clearing on uncheck keeps stale per-exchanger limits from being used once the fields
            // are hidden.
            if (!Checked)
            {
                mtb2ACHEX2CmaxDP.Text = "";
                mtb2ACHEX2HmaxDP.Text = "";
                mtb2ACHEX1CmaxDP.Text = "";
                mtb2ACHEX1HmaxDP.Text = "";
            }
        }

        /// <summary>
        /// Check if 2AC mtb eachMargin Enable
        /// </summary>
        private void Check2ACmtbeachMarginEnable()
        {
            bool Checked = checkBox2ACeachMargin.Checked;
            mtb2ACeachMargin1.Enabled = Checked;
            mtb2ACeachMargin2.Enabled = Checked;
            // Unchecking also clears both margins, so only the shared margin applies afterwards.
            if (!Checked)
            {
                mtb2ACeachMargin1.Text = "";
                mtb2ACeachMargin2.Text = "";
            }
        }

        /// <summary>
        /// Make an Arrow drawing use 2-AC simple
        /// </summary>
        public void Paint2ACDrawing()
        {
            // Drawing goes to an off-screen bitmap sized to the panel, then is shown in the
            // picture box; coordinates below are fixed pixels and assume that panel size.
            panel2ACDrawing.Refresh();
            System.Drawing.Image Image1 = new Bitmap(panel2ACDrawing.Width, panel2ACDrawing.Height);
            System.Drawing.Graphics G1 = System.Drawing.Graphics.FromImage(Image1);
            // Clearing to the control colour makes the bitmap blend with the form background.
            G1.Clear(SystemColors.Control);

            //Make a curve shape for arrow
            System.Drawing.Drawing2D.AdjustableArrowCap arrowCap = new System.Drawing.Drawing2D.AdjustableArrowCap(3, 3, true);

            // Red pens draw the lower (hot) circuit and blue pens the upper one; "a" pens end in
            // an arrow and "r" pens are plain segments that join into a path.
            System.Drawing.Pen apen1 = new System.Drawing.Pen(Color.Red, 3);
            apen1.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            apen1.CustomEndCap = arrowCap;

            System.Drawing.Pen rpen1 = new System.Drawing.Pen(Color.Red, 3);
            rpen1.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;

            System.Drawing.Pen apen2 = new System.Drawing.Pen(Color.Blue, 3);
            apen2.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            apen2.CustomEndCap = arrowCap;

            System.Drawing.Pen rpen2 = new System.Drawing.Pen(Color.Blue, 3);
            rpen2.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;


            // The upper path runs left to right; the zigzags between x 172 and 243 and between x
            // 391 and 462 pass through the two exchanger boxes.
            PointF line1 = new PointF(69.0f, 35.0f);

            PointF line2 = new PointF(317.0f, 35.0f);
            G1.DrawLine(apen2, line1, line2); //hex1hot

            line1 = line2;
            line2 = new PointF(317.0f, 167.0f);
            G1.DrawLine(rpen2, line1, line2); //hex1hot

            line1 = new PointF(69.0f, 115.0f);
            line2 = new PointF(155.0f, 115.0f);
            G1.DrawLine(apen2, line1, line2);

            line1 = line2;
            line2 = new PointF(155.0f, 167.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(172.0f, 167.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(176.0f, 171.0f);
            // Each zigzag steps 7 pixels in x and swings 4 pixels either side of the line at y
            // 167, making a 14-pixel-wide wave.
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(183.0f, 163.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(190.0f, 171.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(197.0f, 163.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(204.0f, 171.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(211.0f, 163.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(218.0f, 171.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(225.0f, 163.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(232.0f, 171.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(239.0f, 163.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(243.0f, 167.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(317.0f, 167.0f);
            G1.DrawLine(apen2, line1, line2);

            line1 = line2;
            line2 = new PointF(391.0f, 167.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(395.0f, 171.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(402.0f, 163.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(409.0f, 171.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(416.0f, 163.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(423.0f, 171.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(430.0f, 163.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(437.0f, 171.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(444.0f, 163.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(451.0f, 171.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(458.0f, 163.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(462.0f, 167.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(479.0f, 167.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(479.0f, 115.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(565.0f, 115.0f);
            G1.DrawLine(apen2, line1, line2);

            // The lower return path runs right to left, so its arrow segments pass the points in
            // reverse order to point the arrow the other way.
            line1 = new PointF(565.0f, 327.0f);
            line2 = new PointF(317.0f, 327.0f);
            G1.DrawLine(apen1, line1, line2);

            line1 = line2;
            line2 = new PointF(317.0f, 195.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = new PointF(69.0f, 247.0f);
            line2 = new PointF(155.0f, 247.0f);
            // Points are passed as (line2, line1) so the arrowhead lands at the left end.
            G1.DrawLine(apen1, line2, line1);

            line1 = line2;
            line2 = new PointF(155.0f, 195.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(172.0f, 195.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(176.0f, 191.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(183.0f, 199.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(190.0f, 191.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(197.0f, 199.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(204.0f, 191.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(211.0f, 199.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(218.0f, 191.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(225.0f, 199.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(232.0f, 191.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(239.0f, 199.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(243.0f, 195.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(317.0f, 195.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(391.0f, 195.0f);
            G1.DrawLine(apen1, line2, line1);

            line1 = line2;
            line2 = new PointF(395.0f, 191.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(402.0f, 199.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(409.0f, 191.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(416.0f, 199.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(423.0f, 191.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(430.0f, 199.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(437.0f, 191.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(444.0f, 199.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(451.0f, 191.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(458.0f, 199.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(462.0f, 195.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(479.0f, 195.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(479.0f, 247.0f);
            G1.DrawLine(rpen1, line1, line2);

            line1 = line2;
            line2 = new PointF(565.0f, 247.0f);
            G1.DrawLine(apen1, line2, line1);

            //Make hex1 box
            Pen blkPen1 = new System.Drawing.Pen(Color.Black, 3);
            // Boxes sit at x 166 and x 385, 83 pixels wide and 60 high, spanning y 151 to 211 so
            // they cover both flow lines at y 167 and y 195.
            G1.DrawRectangle(blkPen1, 166, 151, 83, 60);

            //Make hex2 box
            G1.DrawRectangle(blkPen1, 385, 151, 83, 60);
            picBox2ACDrawing.Image = Image1;
        }

        /// <summary>
        /// If each Margin is checked
        /// </summary>
        private void checkBox2ACeachMargin_CheckedChanged(object sender, EventArgs e)
        {
            // The shared margin enable state is updated before the per-exchanger margin fields so
            // both reflect the same check box state.
            SetmtbMarginEnable();
            Check2ACmtbeachMarginEnable();
        }

        /// <summary>
        /// If each DP is check
        /// </summary>
        private void checkBox2ACeachDP_CheckedChanged(object sender, EventArgs e)
        {
            // The shared pressure limit is updated first, then the per-exchanger fields are shown
            // or hidden.
            SetmtbmaxPressEnable();
            Check2ACmtbeachDPVisible();
        }

        /// <summary>
        /// Changing CalcMode
        /// </summary>
        private void cb2ACCalcMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            Set2ACHeatLoadPerEnable();
            // During form initialisation the recalculation is skipped; only the enable state is
            // applied.
            if (!initialForm) Update2ACHEX2CToutValue();
        }

        /// <summary>
        /// Set 2-AC HeatLoadPer enable
        /// </summary>
        private void Set2ACHeatLoadPerEnable()
        {
            // With no modes loaded there is no valid selection, so both heat-load shares stay
            // disabled.
            if (cb2ACCalcMode.Items.Count > 0)
            {
                // Index 0 is the model mode, the only mode in which heat-load shares are entered
                // by the user.
                if (cb2ACCalcMode.SelectedIndex == 0) //Model
                {
                    EnableTextBox(mtb2ACHeatLoad1Per);
                    EnableTextBox(mtb2ACHeatLoad2Per);
                }
                else //theory
                {
                    DisableTextBox(mtb2ACHeatLoad1Per);
                    DisableTextBox(mtb2ACHeatLoad2Per);
                }
            }
            else
            {
                DisableTextBox(mtb2ACHeatLoad1Per);
                DisableTextBox(mtb2ACHeatLoad2Per);
            }
        }

        /// <summary>
        /// Change Circul Gout per
        /// </summary>
        private void Update2ACCircGinPer()
        {
            double helpvalue = 0.0;

            // Exchanger 2's cold inlet flow is the divisor, so a zero flow leaves the share blank
            // instead of dividing by zero. For example, 30 over 120 gives 25.
            if ((mtb2ACCirculHWGin.Text != "") && (hex2CGin != 0))
            {
                helpvalue = (circGin / hex2CGin) * 100;
                mtb2ACCirculHWGinPer.Text = helpvalue.ToString(FormUnits.FormatTemp);
                // A filled share is shown in result colour because it is derived; when blank it
                // returns to input colour so the user can type it.
                mtb2ACCirculHWGinPer.ForeColor = resultTextBoxForeColor;
            }
            else
            {
                mtb2ACCirculHWGinPer.Text = "";
                mtb2ACCirculHWGinPer.ForeColor = inputsTextBoxForeColor;
            }
        }

        /// <summary>
        /// Change CIrcul Gin
        /// </summary>
        private void Update2ACCircGin()
        {
            double helpvalue = 0.0;

            if ((mtb2ACCirculHWGinPer.Text != "") && (hex2CGin != 0))
            {
                // The share is a percentage, so 0.01 turns 25 into 0.25 of exchanger 2's cold
                // inlet flow.
                helpvalue = strHelp.stringConverttoDouble(mtb2ACCirculHWGinPer.Text) * 0.01;
                circGin = hex2CGin * helpvalue;

                // circGin is a mass flow; for volumetric display it is divided by density taken at
                // the recirculation inlet temperature.
                if (isMassFlowC) mtb2ACCirculHWGin.Text = FormUnits.ConvertFromBase(circGin, lbl2ACCirculHWGinUnit.Text).ToString(FormUnits.FormatMassFlowRate);
                else
                {
                    // Without a recirculation temperature no density can be found, so the
                    // volumetric flow is blanked.
                    if (mtb2ACCirculHWTin.Text != "")
                    {

                        double spcv = PropertiesBrine.SpecificVolume(fluidNameC, ref concC, ref circTin, ref pfldC, lnC);
                        // Density is the inverse of the specific volume returned for the fluid,
                        // concentration, temperature and pressure.
                        double density = 1 / spcv;
                        // A zero density leaves the previous text in place rather than dividing by
                        // it.
                        if (density != 0) mtb2ACCirculHWGin.Text = FormUnits.ConvertFromBase(circGin / density, lbl2ACCirculHWGinUnit.Text).ToString(FormUnits.FormatVolumetricFlowRate);
                    }
                    else mtb2ACCirculHWGin.Text = "";
                }
                mtb2ACCirculHWGin.ForeColor = resultTextBoxForeColor;
            }
            else
            {
                mtb2ACCirculHWGin.Text = "";
                mtb2ACCirculHWGin.ForeColor = inputsTextBoxForeColor;
            }
        }

        #region ConfigHex

        /// <summary>
        ///  Set whole items of config Hex
        /// </summary>
        private void SetConfigHex()
        {
            // Main configuration enables are set first because the later pass-number and exchanger
            // visibility steps read the check boxes they affect.
            SetConfigMainrdbsEnable();
            SetConfigrdbStEnable();
            SetConfigrdbAsyEnable();
            SetConfigrdbMixedEnable();

            SetcbPlateNumber2Visible();
            SetcbHeatExchanger2Visible();
            SetPassNumberEnablewith2AC();
        }

        /// <summary>
        /// Set items with main radio button conditions
        /// </summary>
        private void SetConfigMainrdbsEnable()
        {
            SetConfigcheckBox1HexEnable();
            SetConfigrdb2ACSimpleEnable();
        }

        /// <summary>
        /// Set 2-AC configuration
        /// </summary>
        private void SetConfigrdb2ACEnable()
        {
            // The 2-AC configuration is offered only when neither side is a stream.
            rdbConfig2AC.Enabled = !isSide1Stream && !isSide2Stream;
        }

        /// <summary>
        /// Set 1Hex checkbox enable
        /// </summary>
        private void SetConfigcheckBox1HexEnable()
        {
            // The one-exchanger option needs a two-pass choice in the list and a hex type that
            // supports two passes.
            checkBoxConfig2AC1HEX.Enabled = cbPassNumber1.Items.Contains("2") && Have2PassHexType(true);
        }

        /// <summary>
        /// Set 2-AC simple radio button enable
        /// </summary>
        private void SetConfigrdb2ACSimpleEnable()
        {
            // The simple layout needs more than one pass and a type other than XGC, plus either a
            // two-pass hex type or the two-exchanger option.
            rdbConfig2ACSimple.Enabled = cbPassNumber1.Text != "1" && HeatExchangerType != "XGC" && (Have2PassHexType(true) || checkBoxConfig2AC2HEX.Checked);
        }

        /// <summary>
        /// Set Straight radio button enable
        /// </summary>
        private void SetConfigrdbStEnable()
        {
            // Straight channels are blocked only for a standard two-pass plate used as a single
            // exchanger.
            rdbConfigStChType.Enabled = !(checkBoxStandardPN.Checked && cbPassNumber1.Text == "2" && !checkBoxConfig2AC2HEX.Checked);
        }

        /// <summary>
        /// Set Asymmetric radio button enable
        /// </summary>
        private void SetConfigrdbAsyEnable()
        {
            // Asymmetric channels need more than one pass and a two-pass type, and are blocked for
            // two exchangers unless the one-exchanger option is also checked.
            rdbConfigAsyChType.Enabled = cbPassNumber1.Text != "1" && Have2PassHexType(true) && (!checkBoxConfig2AC2HEX.Checked || checkBoxConfig2AC1HEX.Checked);
        }

        /// <summary>
        /// Set Mixed radio button enable
        /// </summary>
        private void SetConfigrdbMixedEnable()
        {
            rdbConfigMixedChType.Enabled = checkBoxMixedAllowed.Checked;
        }

        /// <summary>
        /// Set items with main radio button checked
        /// </summary>
        private void SetItemswithMainrdbChecked()
        {
            SetConfigrdbAsyEnable();
            Setgb2ACSimpleVisible();
            UpdateInputwithPerformaceMode();
        }

        /// <summary>
        /// Set gb2ACSimple visible
        /// </summary>
        private void Setgb2ACSimpleVisible()
        {
            if (rdbConfig2ACSimple.Checked) gb2ACSimple.Visible = true;
            else gb2ACSimple.Visible = false;
        }
        #endregion

        /// <summary>
        /// Set background color for duty screen Inputs
        /// </summary>
        private void SetDutyBackColorfor2AC()
        {
            // In 2-AC mode the load is never entered, because it follows from the exchanger
            // temperatures and flows.
            if (is2AC)
            {
                DisableTextBox(mtbLoad);
            }
            else
            {
                EnableTextBox(mtbLoad);
            }

            if (CheckTempMaxMin())
            {
                if (is2AC)
                {
                    clmHexNo.Visible = true;
                    DisableTextBox(mtbLoad);
                    EnableTextBox(mtbInletTemp1);
                    EnableTextBox(mtbInletTemp2);
                    EnableTextBox(mtbFlowSide1);
                    EnableTextBox(mtbFlowSide2);

                    // Side 1 needs either an outlet temperature or a flow; only when both are
                    // missing or computed are both fields marked as warnings.
                    if (mtbOutletTemp1.Enabled && ((mtbOutletTemp1.Text == "" || mtbOutletTemp1.ForeColor == resultTextBoxForeColor) && (mtbFlowSide1.Text == "" || mtbFlowSide1.ForeColor == resultTextBoxForeColor)))
                    {
                        mtbFlowSide1.BackColor = WarningBackColor;
                        mtbOutletTemp1.BackColor = WarningBackColor;
                    }
                    else
                    {
                        mtbFlowSide1.BackColor = NormalTextBoxBackColor;
                        mtbOutletTemp1.BackColor = NormalTextBoxBackColor;
                    }

                    // Computed side 1 values are blanked after the warning check, so they count as
                    // missing inputs on the next pass.
                    bool oldValue = colorChange;
                    if (mtbOutletTemp1.ForeColor == resultTextBoxForeColor)
                    {
                        colorChange = false;
                        mtbOutletTemp1.Text = "";
                        colorChange = oldValue;
                    }
                    if (mtbFlowSide1.ForeColor == resultTextBoxForeColor)
                    {
                        oldValue = colorChange;
                        colorChange = false;
                        mtbFlowSide1.Text = "";
                        colorChange = oldValue;
                    }

                    // Missing inlets and side 2 outlet are flagged, but only the side 2 flow is
                    // reset to normal here once filled.
                    if (mtbInletTemp1.Text == "" || mtbInletTemp1.ForeColor == resultTextBoxForeColor) mtbInletTemp1.BackColor = WarningBackColor;

                    if (mtbInletTemp2.Text == "" || mtbInletTemp2.ForeColor == resultTextBoxForeColor) mtbInletTemp2.BackColor = WarningBackColor;
                    if (mtbOutletTemp2.Text == "" || mtbOutletTemp2.ForeColor == resultTextBoxForeColor) mtbOutletTemp2.BackColor = WarningBackColor;
                    if (mtbFlowSide2.Text == "" || mtbFlowSide2.ForeColor == resultTextBoxForeColor) mtbFlowSide2.BackColor = WarningBackColor;
                    else mtbFlowSide2.BackColor = NormalTextBoxBackColor;
                }
                else
                {
                    clmHexNo.Visible = false;

                    // Leaving 2-AC mode resets only the warning colour, so any other background
                    // colour set elsewhere stays as it is.
                    if (mtbInletTemp1.BackColor == WarningBackColor) mtbInletTemp1.BackColor = NormalTextBoxBackColor;
                    if (mtbOutletTemp1.BackColor == WarningBackColor) mtbOutletTemp1.BackColor = NormalTextBoxBackColor;
                    if (mtbFlowSide1.BackColor == WarningBackColor) mtbFlowSide1.BackColor = NormalTextBoxBackColor;

                    if (mtbInletTemp2.BackColor == WarningBackColor) mtbInletTemp2.BackColor = NormalTextBoxBackColor;
                    if (mtbOutletTemp2.BackColor == WarningBackColor) mtbOutletTemp2.BackColor = NormalTextBoxBackColor;
                    if (mtbFlowSide2.BackColor == WarningBackColor) mtbFlowSide2.BackColor = NormalTextBoxBackColor;
                }
            }
        }
    }
}
