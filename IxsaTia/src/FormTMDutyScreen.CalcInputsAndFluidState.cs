/*
 * Copies the duty screen's control values and form fields into TailorModeObj.Inputs, checks them,
 * and runs the eQuotation calculation whose output list becomes HeatExchangerResultsList.
 * UpdateFluidStateFluid and UpdateFluidState read and range-check the fluid, pressure,
 * concentration and pressure-drop boxes. Problems turn the box's background to the error color,
 * set a tooltip and clear the shared InputsOK flag, so later steps can stop.
 * SetHeatExchangerInputsNew fills the remaining fields and runs the calculation.
 * checkPlateNumberMaxMin and SetHeatExchangerInputsProperties turn channel counts into plate
 * numbers, checking them against allowed limits or looking up plate material and thickness for
 * heat exchanger 1 or the ACHEX2 unit.
 */
#region Using directives

using System;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data;

using CalculationLibrary;
using Newtonsoft.Json;

#endregion

namespace IxsaTia
{
	public partial class FormTMDutyScreen : System.Windows.Forms.Form
	{
		/// <summary>
		/// Outside design mode, turns channel counts into plate numbers and, unless isDCS, looks up
		/// plate material and thickness for hexNo 1 or, for any other hexNo, the ACHEX2 unit. In
		/// design mode it only copies the given strings and form fields into Inputs.
		/// </summary>
		protected virtual void SetHeatExchangerInputsProperties(Int32 hexNo, String strPthickness, String strPmaterial, String strConSize, Double dConnL)
		{
			if (TailorModeObj.Inputs.CalcMode != CalculationMode.DesignMode)
			{
				SinglePhaseHeatExchangerInputs inputsToStock = new SinglePhaseHeatExchangerInputs();
				// inputsToStock starts as a copy of the current inputs. In the DCS path no lookup
				// replaces it, so the material, thickness, list and errMessage values written back
				// below are the ones Inputs already held.
				inputsToStock = TailorModeObj.Inputs.ShallowCopy(); //temporary store and set back for unnecessary change.
				//get correct plate Number1,2 here
				if (hexNo == 1)
				{
					// The channel-to-plate conversion uses pass number 1 in plate-size mode with
					// AC2hex set, or in mixed-channel grouping. Otherwise it uses PassNumber1.
					int currentPassnumber1 = ((TailorModeObj.Inputs.DENCalcModeNum == DENCalcMode.PlateSizeMode) && TailorModeObj.Inputs.AC2hex)
						|| TailorModeObj.Inputs.DENGroupingModeNum == DENGroupingMode.MixedChannelMode ?
							  1 : TailorModeObj.Inputs.PassNumber1;
					//plate number correspond to ACHEX1 plate or hex1=hex2 address didn't change.
					int[] plateNum = new int[2];
					plateNum = TailorModeObj.TMFuncGetPlateOrCh.getPlatenumfromChnum(
						TailorModeObj.Inputs.PlateType, TailorModeObj.Inputs.chP1S1, TailorModeObj.Inputs.chP1S2, TailorModeObj.Inputs.chP2S1, TailorModeObj.Inputs.chP2S2, currentPassnumber1,
						TailorModeObj.Inputs.resultIsMixed, TailorModeObj.Inputs.resultIsBlockMixed);

					// Element 0 and element 1 of the returned pair are stored as the two plate
					// numbers.
					TailorModeObj.Inputs.PlateNumber = plateNum[0];
					TailorModeObj.Inputs.PlateNumber2 = plateNum[1];
					// The pass number is recomputed for the property lookup, and here
					// mixed-channel grouping alone no longer forces 1. For example, mixed-channel
					// grouping with PassNumber1 = 2 converts channels with 1 but looks up
					// properties with 2.
					currentPassnumber1 = (TailorModeObj.Inputs.DENCalcModeNum == DENCalcMode.PlateSizeMode) && TailorModeObj.Inputs.AC2hex ? 1 : TailorModeObj.Inputs.PassNumber1;
					if (!isDCS)
					{
						inputsToStock = TailorModeObj.TMRatingCalcF2F.getHeatExchangerPropertiesPlateThicknessMaterial(inputsToStock,
							TailorModeObj.Inputs.PlateType, TailorModeObj.Inputs.ChannelType, currentPassnumber1, TailorModeObj.Inputs.PlateNumber, TailorModeObj.Inputs.PlateNumber2, deConcept,
							strPmaterial, strPthickness,
							gasketMaterial, gasketAchment, maxOpress, conType, strConSize, dConnL, TailorModeObj.Inputs.concernPrice, TailorModeObj.Inputs.wPrice);
					}

					//put back the orginal input parameters.
					TailorModeObj.Inputs.maxOpress = maxOpress;
					// Pressure, temperature, connection, approval, gasket and concept values are
					// taken from the form fields, not from the lookup result.
					TailorModeObj.Inputs.maxOtemp = maxOtemp;
					TailorModeObj.Inputs.minOtemp = minOtemp;
					TailorModeObj.Inputs.conType = conType;
					TailorModeObj.Inputs.conSize = strConSize;

					TailorModeObj.Inputs.approveType = approveType;
					TailorModeObj.Inputs.gasketMaterial = gasketMaterial;
					TailorModeObj.Inputs.gasketAchment = gasketAchment;
					TailorModeObj.Inputs.deConcept = deConcept;

					// Only plate material, thickness and their option lists come from the lookup
					// result.
					TailorModeObj.Inputs.plateMaterial = inputsToStock.plateMaterial;
					TailorModeObj.Inputs.plateThickness = inputsToStock.plateThickness;
					TailorModeObj.Inputs.plateThicknessList = inputsToStock.plateThicknessList;
					TailorModeObj.Inputs.plateMaterialList = inputsToStock.plateMaterialList;

					// The caller's original thickness and material strings are kept separately
					// from the values the lookup may have chosen.
					TailorModeObj.Inputs.plateThicknessOrg = strPthickness;
					TailorModeObj.Inputs.plateMaterialOrg = strPmaterial;
				}
				else
				{
					int[] plateNumACHEX2 = new int[2];
					// ACHEX2 plates are always converted with pass number 1, using the ACHEX2
					// plate type, channel counts and mixed flags.
					plateNumACHEX2 = TailorModeObj.TMFuncGetPlateOrCh.getPlatenumfromChnum(TailorModeObj.Inputs.ACHEX2PlateType,
						TailorModeObj.Inputs.ACHEX2chP1S1, TailorModeObj.Inputs.ACHEX2chP1S2, TailorModeObj.Inputs.ACHEX2chP2S1, TailorModeObj.Inputs.ACHEX2chP2S2, 1,
						TailorModeObj.Inputs.resultIsMixedACHEX2, TailorModeObj.Inputs.resultIsBlockMixedACHEX2);
					TailorModeObj.Inputs.ACHEX2PlateNumber = plateNumACHEX2[0];
					TailorModeObj.Inputs.ACHEX2PlateNumber2 = plateNumACHEX2[1];
					if (!isDCS)
					{
						// This call is given the strPmaterial/strPthickness parameters, as for the
						// first heat exchanger.
						inputsToStock = TailorModeObj.TMRatingCalcF2F.getHeatExchangerPropertiesPlateThicknessMaterial(inputsToStock,
							TailorModeObj.Inputs.ACHEX2PlateType, TailorModeObj.Inputs.ACHEX2ChannelType, 1, TailorModeObj.Inputs.ACHEX2PlateNumber, TailorModeObj.Inputs.ACHEX2PlateNumber2, deConcept,
							strPmaterial, strPthickness,
							gasketMaterial, gasketAchment, maxOpress, conType, strConSize, dConnL, TailorModeObj.Inputs.concernPrice, TailorModeObj.Inputs.wPrice2);
					}

					// ACHEX2 results go to their own fields, so heat exchanger 1's material and
					// thickness are left as they were.
					TailorModeObj.Inputs.plateMaterialACHEX2 = inputsToStock.plateMaterial;
					TailorModeObj.Inputs.plateThicknessACHEX2 = inputsToStock.plateThickness;
					TailorModeObj.Inputs.plateThicknessListACHEX2 = inputsToStock.plateThicknessList;
					TailorModeObj.Inputs.plateMaterialListACHEX2 = inputsToStock.plateMaterialList;
				}
				// Runs for both hexNo branches, so the lookup's error text (or the previous one in
				// the DCS path) is always copied back.
				TailorModeObj.Inputs.errMessage = inputsToStock.errMessage;
			}
			else
			{
				if (hexNo == 1)
				{
					// Design mode needs no lookup, so the form's own selections are written
					// straight in.
					TailorModeObj.Inputs.plateMaterial = strPmaterial;
					TailorModeObj.Inputs.maxOpress = maxOpress;
					TailorModeObj.Inputs.maxOtemp = maxOtemp;
					TailorModeObj.Inputs.minOtemp = minOtemp;
					TailorModeObj.Inputs.conType = conType;
					TailorModeObj.Inputs.conSize = strConSize;
					TailorModeObj.Inputs.plateThickness = strPthickness;
					TailorModeObj.Inputs.approveType = approveType;
					TailorModeObj.Inputs.gasketMaterial = gasketMaterial;
					TailorModeObj.Inputs.gasketAchment = gasketAchment;
					TailorModeObj.Inputs.deConcept = deConcept;
				}
				else
				{
					// For ACHEX2 in design mode only material and thickness are set.
					TailorModeObj.Inputs.plateMaterialACHEX2 = strPmaterial;
					TailorModeObj.Inputs.plateThicknessACHEX2 = strPthickness;
				}
			}
		}

