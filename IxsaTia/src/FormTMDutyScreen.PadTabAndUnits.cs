/*
 * Builds the PAD tab for the selected heat-exchanger result and converts the form's numeric boxes
 * when the unit system changes. UpdateTabControlPAD fills a three-row caption/value grid, then
 * lays out drawing pictures, pad-code labels and piece-count labels in a stepped row, and repacks
 * them when they are wider than the panel. ConvertUnits runs the input, option, selection-list and
 * 2AC conversions in order. Each conversion reads a box's old unit from the label beside it,
 * converts through a base unit to the unit in FormUnits.UnitsSystemList, and then writes the new
 * unit back to the label. The two check helpers at the end round or blank the box text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : System.Windows.Forms.Form
    {
        #region HRCalc

        /// <summary>
        /// Rebuilds the grid and the drawing panel from the chosen result. It reads the fields
        /// PADDrawingList, PADDrawingCodeList and PADDrawingCommentsList, and refreshes them from
        /// punchBomPad unless isLoadFileWithSolution is set. Pictures step diagonally to the right,
        /// with pad-code labels and piece-count labels in two rows above them.
        /// </summary>
        private void UpdateTabControlPAD()
        {
			// The grid is cleared before the selection check. With no selected row, the grid ends
			// empty while panelPADDrawing keeps the controls from the last call.
			dataGridViewPAD.Rows.Clear();

            int i;

            if (DataGridViewSelection.SelectedRows.Count < 1)
                return;

            // A dgvSelectIndex of 1 picks SelectedResult, and every other value picks
            // SelectedResult1, so the new instance is replaced in both branches.
            CalculationLibrary.SinglePhaseHeatExchangerResults dummy = new CalculationLibrary.SinglePhaseHeatExchangerResults();

            if (dgvSelectIndex == 1)
                dummy = SelectedResult;
            else
                dummy = SelectedResult1;

            // Columns 0, 2 and 4 hold captions and are drawn bold, while columns 1, 3 and 5 hold
            // values. One font object is shared by every bold cell set in this call.
            System.Drawing.Font boldFont = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold);
            dataGridViewPAD.Rows.Add();

            i = 0;
            // The first row mirrors the six cells of row 0 of DataGridViewDetails, so that grid
            // must already have a row with at least six cells.
            dataGridViewPAD.Rows[i].Cells[0].Value = DataGridViewDetails.Rows[0].Cells[0].Value;
            dataGridViewPAD.Rows[i].Cells[1].Value = DataGridViewDetails.Rows[0].Cells[1].Value;
            dataGridViewPAD.Rows[i].Cells[2].Value = DataGridViewDetails.Rows[0].Cells[2].Value;
            dataGridViewPAD.Rows[i].Cells[3].Value = DataGridViewDetails.Rows[0].Cells[3].Value;
            dataGridViewPAD.Rows[i].Cells[4].Value = DataGridViewDetails.Rows[0].Cells[4].Value;
            dataGridViewPAD.Rows[i].Cells[5].Value = DataGridViewDetails.Rows[0].Cells[5].Value;

            dataGridViewPAD.Rows[i].Cells[0].Style.Font = boldFont;
            dataGridViewPAD.Rows[i].Cells[2].Style.Font = boldFont;
            dataGridViewPAD.Rows[i].Cells[4].Style.Font = boldFont;
            i++;

            dataGridViewPAD.Rows.Add();
            dataGridViewPAD.Rows[i].Cells[0].Value = lblMCPlateMaterial.Text;
            dataGridViewPAD.Rows[i].Cells[1].Value = cbMCPlateMaterial.Text;
            dataGridViewPAD.Rows[i].Cells[2].Value = lblMCGasketMaterial.Text;

            // An empty gasket combo is shown as "--". An empty design pressure falls back to
            // maxOpress of the chosen result instead.
            if (cbMCGasketMaterial.Text != "")
                dataGridViewPAD.Rows[i].Cells[3].Value = cbMCGasketMaterial.Text;
            else
                dataGridViewPAD.Rows[i].Cells[3].Value = "--";

            dataGridViewPAD.Rows[i].Cells[4].Value = lblMCDesignPDrop.Text;

            if (cbMCDesignPressure.Text != "")
                dataGridViewPAD.Rows[i].Cells[5].Value = cbMCDesignPressure.Text;
            else
                dataGridViewPAD.Rows[i].Cells[5].Value = dummy.maxOpress;

            dataGridViewPAD.Rows[i].Cells[0].Style.Font = boldFont;
            dataGridViewPAD.Rows[i].Cells[2].Style.Font = boldFont;
            dataGridViewPAD.Rows[i].Cells[4].Style.Font = boldFont;

            string gasketCodes = "";
            // Contains is a substring test on the joined string, so a code is skipped if it
            // already appears or is part of a code already there. Example: codes "G1", "G2", "G1"
            // give "G1 / G2", and a later "G" would also be dropped because "G1" contains it.
            if (punchGasketCode != null && punchGasketCode.Count > 0)
            {
                gasketCodes = punchGasketCode[0];

                // if there are several different codes, append all of them to the string
                for (int j = 1; j < punchGasketCode.Count; j++)
                {
                    if (!gasketCodes.Contains(punchGasketCode[j]))
                        gasketCodes = string.Format("{0} / {1}", gasketCodes, punchGasketCode[j]);
                }
            }

            i++;
            dataGridViewPAD.Rows.Add();
            dataGridViewPAD.Rows[i].Cells[0].Value = "Frame code:";
            dataGridViewPAD.Rows[i].Cells[1].Value = frameCode;
            // Only the gasket caption comes from the resHeat resources, with a colon added; the
            // other captions in this row are literal text.
            dataGridViewPAD.Rows[i].Cells[2].Value = resHeat.GetString("GasketCode") + ":";
            dataGridViewPAD.Rows[i].Cells[3].Value = gasketCodes;
            dataGridViewPAD.Rows[i].Cells[4].Value = "A-measure(mm):";
            dataGridViewPAD.Rows[i].Cells[5].Value = dummy.HeatExchangerA;

            dataGridViewPAD.Rows[i].Cells[0].Style.Font = boldFont;
            dataGridViewPAD.Rows[i].Cells[2].Style.Font = boldFont;
            dataGridViewPAD.Rows[i].Cells[4].Style.Font = boldFont;

            // When a file with a solution is loaded, the three PAD lists are not recomputed and
            // keep what they already hold. Otherwise getPAD receives the fishbone flag, whether
            // grouping is mixed-channel, the exchanger name and the side 1 pass count. Its three
            // lists then become the new state that the loops below read.
            if (!isLoadFileWithSolution)
            {
                punchBomPad.getPAD(dummy.isFishBone, dummy.DENGroupingModeNum == CalculationLibrary.DENGroupingMode.MixedChannelMode,
                    dummy.HeatExchangerName, dummy.Side1PassNumber);

                PADDrawingList = punchBomPad.PADDrawingList;
                PADDrawingCodeList = punchBomPad.PADDrawingCodeList;
                PADDrawingCommentsList = punchBomPad.PADDrawingCommentsList;
            }

            // The panel is emptied so that each call rebuilds every picture and label from the
            // lists.
            panelPADDrawing.Controls.Clear();

            // Images are looked up as <name>.jpg under Image\PADDrawing beside the executable. A
            // missing file leaves its picture box blank but still placed, so the positions of the
            // others do not shift.
            string filename = Application.StartupPath + "\\Image\\PADDrawing\\";
            string realPath = filename;

            // Comment labels start at y = 10 plus 10 per comment and rise 10 per label, so the
            // last one lands at y 20. Code labels start 60 below that start and pictures 70 below
            // it. Example: two comments give y = 30, code labels from 90 and pictures from 100.
            int x = 140;
            int y = 10 + PADDrawingCommentsList.Count * 10;
            int _x = 140;
            int _y = y + 60;

            int addX = 0;
            int addY = y + 70;


            for (i = 0; i < PADDrawingList.Count; i++)
            {
                realPath = filename + PADDrawingList[i] + ".jpg";
                // The first picture sits at X 0. The second is 130 to the right and 20 lower, and
                // each later one is 80 further right and 10 higher. With y = 30 and four drawings,
                // pictures land at (0,100), (130,120), (210,110) and (290,100). The first picture
                // is the only one at X 0, which the repacking below relies on.
                if (i == 1)
                {
                    addX += 130;
                    addY += 20;
                }
                else if  (i != 0)
                {
                    addX += 80;
                    addY -= 10;
                }

                PictureBox pictureBox = new PictureBox();

                if (File.Exists(realPath))
                    pictureBox.BackgroundImage = System.Drawing.Image.FromFile(realPath);

                pictureBox.Location = new System.Drawing.Point(addX, addY);
                // The end drawings get the larger size. A single drawing counts as both first and
                // last.
                if (i == 0 || i == PADDrawingList.Count-1)
                    pictureBox.Size = new System.Drawing.Size(120, 250);
                else
                    pictureBox.Size = new System.Drawing.Size(80, 200);

                pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                panelPADDrawing.Controls.Add(pictureBox);
            }

            // first and last pad code are not added
            if (PADDrawingCodeList != null && PADDrawingCodeList.Count >= 1)
            {
                // Code labels start at X 140, which is 10 right of the second picture, and step 80
                // like the pictures, so each one sits over a middle drawing. The X 140 start also
                // marks the first label of a row for the repacking below.
                for (i = 1; i < PADDrawingCodeList.Count - 1; i++)
                {
                    Label labelPADCode = new Label();
                    labelPADCode.Location = new System.Drawing.Point(_x, _y);
                    labelPADCode.AutoSize = false;
                    labelPADCode.Size = new System.Drawing.Size(60, 20);
                    labelPADCode.TextAlign = ContentAlignment.MiddleCenter;
                    labelPADCode.Text = PADDrawingCodeList[i];
                    labelPADCode.BorderStyle = BorderStyle.FixedSingle;

                    _x += 80;
                    _y -= 10;

                    panelPADDrawing.Controls.Add(labelPADCode);
                }
            }

            for (i = 0; i < PADDrawingCommentsList.Count; i++)
            {
                Label labelPADComment = new Label();
                labelPADComment.Location = new System.Drawing.Point(x, y);
                labelPADComment.AutoSize = false;
                // Each comment must be an integer string, or Convert.ToInt32 throws. A count above
                // 1 gives a 140-wide label and moves 160 on, covering two 80-wide slots; otherwise
                // the label is 60 wide and moves 80 on. Example: comments "1" and "2" put labels
                // at X 140 and 220, and the second reaches X 360.
                if (Convert.ToInt32(PADDrawingCommentsList[i]) > 1)
                {
                    labelPADComment.Size = new System.Drawing.Size(140, 20);
                    x += 160;
                }
                else
                {
                    labelPADComment.Size = new System.Drawing.Size(60, 20);
                    x += 80;
                }
                
                labelPADComment.TextAlign = ContentAlignment.MiddleCenter;
                // The " PCS" suffix is how the repacking tells a piece-count label from a code
                // label.
                labelPADComment.Text = PADDrawingCommentsList[i] + " PCS";
                labelPADComment.BorderStyle = BorderStyle.FixedSingle;

                y -= 10;

                panelPADDrawing.Controls.Add(labelPADComment);
            }

            // After the loop, addX holds the last picture's X, so adding 150 approximates the
            // right edge of the layout. Example: four drawings give 290 + 150 = 440, and a
            // 400-wide panel then yields a Ratio of about 0.909 and triggers repacking.
            addX += 150;
            if (addX > panelPADDrawing.Width)
            {
                double Ratio = (double)panelPADDrawing.Width / (double)addX;
                int tempWidth = 0;
                int prevX = 0;
                int prevY = 0;
                bool isPickBoolean = false;

                List<int> listBomPADX = new List<int>();

                int padCodeNum = 0;
                // Controls are enumerated in the order they were added: pictures, then code
                // labels, then comment labels. listBomPADX collects each repacked picture's left
                // edge, and the label branch reads it by index, so every picture must be handled
                // before any label.
                foreach (Control item in panelPADDrawing.Controls)
                {
                    if (item is PictureBox)
                    {
						int x_;
                        int y_;
                        // Each picture after the first is placed against the previous one's scaled
                        // right edge. The second drops 20 and later ones rise 10, keeping the
                        // original stagger. The first stays at X 0 and moves down 50, and
                        // isPickBoolean marks that the next picture is the second.
                        if (item.Location.X != 0)
                        {
							x_ = prevX + tempWidth;
							y_ = prevY - 10;
							if (isPickBoolean)
								y_ = prevY + 20;
							item.Location = new System.Drawing.Point(x_, y_);
							isPickBoolean = false;
                        }
                        else
                        {
                            isPickBoolean = true;
							x_ = item.Location.X;
							y_ = item.Location.Y + 50;
							item.Location = new System.Drawing.Point(x_, y_);
						}

						((PictureBox)item).SizeMode = PictureBoxSizeMode.Zoom;
                        // The size is scaled after the position is set, and tempWidth carries this
                        // scaled width so the next picture starts where this one ends.
                        item.Width = (int)(item.Width * Ratio);
                        item.Height = (int)(item.Height * Ratio);

                        tempWidth = item.Width;

						prevX = item.Location.X;
                        prevY = item.Location.Y;

                        listBomPADX.Add(item.Location.X);
                    }
                    else
                    {
                        // The counter wraps once every picture edge has been used, and restarts at
                        // the first label of each row (X = 140), so the comment labels start again
                        // from the first pack after the pad-code labels.
                        if (padCodeNum == listBomPADX.Count || item.Location.X == 140)
                            padCodeNum = 0;

                        if (padCodeNum == 0)
                        {
                            int x_;
							int y_;
							// The first label of a row (X 140) moves to the second picture's edge
							// and is sized to the gap up to the third, less 2 pixels. This needs
							// at least three pictures, or the list lookups throw. A first label
							// that is not at X 140 only has its X scaled and shifted 10 left. Both
							// kinds move down 50, matching the pictures.
							if (item.Location.X == 140)
                            {
                                padCodeNum = 1;
								x_ = listBomPADX[padCodeNum];
                                item.Width = listBomPADX[(padCodeNum + 1)] - listBomPADX[padCodeNum] - 2;
                            }
                            else
                            {
								x_ = (int)(item.Location.X * Ratio) - 10;
                            }

							y_ = item.Location.Y + 50;
							item.Location = new System.Drawing.Point(x_, y_);

						}
                        else
                        {
							int x_;
							int y_;

							// Each later label takes the next picture's edge and sits 10 above the
							// previous label. A "PCS" label with a count above 1 spans two
							// pictures and skips an extra index. The last label, with no next
							// edge, keeps its width.
							x_ = listBomPADX[padCodeNum];
							y_ = prevY - 10;

							item.Location = new System.Drawing.Point(x_, y_);

							if (item.Text.Contains("PCS") && Convert.ToInt32(item.Text.Replace("PCS", "").Trim()) > 1)
                            {
                                item.Width = listBomPADX[(padCodeNum + 2)] - listBomPADX[padCodeNum] - 2;
                                padCodeNum++;
                            }
                            else if ((padCodeNum + 1) < listBomPADX.Count)
                            {
                                item.Width = listBomPADX[(padCodeNum + 1)] - listBomPADX[padCodeNum] - 2;
                            }
                        }

                        // prevY now follows the labels, so the next label steps 10 above this one.
                        prevY = item.Location.Y;
                        padCodeNum++;
                    }
                }
            }
        }

        #region HRCalc, SetOneChannelMore

        /// <summary>
        /// side1WithMoreChannel ends true only when checkBoxOneChannelMore is checked and the
        /// config combo's index is not 0. That includes -1, when nothing is selected.
        /// </summary>
        private void SetOneChannelMore()
        {
            if (checkBoxOneChannelMore.Checked)
            {
                if (cbConfigOneChannelMore.SelectedIndex == 0)
                    side1WithMoreChannel = false;
                else
                    side1WithMoreChannel = true;
            }
            else
            {
                side1WithMoreChannel = false;
            }
        }

        #endregion HRCalc Unit
        /// <summary>
        /// The result tabs are redrawn only when SelectedResult is set. The redraw comes after the
        /// input, option and selection-list conversions and before the 2AC boxes are converted.
        /// </summary>
        public void ConvertUnits()
        {
            ConvertInputsUnits();
            ConvertOptionTempUnits();
            ConvertSelectionListUnits();

            if (SelectedResult != null)
                UpdateTabControl(true, true, false);

            Convert2ACUnits();
        }

        /// <summary>
        /// Each group reads its old unit from one label and converts only when that label is
        /// non-empty and differs from the current unit. The new unit is then written to all of the
        /// group's labels, even when nothing was converted. The label is the only record of a box's
        /// unit, so changing the label before converting would lose the value's unit.
        /// </summary>
        private void Convert2ACUnits()
        {
            // design tab
            double tmpValue = 0.0, baseValue = 0.0;
            string curUnit = "";
            string newUnit = "";
            string textBoxStr = "";

            // dp units
            curUnit = lbl2ACHEX2CmaxDPUnit.Text;
            // All four pressure-drop boxes take their old unit from lbl2ACHEX2CmaxDPUnit, so the
            // four labels must stay in step.
            newUnit = FormUnits.UnitsSystemList["PressureDrop"];
            if (curUnit.Length > 0 && curUnit != newUnit)
            {
                // The check first blanks text that is not a positive number, so such a box is
                // skipped. After conversion, the same check rounds the raw double text to between
                // 0 and 4 decimals by magnitude.
                TextBoxPositiveFloatCheck(mtb2ACHEX2CmaxDP);
                textBoxStr = mtb2ACHEX2CmaxDP.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    // Every conversion here goes through the base unit, old unit to base and then
                    // base to new unit, so no direct factor between two units is needed.
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACHEX2CmaxDP.Text = tmpValue.ToString();
                    TextBoxPositiveFloatCheck(mtb2ACHEX2CmaxDP);
                }

                TextBoxPositiveFloatCheck(mtb2ACHEX2HmaxDP);
                textBoxStr = mtb2ACHEX2HmaxDP.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACHEX2HmaxDP.Text = tmpValue.ToString();
                    TextBoxPositiveFloatCheck(mtb2ACHEX2HmaxDP);
                }

                TextBoxPositiveFloatCheck(mtb2ACHEX1CmaxDP);
                textBoxStr = mtb2ACHEX1CmaxDP.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACHEX1CmaxDP.Text = tmpValue.ToString();
                    TextBoxPositiveFloatCheck(mtb2ACHEX1CmaxDP);
                }

                TextBoxPositiveFloatCheck(mtb2ACHEX1HmaxDP);
                textBoxStr = mtb2ACHEX1HmaxDP.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACHEX1HmaxDP.Text = tmpValue.ToString();
                    TextBoxPositiveFloatCheck(mtb2ACHEX1HmaxDP);
                }
            }

            lbl2ACHEX2CmaxDPUnit.Text = newUnit;
            lbl2ACHEX2HmaxDPUnit.Text = newUnit;
            lbl2ACHEX1CmaxDPUnit.Text = newUnit;
            lbl2ACHEX1HmaxDPUnit.Text = newUnit;

            // temp units
            curUnit = lbl2ACCirculHWTinUnit.Text;
            // Temperatures use TextBoxFloatCheck, which keeps zero and negative values, unlike the
            // positive check used for pressure drops. Only unparsable text is blanked.
            newUnit = FormUnits.UnitsSystemList["Temp"];
            if (curUnit.Length > 0 && curUnit != newUnit)
            {
                TextBoxFloatCheck(mtb2ACCirculHWTin, FormUnits.FormatTemp);
                textBoxStr = mtb2ACCirculHWTin.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACCirculHWTin.Text = tmpValue.ToString();
                    TextBoxFloatCheck(mtb2ACCirculHWTin, FormUnits.FormatTemp);
                }

                TextBoxFloatCheck(mtb2ACHEX2CTout, FormUnits.FormatTemp);
                textBoxStr = mtb2ACHEX2CTout.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACHEX2CTout.Text = tmpValue.ToString();
                    TextBoxFloatCheck(mtb2ACHEX2CTout, FormUnits.FormatTemp);
                }

                TextBoxFloatCheck(mtb2ACHEX2HTin, FormUnits.FormatTemp);
                textBoxStr = mtb2ACHEX2HTin.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACHEX2HTin.Text = tmpValue.ToString();
                    TextBoxFloatCheck(mtb2ACHEX2HTin, FormUnits.FormatTemp);
                }

                TextBoxFloatCheck(mtb2ACHEX1CTin, FormUnits.FormatTemp);
                textBoxStr = mtb2ACHEX1CTin.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACHEX1CTin.Text = tmpValue.ToString();
                    TextBoxFloatCheck(mtb2ACHEX1CTin, FormUnits.FormatTemp);
                }

                TextBoxFloatCheck(mtb2ACHEX1HTout, FormUnits.FormatTemp);
                textBoxStr = mtb2ACHEX1HTout.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACHEX1HTout.Text = tmpValue.ToString();
                    TextBoxFloatCheck(mtb2ACHEX1HTout, FormUnits.FormatTemp);
                }

                TextBoxFloatCheck(mtb2ACCenterHeatingTin, FormUnits.FormatTemp);
                textBoxStr = mtb2ACCenterHeatingTin.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACCenterHeatingTin.Text = tmpValue.ToString();
                    TextBoxFloatCheck(mtb2ACCenterHeatingTin, FormUnits.FormatTemp);
                }
            }

            // Ten labels take the new temperature unit, while six boxes were converted above. All
            // of them shared the old unit read from lbl2ACCirculHWTinUnit.
            lbl2ACCirculHWTinUnit.Text = newUnit;
            lbl2ACHEX2CTinUnit.Text = newUnit;
            lbl2ACHEX2CToutUnit.Text = newUnit;
            lbl2ACHEX2HTinUnit.Text = newUnit;
            lbl2ACHEX2HToutUnit.Text = newUnit;
            lbl2ACHEX1CTinUnit.Text = newUnit;
            lbl2ACHEX1CToutUnit.Text = newUnit;
            lbl2ACHEX1HTinUnit.Text = newUnit;
            lbl2ACHEX1HToutUnit.Text = newUnit;
            lbl2ACCenterHeatingTinUnit.Text = newUnit;

            // flow units
            curUnit = lbl2ACCenterHeatingGinUnit.Text;

            string format = "";

            // This group follows side 1's flow combo when side1isHotter, and side 2's otherwise.
            // Index 1 there means volumetric flow, and any other index means mass flow. The second
            // group below uses the other side's combo.
            bool side2 = true;
            if (side1isHotter)
            {
                if (cbFlowRate1.SelectedIndex == 1)
                    side2 = false;
            }
            else
            {
                if (cbFlowRate2.SelectedIndex == 1)
                    side2 = false;
            }

            if (side2)
            {
                newUnit = FormUnits.UnitsSystemList["MassFlowRate"];
                format = FormUnits.FormatMassFlowRate;
            }
            else
            {
                newUnit = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                format = FormUnits.FormatVolumetricFlowRate;
            }

            // Flow boxes get no float check: their text goes to stringConverttoDouble as it stands
            // and is written back with the flow format string.
            if (curUnit.Length > 0 && curUnit != newUnit)
            {
                textBoxStr = mtb2ACCenterHeatingGin.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACCenterHeatingGin.Text = tmpValue.ToString(format);
                }

                textBoxStr = mtb2ACHEX2HGout.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACHEX2HGout.Text = tmpValue.ToString(format);
                }

                textBoxStr = mtb2ACHEX1HGin.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACHEX1HGin.Text = tmpValue.ToString(format);
                }
            }

            lbl2ACCenterHeatingGinUnit.Text = newUnit;
            lbl2ACHEX2HGoutUnit.Text = newUnit;
            lbl2ACHEX1HGinUnit.Text = newUnit;

            // The second flow group reads its old unit from lbl2ACCirculHWGinUnit. Example: with
            // side1isHotter set and cbFlowRate2 at index 1, these three boxes switch to the
            // volumetric unit.
            curUnit = lbl2ACCirculHWGinUnit.Text;

            side2 = true;
            if (!side1isHotter)
            {
                if (cbFlowRate1.SelectedIndex == 1)
                    side2 = false;
            }
            else
            {
                if (cbFlowRate2.SelectedIndex == 1)
                    side2 = false;
            }

            if (side2)
            {
                newUnit = FormUnits.UnitsSystemList["MassFlowRate"];
                format = FormUnits.FormatMassFlowRate;
            }
            else
            {
                newUnit = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                format = FormUnits.FormatVolumetricFlowRate;
            }

            if (curUnit.Length > 0 && curUnit != newUnit)
            {
                textBoxStr = mtb2ACCirculHWGin.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACCirculHWGin.Text = tmpValue.ToString(format);
                }

                textBoxStr = mtb2ACHEX2CGin.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACHEX2CGin.Text = tmpValue.ToString(format);
                }

                textBoxStr = mtb2ACHEX1CGout.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtb2ACHEX1CGout.Text = tmpValue.ToString(format);
                }
            }

            lbl2ACCirculHWGinUnit.Text = newUnit;
            lbl2ACHEX2CGinUnit.Text = newUnit;
            lbl2ACHEX1CGoutUnit.Text = newUnit;
        }

        /// <summary>
        /// Converts the main input boxes with the same read, convert and relabel pattern. Unlike
        /// the 2AC tab, each group converts whenever its old-unit label is non-empty, even if it
        /// already equals the new unit. A same-unit pass still round-trips through the base unit
        /// and is rounded again by the check helpers.
        /// </summary>
        protected virtual void ConvertInputsUnits()
        {
            double tmpValue = 0.0, baseValue = 0.0;
            string curUnit = "";
            string newUnit = "";
            string textBoxStr = "";

            // Both flags are false for the whole pass and set true only at the end, so an
            // exception partway through leaves them false.
            colorChange = false;
            LMTDcalc = false;

            // gaspress
            curUnit = lblGasPressure1Unit.Text;
            newUnit = FormUnits.UnitsSystemList["Pressure"];
            if (curUnit.Length > 0)
            {
                TextBoxPositiveFloatCheck(mtbGasPressure1);
                textBoxStr = mtbGasPressure1.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtbGasPressure1.Text = tmpValue.ToString();
                    TextBoxPositiveFloatCheck(mtbGasPressure1);
                }

                TextBoxPositiveFloatCheck(mtbGasPressure2);
                textBoxStr = mtbGasPressure2.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtbGasPressure2.Text = tmpValue.ToString();
                    TextBoxPositiveFloatCheck(mtbGasPressure2);
                }
            }

            lblGasPressure1Unit.Text = newUnit;
            lblGasPressure2Unit.Text = newUnit;

            // HX_duty
            curUnit = lblLoadUnit.Text;
            newUnit = FormUnits.UnitsSystemList["Load"];
            if (curUnit.Length > 0)
            {
                TextBoxPositiveFloatCheck(mtbLoad);
                textBoxStr = mtbLoad.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtbLoad.Text = tmpValue.ToString();
                    TextBoxPositiveFloatCheck(mtbLoad);
                }
            }

            lblLoadUnit.Text = newUnit;

            // pressure drop
            curUnit = lblDp1Unit.Text;
            newUnit = FormUnits.UnitsSystemList["PressureDrop"];
            if (curUnit.Length > 0)
            {
                TextBoxPositiveFloatCheck(mtbPressDrop1);
                textBoxStr = mtbPressDrop1.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtbPressDrop1.Text = tmpValue.ToString();
                    TextBoxPositiveFloatCheck(mtbPressDrop1);
                }

                TextBoxPositiveFloatCheck(mtbPressDrop2);
                textBoxStr = mtbPressDrop2.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtbPressDrop2.Text = tmpValue.ToString();
                    TextBoxPositiveFloatCheck(mtbPressDrop2);
                }
            }

            lblDp1Unit.Text = newUnit;
            lblDp2Unit.Text = newUnit;

            // The AC maximum pressure drop reuses curUnit read from lblDp1Unit before that label
            // was overwritten. lblMaxPressDropACUnits is never read; it is just set to the new
            // unit.
            if (curUnit.Length > 0)
            {
                TextBoxPositiveFloatCheck(mtbMaxPressDropAC);
                textBoxStr = mtbMaxPressDropAC.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtbMaxPressDropAC.Text = tmpValue.ToString();
                    TextBoxPositiveFloatCheck(mtbMaxPressDropAC);
                }
            }

            lblMaxPressDropACUnits.Text = newUnit;

            // LMTD unit
            curUnit = lblNTU.Text.Substring(12, 1);
            newUnit = FormUnits.UnitsSystemList["TempDiff"];
            if (curUnit.Length > 0)
            {
                // LMTD values are rounded with the NTU format rather than the temperature format.
                TextBoxFloatCheck(mtbLMTD, FormUnits.FormatNTU);
                textBoxStr = mtbLMTD.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtbLMTD.Text = tmpValue.ToString();
                    TextBoxFloatCheck(mtbLMTD, FormUnits.FormatNTU);
                }
            }

            // Rewriting the caption with the new unit keeps the unit at index 12 for the next
            // conversion.
            lblNTU.Text = "NTU1 / LMTD(" + newUnit + ") / NTU2";

            // temperature converter
            curUnit = lblInletTemp1Unit.Text;
            newUnit = FormUnits.UnitsSystemList["Temp"];
            if (curUnit.Length > 0)
            {
                TextBoxFloatCheck(mtbInletTemp1, FormUnits.FormatTemp);
                textBoxStr = mtbInletTemp1.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtbInletTemp1.Text = tmpValue.ToString();
                    TextBoxFloatCheck(mtbInletTemp1, FormUnits.FormatTemp);
                }

                TextBoxFloatCheck(mtbInletTemp2, FormUnits.FormatTemp);
                textBoxStr = mtbInletTemp2.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtbInletTemp2.Text = tmpValue.ToString();
                    TextBoxFloatCheck(mtbInletTemp2, FormUnits.FormatTemp);
                }

                TextBoxFloatCheck(mtbOutletTemp1, FormUnits.FormatTemp);
                textBoxStr = mtbOutletTemp1.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtbOutletTemp1.Text = tmpValue.ToString();
                    TextBoxFloatCheck(mtbOutletTemp1, FormUnits.FormatTemp);
                }

                TextBoxFloatCheck(mtbOutletTemp2, FormUnits.FormatTemp);
                textBoxStr = mtbOutletTemp2.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtbOutletTemp2.Text = tmpValue.ToString();
                    TextBoxFloatCheck(mtbOutletTemp2, FormUnits.FormatTemp);
                }
            }

            lblInletTemp1Unit.Text = newUnit;
            lblInletTemp2Unit.Text = newUnit;
            lblOutletTemp1Unit.Text = newUnit;
            lblOutletTemp2Unit.Text = newUnit;

            // mass flowrate converter
            string format = "";

            curUnit = lblFlowSide1Unit.Text;

            // Any index other than 1, including -1, selects mass flow for side 1. Side 2 and the
            // AC flow follow their own combos the same way.
            if (cbFlowRate1.SelectedIndex != 1)
            {
                newUnit = FormUnits.UnitsSystemList["MassFlowRate"];
                format = FormUnits.FormatMassFlowRate;
            }
            else
            {
                newUnit = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                format = FormUnits.FormatVolumetricFlowRate;
            }

            if (curUnit.Length > 0)
            {
                textBoxStr = mtbFlowSide1.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtbFlowSide1.Text = tmpValue.ToString(format);
                }
            }

            // The label takes the new unit even when the box was empty, so the next pass converts
            // from it.
            lblFlowSide1Unit.Text = newUnit;

            curUnit = lblFlowSide2Unit.Text;

            if (cbFlowRate2.SelectedIndex != 1)
            {
                newUnit = FormUnits.UnitsSystemList["MassFlowRate"];
                format = FormUnits.FormatMassFlowRate;
            }
            else
            {
                newUnit = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                format = FormUnits.FormatVolumetricFlowRate;
            }

            if (curUnit.Length > 0)
            {
                textBoxStr = mtbFlowSide2.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtbFlowSide2.Text = tmpValue.ToString(format);
                }
            }

            lblFlowSide2Unit.Text = newUnit;

            curUnit = lblFlowRateACUnits.Text;

            if (cbFlowRateAC.SelectedIndex != 1)
            {
                newUnit = FormUnits.UnitsSystemList["MassFlowRate"];
                format = FormUnits.FormatMassFlowRate;
            }
            else
            {
                newUnit = FormUnits.UnitsSystemList["VolumetricFlowRate"];
                format = FormUnits.FormatVolumetricFlowRate;
            }

            if (curUnit.Length > 0)
            {
                textBoxStr = mtbFlowRateAC.Text;
                if (textBoxStr.Length > 0)
                {
                    tmpValue = strHelp.stringConverttoDouble(textBoxStr);
                    baseValue = FormUnits.ConvertToBase(tmpValue, curUnit);
                    tmpValue = FormUnits.ConvertFromBase(baseValue, newUnit);
                    mtbFlowRateAC.Text = tmpValue.ToString(format);
                }
            }

            lblFlowRateACUnits.Text = newUnit;

            colorChange = true;
            LMTDcalc = true;
        }
        #endregion
        #region Textbox free digits

        /// <summary>
        /// Parses the text as a float and gives fewer decimals the larger the value: 4 below 1, 3
        /// below 10, 2 below 100, 1 below 1000, and none above. Zero or a negative value becomes
        /// empty, and text that fails to parse throws and clears the box. Examples: 0.5 gives
        /// "0.5000", 3.14159 gives "3.142", 42.5 gives "42.50", 123.44 gives "123.4" and 1500 gives
        /// "1500".
        /// </summary>
        private void TextBoxPositiveFloatCheck(MaskedTextBox tmpBox)
        {
            string resultStr = tmpBox.Text;

            try
            {
                // A float holds about seven significant digits, so longer values lose precision
                // before formatting. Parsing follows the current culture.
                float tmpF = Convert.ToSingle(resultStr); // conver to single (float)

                if (tmpF <= 0.0f)
                    resultStr = "";
                else if (tmpF > 0.0f && tmpF < 1.0f)
                    resultStr = tmpF.ToString("F4");
                else if (tmpF >= 1.0f & tmpF < 10.0f)
                    resultStr = tmpF.ToString("F3");
                else if (tmpF >= 10.0f & tmpF < 100.0f)
                    resultStr = tmpF.ToString("F2");
                else if (tmpF >= 100.0f & tmpF < 1000.0f)
                    resultStr = tmpF.ToString("F1");
                else
                    resultStr = tmpF.ToString("F0");

                tmpBox.Text = resultStr;
            }
            catch
            {
                tmpBox.Text = "";
            }
        }


        /// <summary>
        /// Reformats the box with the caller's format string, keeping the sign and zero. Any text
        /// Convert.ToSingle cannot parse, including an empty box, throws and clears the box.
        /// </summary>
        private void TextBoxFloatCheck(MaskedTextBox tmpBox, string format)
        {
            string resultStr = tmpBox.Text;

            try
            {
                resultStr = Convert.ToSingle(resultStr).ToString(format);
                tmpBox.Text = resultStr;
            }
            catch
            {
                tmpBox.Text = "";
            }
        }

        #endregion
    }
}
