/*
 * Draws the temperature profile of the two fluid sides on the duty screen, and reacts to edits of
 * the temperature, flow-rate, pressure-drop, pass-number and plate-number controls.
 * ShowTempProfileSingleDEN parses the four temperature boxes, turning empty ones into NaN, and
 * passes them to PaintTempProfileSingle, which builds a gridded axis and draws each side as an
 * arrow or a dot. The TextChanged handlers set the Given* flags that record which values the user
 * typed, and isSide1Hotter sets side1isHotter, which decides which side is hot for the flow-rate
 * flags and unit labels. Changing a flow-rate unit runs UpdateFlowratecbChanged, which switches
 * between mass and volumetric units and converts the shown values through GetFlowrateValue, using
 * a density from GetFluidDensity. The two pass-number handlers keep both pass boxes in step.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : System.Windows.Forms.Form
    {
        // paint the temperature plot
        
        public void PaintTempProfileSingle(double inletTemp1, double outletTemp1, double inletTemp2, double outletTemp2, bool IsCoCurrent)
        {
            // Refreshes the panel and draws on a new bitmap the size of the panel; the bitmap is
            // assigned to picBoxTemp.Image only after all drawing is done, so the picture box
            // shows nothing meanwhile.
            panelPicTemp.Refresh();
            picBoxTemp.Image = null;
            Font fnt = new Font("Tahoma", 8);
            Image img = new Bitmap(panelPicTemp.Width, panelPicTemp.Height);
            Graphics g = Graphics.FromImage(img);
            g.Clear(SystemColors.Window);
            // vmax and vmin start at opposite extremes, so the first non-NaN temperature sets
            // both. NaN marks a temperature that was not entered, and it is skipped here and in
            // every drawing step below.
            double vmax = double.MinValue;
            double vmin = double.MaxValue;

            if (!double.IsNaN(inletTemp1))
            {
                vmax = (inletTemp1 > vmax) ? inletTemp1 : vmax;
                vmin = (inletTemp1 < vmin) ? inletTemp1 : vmin;
            }
            if (!double.IsNaN(outletTemp1))
            {
                vmax = (outletTemp1 > vmax) ? outletTemp1 : vmax;
                vmin = (outletTemp1 < vmin) ? outletTemp1 : vmin;
            }
            if (!double.IsNaN(inletTemp2))
            {
                vmax = (inletTemp2 > vmax) ? inletTemp2 : vmax;
                vmin = (inletTemp2 < vmin) ? inletTemp2 : vmin;
            }
            if (!double.IsNaN(outletTemp2))
            {
                vmax = (outletTemp2 > vmax) ? outletTemp2 : vmax;
                vmin = (outletTemp2 < vmin) ? outletTemp2 : vmin;
            }
            // The axis limits are rounded outward to multiples of 10, with extra room. vmax 83
            // gives 83 + 10 - 3 = 90, and vmax 80 also gives 90. vmin 23 gives 20 - 10 = 10. C# %
            // keeps the sign of the dividend, so vmax -3 gives -3 + 10 + 3 = 10.
            int vmax1 = (int)(vmax + 10 - vmax % 10);
            int vmin1 = (int)(vmin - vmin % 10) - 10;
            // The plot frame has 50 px margins left and right, 20 px at the top and 55 px at the
            // bottom. Gray vertical and light-gray horizontal lines form its border.
            float oX = 50;
            float oX2 = panelPicTemp.Width - 50;
            float oY = 20;
            float oY2 = panelPicTemp.Height - 55;
            PointF t1 = new PointF(oX, oY);
            PointF t2 = new PointF(oX, oY2);
            PointF t3 = new PointF(oX2, oY2);
            PointF t4 = new PointF(oX2, oY);
            g.DrawLine(new Pen(Brushes.Gray, 1), t1, t2);
            g.DrawLine(new Pen(Brushes.Gray, 1), t4, t3);
            g.DrawLine(new Pen(Brushes.LightGray, 1), t2, t3);
            g.DrawLine(new Pen(Brushes.LightGray, 1), t1, t4);

            Pen pDashed = new Pen(Brushes.LightGray, 1);
            pDashed.DashStyle = DashStyle.Dash;
            // tempCount is the number of grid intervals at a 10-degree step. When there are more
            // than 4, each pass of the loop widens the step by 5 until the count is 4 or less.
            int tempCount = (vmax1 - vmin1) / 10;    // division number
            int tempDivide = 10;
            if (tempCount > 4)
            {
                int modia = 1; // times of modifying
                do
                {
                    // This divides by the unrounded vmin, not vmin1. Trace with vmax1 90 and vmin
                    // 23: step 15 gives ceil(67/15) = 5, step 20 gives ceil(67/20) = 4, and the
                    // loop ends with modia at 3.
                    tempCount = (int)Math.Ceiling((vmax1 - vmin) / (10 + 5 * modia));
                    modia++;
                } while (tempCount > 4);
                // modia has already been incremented past the last step tried. In the trace above,
                // tempDivide is 10 + 5 * 3 = 25, and the labels read 90, 65, 40, 15, -10.
                tempDivide = 10 + 5 * modia;
            }
            // The cast applies to the plot height before dividing, so the pixel height per
            // interval comes from integer division. Half of the leftover pixels, res, is added
            // above and below to centre the grid. With a plot height of 180 and tempCount 7:
            // tempHeight is 25, the remainder is 5 and res is 2.5.
            int tempHeight = (int)(oY2 - oY) / tempCount;	// the height between two adjacent temperatures  
            float res = (oY2 - oY) % tempCount / 2f;  // the rest height 
            string str;
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Far;
            stringFormat.LineAlignment = StringAlignment.Center;
            PointF pt1, pt2;
            float tX = 80;
            float tX2 = oX2;
            float tY;
            for (int i = 0; i <= tempCount; i++)
            {
                // When res is 0, the first gridline is skipped because it would lie on the top
                // border drawn above.
                if (res > 0 || i > 0)
                {
                    pt1 = new PointF(oX + 2, oY + res + i * tempHeight);
                    pt2 = new PointF(oX2 - 2, oY + res + i * tempHeight);
                    g.DrawLine(pDashed, pt1, pt2);
                }
                // Each gridline is labelled vmax1 minus i steps, right-aligned at x = 80 and
                // centred on the line. No labels are drawn when vmax1 is -9999 or lower.
                if (vmax1 > -9999)
                {
                    str = (vmax1 - i * tempDivide).ToString();
                    tY = oY + res + i * tempHeight;
                    g.DrawString(str, fnt, Brushes.Black, tX, tY, stringFormat);
                }
            }

            // Both stream pens are 3 px wide with an arrow cap at the end point, so each line
            // points from its inlet end to its outlet end, in the direction of flow.
            AdjustableArrowCap bigArrow = new AdjustableArrowCap(3, 3);
            tX = 50;
            tX2 = (oX2 + 20); 
            float lineWidth = 3f;

            Pen red = new Pen(Color.Red, lineWidth);
            red.EndCap = LineCap.ArrowAnchor;
            red.CustomEndCap = bigArrow;
            Pen blue = new Pen(Color.Blue, lineWidth);
            blue.EndCap = LineCap.ArrowAnchor;
            blue.CustomEndCap = bigArrow;

            // xx and xx2 are the left and right edges of the frame; yy and yy2 are the top and
            // bottom gridlines, inset by res.
            float xx = 50;
            float xx2 = panelPicTemp.Width - 50;
            float yy = oY + res;
            float yy2 = oY2 - res;

            // vmin1 is recomputed from the labelled grid, so the y mapping below matches the axis
            // labels rather than the earlier rounding. In the trace this gives 90 - 4 * 25 = -10.
            vmin1 = vmax1 - tempCount * tempDivide;
            // the y-corrdinate of parallel and counterflow temperature start point and end point

            float yT1 = float.NaN;
            PointF T1 = PointF.Empty;
            if (!double.IsNaN(inletTemp1))
            {
                // Linear map from temperature to pixel row: vmax1 lands on yy and vmin1 on yy2.
                // With yy 20, yy2 200, vmax1 90 and vmin1 -10, a temperature of 40 gives 180 * 50
                // / 100 + 20 = 110. Side 1 always has its inlet on the left and its outlet on the
                // right.
                yT1 = (yy2 - yy) * (vmax1 - (float)inletTemp1) / (vmax1 - vmin1) + yy;
                T1 = new PointF(xx, yT1);
            }
            float yT2 = float.NaN;
            PointF T2 = PointF.Empty;
            if (!double.IsNaN(outletTemp1))
            {
                yT2 = (yy2 - yy) * (vmax1 - (float)outletTemp1) / (vmax1 - vmin1) + yy;
                T2 = new PointF(xx2, yT2);
            }

            float yt1 = float.NaN;
            PointF t1a = PointF.Empty;
            if (!double.IsNaN(inletTemp2))
            {
                yt1 = (yy2 - yy) * (vmax1 - (float)inletTemp2) / (vmax1 - vmin1) + yy;
                // In co-current flow, side 2 also runs left to right. In counter-current flow its
                // inlet sits at the right edge and its outlet at the left, so its arrow points the
                // other way.
                if (IsCoCurrent)
                {
                    t1a = new PointF(xx, yt1);
                }
                else
                {
                    t1a = new PointF(xx2, yt1);
                }
            }
            float yt2 = float.NaN;
            PointF t2a = PointF.Empty;
            if (!double.IsNaN(outletTemp2))
            {
                yt2 = (yy2 - yy) * (vmax1 - (float)outletTemp2) / (vmax1 - vmin1) + yy;
                if (IsCoCurrent)
                {
                    t2a = new PointF(xx2, yt2);
                }
                else
                {
                    t2a = new PointF(xx, yt2);
                }
            }

            // isHot2 stays true unless the largest temperature belongs to side 2. When it is true,
            // side 1 is drawn red and side 2 blue; otherwise the colours swap. If both sides share
            // the maximum, side 2 is drawn red.
            bool isHot2 = true;
            if (vmax == inletTemp2 || vmax == outletTemp2)
            {
                isHot2 = false;
            }

            fnt = new Font("Tahoma", 9, FontStyle.Bold);
            // When both temperatures of a side are known, a line is drawn with a label at each
            // end. When only one is known, a 4 px dot marks that point and only its label is
            // drawn. Right-aligned labels end at x = 50 on the left and at oX2 + 25 on the right.
            if (!double.IsNaN(inletTemp1) && !double.IsNaN(outletTemp1))
            {
                g.DrawLine(isHot2 ? red : blue, T1, T2);
                g.DrawString(inletTemp1.ToString(), fnt, isHot2 ? Brushes.Red : Brushes.Blue, tX, yT1, stringFormat);
                g.DrawString(outletTemp1.ToString(), fnt, isHot2 ? Brushes.Red : Brushes.Blue, tX2 + 5, yT2, stringFormat);
            }
            else if (!double.IsNaN(inletTemp1))
            {
                g.DrawPie(isHot2 ? red : blue, new Rectangle((int)T1.X - 2, (int)T1.Y - 2, 4, 4), 0f, 360f);
                g.DrawString(inletTemp1.ToString(), fnt, isHot2 ? Brushes.Red : Brushes.Blue, tX, yT1, stringFormat);
            }
            else if (!double.IsNaN(outletTemp1))
            {
                g.DrawPie(isHot2 ? red : blue, new Rectangle((int)T2.X - 2, (int)T2.Y - 2, 4, 4), 0f, 360f);
                g.DrawString(outletTemp1.ToString(), fnt, isHot2 ? Brushes.Red : Brushes.Blue, tX2 + 5, yT2, stringFormat);
            }

            if (!double.IsNaN(inletTemp2) && !double.IsNaN(outletTemp2))
            {
                g.DrawLine(isHot2 ? blue : red, t1a, t2a);
                // Side 2 labels follow the placement of its points: in counter-current flow the
                // inlet label goes to the right and the outlet label to the left.
                if (IsCoCurrent)
                {
                    g.DrawString(inletTemp2.ToString(), fnt, isHot2 ? Brushes.Blue : Brushes.Red, tX, yt1, stringFormat);
                    g.DrawString(outletTemp2.ToString(), fnt, isHot2 ? Brushes.Blue : Brushes.Red, tX2 + 5, yt2, stringFormat);
                }
                else
                {
                    g.DrawString(inletTemp2.ToString(), fnt, isHot2 ? Brushes.Blue : Brushes.Red, tX2 + 5, yt1, stringFormat);
                    g.DrawString(outletTemp2.ToString(), fnt, isHot2 ? Brushes.Blue : Brushes.Red, tX, yt2, stringFormat);
                }
            }
            else if (!double.IsNaN(inletTemp2))
            {
                g.DrawPie(isHot2 ? blue : red, new Rectangle((int)t1a.X - 2, (int)t1a.Y - 2, 4, 4), 0f, 360f);
                if (IsCoCurrent)
                {
                    g.DrawString(inletTemp2.ToString(), fnt, isHot2 ? Brushes.Blue : Brushes.Red, tX, yt1, stringFormat);
                }
                else
                {
                    g.DrawString(inletTemp2.ToString(), fnt, isHot2 ? Brushes.Blue : Brushes.Red, tX2 + 5, yt1, stringFormat);
                }
            }
            else if (!double.IsNaN(outletTemp2))
            {
                g.DrawPie(isHot2 ? blue : red, new Rectangle((int)t2a.X - 2, (int)t2a.Y - 2, 4, 4), 0f, 360f);
                if (IsCoCurrent)
                {
                    g.DrawString(outletTemp2.ToString(), fnt, isHot2 ? Brushes.Blue : Brushes.Red, tX2 + 5, yt2, stringFormat);
                }
                else
                {
                    g.DrawString(outletTemp2.ToString(), fnt, isHot2 ? Brushes.Blue : Brushes.Red, tX, yt2, stringFormat);
                }
            }

            picBoxTemp.Image = img;
        }
        // paint the temperature plot
        private void ShowTempProfileSingleDEN()
        {
            // The panel is made visible before parsing. If a text fails to convert, the method
            // returns early and leaves the panel visible but not repainted.
            panelPicTemp.Visible = true;

            double inletTemp1 = 0;
            double outletTemp1 = 0;
            double inletTemp2 = 0;
            double outletTemp2 = 0;

            // Each empty box becomes NaN, so the painter skips that point. The initial 0 values
            // are always replaced, either by a parsed value or by NaN, before they are used.
            if (mtbInletTemp1.Text != "")
            {
                try
                {
                    inletTemp1 = strHelp.stringConverttoDouble(mtbInletTemp1.Text);
                }
                catch
                {
                    return;
                }
            }
            else
            {
                inletTemp1 = double.NaN;
            }
            if (mtbOutletTemp1.Text != "")
            {
                try
                {
                    outletTemp1 = strHelp.stringConverttoDouble(mtbOutletTemp1.Text);
                }
                catch
                {
                    return;
                }
            }
            else
            {
                outletTemp1 = double.NaN;
            }
            if (mtbInletTemp2.Text != "")
            {
                try
                {
                    inletTemp2 = strHelp.stringConverttoDouble(mtbInletTemp2.Text);
                }
                catch
                {
                    return;
                }
            }
            else
            {
                inletTemp2 = double.NaN;
            }
            if (mtbOutletTemp2.Text != "")
            {
                try
                {
                    outletTemp2 = strHelp.stringConverttoDouble(mtbOutletTemp2.Text);
                }
                catch
                {
                    return;
                }
            }
            else
            {
                outletTemp2 = double.NaN;
            }
            // The co-current radio button sets the direction of side 2. ShoworHideTemp(false) is
            // reached only when all four boxes parsed or were empty.
            PaintTempProfileSingle(inletTemp1, outletTemp1, inletTemp2, outletTemp2, rdbCoCurrent.Checked);
            ShoworHideTemp(false);
        }




        // the temperatures 
        private void mtbInletTemp1_TextChanged(object sender, System.EventArgs e)
        {
            MaskedTextBox textBox = (MaskedTextBox)sender;
            if (colorChange)
            {
                ResetTextBoxForeColor(textBox);
            }
            ResetFluidTextBoxes();
            // A temperature counts as given only when its box is not empty and its text is not in
            // resultTextBoxForeColor, so values shown as results do not count as input.
            if ((mtbInletTemp1.Text.Length > 0) && (mtbInletTemp1.ForeColor != resultTextBoxForeColor))
            {
                GivenT1Fld1 = true;
            }
            else
            {
                GivenT1Fld1 = false;
            }
            // For a fluid whose briID is "Steam", the outlet temperature flag is also set. This
            // handler sets that flag but never clears it; mtbOutletTemp1_TextChanged recomputes
            // it.
            string fl = GetFluidLanguage(cbFluid1.Text, Language.CurrentLanguageSystem);
            if (query_Bri.getBriID(fl) == "Steam")
            {
                GivenT2Fld1 = true;
            }

        }

        private void isSide1Hotter()
        {
            // Takes the first pair of boxes that are both non-empty: both inlets first, then the
            // side 1 inlet against its outlet (a cooling side 1 is hotter), then the side 2 inlet
            // against its outlet. Only that one pair is tried, and if a parse throws,
            // side1isHotter keeps its previous value.
            if (mtbInletTemp1.Text != "" && mtbInletTemp2.Text != "")
            {
                try
                {
                    double temp1 = strHelp.stringConverttoDouble(mtbInletTemp1.Text);
                    try
                    {
                        double temp2 = strHelp.stringConverttoDouble(mtbInletTemp2.Text);
                        side1isHotter = (temp1 > temp2) ? true : false;
                    } catch { }

                } 
                catch { }
            }

            else if (mtbInletTemp1.Text != "" && mtbOutletTemp1.Text != "")
            {
                try
                {
                    double temp1 = strHelp.stringConverttoDouble(mtbInletTemp1.Text);
                    try
                    {
                        double temp2 = strHelp.stringConverttoDouble(mtbOutletTemp1.Text);
                        side1isHotter = (temp1 > temp2) ? true : false;
                    } catch { }
                } catch { }
            }

            else if (mtbInletTemp2.Text != "" && mtbOutletTemp2.Text != "")
            {
                try
                {
                    double temp1 = strHelp.stringConverttoDouble(mtbInletTemp2.Text);
                    try
                    {
                        double temp2 = strHelp.stringConverttoDouble(mtbOutletTemp2.Text);
                        // This test inverts the result, because a cooling side 2 makes side 1 the
                        // colder side. Equal temperatures therefore count as side 1 hotter here,
                        // but as side 1 not hotter in the two tests above.
                        side1isHotter = (temp1 > temp2) ? false : true;
                    } catch { }
                } catch { }
            }
        }

        private void mtbInletTemp2_TextChanged(object sender, System.EventArgs e)
        {
            MaskedTextBox textBox = (MaskedTextBox)sender;
            if (colorChange)
            {
                ResetTextBoxForeColor(textBox);
            }
            ResetFluidTextBoxes();
            // Same logic as the side 1 inlet handler, applied to fluid 2 and its GivenT1Fld2 and
            // GivenT2Fld2 flags.
            if ((mtbInletTemp2.Text.Length > 0) && (mtbInletTemp2.ForeColor != resultTextBoxForeColor))
            {
                GivenT1Fld2 = true;
            }
            else
            {
                GivenT1Fld2 = false;
            }
            string fl = GetFluidLanguage(cbFluid2.Text, Language.CurrentLanguageSystem);
            if (query_Bri.getBriID(fl) == "Steam")
            {
                GivenT2Fld2 = true;
            }
        }

        private void mtbOutletTemp1_TextChanged(object sender, System.EventArgs e)
        {
            MaskedTextBox textBox = (MaskedTextBox)sender;
            if (colorChange)
            {
                ResetTextBoxForeColor(textBox);
            }
            ResetFluidTextBoxes();
            // GivenT2Fld1 is recomputed on every edit. It is true when a typed value is present or
            // when fluid 1 is steam, so a steam side keeps the flag even when this box is empty.
            if (((mtbOutletTemp1.Text.Length > 0) && (mtbOutletTemp1.ForeColor != resultTextBoxForeColor))
                || query_Bri.getBriID(GetFluidLanguage(cbFluid1.Text, Language.CurrentLanguageSystem)) == "Steam")
            {
                GivenT2Fld1 = true;
            }
            else
            {
                GivenT2Fld1 = false;
            }
        }

        private void mtbOutletTemp2_TextChanged(object sender, System.EventArgs e)
        {
            MaskedTextBox textBox = (MaskedTextBox)sender;
            if (colorChange)
            {
                ResetTextBoxForeColor(textBox);
            }
            ResetFluidTextBoxes();
            // Mirror of the side 1 outlet rule, for fluid 2 and GivenT2Fld2.
            if (((mtbOutletTemp2.Text.Length > 0) && (mtbOutletTemp2.ForeColor != resultTextBoxForeColor))
                || query_Bri.getBriID(GetFluidLanguage(cbFluid2.Text, Language.CurrentLanguageSystem)) == "Steam")
            {
                GivenT2Fld2 = true;
            }
            else
            {
                GivenT2Fld2 = false;
            }
        }

        private void cbFlowRate1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // While languageChanged is true, selection changes are ignored here and no unit
            // conversion runs.
            if (!languageChanged)
            {
                UpdateFlowratecbChanged(1);
            }
        }

        private void cbFlowRate2_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            if (!languageChanged)
            {
                UpdateFlowratecbChanged(2);
            }
        }
        private void UpdateFlowratecbChanged(int flowrateId)
        {
            // added to block LMTD calculation due to changing values 
            colorChange = false;
            // colorChange stays false from here to the end of the method. The TextChanged handlers
            // fired when converted values are written back therefore skip ResetTextBoxForeColor.
            // Both flags are set true again only at the end.
            LMTDcalc = false;
            // Selected index 1 means volumetric units; any other index is treated as mass.
            // flowrateId 1 and 2 are sides 1 and 2, and 3 is the box driven by cbFlowRateAC.
            bool validflowrate = true;
            // find new unit
            if (flowrateId == 1)
            {
                if (cbFlowRate1.SelectedIndex == 1)
                {
                    validflowrate = false;
                }

                // set MassFlowRate flag if hot side
                if (side1isHotter)
                {
                    if (cbFlowRate1.SelectedIndex == 1)
                    {
                        isMassFlowH = false;
                    }
                    else
                    {
                        isMassFlowH = true;
                    }
                    // set MassFlowRate flag if cold side
                }
                else if (cbFlowRate1.SelectedIndex == 1)
                {
                    isMassFlowC = false;
                }
                else
                {
                    isMassFlowC = true;
                }

            }
            else if (flowrateId == 2)
            {
                if (cbFlowRate2.SelectedIndex == 1)
                {
                    validflowrate = false;
                }
                // set MassFlowRate flag if hot side
                if (side1isHotter)
                {
                    if (cbFlowRate2.SelectedIndex == 1)
                    {
                        isMassFlowC = false;
                    }
                    else
                    {
                        isMassFlowC = true;
                    }
                    // set MassFlowRate flag if cold side
                }
                else if (cbFlowRate2.SelectedIndex == 1)
                {
                    isMassFlowH = false;
                }
                else
                {
                    isMassFlowH = true;
                }
            }
            else if (flowrateId == 3)
            {
                if (cbFlowRateAC.SelectedIndex == 1)
                {
                    validflowrate = false;
                }
            }

            // The old unit is read from the label before the label is overwritten below, because
            // the conversion needs both the old and the new unit.
            string oldUnit = "";
            string newUnit = "";

            // find old unit
            if (flowrateId == 1)
            {
                oldUnit = lblFlowSide1Unit.Text;
            }
            else if (flowrateId == 2)
            {
                oldUnit = lblFlowSide2Unit.Text;
            }
            else if (flowrateId == 3)
            {
                oldUnit = lblFlowRateACUnits.Text;
            }
            string formatFlowRate = "";
            if (validflowrate)
            {
                newUnit = FormUnits.UnitsSystemList["MassFlowRate"];
                formatFlowRate = FormUnits.FormatMassFlowRate;
            }
            else
            {
                newUnit = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                formatFlowRate = FormUnits.FormatVolumetricFlowRate;
            }

            // change unit label
            if (flowrateId == 1)
            {
                lblFlowSide1Unit.Text = newUnit;
                // The matching group of lbl2AC unit labels is updated too. The hot-group labels
                // follow whichever side is hotter, and the cold-group labels follow the other
                // side.
                if (side1isHotter)
                {
                    lbl2ACCenterHeatingGinUnit.Text = newUnit;
                    lbl2ACHEX2HGoutUnit.Text = newUnit;
                    lbl2ACHEX1HGinUnit.Text = newUnit;
                }
                else
                {
                    lbl2ACCirculHWGinUnit.Text = newUnit;
                    lbl2ACHEX2CGinUnit.Text = newUnit;
                    lbl2ACHEX1CGoutUnit.Text = newUnit;
                }
            }
            else if (flowrateId == 2)
            {
                lblFlowSide2Unit.Text = newUnit;
                if (!side1isHotter)
                {
                    lbl2ACCenterHeatingGinUnit.Text = newUnit;
                    lbl2ACHEX2HGoutUnit.Text = newUnit;
                    lbl2ACHEX1HGinUnit.Text = newUnit;
                }
                else
                {
                    lbl2ACCirculHWGinUnit.Text = newUnit;
                    lbl2ACHEX2CGinUnit.Text = newUnit;
                    lbl2ACHEX1CGoutUnit.Text = newUnit;
                }
            }
            else if (flowrateId == 3)
            {
                this.lblFlowRateACUnits.Text = newUnit;
            }

            // if initialized, do unit conversions
            if (!initialForm)
            {
                // flow rate conversions
                string strFlowRate = "";
                // flowRate1UnitBaseLastTime holds the combo box index from the previous change.
                // GetFlowrateValue reads 0 as a mass value and any other index as volumetric.
                int flowRate1UnitBaseLastTime = 0;
                if (flowrateId == 1)
                {
                    strFlowRate = mtbFlowSide1.Text;
                    flowRate1UnitBaseLastTime = FlowRate1BaseLastTime;
                }
                else if (flowrateId == 2)
                {
                    strFlowRate = mtbFlowSide2.Text;
                    flowRate1UnitBaseLastTime = FlowRate2BaseLastTime;
                }
                else if (flowrateId == 3)
                {
                    strFlowRate = mtbFlowRateAC.Text;
                    flowRate1UnitBaseLastTime = FlowRateACBaseLastTime;
                }

                double density = 0;
                bool isFluid1 = true;
                // Density comes from fluid 2 for side 2, and for box 3 when side 1 is not hotter;
                // otherwise it comes from fluid 1. GetFluidDensity returns -1 when it cannot
                // compute a density.
                if (flowrateId == 2 || (flowrateId == 3 && !side1isHotter))
                {
                    isFluid1 = false;
                }
                density = GetFluidDensity(isFluid1);

                double newValue = 0;
                // No conversion runs when the old unit label was empty. A converted value of 0 or
                // less leaves the main box unchanged.
                if (oldUnit.Length > 0)
                {
                    newValue = GetFlowrateValue(strFlowRate, validflowrate, flowRate1UnitBaseLastTime, oldUnit, newUnit, true, density, 0, "", 0, 0, 0);

                    if (newValue > 0)
                    {
                        if (flowrateId == 1)
                        {
                            mtbFlowSide1.Text = newValue.ToString(formatFlowRate);

                        }
                        else if (flowrateId == 2)
                        {
                            mtbFlowSide2.Text = newValue.ToString(formatFlowRate);

                        }
                        else if (flowrateId == 3)
                        {
                            mtbFlowRateAC.Text = newValue.ToString(formatFlowRate);
                        }
                    }

                    // transform custom design combobox in other screen (2 heat exchanger design)             

                    if ((flowrateId == 1 && side1isHotter) || (flowrateId == 2 && !side1isHotter))
                    {
                        // transform custom design
                        newValue = GetFlowrateValue(mtb2ACHEX1HGin.Text, validflowrate, flowRate1UnitBaseLastTime, oldUnit, newUnit, true, density, 0, "", 0, 0, 0);
                        // The first 2AC box reuses the density above. The next two compute their
                        // own density inside GetFlowrateValue, from their temperature field and
                        // the hot- or cold-side fluid fields. For these boxes a non-positive
                        // result clears the box instead of leaving it unchanged.
                        if (newValue > 0)
                        {
                            mtb2ACHEX1HGin.Text = newValue.ToString(formatFlowRate);

                        }
                        else { mtb2ACHEX1HGin.Text = ""; }
                        newValue = GetFlowrateValue(mtb2ACHEX2HGout.Text, validflowrate, flowRate1UnitBaseLastTime, oldUnit, newUnit, false, 0, hex2HTout, fluidNameH, concH, pfldH, lnH);
                        if (newValue > 0)
                        {
                            mtb2ACHEX2HGout.Text = newValue.ToString(formatFlowRate);
                        }
                        else { mtb2ACHEX2HGout.Text = ""; }
                        newValue = GetFlowrateValue(mtb2ACCenterHeatingGin.Text, validflowrate, flowRate1UnitBaseLastTime, oldUnit, newUnit, false, 0, centTin, fluidNameH, concH, pfldH, lnH);
                        if (newValue > 0)
                        {
                            mtb2ACCenterHeatingGin.Text = newValue.ToString(formatFlowRate);
                        }
                        else { mtb2ACCenterHeatingGin.Text = ""; }
                    }
                    else if (((flowrateId == 1) && !side1isHotter) || ((flowrateId == 2) && side1isHotter))
                    {
                        // transform custom design
                        newValue = GetFlowrateValue(mtb2ACHEX2CGin.Text, validflowrate, flowRate1UnitBaseLastTime, oldUnit, newUnit, true, density, 0, "", 0, 0, 0);
                        if (newValue > 0)
                        {
                            mtb2ACHEX2CGin.Text = newValue.ToString(formatFlowRate);
                        }
                        else { mtb2ACHEX2CGin.Text = ""; }
                        newValue = GetFlowrateValue(mtb2ACHEX1CGout.Text, validflowrate, flowRate1UnitBaseLastTime, oldUnit, newUnit, false, 0, hex1CTout, fluidNameC, concC, pfldC, lnC);
                        if (newValue > 0)
                        {
                            mtb2ACHEX1CGout.Text = newValue.ToString(formatFlowRate);
                        }
                        else { mtb2ACHEX1CGout.Text = ""; }
                        newValue = GetFlowrateValue(mtb2ACCirculHWGin.Text, validflowrate, flowRate1UnitBaseLastTime, oldUnit, newUnit, false, 0, circTin, fluidNameC, concC, pfldC, lnC);
                        if (newValue > 0)
                        {
                            mtb2ACCirculHWGin.Text = newValue.ToString(formatFlowRate);
                        }
                        else { mtb2ACCirculHWGin.Text = ""; }
                    }
                }

                // The current index is stored only after the conversion, so the next change
                // converts from this unit. While initialForm is true, nothing is converted or
                // stored.
                if (flowrateId == 1)
                {
                    FlowRate1BaseLastTime = cbFlowRate1.SelectedIndex;
                }
                else if (flowrateId == 2)
                {
                    FlowRate2BaseLastTime = cbFlowRate2.SelectedIndex;
                }
                else if (flowrateId == 3)
                {
                    FlowRateACBaseLastTime = cbFlowRateAC.SelectedIndex;
                }

            }
            // The flags are restored last, so every handler fired by the text rewrites above ran
            // with both flags false.
            colorChange = true;
            LMTDcalc = true;
        }

        // get flow rate conversions

        private double GetFlowrateValue(string mtbValue, bool isMass, int flowRateUnit, string OldUnit, string NewUnit, bool knownDesity, double density, double temp, string fluidName, double conc, double pfld, int lnfluid)
        {
            // Converts a flow text between units by way of a base mass value. The text is parsed
            // first, and identical unit strings return the parsed number unchanged, with no
            // density needed.
            double ans = strHelp.stringConverttoDouble(mtbValue);
            if (OldUnit == NewUnit)
            {
                return ans;
            }
            double massFlowRateBaseUnitValue = 0, value1 = 0;
            // When no density is known, one is computed as the reciprocal of the brine specific
            // volume at temp, conc and pfld; these three values are passed by ref.
            if (!knownDesity)
            {
                density = 1 / CalculationLibrary.PropertiesBrine.SpecificVolume(fluidName, ref conc, ref temp, ref pfld, lnfluid);
            }
            // flowRateUnit 0 means the source value is mass. Any other value means volumetric,
            // whose base value is multiplied by density to get mass. An empty text gives 0.
            // Example: a base volume of 0.002 with density 1000 gives a base mass of 2.
            if (flowRateUnit == 0) // base mass
            {
                if (mtbValue.Length > 0)
                {
                    massFlowRateBaseUnitValue = FormUnits.ConvertToBase(ans, OldUnit);
                } 
                else 
                {
                    massFlowRateBaseUnitValue = 0; 
                }
            }
            else
            {
                if (mtbValue.Length > 0)
                {
                    value1 = FormUnits.ConvertToBase(ans, OldUnit);
                    massFlowRateBaseUnitValue = value1 * density;
                } 
                else 
                {
                    massFlowRateBaseUnitValue = 0; 
                }
            }

            if (isMass)
            {
                ans = FormUnits.ConvertFromBase(massFlowRateBaseUnitValue, NewUnit);
            }
            else
            {
                // For a volumetric target, the base mass is divided by density. When density is
                // not positive, value1 keeps what it already held: 0 for a mass source, or the
                // unscaled base volume for a volumetric source.
                if (density > 0)
                {
                    value1 = massFlowRateBaseUnitValue / density;
                }
                ans = FormUnits.ConvertFromBase(value1, NewUnit);
            }
            return ans;
        }

        // get density from textbox-values
        private double GetFluidDensity(bool isFluid1)
        {

            // density starts at -1 and stays -1 when the inlet temperature box is empty or the
            // pressure is negative, so callers see -1 when no density could be found.
            double gasPressure = 0, temp = 0, density = -1;
            string tempValue = "";

            string fluid = "";
            if (isFluid1)
            {
                fluid = cbFluid1.Text;
            }
            else
            {
                fluid = cbFluid2.Text;
            }
            fluid = GetFluidName(fluid);

            bool steam = false;
            // The resolved fluid name ends in a two-character suffix. A final "T" selects the
            // steam path through PropertiesRef, and the suffix is removed before the name and its
            // length are passed to the property libraries.
            if (fluid.Substring(fluid.Length - 1) == "T")
            {
                steam = true;
            }

            fluid = fluid.Substring(0, fluid.Length - 2);

            int lnFluid = fluid.Length;

            // The concentration stays 0 when its box is empty.
            double conc = 0;
            if (isFluid1)
            {
                if (mtbConcentration1.Text.Length > 0)
                {
                    conc = strHelp.stringConverttoDouble(mtbConcentration1.Text);
                }
            }
            else if (mtbConcentration2.Text.Length > 0)
            {
                conc = strHelp.stringConverttoDouble(mtbConcentration2.Text);
            }

            double pfld = 0;
            int temp_typ = 1;

            MaskedTextBox mtb = new MaskedTextBox();
            string unit = "";

            if (isFluid1)
            {
                mtb = mtbGasPressure1;
                unit = lblGasPressure1Unit.Text;
            }
            else
            {
                mtb = mtbGasPressure2;
                unit = lblGasPressure2Unit.Text;
            }

            // Gas pressure is read only from a box that is enabled and does not show
            // ErrorBackColor, and it is converted to base units. Otherwise pfld stays 0.
            if ((mtb.Enabled) && (mtb.BackColor != ErrorBackColor))
            {
                if (mtb.Enabled)
                {
                    tempValue = mtb.Text;
                    if (tempValue.Length > 0)
                    {
                        gasPressure = strHelp.stringConverttoDouble(tempValue);
                        pfld = FormUnits.ConvertToBase(gasPressure, unit);
                    }
                }
                else if (steam)
                {
                    pfld = 0.95 * CalculationLibrary.PropertiesRef.CriticalPressure(fluid, lnFluid);
                }
                else
                {
                    pfld = 0.0;
                }
            }

            double enthalpy = 0;

            if (isFluid1)
            {
                tempValue = mtbInletTemp1.Text;
                unit = lblInletTemp1Unit.Text;
            }
            else
            {
                tempValue = mtbInletTemp2.Text;
                unit = lblInletTemp2Unit.Text;
            }

            // The inlet temperature of the same side, in base units, sets the state. For steam
            // with pfld 0, the saturation pressure at that temperature is used; the density then
            // comes from the enthalpy at that temperature and pressure. Other fluids use the
            // reciprocal of the brine specific volume.
            if (tempValue.Length > 0)
            {
                gasPressure = strHelp.stringConverttoDouble(tempValue);
                temp = FormUnits.ConvertToBase(gasPressure, unit);

                if (steam && (pfld >= 0))
                {

                    if (pfld == 0)
                    {
                        pfld = CalculationLibrary.PropertiesRef.SaturationPressureT(fluid, ref temp, ref temp_typ, lnFluid);
                    }
                    enthalpy = CalculationLibrary.PropertiesRef.EnthalpyTP(fluid, ref temp, ref pfld, lnFluid);

                    density = CalculationLibrary.PropertiesRef.DensityPH(fluid, ref pfld, ref enthalpy, lnFluid);
                }
                else if (pfld >= 0)
                {
                    density = 1 / CalculationLibrary.PropertiesBrine.SpecificVolume(fluid, ref conc, ref temp, ref pfld, lnFluid);

                }
            }

            return density;
        }
        private void mtbFlowSide1_TextChanged(object sender, System.EventArgs e)
        {
            MaskedTextBox textBox = (MaskedTextBox)sender;
            // colorChange is false while UpdateFlowratecbChanged rewrites this box, so
            // ResetTextBoxForeColor is skipped for converted values.
            if (colorChange)
            {
                ResetTextBoxForeColor(textBox);
            }
            ResetFluidTextBoxes();
            // GivenMassFlowFld1 is set for any typed value that is not in the result colour,
            // whichever unit the combo box shows.
            if ((mtbFlowSide1.Text.Length > 0) && (mtbFlowSide1.ForeColor != resultTextBoxForeColor))
            {
                GivenMassFlowFld1 = true;
            } 
            else {
                GivenMassFlowFld1 = false;
            }
        }

        private void mtbFlowSide2_TextChanged(object sender, System.EventArgs e)
        {
            MaskedTextBox textBox = (MaskedTextBox)sender;
            if (colorChange)
            {
                ResetTextBoxForeColor(textBox);
            }
            ResetFluidTextBoxes();
            if ((mtbFlowSide2.Text.Length > 0) && (mtbFlowSide2.ForeColor != resultTextBoxForeColor))
            {
                GivenMassFlowFld2 = true;
            } 
            else {
                GivenMassFlowFld2 = false;
            }
        }
           

        private void mtbLeavePositiveF(object sender, System.EventArgs e)
        {
            MaskedTextBox textBox = (MaskedTextBox)sender;
            // This handler can serve any box: the back colour is restored to normal before the
            // positive-number check runs.
            textBox.BackColor = NormalTextBoxBackColor;
            TextBoxPositiveFloatCheck(textBox);
        }

        private void mtbPressDrop1_TextChanged(object sender, System.EventArgs e)
        {
            MaskedTextBox textBox = (MaskedTextBox)sender;
            ResetTextBoxStatus(textBox);
        }

        private void mtbPressDrop2_TextChanged(object sender, System.EventArgs e)
        {
            MaskedTextBox textBox = (MaskedTextBox)sender;
            ResetTextBoxStatus(textBox);
        }
        private void cbPassNumber1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Keeps the two pass-number boxes in step. Setting cbPassNumber2 here fires its
            // handler, which finds the indexes equal and does not write back, so the two handlers
            // do not loop.
            if (cbPassNumber1.SelectedIndex != cbPassNumber2.SelectedIndex)
            {
                cbPassNumber2.SelectedIndex = cbPassNumber1.SelectedIndex;
            }

            // Nothing further runs while followChangewithrdbConfig2AC is true. The plate type
            // trees are rebuilt only when no other follow flag is set and the form is past
            // initialisation. followcbHeatExchangerMouseClick is held false while tree 1 is
            // rebuilt and restored before tree 2, which is rebuilt only when cbHeatExchanger2 is
            // visible.
            if (!followChangewithrdbConfig2AC)
            {
                if (!followChangewithrdbDesign && !initialForm && !followChangewithcheckboxST && !followChangePassNum)
                {
                    followcbHeatExchangerMouseClick = false;
                    SetPlateTypeTree(1, false);
                    followcbHeatExchangerMouseClick = true;
                    if (cbHeatExchanger2.Visible)
                    {
                        SetPlateTypeTree(2, false);
                    }
                }
                // After initialisation, the configuration controls are refreshed in this order on
                // every pass-number change, even when the plate trees were not rebuilt.
                if (!initialForm)
                {
                    SetConfigMainrdbsEnable();
                    SetConfigPassNumberValue();
                    SetConfigrdbStEnable();
                    SetConfigrdbAsyEnable();
                    SetConfigSubrdbChecked();
                }

            }
        }
        private void cbPassNumber2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The index is copied back only when both boxes hold the same number of items, so it
            // is valid in cbPassNumber1. That write fires the cbPassNumber1 handler, which skips
            // its mirroring step but still runs its configuration updates.
            if ((cbPassNumber2.Items.Count == cbPassNumber1.Items.Count) && (cbPassNumber1.SelectedIndex != cbPassNumber2.SelectedIndex))
            {
                cbPassNumber1.SelectedIndex = cbPassNumber2.SelectedIndex;
            }
        }

        private void cbPlateNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SetConfigchNumwithPlateNumber(1) runs only while the plate-number box is visible.
            if (cbPlateNumber.Visible)
            {
                SetConfigchNumwithPlateNumber(1);
            }
        }
    }
}