		/// <summary>
		/// Returns false when the plate count from the four channel counts falls outside the
		/// allowed min–max range. Standard calculations are not checked and always return true. On
		/// success the limits pair (element 0 maximum, element 1 minimum) is stored for the
		/// matching heat exchanger.
		/// </summary>
		private bool checkPlateNumberMaxMin(int chP1S1, int chP1S2, int chP2S1, int chP2S2, int hexNo)
		{
			bool isPlateNumberValid = true;

			if (!isStandardCalc)
			{
				String plateType = "";
				String channelType = "";
				String productName = "";
				int passNumber = 0;

				if (hexNo == 1)
				{
					channelType = TailorModeObj.Inputs.ChannelType;
					plateType = TailorModeObj.Inputs.PlateType;

					// A two-pass setup whose side 1 first pass is "1" and is not asymmetric counts
					// as one pass here (tri-flow).
					if (TailorModeObj.Inputs.PassNumber1 == 2 && cbConfigHEX1Side1Pass1.Text == "1" && !rdbConfigAsyChType.Checked)
					{
						passNumber = 1; //tri-flow
					}
					else
					{
						passNumber = TailorModeObj.Inputs.PassNumber1;
					}
				}
				else
				{
					channelType = TailorModeObj.Inputs.ACHEX2ChannelType;
					plateType = TailorModeObj.Inputs.ACHEX2PlateType;
					// ACHEX2 is always treated as single pass.
					passNumber = 1;
				}

				// Set only for channel type "LH" with the mixed radio button checked. It is passed
				// as the block-mixed flag to the plate conversion.
				bool iscomMLH = channelType == "LH" && this.rdbConfigMixedChType.Checked ? true : false;

				/* XGM050: mixed combination follows the channel types, no selection */
				bool iscomMixed = plateType != "XGM050" ? this.rdbConfigMixedChType.Checked
					: ((channelType.Contains("H") && (channelType.Contains("L") || channelType.Contains("M")))
                           || (channelType.Contains("L") && channelType.Contains("M")));

                int[] plateNumber = new int[2];

				plateNumber = TailorModeObj.TMFuncGetPlateOrCh.getPlatenumfromChnum(plateType,chP1S1, chP1S2, chP2S1, chP2S2,
								passNumber, iscomMixed, iscomMLH);
				
				// For example, plate numbers 20 and 21 give a total of 41, which is then checked
				// against the limits.
				int totalPlateNumber = plateNumber[0] + plateNumber[1];

				int[] tempMNum = new int[2];

				if (isDCS)
				{

					// In DCS the maximum comes from the plate-info query, using BPHE for plate
					// types starting with "B3" and MPHE otherwise. The minimum is fixed at 6.
					tempMNum[0] = query_RC.getPlateInfoInt(plateType,plateType.Substring(0,2) =="B3"? "BPHE":"MPHE","MaxPlate");

					tempMNum[1] = 6;

				}
				else
				{
					// The product name is normally the channel type, but mixed letter combinations
					// (H with L or M, or L with M) and non-standard "LH" use only the first
					// letter. For example, "HL" becomes "H".
					productName = channelType;
                    if ((channelType.Contains("H") && (channelType.Contains("L") || channelType.Contains("M"))) || (channelType.Contains("L") && channelType.Contains("M")) || (TailorModeObj.Inputs.isstandardCalc == false && channelType == "LH"))
					{
						productName = channelType.Substring(0, 1);
					}

                    string tempProduct = query_DEN.getProductName(plateType, productName, passNumber);

                    // 10%+2MPa plates are mark double plate as SM-H in search form and asb file. plateThickness used as double plate thickness!
                    string thk = plateThickness;

                    // For double-wall products the plate thickness passed to the limit query is
                    // replaced: "0.3" for the Obsolete concept, "0.2" otherwise.
                    if (tempProduct.Contains("Double wall"))
                    {
                        //only "Obsolete" will call this function.
                         thk = deConcept == "Obsolete" ? "0.3" : "0.2";
                     }

                    tempMNum = query_DEN.getPlateNumberMaxMin(iseQCalc, isStandardCalc, appID, HeatExchangerType, tempProduct,
                       conSize, conType, deConcept, maxOpress, thk, plantName);
				}

				// Both ends are inclusive. With limits {100, 6}, totals from 6 to 100 pass, while
				// 5 or 101 fail and leave the stored limits unchanged.
				if (totalPlateNumber < tempMNum[1] || totalPlateNumber > tempMNum[0])
				{
					isPlateNumberValid = false;
				}
				else
				{
					if (hexNo == 1)
					{
						TailorModeObj.Inputs.maxminPlateNumber = tempMNum;
					}
					else
					{
						TailorModeObj.Inputs.maxminPlateNumberACHEX2 = tempMNum;
					}
				}
			}

			return isPlateNumberValid;
		}

