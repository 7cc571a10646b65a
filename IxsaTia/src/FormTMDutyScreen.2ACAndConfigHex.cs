/*
 * Builds the two-stage (2-AC) view of the duty screen and drives the exchanger configuration
 * controls of a WinForms form. Set2ACValueswithInput copies the typed side 1 and side 2
 * temperatures and flows into the HEX1 and HEX2 boxes, assigning hot or cold roles by
 * side1isHotter, and stores them in base units in the hex fields. When calcOk is set it then runs
 * Update2ACInOutValue, which reads the central-heating return and the circulation and solves the
 * missing hot flow or hot outlet. Update2ACHEX2CToutValue follows and derives the temperatures
 * between the stages from the fields the first call filled. The Leave handlers of the 2-AC boxes
 * check the entry and rerun this chain, while the config methods set Enabled, Visible and Checked
 * of the configuration controls from one another, and initialForm holds back the heavier updates
 * during start-up.
 */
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
            // Every interface box is emptied first, so a box that the branches below do not refill
            // stays empty and no value from an earlier hot/cold assignment remains.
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

            // These boxes are shown in the result colour because their values are copied from the
            // duty screen or derived, not typed here.
            mtb2ACHEX1HTin.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX1HGin.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX1CGout.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX1CTout.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX2CTin.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX2HTout.ForeColor = resultTextBoxForeColor;
            mtb2ACHEX2HGout.ForeColor = resultTextBoxForeColor;

            // Everything below runs only when CheckTempMaxMin passes. Otherwise the boxes stay
            // cleared, but the hex fields keep the values they held before.
            if (CheckTempMaxMin()) //HEX1
            {
                // si1 is the temperature unit used to convert every temperature below to base
                // units.
                string si1 = lbl2ACHEX2CTinUnit.Text;
                string si2 = lbl2ACHEX2CGinUnit.Text;

                //Hot2 hex1
                if (mtbInletTemp1.ForeColor == resultTextBoxForeColor) mtbInletTemp1.Text = "";

                // A duty box in the result colour holds a computed value, and it was emptied just
                // above, so only typed inlet temperatures are copied. With side 1 hotter, side 1
                // enters HEX1 on the hot side; otherwise it enters HEX2 on the cold side.
                if (mtbInletTemp1.Text != "")
                {
                    if (side1isHotter)
                    {
                        mtb2ACHEX1HTin.Text = mtbInletTemp1.Text;
                        // Only this conversion is guarded: if it throws, hex1HTin becomes 0.0 and
                        // the box keeps the copied text.
                        try
                        {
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

                // colorChange is false only while the computed outlet text is cleared, and is then
                // restored to its earlier value, so anything that reads it while the text changes
                // sees false.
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
                    // The side 1 outlet is the hot outlet of HEX2 when side 1 is hotter, and the
                    // cold outlet of HEX1 otherwise. A typed hot outlet gets no border; an empty
                    // one gets Fixed3D below and is left for Update2ACInOutValue to solve.
                    if (side1isHotter)
                    {
                        mtb2ACHEX2HTout.Text = mtbOutletTemp1.Text;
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
                    // The flow is converted to base units. For a volumetric entry (index 1) it is
                    // multiplied by the side's density to give a mass flow, e.g. 0.002 volumetric
                    // at density 1000 becomes 2.0. The hex flow fields therefore always hold mass
                    // flows.
                    double helpvalue = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtbFlowSide1.Text), lblFlowSide1Unit.Text);

                    if (cbFlowRate1.SelectedIndex == 1) // Value in Volumetric
                    {
                        double density = GetFluidDensity(true);
                        helpvalue = helpvalue * density;
                    }

                    // When side 1 is hotter its flow is the hot flow entering HEX1; otherwise it
                    // is the cold flow entering HEX2.
                    if (side1isHotter)
                    {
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

                // Side 2 takes the role side 1 does not: the cold inlet of HEX2 when side 1 is
                // hotter, otherwise the hot inlet of HEX1.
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

                // The side 2 flow is made a mass flow with the side 2 density
                // (GetFluidDensity(false)), in the same way as the side 1 flow.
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

                // The side 2 outlet is the cold outlet of HEX1 when side 1 is hotter, otherwise
                // the hot outlet of HEX2 with the same border handling as the side 1 case.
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

                // The order matters. Update2ACInOutValue refreshes centTin, centGin, circTin and
                // circGin and may solve hex1HGin or hex2HTout, and Update2ACHEX2CToutValue reads
                // all of these.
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
            // One check box shows and enables the four per-stream maximum pressure drop boxes and
            // their unit labels together.
            bool Checked = checkBox2ACeachDP.Checked;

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

            // Unchecking empties the boxes, so no hidden pressure drop value remains to be read
            // later.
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
            // The two per-stage margin boxes are enabled together, and their text is cleared when
            // the option is switched off.
            bool Checked = checkBox2ACeachMargin.Checked;
            mtb2ACeachMargin1.Enabled = Checked;
            mtb2ACeachMargin2.Enabled = Checked;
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
            // The panel is refreshed, then a bitmap of the panel's size is drawn and handed to
            // picBox2ACDrawing at the end. The drawing does not go onto the panel itself.
            panel2ACDrawing.Refresh();
            System.Drawing.Image Image1 = new Bitmap(panel2ACDrawing.Width, panel2ACDrawing.Height);
            System.Drawing.Graphics G1 = System.Drawing.Graphics.FromImage(Image1);
            G1.Clear(SystemColors.Control);

            //Make a curve shape for arrow
            System.Drawing.Drawing2D.AdjustableArrowCap arrowCap = new System.Drawing.Drawing2D.AdjustableArrowCap(3, 3, true);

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


            // Blue branch from the top left that runs along y=35 to x=317 and then down to the
            // blue main line between the two boxes.
            PointF line1 = new PointF(69.0f, 35.0f);

            PointF line2 = new PointF(317.0f, 35.0f);
            G1.DrawLine(apen2, line1, line2); //hex1hot

            line1 = line2;
            line2 = new PointF(317.0f, 167.0f);
            G1.DrawLine(rpen2, line1, line2); //hex1hot

            // Blue main line: it enters at the left at y=115, drops to y=167 and crosses both
            // boxes left to right, with an arrow at x=317 between them.
            line1 = new PointF(69.0f, 115.0f);
            line2 = new PointF(155.0f, 115.0f);
            G1.DrawLine(apen2, line1, line2);

            line1 = line2;
            line2 = new PointF(155.0f, 167.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(172.0f, 167.0f);
            G1.DrawLine(rpen2, line1, line2);

            // Inside each box the line becomes a zigzag between y=163 and y=171 with 7-pixel
            // steps, e.g. 176→183→190 inside the first box (x 166 to 249).
            line1 = line2;
            line2 = new PointF(176.0f, 171.0f);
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

            // After the second box the blue line rises back to y=115 and leaves at the right edge
            // with an arrow at x=565.
            line1 = line2;
            line2 = new PointF(479.0f, 167.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(479.0f, 115.0f);
            G1.DrawLine(rpen2, line1, line2);

            line1 = line2;
            line2 = new PointF(565.0f, 115.0f);
            G1.DrawLine(apen2, line1, line2);

            // Red branch from the lower right along y=327 to x=317, then up to the red main line
            // at y=195 between the boxes.
            line1 = new PointF(565.0f, 327.0f);
            line2 = new PointF(317.0f, 327.0f);
            G1.DrawLine(apen1, line1, line2);

            line1 = line2;
            line2 = new PointF(317.0f, 195.0f);
            G1.DrawLine(rpen1, line1, line2);

            // The points are passed in reverse order, so the arrow points left toward x=69. The
            // red main line runs right to left, and its zigzag mirrors the blue one between y=191
            // and y=199.
            line1 = new PointF(69.0f, 247.0f);
            line2 = new PointF(155.0f, 247.0f);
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
            // Again drawn from the later point back to the earlier one, so the arrow between the
            // boxes points left.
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

            // The red stream enters at the right at y=247. The reversed points put the arrowhead
            // at x=479, pointing inward.
            line1 = line2;
            line2 = new PointF(565.0f, 247.0f);
            G1.DrawLine(apen1, line2, line1);

            //Make hex1 box
            Pen blkPen1 = new System.Drawing.Pen(Color.Black, 3);
            // The two boxes, at x 166 and x 385, each 83 by 60, enclose the zigzag sections of
            // both lines.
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
            // The general margin boxes are updated first, then the two 2-AC per-stage margin
            // boxes.
            SetmtbMarginEnable();
            Check2ACmtbeachMarginEnable();
        }

        /// <summary>
        /// If each DP is check
        /// </summary>
        private void checkBox2ACeachDP_CheckedChanged(object sender, EventArgs e)
        {
            // The general maximum pressure boxes are updated first, then the four 2-AC per-stream
            // boxes.
            SetmtbmaxPressEnable();
            Check2ACmtbeachDPVisible();
        }

        /// <summary>
        /// Changing CalcMode
        /// </summary>
        private void cb2ACCalcMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The heat-load share boxes follow the new mode at once. The intermediate temperatures
            // are recomputed except during initialForm.
            Set2ACHeatLoadPerEnable();
            if (!initialForm) Update2ACHEX2CToutValue();
        }

        /// <summary>
        /// Set 2-AC HeatLoadPer enable
        /// </summary>
        private void Set2ACHeatLoadPerEnable()
        {
            // An empty mode list and any selection other than 0 (including -1 while nothing is
            // selected) both disable the two share boxes. Only mode 0 accepts typed shares.
            if (cb2ACCalcMode.Items.Count > 0)
            {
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
            // The share is circGin as a percentage of the HEX2 cold flow, e.g. 0.5 / 2.0 * 100 =
            // 25, formatted like a temperature.
            double helpvalue = 0.0;

            // An empty circulation box or a zero cold flow empties the share and gives it the
            // input colour, so the user can type a share instead.
            if ((mtb2ACCirculHWGin.Text != "") && (hex2CGin != 0))
            {
                helpvalue = (circGin / hex2CGin) * 100;
                mtb2ACCirculHWGinPer.Text = helpvalue.ToString(FormUnits.FormatTemp);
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
            // Reverse of Update2ACCircGinPer: a 25 % share of a 2.0 cold flow gives circGin = 0.5,
            // which is written back into the circulation flow box.
            double helpvalue = 0.0;

            if ((mtb2ACCirculHWGinPer.Text != "") && (hex2CGin != 0))
            {
                helpvalue = strHelp.stringConverttoDouble(mtb2ACCirculHWGinPer.Text) * 0.01;
                circGin = hex2CGin * helpvalue;

                if (isMassFlowC) mtb2ACCirculHWGin.Text = FormUnits.ConvertFromBase(circGin, lbl2ACCirculHWGinUnit.Text).ToString(FormUnits.FormatMassFlowRate);
                else
                {
                    // A volumetric display needs the circulation temperature for the specific
                    // volume. Without it the flow box is emptied. concC, circTin and pfldC are
                    // passed by ref, so the property call can write to these fields.
                    if (mtb2ACCirculHWTin.Text != "")
                    {

                        double spcv = PropertiesBrine.SpecificVolume(fluidNameC, ref concC, ref circTin, ref pfldC, lnC);
                        double density = 1 / spcv;
                        if (density != 0) mtb2ACCirculHWGin.Text = FormUnits.ConvertFromBase(circGin / density, lbl2ACCirculHWGinUnit.Text).ToString(FormUnits.FormatVolumetricFlowRate);
                    }
                    else mtb2ACCirculHWGin.Text = "";
                }
                // The result colour marks the circulation flow as derived from the share.
                // Set2ACValueswithInput later reads this text back through Get2ACCircValue.
                mtb2ACCirculHWGin.ForeColor = resultTextBoxForeColor;
            }
            else
            {
                mtb2ACCirculHWGin.Text = "";
                mtb2ACCirculHWGin.ForeColor = inputsTextBoxForeColor;
            }
        }

        /// <summary>
        /// Reads the central-heating return, mixed into the hot stream between HEX1 and HEX2, in
        /// base units; a volumetric flow becomes a mass flow.
        /// </summary>
        private void Get2ACCenterHeatingValue()
        {
            // An empty temperature gives 0.0. The flow is read with the hot stream's fluid,
            // because this return joins the hot stream.
            centTin = mtb2ACCenterHeatingTin.Text != "" ? FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACCenterHeatingTin.Text), lbl2ACCenterHeatingTinUnit.Text) : 0.0;
            centGin = Get2ACMassFlow(mtb2ACCenterHeatingGin, lbl2ACCenterHeatingGinUnit.Text, isMassFlowH, fluidNameH, concH, pfldH, lnH, centTin);
        }

        /// <summary>
        /// Reads the hot-water circulation, mixed into the cold stream between HEX2 and HEX1.
        /// </summary>
        private void Get2ACCircValue()
        {
            // The circulation uses the cold stream's fluid and takes its specific volume at the
            // circulation temperature.
            circTin = mtb2ACCirculHWTin.Text != "" ? FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACCirculHWTin.Text), lbl2ACCirculHWTinUnit.Text) : 0.0;
            circGin = Get2ACMassFlow(mtb2ACCirculHWGin, lbl2ACCirculHWGinUnit.Text, isMassFlowC, fluidNameC, concC, pfldC, lnC, circTin);
        }

        /// <summary>
        /// Returns a base-unit mass flow, or 0.0 for an empty box. A volumetric value is divided by
        /// the specific volume, e.g. 0.003 / 0.001 = 3.0. conc, temp and pfld are local copies
        /// here, so the ref arguments cannot change the caller's fields.
        /// </summary>
        private double Get2ACMassFlow(MaskedTextBox obj, string unit, bool isMassFlow, string fluidName, double conc, double pfld, int ln, double temp)
        {
            if (obj.Text == "") return 0.0;
            double flow = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(obj.Text), unit);
            return isMassFlow ? flow : flow / PropertiesBrine.SpecificVolume(fluidName, ref conc, ref temp, ref pfld, ln);
        }

        /// <summary>
        /// Shows a mass flow in the box's unit, as mass or volumetric flow like the stream's input.
        /// </summary>
        private void Set2ACFlowResult(MaskedTextBox obj, double massFlow, string unit, bool isMassFlow, string fluidName, double conc, double pfld, int ln, double temp)
        {
            // A flow of zero or less leaves the box unchanged. A volumetric display multiplies by
            // the specific volume at the given temperature, e.g. 2.0 × 0.001 = 0.002.
            if (massFlow <= 0) return;
            if (isMassFlow)
                SetTextBoxResults(obj, massFlow, unit, FormUnits.FormatMassFlowRate);
            else
                SetTextBoxResults(obj, massFlow * PropertiesBrine.SpecificVolume(fluidName, ref conc, ref temp, ref pfld, ln), unit, FormUnits.FormatVolumetricFlowRate);
        }

        /// <summary>
        /// Completes the streams at the mixing points: the hot flow through HEX2 is the HEX1 hot
        /// flow plus the central-heating return, the cold flow through HEX1 is the HEX2 cold flow
        /// plus the circulation. Over both stages the hot stream gives the total load,
        /// load = cp (hex1HGin hex1HTin + centGin centTin - (hex1HGin + centGin) hex2HTout), which
        /// gives whichever of the hot flow and the hot outlet was not entered.
        /// </summary>
        private void Update2ACInOutValue()
        {
            Get2ACCenterHeatingValue();
            Get2ACCircValue();
            // In performance mode the load is 0, so nothing is solved and only the outlet flow
            // sums below are shown.
            double load = rdbPerformance.Checked ? 0.0 : Get2ACTotalHeatLoad();
            if (load > 0 && hex1HTin > 0)
            {
                // cp is taken at the mean of the hot inlet and the hot outlet. While the outlet is
                // still unknown (0), the cold inlet stands in for it.
                double meanT = 0.5 * (hex1HTin + (hex2HTout > 0 ? hex2HTout : hex2CTin));
                double cpH = PropertiesBrine.SpecificHeat(fluidNameH, ref concH, ref pfldH, ref meanT, lnH);
                // The hot flow is solved only when its box is empty, the outlet was typed and the
                // inlet is hotter than the outlet, which keeps the divisor positive. Example:
                // load/cp = 100, centGin = 1, centTin = 60, outlet 40, inlet 90 gives (100 − 1·20)
                // / 50 = 1.6.
                if (mtb2ACHEX1HGin.Text == "" && mtb2ACHEX2HTout.Text != "" && hex1HTin > hex2HTout)
                {
                    hex1HGin = (load / cpH - centGin * (centTin - hex2HTout)) / (hex1HTin - hex2HTout);
                    Set2ACFlowResult(mtb2ACHEX1HGin, hex1HGin, lbl2ACHEX1HGinUnit.Text, isMassFlowH, fluidNameH, concH, pfldH, lnH, hex1HTin);
                }
                else if (mtb2ACHEX2HTout.Text == "" && hex1HGin > 0)
                {
                    hex2HTout = (hex1HGin * hex1HTin + centGin * centTin - load / cpH) / (hex1HGin + centGin);
                    SetTextBoxResults(mtb2ACHEX2HTout, hex2HTout, lbl2ACHEX2HToutUnit.Text, FormUnits.FormatTemp);
                }
            }
            // The flows after the mixing points are sums of mass flows: hot through HEX2 = HEX1
            // hot flow plus the central-heating return, and cold out of HEX1 = HEX2 cold flow plus
            // the circulation. A sum of zero or less leaves its box as it was.
            Set2ACFlowResult(mtb2ACHEX2HGout, hex1HGin + centGin, lbl2ACHEX2HGoutUnit.Text, isMassFlowH, fluidNameH, concH, pfldH, lnH, hex2HTout);
            Set2ACFlowResult(mtb2ACHEX1CGout, hex2CGin + circGin, lbl2ACHEX1CGoutUnit.Text, isMassFlowC, fluidNameC, concC, pfldC, lnC, hex1CTout);
        }

        /// <summary>
        /// Sets the temperatures between the stages from the calculation mode. Heat load per stage
        /// gives HEX2 its share of the total load; the 5 °C difference (and the starting point of
        /// the full flexible mode, which the engine converges) heats the cold water in HEX2 to 5 K
        /// below the central-heating return. The circulation mixes in before HEX1, and the hot
        /// stream leaves HEX1 with the HEX1 load and mixes with the central-heating return.
        /// </summary>
        private void Update2ACHEX2CToutValue()
        {
            // The four intermediate boxes are emptied first, so any early return below leaves them
            // empty rather than stale.
            foreach (MaskedTextBox obj in new MaskedTextBox[] { mtb2ACHEX2CTout, mtb2ACHEX1CTin, mtb2ACHEX1HTout, mtb2ACHEX2HTin })
                obj.Text = "";
            // Nothing is derived in performance mode, without a mode, or while either inlet flow
            // is unknown (zero or less), which also keeps every divisor below positive.
            if (rdbPerformance.Checked || cb2ACCalcMode.SelectedIndex < 0 || hex2CGin <= 0 || hex1HGin <= 0)
                return;
            double load = Get2ACTotalHeatLoad();
            // The cold-side cp is taken at the mean of the cold inlet of HEX2 and the cold outlet
            // of HEX1.
            double meanT = 0.5 * (hex2CTin + hex1CTout);
            double cpC = PropertiesBrine.SpecificHeat(fluidNameC, ref concC, ref pfldC, ref meanT, lnC);
            // Mode 0 raises the cold water in HEX2 by the stage's share of the load. Example: load
            // 200, share 40 %, hex2CGin 2, cp 4 gives 200 × 0.4 / 8 = 10, so 10 → 20.
            if (cb2ACCalcMode.SelectedIndex == 0)
            {
                if (mtb2ACHeatLoad2Per.Text == "") return;
                hex2CTout = hex2CTin + load * strHelp.stringConverttoDouble(mtb2ACHeatLoad2Per.Text) * 0.01 / (hex2CGin * cpC);
            }
            else
            {
                // The other modes need the central-heating temperature and place the HEX2 cold
                // outlet 5 below it, e.g. 60 → 55.
                if (mtb2ACCenterHeatingTin.Text == "") return;
                hex2CTout = centTin - 5.0;
            }
            // HEX1 carries whatever HEX2 does not. With the numbers above, 200 − 2 × 4 × 10 = 120.
            double loadHEX1 = load - hex2CGin * cpC * Math.Abs(hex2CTout - hex2CTin);
            // Mass-weighted mixing of the HEX2 cold outlet with the circulation, e.g. (2 × 20 +
            // 0.5 × 40) / 2.5 = 24. The divisor is positive because hex2CGin > 0 was checked.
            hex1CTin = (hex2CGin * hex2CTout + circGin * circTin) / (hex2CGin + circGin);
            meanT = 0.5 * (hex1HTin + hex2HTout);
            double cpH = PropertiesBrine.SpecificHeat(fluidNameH, ref concH, ref pfldH, ref meanT, lnH);
            // The hot stream cools by the HEX1 load, e.g. 90 − 120 / (1.5 × 4) = 70. It then mixes
            // with the central-heating return: (1.5 × 70 + 1 × 60) / 2.5 = 66.
            hex1HTout = hex1HTin - loadHEX1 / (hex1HGin * cpH);
            hex2HTin = (hex1HGin * hex1HTout + centGin * centTin) / (hex1HGin + centGin);
            SetTextBoxResults(mtb2ACHEX2CTout, hex2CTout, lbl2ACHEX2CToutUnit.Text, FormUnits.FormatTemp);
            SetTextBoxResults(mtb2ACHEX1CTin, hex1CTin, lbl2ACHEX1CTinUnit.Text, FormUnits.FormatTemp);
            SetTextBoxResults(mtb2ACHEX1HTout, hex1HTout, lbl2ACHEX1HToutUnit.Text, FormUnits.FormatTemp);
            SetTextBoxResults(mtb2ACHEX2HTin, hex2HTin, lbl2ACHEX2HTinUnit.Text, FormUnits.FormatTemp);
        }

        /// <summary>
        /// Each 2-AC input box restores its normal background, checks its text and reruns the full
        /// input chain with calculation.
        /// </summary>
        private void mtb2ACCenterHeatingTin_Leave(object sender, EventArgs e)
        {
            MaskedTextBox tmpBox = (MaskedTextBox)sender;
            tmpBox.BackColor = NormalTextBoxBackColor;
            TextBoxFloatCheck(tmpBox, FormUnits.FormatTemp);
            Set2ACValueswithInput(true);
        }

        private void mtb2ACCenterHeatingGin_Leave(object sender, EventArgs e)
        {
            MaskedTextBox tmpBox = (MaskedTextBox)sender;
            tmpBox.BackColor = NormalTextBoxBackColor;
            TextBoxPositiveFloatCheck(tmpBox);
            Set2ACValueswithInput(true);
        }

        /// <summary>
        /// After the rerun has refreshed circTin and circGin, the circulation share is recomputed
        /// from them.
        /// </summary>
        private void mtb2ACCirculHWTin_Leave(object sender, EventArgs e)
        {
            MaskedTextBox tmpBox = (MaskedTextBox)sender;
            tmpBox.BackColor = NormalTextBoxBackColor;
            TextBoxFloatCheck(tmpBox, FormUnits.FormatTemp);
            Set2ACValueswithInput(true);
            Update2ACCircGinPer();
        }

        private void mtb2ACCirculHWGin_Leave(object sender, EventArgs e)
        {
            MaskedTextBox tmpBox = (MaskedTextBox)sender;
            tmpBox.BackColor = NormalTextBoxBackColor;
            TextBoxPositiveFloatCheck(tmpBox);
            Set2ACValueswithInput(true);
            Update2ACCircGinPer();
        }

        /// <summary>
        /// A typed circulation share sets the circulation flow; a computed one follows the flows.
        /// </summary>
        private void mtb2ACCirculHWGinPer_Leave(object sender, EventArgs e)
        {
            // A share in the result colour, or an empty one, is recomputed from the flows. A typed
            // share is checked first, then sets the circulation flow box, and only after that is
            // the whole chain rerun, because the rerun reads that box.
            MaskedTextBox tmpBox = (MaskedTextBox)sender;
            tmpBox.BackColor = NormalTextBoxBackColor;
            if (tmpBox.ForeColor == resultTextBoxForeColor || tmpBox.Text == "")
            {
                Update2ACCircGinPer();
            }
            else
            {
                TextBoxPercentageCheck(tmpBox);
                Update2ACCircGin();
                Set2ACValueswithInput(true);
            }
        }

        /// <summary>
        /// The two stage shares add up to 100 %.
        /// </summary>
        private void mtb2ACHeatLoad1Per_Leave(object sender, EventArgs e)
        {
            Set2ACHeatLoadShare(mtb2ACHeatLoad1Per, mtb2ACHeatLoad2Per);
        }

        private void mtb2ACHeatLoad2Per_Leave(object sender, EventArgs e)
        {
            Set2ACHeatLoadShare(mtb2ACHeatLoad2Per, mtb2ACHeatLoad1Per);
        }

        /// <summary>
        /// The other share is the complement, e.g. 40 gives 60. An empty entry empties both, and
        /// mode 0 then returns early in Update2ACHEX2CToutValue.
        /// </summary>
        private void Set2ACHeatLoadShare(MaskedTextBox entered, MaskedTextBox other)
        {
            entered.BackColor = NormalTextBoxBackColor;
            TextBoxPercentageCheck(entered);
            other.Text = entered.Text != "" ? (100 - strHelp.stringConverttoDouble(entered.Text)).ToString(FormUnits.FormatTemp) : "";
            Update2ACHEX2CToutValue();
        }

        #region ConfigHex

        /// <summary>
        ///  Set whole items of config Hex
        /// </summary>
        private void SetConfigHex()
        {
            // The enable states are set first, because the visibility and pass number steps read
            // the check boxes and radio buttons they may have changed.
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
            // The 2-AC option is enabled only while isSide1Stream and isSide2Stream are both
            // false.
            rdbConfig2AC.Enabled = !isSide1Stream && !isSide2Stream;
        }

        /// <summary>
        /// Set 1Hex checkbox enable
        /// </summary>
        private void SetConfigcheckBox1HexEnable()
        {
            // The single-exchanger option needs a "2" entry in the pass list and a type for which
            // Have2PassHexType(true) holds.
            checkBoxConfig2AC1HEX.Enabled = cbPassNumber1.Items.Contains("2") && Have2PassHexType(true);
        }

        /// <summary>
        /// Set 2-AC simple radio button enable
        /// </summary>
        private void SetConfigrdb2ACSimpleEnable()
        {
            // The simple 2-AC option is blocked by a pass number of "1" and by the XGC type. It
            // also needs a two-pass type or the two-exchanger check box.
            rdbConfig2ACSimple.Enabled = cbPassNumber1.Text != "1" && HeatExchangerType != "XGC" && (Have2PassHexType(true) || checkBoxConfig2AC2HEX.Checked);
        }

        /// <summary>
        /// Set Straight radio button enable
        /// </summary>
        private void SetConfigrdbStEnable()
        {
            // Standard channels are disabled only in one case: standard plate number checked, pass
            // number "2" and the two-exchanger option off.
            rdbConfigStChType.Enabled = !(checkBoxStandardPN.Checked && cbPassNumber1.Text == "2" && !checkBoxConfig2AC2HEX.Checked);
        }

        /// <summary>
        /// Set Asymmetric radio button enable
        /// </summary>
        private void SetConfigrdbAsyEnable()
        {
            // Asymmetric channels need more than one pass and a two-pass type. With two
            // exchangers, the single-exchanger option must be checked as well.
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
            // The asymmetric enable state is refreshed again here because it depends on the check
            // boxes that the main choice changes.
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

        /// <summary>
        /// Applies the main configuration choice (normal, 2-AC, 2-AC simple) to the 2-AC group,
        /// the pass number, the exchanger panels and the duty inputs.
        /// </summary>
        private void SetConfigMainrdbChecked()
        {
            // The flag is reset right after SetConfigHex, so only changes made inside that call
            // see it as true.
            gbConfig2AC.Visible = rdbConfig2AC.Checked;
            // The pass number set below must not rebuild the plate tree through its own handler;
            // a second exchanger shown here gets its plate tree once the choice is applied.
            followChangewithrdbConfig2AC = true;
            SetConfigHex();
            followChangewithrdbConfig2AC = false;
            SetItemswithMainrdbChecked();
            SetDutyBackColorfor2AC();
            // During initialForm only the enable and visibility states are set. The plate tree,
            // the calc mode list and the channel-type choice are applied later.
            if (!initialForm)
            {
                if (cbHeatExchanger2.Visible) SetPlateTypeTree(2, false);
                Setcb2ACCalcModeItems(false, false);
                SetConfigSubrdbChecked();
                UpdateafterSubrdbCheckedChange();
            }
        }

        /// <summary>
        /// A channel-type choice that is no longer enabled gives way to standard channels, or to
        /// asymmetric ones when standard is blocked.
        /// </summary>
        private void SetConfigSubrdbChecked()
        {
            // A choice that is both checked and enabled is kept. If neither standard nor
            // asymmetric is enabled, the current choice stays as it is.
            if ((rdbConfigStChType.Checked && rdbConfigStChType.Enabled) || (rdbConfigAsyChType.Checked && rdbConfigAsyChType.Enabled)
                || (rdbConfigMixedChType.Checked && rdbConfigMixedChType.Enabled))
                return;
            if (rdbConfigStChType.Enabled) rdbConfigStChType.Checked = true;
            else if (rdbConfigAsyChType.Enabled) rdbConfigAsyChType.Checked = true;
        }

        /// <summary>
        /// Refreshes what depends on the channel-type choice: the pass layout and the channel-type
        /// lists of both exchangers (which also set the config display).
        /// </summary>
        private void UpdateafterSubrdbCheckedChange()
        {
            // The pass layout is rebuilt before the channel-type lists, and the second exchanger's
            // list is rebuilt only while its selector is shown.
            SetConfigPassNumberValue();
            SetChannelTypeList(treeViewHeatExchanger, cbHeatExchanger);
            if (cbHeatExchanger2.Visible) SetChannelTypeList(treeViewHeatExchanger2, cbHeatExchanger2);
        }

        /// <summary>
        /// Pass layout shown per side: a two-pass exchanger with standard channels is "2 x", any
        /// other layout is "1 x" for each channel group. The second exchanger always has one pass.
        /// </summary>
        private void SetConfigPassNumberValue()
        {
            // A result of 0 from FindPassNumber is read as "not fixed", and the pass count then
            // comes from the configuration. For example, 2-AC with only the single-exchanger
            // option checked gives 2, and standard channels then show "2".
            int pass = FindPassNumber(cbPassNumber1);
            if (pass == 0)
                pass = (rdbConfig2ACSimple.Checked || (rdbConfig2AC.Checked && checkBoxConfig2AC1HEX.Checked && !checkBoxConfig2AC2HEX.Checked)) ? 2 : 1;
            string pass1 = (pass == 2 && rdbConfigStChType.Checked) ? "2" : "1";
            foreach (ComboBox cb in new ComboBox[] { cbConfigHEX1Side1Pass1, cbConfigHEX1Side2Pass1, cbConfigHEX1Side1Pass2, cbConfigHEX1Side2Pass2,
                cbConfigHEX2Side1Pass1, cbConfigHEX2Side2Pass1, cbConfigHEX2Side1Pass2, cbConfigHEX2Side2Pass2 })
            {
                // Each combo box is rebuilt with exactly one item and that item selected. Only the
                // first channel group of HEX1 can show "2".
                cb.Items.Clear();
                cb.Items.Add((cb == cbConfigHEX1Side1Pass1 || cb == cbConfigHEX1Side2Pass1) ? pass1 : "1");
                cb.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The second channel group ("+ passes x channels type") is shown only for asymmetric or
        /// mixed channels.
        /// </summary>
        private void SetConfigmtbDisplay()
        {
            // Standard channels hide every control of the second channel group on both exchangers;
            // asymmetric or mixed channels show them.
            bool twoGroups = !rdbConfigStChType.Checked;
            foreach (Control c in new Control[] { lblConfigHEX1LeftBracket, lblConfigHEX1RightBracket, lblConfigHEX1Add, lblConfigHEX1PassNo2, lblConfigHEX1Mult2,
                lblConfigHEX1Ch2, lblConfigHEX1Type2, cbConfigHEX1Side1Pass2, cbConfigHEX1Side2Pass2, mtbConfigHEX1Side1Ch2, mtbConfigHEX1Side2Ch2, cbConfigHEX1Side1Type2, cbConfigHEX1Side2Type2,
                lblConfigHEX2LeftBracket, lblConfigHEX2RightBracket, lblConfigHEX2Add, lblConfigHEX2PassNo2, lblConfigHEX2Mult2,
                lblConfigHEX2Ch2, lblConfigHEX2Type2, cbConfigHEX2Side1Pass2, cbConfigHEX2Side2Pass2, mtbConfigHEX2Side1Ch2, mtbConfigHEX2Side2Ch2, cbConfigHEX2Side1Type2, cbConfigHEX2Side2Type2 })
            {
                c.Visible = twoGroups;
            }
        }

        /// <summary>
        /// The second exchanger's configuration is shown with its selection box.
        /// </summary>
        private void SetConfigHexDisplay()
        {
            gbConfigHex2.Visible = cbHeatExchanger2.Visible;
        }

        /// <summary>
        /// A second exchanger is chosen only for 2-AC with two separated exchangers.
        /// </summary>
        private void SetcbHeatExchanger2Visible()
        {
            cbHeatExchanger2.Visible = rdbConfig2AC.Checked && checkBoxConfig2AC2HEX.Checked;
            SetConfigHexDisplay();
        }

        /// <summary>
        /// The plate number is chosen only in rating and performance modes.
        /// </summary>
        private void SetcbPlateNumber1Visible()
        {
            // The plate number list is refilled whenever it becomes or stays visible, so it
            // matches the current exchanger.
            cbPlateNumber.Visible = !rdbDesign.Checked;
            if (cbPlateNumber.Visible) SetPlateNumberDEN(1);
        }

        private void SetcbPlateNumber2Visible()
        {
            // The second plate number needs the same conditions as the second exchanger selector,
            // and rating or performance mode as well.
            cbPlateNumber2.Visible = !rdbDesign.Checked && rdbConfig2AC.Checked && checkBoxConfig2AC2HEX.Checked;
            if (cbPlateNumber2.Visible) SetPlateNumberDEN(2);
        }

        /// <summary>
        /// In 2-AC the pass number follows the configuration: one two-pass exchanger (or 2-AC
        /// simple) has 2 passes, separated exchangers have 1, both together leave it on Auto. The
        /// pass boxes are then locked.
        /// </summary>
        private void SetPassNumberEnablewith2AC()
        {
            bool with2AC = rdbConfig2AC.Checked || rdbConfig2ACSimple.Checked;
            if (with2AC)
            {
                // Simple 2-AC or 2-AC without two exchangers gives "2". Two exchangers give the
                // localised Auto entry when the single-exchanger option is also checked, and "1"
                // otherwise. A value missing from the list leaves the selection unchanged.
                string pass = (rdbConfig2ACSimple.Checked || !checkBoxConfig2AC2HEX.Checked) ? "2" : (checkBoxConfig2AC1HEX.Checked ? resHeat.GetString("Auto") : "1");
                if (cbPassNumber1.Items.Contains(pass)) cbPassNumber1.SelectedItem = pass;
            }
            // The pass boxes are locked whenever a 2-AC choice is active, even if the wanted pass
            // value was not in the list.
            cbPassNumber1.Enabled = !with2AC;
            cbPassNumber2.Enabled = !with2AC;
        }

        private void rdbConfigNormalCalc_CheckedChanged(object sender, EventArgs e)
        {
            SetConfigMainrdbChecked();
        }

        private void rdbConfig2AC_CheckedChanged(object sender, EventArgs e)
        {
            SetConfigMainrdbChecked();
        }

        private void rdbConfigStCh_CheckedChanged(object sender, EventArgs e)
        {
            // The channel-type refresh is held back during initialForm.
            if (!initialForm) UpdateafterSubrdbCheckedChange();
        }

        private void rdbConfigAsych_CheckedChanged(object sender, EventArgs e)
        {
            if (!initialForm) UpdateafterSubrdbCheckedChange();
        }

        private void checkBoxConfig2AC1HEX_CheckedChanged(object sender, EventArgs e)
        {
            // A change of either 2-AC check box reapplies the whole main configuration, because
            // enable states, visibility and the pass number all depend on both boxes.
            if (!initialForm) SetConfigMainrdbChecked();
        }

        private void checkBoxConfig2AC2HEX_CheckedChanged(object sender, EventArgs e)
        {
            if (!initialForm) SetConfigMainrdbChecked();
        }

        /// <summary>
        /// A configuration radio button that is disabled while checked hands the choice on: a main
        /// choice to normal calculation, a channel-type choice as SetConfigSubrdbChecked decides.
        /// </summary>
        private void SetConfigrdbEnable(object sender, EventArgs e)
        {
            RadioButton rdb = (RadioButton)sender;
            // A screen disabled as a whole (Mono does so while a modal dialog shows) keeps its choice.
            if (rdb.Enabled || !rdb.Checked || !Enabled) return;
            // A blocked 2-AC choice falls back to normal calculation, whose CheckedChanged handler
            // then reapplies the configuration.
            if (rdb == rdbConfig2AC || rdb == rdbConfig2ACSimple) rdbConfigNormalCalc.Checked = true;
            else SetConfigSubrdbChecked();
        }

        /// <summary>
        /// Both sides of a channel group have the same channel type; in mixed channels the two
        /// group lists are pairs at the same index.
        /// </summary>
        private void SyncConfigChType(ComboBox source, ComboBox twin, ComboBox pair1, ComboBox pair2)
        {
            // Nothing is synced while the source has no selection. Each sync is skipped when the
            // target lacks that index.
            int index = source.SelectedIndex;
            if (index < 0) return;
            // The != check stops the chain: the twin's own handler calls back here with the same
            // index and finds nothing left to change.
            if (twin.Items.Count > index && twin.SelectedIndex != index) twin.SelectedIndex = index;
            // Only mixed channels couple the two channel groups; otherwise each group keeps its
            // own type.
            if (rdbConfigMixedChType.Checked)
            {
                if (pair1.Items.Count > index && pair1.SelectedIndex != index) pair1.SelectedIndex = index;
                if (pair2.Items.Count > index && pair2.SelectedIndex != index) pair2.SelectedIndex = index;
            }
        }

        private void cbConfigHEX1Side1Type1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SyncConfigChType(cbConfigHEX1Side1Type1, cbConfigHEX1Side2Type1, cbConfigHEX1Side1Type2, cbConfigHEX1Side2Type2);
            // The bigger gap is offered for X channels.
            if (!initialForm) UpdatecheckBoxHasBiggerGap(false, false);
        }

        private void cbConfigHEX1Side2Type1_SelectedIndexChanged(object sender, EventArgs e)
        { SyncConfigChType(cbConfigHEX1Side2Type1, cbConfigHEX1Side1Type1, cbConfigHEX1Side1Type2, cbConfigHEX1Side2Type2); }

        /// <summary>
        /// For a second-group box the pair arguments are the first-group boxes, so a mixed choice
        /// in either group updates the other.
        /// </summary>
        private void cbConfigHEX1Side1Type2_SelectedIndexChanged(object sender, EventArgs e)
        { SyncConfigChType(cbConfigHEX1Side1Type2, cbConfigHEX1Side2Type2, cbConfigHEX1Side1Type1, cbConfigHEX1Side2Type1); }

        private void cbConfigHEX1Side2Type2_SelectedIndexChanged(object sender, EventArgs e)
        { SyncConfigChType(cbConfigHEX1Side2Type2, cbConfigHEX1Side1Type2, cbConfigHEX1Side1Type1, cbConfigHEX1Side2Type1); }

        private void cbConfigHEX2Side1Type1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SyncConfigChType(cbConfigHEX2Side1Type1, cbConfigHEX2Side2Type1, cbConfigHEX2Side1Type2, cbConfigHEX2Side2Type2);
            // The bigger gap is offered for X channels.
            if (!initialForm) UpdatecheckBoxHasBiggerGap(false, false);
        }

        private void cbConfigHEX2Side2Type1_SelectedIndexChanged(object sender, EventArgs e)
        { SyncConfigChType(cbConfigHEX2Side2Type1, cbConfigHEX2Side1Type1, cbConfigHEX2Side1Type2, cbConfigHEX2Side2Type2); }

        private void cbConfigHEX2Side1Type2_SelectedIndexChanged(object sender, EventArgs e)
        { SyncConfigChType(cbConfigHEX2Side1Type2, cbConfigHEX2Side2Type2, cbConfigHEX2Side1Type1, cbConfigHEX2Side2Type1); }

        private void cbConfigHEX2Side2Type2_SelectedIndexChanged(object sender, EventArgs e)
        { SyncConfigChType(cbConfigHEX2Side2Type2, cbConfigHEX2Side1Type2, cbConfigHEX2Side1Type1, cbConfigHEX2Side2Type1); }

        private void cbHeatExchanger2_Click(object sender, EventArgs e)
        {
            // The tree view takes the place of a drop-down list: a click shows it and gives it
            // focus.
            treeViewHeatExchanger2.Show();
            treeViewHeatExchanger2.Select();
        }

        /// <summary>
        /// The second exchanger's counterpart of cbHeatExchanger_TextChanged.
        /// </summary>
        private void cbHeatExchanger2_TextChanged(object sender, EventArgs e)
        {
            // An empty text does nothing, so clearing the selector leaves every dependent setting
            // as it was.
            if (cbHeatExchanger2.Text != "")
            {
                if (concernPrice && treeViewHeatExchanger2.SelectedNode != null && treeViewHeatExchanger2.SelectedNode.Parent != null)
                {
                    // wPrice2 is 0 when the parent node's string contains " wo/ Prices", and 1
                    // otherwise. It is left unchanged when prices are not concerned or the node
                    // has no parent.
                    wPrice2 = treeViewHeatExchanger2.SelectedNode.Parent.ToString().Contains(" wo/ Prices") ? 0 : 1;
                }
                SetChannelTypeList(treeViewHeatExchanger2, cbHeatExchanger2);
                if (cbPlateNumber2.Visible)
                {
                    SetPlateNumberDEN(2);
                }
                // The mixed-channel allowance is updated before the bigger-gap and calc-mode
                // refreshes, which run only after initialForm.
                UpdateCheckBoxMixedAllowed();
                if (!initialForm)
                {
                    UpdatecheckBoxHasBiggerGap(false, false);
                    Setcb2ACCalcModeItems(false, false);
                }
            }
        }

        private void cbPlateNumber2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Channel numbers follow the second plate number only while that list is shown.
            if (cbPlateNumber2.Visible)
            {
                SetConfigchNumwithPlateNumber(2);
            }
        }

        private void cbFlowRateAC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes caused by a language switch are ignored.
            if (!languageChanged)
            {
                UpdateFlowratecbChanged(3);
            }
        }

        /// <summary>
        /// Clears the warning colours and tooltips of the duty boxes once the duty is complete.
        /// </summary>
        private void ResetInputmtbBackColorToopTips()
        {
            // All seven duty boxes get the normal background and an empty tooltip.
            foreach (MaskedTextBox obj in new MaskedTextBox[] { mtbLoad, mtbInletTemp1, mtbOutletTemp1, mtbFlowSide1, mtbInletTemp2, mtbOutletTemp2, mtbFlowSide2 })
            {
                obj.BackColor = NormalTextBoxBackColor;
                ToolTipInputError.SetToolTip(obj, "");
            }
        }
        #endregion

        /// <summary>
        /// Set background color for duty screen Inputs
        /// </summary>
        private void SetDutyBackColorfor2AC()
        {
            // In 2-AC the load box is disabled; in any other configuration it is enabled again.
            if (is2AC)
            {
                DisableTextBox(mtbLoad);
            }
            else
            {
                EnableTextBox(mtbLoad);
            }

            // The warning colours below are set only when CheckTempMaxMin passes.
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

                    // The side 1 outlet and flow are flagged together when both are empty or
                    // computed, because one of them has to be typed. Once either is typed, both go
                    // back to normal.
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

                    // Computed side 1 values are cleared with colorChange off and then restored,
                    // just as in Set2ACValueswithInput.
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

                    // Missing or computed inlets and the side 2 outlet are flagged. Only the side
                    // 2 flow is reset to normal here when filled; the others keep their colour
                    // until ResetInputmtbBackColorToopTips or the non-2-AC branch.
                    if (mtbInletTemp1.Text == "" || mtbInletTemp1.ForeColor == resultTextBoxForeColor) mtbInletTemp1.BackColor = WarningBackColor;

                    if (mtbInletTemp2.Text == "" || mtbInletTemp2.ForeColor == resultTextBoxForeColor) mtbInletTemp2.BackColor = WarningBackColor;
                    if (mtbOutletTemp2.Text == "" || mtbOutletTemp2.ForeColor == resultTextBoxForeColor) mtbOutletTemp2.BackColor = WarningBackColor;
                    if (mtbFlowSide2.Text == "" || mtbFlowSide2.ForeColor == resultTextBoxForeColor) mtbFlowSide2.BackColor = WarningBackColor;
                    else mtbFlowSide2.BackColor = NormalTextBoxBackColor;
                }
                else
                {
                    // Outside 2-AC only warning backgrounds are reset, so any other background
                    // colour on these boxes stays.
                    clmHexNo.Visible = false;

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