		/// <summary>
		/// Reads a pass-number combo box. "Auto" gives 0 and "2-AC" gives 2; any other text is
		/// parsed as an integer, and if it does not parse the result stays 0.
		/// </summary>
		private int FindPassNumber(ComboBox obj)
		{
			int rtn = 0;
			String str = obj.Text;

			// Texts equal to "1" or containing "2" are compared as typed. Other texts first go
			// through the resource lookup, so a localized "Auto" can still match its case.
			if (str != "1" && !str.Contains("2"))
			{
				str = resHeat.GetString(obj.Text);
			}

			switch (str)
			{
				case "Auto":
					rtn = 0;
					break;
				case "2-AC":
					rtn = 2;
					break;
				default:
					try
					{
						// The default case parses the box's own text, not the looked-up string.
						rtn = (Convert.ToInt32(obj.Text));
					}
					catch{}
					break;
			}

			return rtn;
		}

		/// <summary>
		/// Fills the remaining calculation inputs from the form, runs the eQuotation calculation on
		/// a copy of them, and replaces HeatExchangerResultsList with the calculation's output
		/// list.
		/// </summary>
		protected virtual void SetHeatExchangerInputsNew()
		{
			TailorModeObj.Inputs.iseQCalc = iseQCalc;
			TailorModeObj.Inputs.isstandardCalc = checkBoxStandardPN.Checked;
			TailorModeObj.Inputs.AppType = AppType;
			TailorModeObj.Inputs.compType = HeatExchangerType;
			// An unmatched type string leaves the previous HeatExchangerType enum value in place.
			if (HeatExchangerType == "XB")
			{
				TailorModeObj.Inputs.HeatExchangerType = PlateHeatExchangerType.XB;
			}
			else if (HeatExchangerType == "XG")
			{
				TailorModeObj.Inputs.HeatExchangerType = PlateHeatExchangerType.XG;
			}
			else if (HeatExchangerType == "XGC")
			{
				TailorModeObj.Inputs.HeatExchangerType = PlateHeatExchangerType.XGC;
			}
			else if (HeatExchangerType == "TR")
			{
				TailorModeObj.Inputs.HeatExchangerType = PlateHeatExchangerType.TR;
			}
			else if (HeatExchangerType == "XGS")
			{
				TailorModeObj.Inputs.HeatExchangerType = PlateHeatExchangerType.XGS;
			}
			else if (HeatExchangerType == "XBXG")
			{
				TailorModeObj.Inputs.HeatExchangerType = PlateHeatExchangerType.XBXG;
			}

			// Design and rating come from their radio buttons; any other state is treated as
			// performance mode.
			if (rdbDesign.Checked)
			{
				TailorModeObj.Inputs.CalcMode = CalculationMode.DesignMode;
			}
			else if (rdbRating.Checked)
			{
				TailorModeObj.Inputs.CalcMode = CalculationMode.RatingMode;
			}
			else
			{
				TailorModeObj.Inputs.CalcMode = CalculationMode.PerformanceMode;
			}
			TailorModeObj.Inputs.CoCurrent = rdbCoCurrent.Checked;

			//2AC selected and calc mode = 3 or dcs action as alpha calculation path(2AC is always 1x2)
			TailorModeObj.Inputs.PassNumber1 = FindPassNumber(cbPassNumber1);
			TailorModeObj.Inputs.PassNumber2 = FindPassNumber(cbPassNumber2);

			//in case side1 gap is changed
			TailorModeObj.Inputs.PlateType = cbHeatExchanger.Text + cbConfigHEX1Side1Type1.Text;
			TailorModeObj.Inputs.UnitConnection = UnitConnectionType.Series;
			TailorModeObj.Inputs.UnitConnectNumber = Convert.ToInt32(cbUnitNumber.Text);
			TailorModeObj.Inputs.Side1FluidName = cbFluid1.Text;
			TailorModeObj.Inputs.Side2FluidName = cbFluid2.Text;

			// Empty boxes are skipped here and in the checks below, so the previous input value
			// stays. The load is multiplied by 1000 before storing.
			if (mtbLoad.Text.Length > 0)
			{
				TailorModeObj.Inputs.HeatExchangerLoad = strHelp.stringConverttoDouble(mtbLoad.Text) * 1000;
			}

			if (mtbInletTemp1.Text.Length > 0)
			{
				TailorModeObj.Inputs.InletTemp1 = strHelp.stringConverttoDouble(mtbInletTemp1.Text);
			}

			if (mtbInletTemp2.Text.Length > 0)
			{
				TailorModeObj.Inputs.InletTemp2 = strHelp.stringConverttoDouble(mtbInletTemp2.Text);
			}

			if (mtbOutletTemp2.Text.Length > 0)
			{
				TailorModeObj.Inputs.OutletTemp2 = strHelp.stringConverttoDouble(mtbOutletTemp2.Text);
			}

			TailorModeObj.Inputs.IsGas1 = false;
			TailorModeObj.Inputs.IsGas2 = false;

			if (TailorModeObj.Inputs.CalcMode != CalculationMode.PerformanceMode)
			{
				if (mtbOutletTemp1.Text.Length > 0)
				{
					TailorModeObj.Inputs.OutletTemp1 = strHelp.stringConverttoDouble(mtbOutletTemp1.Text);
				}
			}
			else
			{
				// In performance mode the side 1 outlet box is not read, and the fixed value 88 is
				// stored instead.
				TailorModeObj.Inputs.OutletTemp1 = 88;
			}

			if (TailorModeObj.Inputs.CalcMode == CalculationMode.DesignMode)
			{
				if (mtbPressDrop1.Text.Length > 0)
				{
					TailorModeObj.Inputs.MaxPressureDrop1 = strHelp.stringConverttoDouble(mtbPressDrop1.Text);
				}

				if (mtbPressDrop2.Text.Length > 0)
				{
					TailorModeObj.Inputs.MaxPressureDrop2 = strHelp.stringConverttoDouble(mtbPressDrop2.Text);
				}
			}
			else
			{
				// Maximum pressure drops apply only in design mode; rating and performance modes
				// store 0.
				TailorModeObj.Inputs.MaxPressureDrop1 = 0;
				TailorModeObj.Inputs.MaxPressureDrop2 = 0;
			}

			if (mtbFlowRateAC.Text.Length > 0)
			{
				if (mtbFlowRateAC.Text.Length > 0)
				{
					TailorModeObj.Inputs.flowAC = strHelp.stringConverttoDouble(mtbFlowRateAC.Text);
				}
			}
			else
			{
				TailorModeObj.Inputs.flowAC = 0;
			}
			// The AC pressure drop is stored only when both the pressure-drop and flow boxes have
			// text. With only the pressure-drop box filled, neither branch assigns, and the
			// previous value stays.
			if (mtbMaxPressDropAC.Text.Length > 0)
			{
				if (mtbFlowRateAC.Text.Length > 0)
				{
					TailorModeObj.Inputs.MaxPressureDropAC = strHelp.stringConverttoDouble(mtbMaxPressDropAC.Text);
				}
			}
			else
			{
				TailorModeObj.Inputs.MaxPressureDropAC = 0;
			}

			// Combo index 0 selects the ismflowAC flag.
			TailorModeObj.Inputs.ismflowAC = (cbFlowRateAC.SelectedIndex == 0);
			TailorModeObj.Inputs.hexType = (HeatExchangerType == "XB") ? "Brazed" : "Gasketed";
			TailorModeObj.Inputs.allowedmixedChannel = checkBoxMixedAllowed.Checked ? true : false;
			TailorModeObj.Inputs.allowedAsyPlates = true; //not specified
			TailorModeObj.Inputs.productType = "Auto"; //not specified
			TailorModeObj.Inputs.heatExchangerName = "XGF100-034H-1-40"; //not specified
			TailorModeObj.Inputs.maxOpress = maxOpress; //used by Safety part.

			TailorModeObj.Inputs.maxOpressMCF = "Auto"; //not specified

			// The calculation gets a ShallowCopy of the inputs and a file path under the
			// application's startup folder. Its output list is read back from the eQuotation
			// object afterwards.
			eQuotationObj.eQuotationCalc(TailorModeObj.Inputs.ShallowCopy(), System.Windows.Forms.Application.StartupPath + "\\bpherating.txt");

			TailorModeObj.OutputsList = this.eQuotationObj.SinglePhaseHeatExchangerObj.OutputsList;
			int outputListCount = TailorModeObj.OutputsList.Count;
			//list output
			HeatExchangerResultsList.Clear();
			for (Int32 ii = 0; ii < outputListCount; ii++)
			{
				HeatExchangerResultsList.Add(TailorModeObj.OutputsList[ii]);
			}
		}

		/// <summary>
		/// Reads the enabled pressure-drop boxes and converts them to base units. In 2AC mode each
		/// side's limit is split across the two heat exchangers. If all checks pass, it then sets
		/// LMTD, the bigger-connection and bigger-gap flags, and the 2AC fluid state.
		/// </summary>
		protected virtual void UpdateFluidState()
		{
			string errinfor = "";

			// Both limits are reset first, so a disabled box always leaves 0.
			TailorModeObj.Inputs.MaxPressureDrop1 = 0;
			TailorModeObj.Inputs.MaxPressureDrop2 = 0;
			double tempP = 0;
			if (mtbPressDrop1.Enabled) //2AC max p wont show when hot side is side2
			{
				if (mtbPressDrop1.Text.Length < 1)
				{
					errinfor = resHeat.GetString("add1Inputs") + " " + lblMaxPressDrop.Text;
					SetTextBoxWarning(mtbPressDrop1, errinfor);
					// The method keeps going after a missing value, so an empty second box is also
					// flagged before the InputsOK check returns.
					InputsOK = false;
				}
				else
				{
					tempP = strHelp.stringConverttoDouble(mtbPressDrop1.Text);
					tempP = FormUnits.ConvertToBase(tempP, lblDp1Unit.Text);
					TailorModeObj.Inputs.MaxPressureDrop1 = tempP;
					if (is2AC)
					{
						if (side1isHotter)
						{
							// Each 2AC unit gets half of the side limit, on the hot or cold slot
							// depending on which side is hotter. For example, side 1 hotter with
							// 40 gives ACHEX1HMaxDP = 20 and ACHEX2HMaxDP = 20.
							TailorModeObj.Inputs.ACHEX1HMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop1;
							TailorModeObj.Inputs.ACHEX2HMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop1;
						}
						else
						{
							TailorModeObj.Inputs.ACHEX1CMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop1;
							TailorModeObj.Inputs.ACHEX2CMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop1;  
						}
					}
				}
			}
			if (mtbPressDrop2.Enabled)
			{
				if (mtbPressDrop2.Text.Length < 1)
				{
					errinfor = resHeat.GetString("add1Inputs") + " " + lblMaxPressDrop.Text;
					SetTextBoxWarning(mtbPressDrop2, errinfor);
					InputsOK = false;
				}
				else
				{
					tempP = strHelp.stringConverttoDouble(mtbPressDrop2.Text);
					tempP = FormUnits.ConvertToBase(tempP, lblDp2Unit.Text);
					TailorModeObj.Inputs.MaxPressureDrop2 = tempP;
					if (is2AC)
					{
						if (side1isHotter)
						{
							// Side 2 fills the opposite slots from side 1: the cold slots when
							// side 1 is hotter, the hot slots otherwise.
							TailorModeObj.Inputs.ACHEX1CMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop2;
							TailorModeObj.Inputs.ACHEX2CMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop2;
						}
						else
						{
							TailorModeObj.Inputs.ACHEX1HMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop2;
							TailorModeObj.Inputs.ACHEX2HMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop2;
						}
					}
				}
			}

			if (!InputsOK)
			{
				return;
			}

			//LMTD, R values calculation, NTU only used with R values -no need to calc F
			if (!rdbConfig2AC.Checked)
			{
				// LMTDcalc is true only while UpdateLMTD runs.
				LMTDcalc = true;
				UpdateLMTD();
				LMTDcalc = false;
			}
			else //Clear LMTD HEX Config NTU if 2AC is selected
			{
				// In 2AC mode no LMTD or NTU is computed here, so the boxes are emptied instead.
				this.mtbLMTD.Text = "";
				this.mtbNTU1.Text = "";
				this.mtbNTU2.Text = "";
			}

			if (checkBoxHasBiggerConn.Checked && cbConfigHasBiggerConn.SelectedIndex == 1)
			{
				// When the bigger-connection option is on with index 1, side A gets it if side 1's
				// inlet is hotter. Otherwise the result is reversed. For example, inlets 80 and 20
				// give true with the option on and false without it. Equal inlets count as side 1
				// not hotter.
				if (TailorModeObj.Inputs.InletTemp1 > TailorModeObj.Inputs.InletTemp2)
				{
					TailorModeObj.Inputs.fldABigConn = true;
				}
				else
				{
					TailorModeObj.Inputs.fldABigConn = false;
				}
			}
			else
			{
				if (TailorModeObj.Inputs.InletTemp1 > TailorModeObj.Inputs.InletTemp2)
				{
					TailorModeObj.Inputs.fldABigConn = false;
				}
				else
				{
					TailorModeObj.Inputs.fldABigConn = true;
				}
			}

			if (checkBoxHasBiggerGap.Checked && cbConfigHasBiggerGap.SelectedIndex == 1)
			{
				// The bigger-gap flag follows the same rule as the bigger-connection flag, using
				// its own checkbox and combo.
				if (TailorModeObj.Inputs.InletTemp1 > TailorModeObj.Inputs.InletTemp2)
				{
					TailorModeObj.Inputs.fldABigGap = true;
				}
				else
				{
					TailorModeObj.Inputs.fldABigGap = false;
				}
			}
			else
			{
				if (TailorModeObj.Inputs.InletTemp1 > TailorModeObj.Inputs.InletTemp2)
				{
					TailorModeObj.Inputs.fldABigGap = false;
				}
				else
				{
					TailorModeObj.Inputs.fldABigGap = true;
				}
			}

			TailorModeObj.Inputs.Side1isHotter = side1isHotter;

			if (rdbConfig2AC.Checked)
			{
				UpdateFluidState2AC();
			}

			TailorModeObj.Inputs.ProfileType = ProfileType;
		}

		/// <summary>
		/// Marks a box with the error background and sets its tooltip. Nothing here restores the
		/// color or clears the tooltip.
		/// </summary>
		private void SetTextBoxWarning(MaskedTextBox obj, String str)
		{
			obj.BackColor = ErrorBackColor;
			ToolTipInputError.SetToolTip(obj, str);
		}


		/// <summary>
		/// Checks both fluid names, the gas pressures and the concentrations in order, stopping at
		/// the first problem with InputsOK cleared. Inputs receives the fluid names,
		/// concentrations, pressures and the flags taken from the names' last character only when
		/// every check passes.
		/// </summary>
		private void UpdateFluidStateFluid()
		{
			string errinfor = "";
			string fluidName1 = cbFluid1.Text;
			string fluidName2 = cbFluid2.Text;
			double fldConcentration1 = 0;
			double fldConcentration2 = 0;
			double fldLowerLimit = 0;
			double fldUpperLimit = 0;
			double fldGaugepress1 = 0;
			double fldGaugepress2 = 0;
			bool blnRef1 = false;
			bool blnRef2 = false;

			// Both fluids must be chosen; an empty name only clears InputsOK, with no warning.
			if (fluidName1 == "" || fluidName2 == "")
			{
				InputsOK = false;
				return;
			}

			//refine name and check it within CL,Calc concentration
			 fluidName1 = GetFluidName(fluidName1);
			// The refined name's last character decides the side's flag: "T" sets blnRef1. The
			// last two characters are then cut off to get the name used in the queries.
			if (fluidName1.Substring(fluidName1.Length - 1) == "T")
			{
				blnRef1 = true;
			}
			else
			{
				blnRef1 = false;
			}

			fluidName1 = fluidName1.Substring(0, fluidName1.Length - 2);

			//to Calc current concentration, check Fluid name, some values in tables are not updated by masterDB.
			this.CheckFluidname(this.isSide1Stream);
			if (!InputsOK)
			{
				return;
			}
			//refine name and check it within CL,Calc concentration
			fluidName2 = GetFluidName(fluidName2);
			if (fluidName2.Substring(fluidName2.Length - 1) == "T")
			{
				blnRef2 = true;
			}
			else
			{
				blnRef2 = false;
			}
			fluidName2 = fluidName2.Substring(0, fluidName2.Length - 2);

			//to Calc current concentration
			this.CheckFluidname(this.isSide2Stream);
			if (!InputsOK)
			{
				return;
			}

			// Both sides being steam is refused with a message box.
			if (this.query_Bri.IsSteam((String)fluidName1) == true && this.query_Bri.IsSteam((String)fluidName2) == true)
			{
				InputsOK = false;
				String errInformation = this.resHeat.GetString("oneSteam");
				String errMessage = this.resHeat.GetString("message");
				System.Windows.Forms.MessageBox.Show(errInformation, errMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			// Pressure is read only while its box is enabled, and is converted to base units using
			// the unit label. A disabled box leaves 0.
			if (mtbGasPressure1.Enabled)
			{
				if (mtbGasPressure1.Text.Length > 0)
				{
					 fldGaugepress1 = strHelp.stringConverttoDouble(this.mtbGasPressure1.Text);//read current input value
					 fldGaugepress1 = FormUnits.ConvertToBase((double)fldGaugepress1,
                        this.lblGasPressure1Unit.Text);

				}
				else
				{
					// The fluid panel is shown so the flagged box is visible to the user.
					this.panelFluid1.Show();
					errinfor = this.resHeat.GetString("add1Inputs") + " " + lblPressure1.Text;
					this.SetTextBoxWarning(this.mtbGasPressure1, errinfor);
					InputsOK = false;
					return;
				}
			}

			if (mtbGasPressure2.Enabled)
			{
				if (mtbGasPressure2.Text.Length > 0)
				{
					fldGaugepress2 = strHelp.stringConverttoDouble(this.mtbGasPressure2.Text);//read current input value
					fldGaugepress2 = FormUnits.ConvertToBase((double)fldGaugepress2,
                       this.lblGasPressure2Unit.Text);
				}
				else
				{
					this.panelFluid2.Show();
					errinfor = this.resHeat.GetString("add1Inputs") + " " + lblPressure2.Text;
					this.SetTextBoxWarning(this.mtbGasPressure2, errinfor);
					InputsOK = false;
					return;
				}
			}

			//check fld 1 concentraion limit	
			if (mtbConcentration1.Enabled)
			{
				if (mtbConcentration1.Text.Length > 0)
				{
					fldConcentration1 = strHelp.stringConverttoDouble(this.mtbConcentration1.Text);//read current input value
																							//then get the limits
					fldLowerLimit = this.query_Bri.getConcLowLimit(fluidName1);
					fldUpperLimit = this.query_Bri.getConcUpperLimit(fluidName1);

					// The concentration range is inclusive. With limits 0 and 60, 60 passes and 65
					// fails with the message ending "(0 - 60)".
					if (fldConcentration1 < fldLowerLimit || fldConcentration1 > fldUpperLimit)
					{
						this.panelFluid1.Show();
						errinfor = this.resHeat.GetString("outRange") + "(" + fldLowerLimit.ToString() + " - " + fldUpperLimit.ToString() + ")";
						this.SetTextBoxWarning(this.mtbConcentration1, errinfor);
						InputsOK = false;
						return;
					}
				}
				else
				{
					this.panelFluid1.Show();
					errinfor = this.resHeat.GetString("add1Inputs") + " " + lblConcentration1.Text;
					this.SetTextBoxWarning(this.mtbConcentration1, errinfor);
					InputsOK = false;
					return;
				}
			}

			//check fld 2 concentraion limit
			if (mtbConcentration2.Enabled)
			{
				if (mtbConcentration2.Text.Length > 0)
				{
					fldConcentration2 = strHelp.stringConverttoDouble(this.mtbConcentration2.Text);//read current input value

					//then get the limits
					fldLowerLimit = this.query_Bri.getConcLowLimit(fluidName2);
					fldUpperLimit = this.query_Bri.getConcUpperLimit(fluidName2);

					if (fldConcentration2 < fldLowerLimit || fldConcentration2 > fldUpperLimit)
					{
						this.panelFluid2.Show();
						errinfor = this.resHeat.GetString("outRange") + "(" + fldLowerLimit.ToString() + " - " + fldUpperLimit.ToString() + ")";
						this.SetTextBoxWarning(this.mtbConcentration2, errinfor);
						InputsOK = false;
						return;
					}
				}
				else
				{
					this.panelFluid2.Show();
					errinfor = this.resHeat.GetString("add1Inputs") + " " + lblConcentration2.Text;
					this.SetTextBoxWarning(this.mtbConcentration2, errinfor);
					InputsOK = false;
					return;
				}
			}

			//assign the values to the inputs
			TailorModeObj.Inputs.Side1FluidName = fluidName1;
			// A disabled concentration box stores 0.
			TailorModeObj.Inputs.Side1FluidConc = fldConcentration1;
			TailorModeObj.Inputs.Side1FluidPress = fldGaugepress1;
			TailorModeObj.Inputs.IsSide1Ref = blnRef1;
			TailorModeObj.Inputs.Side2FluidName = fluidName2;
			TailorModeObj.Inputs.Side2FluidConc = fldConcentration2;
			TailorModeObj.Inputs.Side2FluidPress = fldGaugepress2;
			TailorModeObj.Inputs.IsSide2Ref = blnRef2;
			// Both flags set gives Ref2Ref, neither gives Fld2Fld, and one of each gives Ref2Fld.
			if ((blnRef1 == true) && (blnRef2 != false))
			{
				TailorModeObj.Inputs.SingleHeatExchangerType = SinglePhaseHeatExchangerType.Ref2Ref;
			}
			else if ((blnRef1 == false) && (blnRef2 == false))
			{
				TailorModeObj.Inputs.SingleHeatExchangerType = SinglePhaseHeatExchangerType.Fld2Fld;
			}
			else
			{
				TailorModeObj.Inputs.SingleHeatExchangerType = SinglePhaseHeatExchangerType.Ref2Fld;
			}

			if (this.rdbPerformance.Checked == true)
			{
				// The performance sub-mode is stored as the combo's selected index, and only when
				// the performance radio is checked.
				TailorModeObj.Inputs.PerformanceMode = cbPerformanceMode.SelectedIndex;
			}
		}

	}
}
