/*
 * Fills the duty screen's controls with saved inputs, taken either from the loaded duty object
 * `this.duty` (when `isLoadFile` is true) or from `save_Inputs.getInputsValue`, keyed by
 * `AppType`, `HeatExchangerType`, a section number and an input name. Every value arrives as a
 * string, and an empty string means nothing was saved, so most steps leave the control as it is in
 * that case. The 2AC routine also converts values saved under another units system, and turns
 * flows between mass and volumetric form using the fluid's specific volume. Several routines end
 * by calling other methods of the form, so that flags and dependent controls follow the values
 * just restored.
 */
namespace IxsaTia
{
	using CalculationLibrary;
	using IxsaTia.Properties;
	using System;
	using System.Collections.Specialized;
	using System.Data;
	using System.Linq;
	using System.Security.Cryptography;
	using System.Text;
	using System.Windows.Forms;

	public partial class FormTMDutyScreen : Form
	{
		#region "Other methods"
		/// <summary>
		/// Display 2AC inputs default values
		/// </summary>
		/// <param name="isLoadFile">Load file indicator</param>
		private void ShowDefaultIn2AC(bool isLoadFile)
		{
			// The calculation mode items are reset before any value is read, so the Enabled states
			// tested below reflect that reset.
			this.Setcb2ACCalcModeItems(true, isLoadFile);
			StringCollection saveUnitsList = new StringCollection();
			// Becomes true only when the saved units system parses and differs from the current
			// one; every conversion branch below depends on it.
			bool convertValue = false;
			// Unit names of the saved system for each quantity. They stay empty when the saved
			// unit text is not an integer, and then no conversion has a source unit.
			string PressureDropUnit = "",
				MassFlowRateUnit = "",
				VolumetricFlowRateUnit = "",
				TempUnit = "";
			// Section 4 keeps its own unit tag, so 2AC values are interpreted in the units they
			// were saved with, separately from the unit read for section 1.
			string savedUnit = isLoadFile ? this.duty.Unit : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "Unit");
			// With no saved tag the current system is assumed, which makes `convertValue` stay
			// false and passes values through unchanged.
			if (savedUnit == string.Empty)
			{
				savedUnit = ((int)FormUnits.CurrentUnitsSystem).ToString();
			}
			int saveUnitTag = 0;
			if (int.TryParse(savedUnit, out saveUnitTag))
			{
				var oldUnit = (UnitsSystem)saveUnitTag;
				if (oldUnit != FormUnits.CurrentUnitsSystem)
					convertValue = true;
				// The saved unit names are looked up by quantity key; the second argument is true
				// only for SI, matching the call to `FormUnits.SetUnitsSystem` in
				// `ShowDefaultUnit`.
				saveUnitsList = FormUnits.getUnitsList(oldUnit.ToString(), oldUnit == UnitsSystem.SI);
				PressureDropUnit = saveUnitsList["PressureDrop"];
				MassFlowRateUnit = saveUnitsList["MassFlowRate"];
				VolumetricFlowRateUnit = saveUnitsList["VolumetricFlowRate"];
				TempUnit = saveUnitsList["Temp"];
			}
			// Percentages and margins are copied as text without unit conversion, and only into
			// boxes that are enabled.
			string mTBvalue = isLoadFile ? this.duty.TwoACHeatLoad2Per : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "hex2LoadPer");
			if (this.mtb2ACHeatLoad2Per.Enabled)
			{
				this.mtb2ACHeatLoad2Per.Text = mTBvalue;
			}

			// Only "1" checks the box; an empty or any other saved value clears it.
			string checkedValue = isLoadFile ? this.duty.is2ACeachDP : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "isSeparatedDP");
			if (checkedValue == "1")
			{
				this.checkBox2ACeachDP.Checked = true;
			}
			else
			{
				this.checkBox2ACeachDP.Checked = false;
			}
			// Each pressure drop limit is converted in two steps: `ConvertToBase` takes the number
			// from the saved unit into base units, and `ConvertFromBase` takes it into the unit
			// whose label text is passed, then it is formatted with `FormatPressure`.
			mTBvalue = isLoadFile ? this.duty.TwoACHex1maxDPH : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "hex1HmaxDP");
			if (this.mtb2ACHEX1HmaxDP.Enabled)
			{
				// Empty text is never converted, since there is no number to parse; it is copied
				// as is.
				if (convertValue && mTBvalue != "")
				{
					this.mtb2ACHEX1HmaxDP.Text = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mTBvalue), PressureDropUnit), this.lbl2ACHEX1HmaxDPUnit.Text).ToString(FormUnits.FormatPressure);
				}
				else
				{
					this.mtb2ACHEX1HmaxDP.Text = mTBvalue;
				}
			}
			mTBvalue = isLoadFile ? this.duty.TwoACHex1maxDPC : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "hex1CmaxDP");
			if (this.mtb2ACHEX1CmaxDP.Enabled)
			{
				if (convertValue && mTBvalue != "")
				{
					this.mtb2ACHEX1CmaxDP.Text = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mTBvalue), PressureDropUnit), this.lbl2ACHEX1HmaxDPUnit.Text).ToString(FormUnits.FormatPressure);
				}
				else
				{
					this.mtb2ACHEX1CmaxDP.Text = mTBvalue;
				}
			}
			mTBvalue = isLoadFile ? this.duty.TwoACHex2maxDPH : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "hex2HmaxDP");
			if (this.mtb2ACHEX2HmaxDP.Enabled)
			{
				if (convertValue && mTBvalue != "")
				{
					this.mtb2ACHEX2HmaxDP.Text = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mTBvalue), PressureDropUnit), this.lbl2ACHEX1HmaxDPUnit.Text).ToString(FormUnits.FormatPressure);
				}
				else
				{
					this.mtb2ACHEX2HmaxDP.Text = mTBvalue;
				}
			}
			mTBvalue = isLoadFile ? this.duty.TwoACHex2maxDPC : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "hex2CmaxDP");
			if (this.mtb2ACHEX2CmaxDP.Enabled)
			{
				if (convertValue && mTBvalue != "")
				{
					this.mtb2ACHEX2CmaxDP.Text = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mTBvalue), PressureDropUnit), this.lbl2ACHEX1HmaxDPUnit.Text).ToString(FormUnits.FormatPressure);
				}
				else
				{
					this.mtb2ACHEX2CmaxDP.Text = mTBvalue;
				}
			}

			// The margin flag follows the same rule as the pressure drop flag: "1" checks,
			// anything else clears.
			checkedValue = isLoadFile ? this.duty.is2ACeachMargin : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "isSeparatedMargin");
			if (checkedValue == "1")
			{
				this.checkBox2ACeachMargin.Checked = true;
			}
			else
			{
				this.checkBox2ACeachMargin.Checked = false;
			}
			mTBvalue = isLoadFile ? this.duty.TwoACeachMargin1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "hex1SepMargin");
			if (this.mtb2ACeachMargin1.Enabled)
			{
				this.mtb2ACeachMargin1.Text = mTBvalue;
			}
			mTBvalue = isLoadFile ? this.duty.TwoACeachMargin2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "hex2SepMargin");
			if (this.mtb2ACeachMargin2.Enabled)
			{
				this.mtb2ACeachMargin2.Text = mTBvalue;
			}

			// Temperatures are written whether or not the box is enabled, converted through base
			// units when the units system changed.
			mTBvalue = isLoadFile ? this.duty.TwoACCenterHeatingTin : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "centTin");
			if (convertValue && mTBvalue != "")
			{
				this.mtb2ACCenterHeatingTin.Text = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mTBvalue), TempUnit), this.lbl2ACCenterHeatingTinUnit.Text).ToString(FormUnits.FormatTemp);
			}
			else
			{
				this.mtb2ACCenterHeatingTin.Text = mTBvalue;
			}
			// This stored value is a flow mode flag, not a flow rate. A saved 0 gives
			// `tmp_MassFlowID` 1, so mass flow; any other integer, such as 1, gives 0, so
			// volumetric.
			mTBvalue = isLoadFile ? this.duty.TwoACCenterHeatingFlowRate : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "IsMassFlowRateCent");
			// Starts from the form's current mode, so an empty or unparsable saved flag means the
			// saved rate is taken to be in the current mode.
			bool isMHModeMassFlow = this.isMassFlowH;
			if (mTBvalue != "")
			{
				try
				{
					// `Convert.ToInt32` throws on text such as "abc"; the empty catch keeps the
					// default mode set above.
					int tmp_value = Convert.ToInt32(mTBvalue.Trim());
					int tmp_MassFlowID = (tmp_value != 0) ? 0 : 1;
					isMHModeMassFlow = (tmp_MassFlowID != 0) ? true : false;
				}
				catch
				{
				}
			}
			// The flow value is handled in one of three ways: the saved mode matches the current
			// mode, the modes differ and need a density, or the value is empty.
			mTBvalue = isLoadFile ? this.duty.TwoACCenterHeatingGin : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "centGin");
			if (mTBvalue != "")
			{
				// True when the saved and current modes agree, both mass or both volumetric, so
				// only unit conversion may be needed.
				if ((this.isMassFlowH && isMHModeMassFlow != false) || (!this.isMassFlowH && !isMHModeMassFlow))
				{
					if (convertValue)
					{
						if (isMHModeMassFlow)
						{
							this.mtb2ACCenterHeatingGin.Text = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mTBvalue), MassFlowRateUnit), this.lbl2ACCenterHeatingGinUnit.Text).ToString(FormUnits.FormatMassFlowRate);
						}
						else
						{
							this.mtb2ACCenterHeatingGin.Text = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mTBvalue), VolumetricFlowRateUnit), this.lbl2ACCenterHeatingGinUnit.Text).ToString(FormUnits.FormatVolumetricFlowRate);
						}
					}
					else
					{
						this.mtb2ACCenterHeatingGin.Text = mTBvalue;
					}
				}
				else
				{
					// The modes differ, so a density is needed; it is taken at the inlet
					// temperature already written into its box above, which is why temperature is
					// restored before flow.
					if (this.mtb2ACCenterHeatingTin.Text != "")
					{
						double TInValue = 0,
							CurrentValues = 0;
						TInValue = strHelp.stringConverttoDouble(this.mtb2ACCenterHeatingTin.Text);
						// Density is one over the specific volume returned by
						// `PropertiesBrine.SpecificVolume` for the hot side fluid, concentration
						// and pressure fields, which are passed by reference.
						CurrentValues = (1 / PropertiesBrine.SpecificVolume(this.fluidNameH, ref this.concH, ref TInValue, ref this.pfldH, this.lnH));
						// Saved volumetric flow, current mass flow: the base volumetric value
						// times density gives mass flow. For example 2 volume units at density
						// 1000 gives 2000 mass units before conversion to the shown unit.
						if (this.isMassFlowH && !isMHModeMassFlow)
						{
							this.mtb2ACCenterHeatingGin.Text = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mTBvalue), VolumetricFlowRateUnit) * CurrentValues, this.lbl2ACCenterHeatingGinUnit.Text).ToString(FormUnits.FormatMassFlowRate);
						}
						else
						{
							// Saved mass flow, current volumetric flow: the base mass value
							// divided by density gives volumetric flow, formatted with the
							// volumetric format.
							this.mtb2ACCenterHeatingGin.Text = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mTBvalue), MassFlowRateUnit) / CurrentValues, this.lbl2ACCenterHeatingGinUnit.Text).ToString(FormUnits.FormatVolumetricFlowRate);
						}
					}
					else
					{
						// Without an inlet temperature no density can be found, so the flow box is
						// cleared rather than left with a value in the wrong mode.
						this.mtb2ACCenterHeatingGin.Text = "";
					}
				}
			}
			else
			{
				this.mtb2ACCenterHeatingGin.Text = mTBvalue;
			}
			// The circulation side repeats the center heating steps using the cold side fields:
			// `isMassFlowC`, `fluidNameC`, `concC`, `pfldC` and `lnC`.
			mTBvalue = isLoadFile ? this.duty.TwoACCirculHWTin : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "circTin");
			if (convertValue && mTBvalue != "")
			{
				this.mtb2ACCirculHWTin.Text = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mTBvalue), TempUnit), this.lbl2ACCirculHWTinUnit.Text).ToString(FormUnits.FormatTemp);
			}
			else
			{
				this.mtb2ACCirculHWTin.Text = mTBvalue;
			}
			// Same flag rule as the center side: a saved 0 means mass flow and any other integer
			// means volumetric.
			mTBvalue = isLoadFile ? this.duty.TwoACCirculationFlowRate : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "IsMassFlowRateCirc");
			bool isMMMModeMassFlow = this.isMassFlowC;
			if (mTBvalue != "")
			{
				try
				{
					int tmp_value = Convert.ToInt32(mTBvalue.Trim());
					int tmp_MassFlowID = (tmp_value != 0) ? 0 : 1;
					isMMMModeMassFlow = (tmp_MassFlowID != 0) ? true : false;
				}
				catch
				{
				}
			}
			mTBvalue = isLoadFile ? this.duty.TwoACCirculHWGin : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 4, "circGin");
			if (mTBvalue != "")
			{
				// Modes agree: convert units only if the units system changed, otherwise copy the
				// text.
				if ((this.isMassFlowC && isMMMModeMassFlow != false) || (!this.isMassFlowC && !isMMMModeMassFlow))
				{
					if (convertValue)
					{
						if (isMMMModeMassFlow)
						{
							this.mtb2ACCirculHWGin.Text = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mTBvalue), MassFlowRateUnit), this.lbl2ACCirculHWGinUnit.Text).ToString(FormUnits.FormatMassFlowRate);
						}
						else
						{
							this.mtb2ACCirculHWGin.Text = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mTBvalue), VolumetricFlowRateUnit), this.lbl2ACCirculHWGinUnit.Text).ToString(FormUnits.FormatVolumetricFlowRate);
						}
					}
					else
					{
						this.mtb2ACCirculHWGin.Text = mTBvalue;
					}
				}
				else
				{
					// Modes differ: the density comes from the circulation inlet temperature
					// restored just above; the box is cleared when that temperature is empty.
					if (this.mtb2ACCirculHWTin.Text != "")
					{
						double TInValue = 0,
							CurrentValues = 0;
						TInValue = strHelp.stringConverttoDouble(this.mtb2ACCirculHWTin.Text);
						CurrentValues = (1 / PropertiesBrine.SpecificVolume(this.fluidNameC, ref this.concC, ref TInValue, ref this.pfldC, this.lnC));
						if (this.isMassFlowC && !isMMMModeMassFlow)
						{
							this.mtb2ACCirculHWGin.Text = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mTBvalue), VolumetricFlowRateUnit) * CurrentValues, this.lbl2ACCirculHWGinUnit.Text).ToString(FormUnits.FormatMassFlowRate);
						}
						else
						{
							this.mtb2ACCirculHWGin.Text = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mTBvalue), MassFlowRateUnit) / CurrentValues, this.lbl2ACCirculHWGinUnit.Text).ToString(FormUnits.FormatVolumetricFlowRate);
						}
					}
					else
					{
						this.mtb2ACCirculHWGin.Text = "";
					}
				}
			}
			else
			{
				this.mtb2ACCirculHWGin.Text = mTBvalue;
			}
			// These two calls run after all the boxes are filled, so they read the restored text.
			this.Get2ACCenterHeatingValue();
			this.Get2ACCircValue();
		}
		/// <summary>
		/// Initial Options tab : display default values.
		/// </summary>
		/// <param name="isLoadFile">Load file indicator</param>
		protected virtual void ShowDefaultInOptions(bool isLoadFile)
		{
			// Fixed option items are prepared first, and only then are the saved values written
			// onto them.
			this.UpdateInitialOptionalFixeditems(isLoadFile);

			// Fouling factors are stored as one string separated by ';'. For example "a;b" fills
			// the first box with "a" and the second with "b".
			string foulingValues = (isLoadFile ? this.duty.Fouling : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 2, "Fouling"));
			string[] fouling = foulingValues.Split(';');
			// `Split` returns at least one element, so an empty saved string gives "" for the
			// first box, and a string without ';' also clears the second box.
			this.mtbFoulingFactor.Text = (fouling.Count() > 0) ? fouling[0] : "";
			this.mtbFoulingFactor2.Text = (fouling.Count() > 1) ? fouling[1] : "";

			// "0" selects co-current and any other non-empty value selects counter-current; an
			// empty value leaves the radio buttons untouched.
			string savedCocurrentValue = (isLoadFile ? this.duty.IsCocurrent : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 2, "IsCocurrent"));
			if (savedCocurrentValue != "")
			{
				if (savedCocurrentValue == "0")
				{
					this.rdbCoCurrent.Checked = true;
				}
				else
				{
					this.rdbCounter.Checked = true;
				}
			}
			// Height and width limits are read only when the flag is "1"; otherwise the limit
			// boxes keep their previous text.
			string is_size_limitation = (isLoadFile ? this.duty.isSizeLimitation : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 2, "isSizeLimitation"));
			if (is_size_limitation != "")
			{
				if (is_size_limitation == "1")
				{
					this.checkBoxSizeLimitation.Checked = true;
					string limitationHeight = (isLoadFile ? this.duty.heightLimitation : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 2, "heightLimitation"));
					this.mtbLimitHeight.Text = limitationHeight;
					string widthHeight = (isLoadFile ? this.duty.widthLimitation : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 2, "widthLimitation"));
					this.mtbLimitWidth.Text = widthHeight;
				}
				else
				{
					this.checkBoxSizeLimitation.Checked = false;
				}
			}
			// Maximum port velocity is written even when empty, so an empty saved value clears the
			// box.
			string maxPortVel = (isLoadFile ? this.duty.MaxPortVelocity : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 2, "MaxPortVelocity"));
			this.mtbMaxPortVel.Text = maxPortVel;
		}

		/// <summary>
		/// Initial Step 1 - Thermal Duty Operations : display default values.
		/// </summary>
		/// <param name="isLoadFile">Load file indicator</param>
		private void ShowDefaultInDutyMode(bool isLoadFile)
		{
			// Section 1 holds the thermal duty step values, including mode, language and unit.
			string savedMode = (isLoadFile ? this.duty.Mode : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "Mode"));
			// An empty mode falls back to Design. A non-numeric value, or a number matching none
			// of the three modes, leaves every radio button as it was.
			if (savedMode != "")
			{
				int intsavedMode = 0;
				if (int.TryParse(savedMode, out intsavedMode))
				{
					switch ((CalculationLibrary.CalculationMode)intsavedMode)
					{
						case CalculationLibrary.CalculationMode.DesignMode:
							this.rdbDesign.Checked = true;
							break;
						case CalculationLibrary.CalculationMode.PerformanceMode:
							this.rdbPerformance.Checked = true;
							break;
						case CalculationLibrary.CalculationMode.RatingMode:
							this.rdbRating.Checked = true;
							break;
						default:
							break;
					}
				}
			}
			else
			{
				this.rdbDesign.Checked = true;
			}
		}
		/// <summary>
		/// Initial Config tab - Not concerned groupbox : display default values
		/// </summary>
		/// <param name="isLoadFile">Load file indicator</param>
		private void ShowDefaultInConfigSt(bool isLoadFile)
		{
			// The box is changed only by a saved "1" or another non-empty value; with no saved
			// value it keeps its current state.
			string isStandard = (isLoadFile ? this.duty.isStandard : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "isStandard"));
			if (isStandard != "")
			{
				this.checkBoxStandardPN.Checked = (isStandard == "1");
			}
			// `isStandardCalc` is copied from the checkbox after restoring it, because the price
			// query below takes it as an argument.
			this.isStandardCalc = this.checkBoxStandardPN.Checked;

			// `concernPrice` is the inverse of `query_DEN.hasOnePriceSeries`, so it is true when
			// that query returns false for this standard flag, application, exchanger type, plant
			// and concept.
			this.concernPrice = query_DEN.hasOnePriceSeries(this.isStandardCalc, this.appID, this.HeatExchangerType, this.plantName, this.deConcept) ? false : true;
		}
		/// <summary>
		/// Initial Config tab - Mixed configuration module : display default values
		/// </summary>
		/// <param name="isLoadFile">Load file indicator</param>
		private void ShowDefaultInConfigMixed(bool isLoadFile)
		{
			// Same pattern as the standard flag: an empty value keeps the checkbox, and the field
			// `isAllowMixedChannel` then mirrors the checkbox.
			var isMixedAllowed = (isLoadFile ? this.duty.isMixedAllowed : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "isMixedAllowed"));
			if (isMixedAllowed != "")
			{
				this.checkBoxMixedAllowed.Checked = (isMixedAllowed == "1");
			}
			this.isAllowMixedChannel = this.checkBoxMixedAllowed.Checked;
		}
		/// <summary>
		/// Initial Config tab - Language configuration module : display default values
		/// </summary>
		private void ShowDefaultLanguage(bool isLoadFile)
		{
			// The parent form must be a `FormMain`; the casts below depend on that.
			string savedLanguage = (isLoadFile ? this.duty.Language : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "Language"));

			if (savedLanguage != "")
			{
				// The saved language value is mapped to a menu label, and the main form is updated
				// only when that label differs, which avoids refreshing both UIs when the language
				// is already active.
				string languageLabel = GetLanguageLabelFromSaved(savedLanguage);
				if (((FormMain)this.ParentForm).LanguageLabel != languageLabel)
				{
					((FormMain)this.ParentForm).LanguageLabel = languageLabel;
					((FormMain)this.ParentForm).UpdataFormMainUILanguage();
					((FormMain)this.ParentForm).UpdataFormHeatExchangerUILanguage();
				}
			}
		}
		/// <summary>
		/// Initial Config tab - Main config radiobutton module : display default values
		/// </summary>
		/// <param name="isLoadFile">Load file indicator</param>
		private void ShowDefaultConfigMainrdb(bool isLoadFile)
		{
			// "1" chooses 2AC and "2" chooses simple 2AC, but only when that radio button is
			// enabled; otherwise nothing is checked. Any other value, including empty, chooses the
			// normal calculation.
			string savedConfig = (isLoadFile ? this.duty.isNormalor2AC : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "isNormalor2AC"));
			switch (savedConfig)
			{
				case "1":
					if (this.rdbConfig2AC.Enabled)
					{
						this.rdbConfig2AC.Checked = true;
					}
					break;
				case "2":
					if (this.rdbConfig2ACSimple.Enabled)
					{
						this.rdbConfig2ACSimple.Checked = true;
					}
					break;
				default:
					this.rdbConfigNormalCalc.Checked = true;
					break;
			}

			// The one-exchanger option is checked only for "1" while the 2AC group is visible and
			// the box is enabled; any other non-empty value clears it, and an empty one leaves it
			// alone.
			string savedValue = (isLoadFile ? this.duty.One2passHEX : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "One2passHEX"));
			if (savedValue != "")
			{
				if ((savedValue == "1") && this.gbConfig2AC.Visible && this.checkBoxConfig2AC1HEX.Enabled)
				{
					this.checkBoxConfig2AC1HEX.Checked = true;
				}
				else
				{
					this.checkBoxConfig2AC1HEX.Checked = false;
				}
			}
			// This option tests only group visibility, not whether the checkbox is enabled.
			savedValue = (isLoadFile ? this.duty.Separated1passHex : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "Separated1passHex"));
			if (savedValue != "")
			{
				if ((savedValue == "1") && this.gbConfig2AC.Visible)
				{
					this.checkBoxConfig2AC2HEX.Checked = true;
				}
				else
				{
					this.checkBoxConfig2AC2HEX.Checked = false;
				}
			}
			// Runs after both checkboxes are restored so that the follow-up logic sees the final
			// state.
			this.SetConfigMainrdbChecked();
		}
		/// <summary>
		/// Initial Config tab - Sub config radiobutton module : display default values
		/// </summary>
		/// <param name="isLoadFile">Load file indicator</param>
		private void ShowDefaultConfigSubrdb(bool isLoadFile)
		{
			// Saved channel type "1" is asymmetric, "2" is mixed, and "0" or any other value is
			// standard. Each is applied only if its radio button is enabled, so a disabled choice
			// leaves the selection unchanged.
			string savedConfig = (isLoadFile ? this.duty.CalcChType : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "CalcChType"));
			switch (savedConfig)
			{
				case "1":
					if (this.rdbConfigAsyChType.Enabled)
					{
						this.rdbConfigAsyChType.Checked = true;
					}
					break;
				case "2":
					if (this.rdbConfigMixedChType.Enabled)
					{
						this.rdbConfigMixedChType.Checked = true;
					}
					break;
				case "0":
				default:
					if (this.rdbConfigStChType.Enabled)
					{
						this.rdbConfigStChType.Checked = true;
					}
					break;
			}
			// The three follow-up calls run in this order after the sub radio button is set,
			// updating the items that depend on both the main and the sub choices.
			this.SetConfigSubrdbChecked();
			this.SetItemswithMainrdbChecked();
			this.UpdateafterSubrdbCheckedChange();
		}
		/// <summary>
		/// Initial unit : display default unit, and convert.
		/// </summary>
		/// <param name="isLoadFile">Load file indicator</param>
		private void ShowDefaultUnit(bool isLoadFile)
		{
			// Empty falls back to the current system, so the reset below keeps the same system and
			// still runs `ConvertUnits` and the label update.
			string savedUnit = (isLoadFile ? this.duty.Unit : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "Unit"));
			if (savedUnit == string.Empty)
			{
				savedUnit = ((int)FormUnits.CurrentUnitsSystem).ToString();
			}
			int saveUnitTag = 0;
			if (int.TryParse(savedUnit, out saveUnitTag))
			{
				var newUnit = (UnitsSystem)saveUnitTag;
				// The units system is changed first and `ConvertUnits` runs after it, so the
				// form's values are converted to the system just set.
				FormUnits.SetUnitsSystem(newUnit, newUnit == UnitsSystem.SI);
				this.ConvertUnits();
				// The unit label copies the text of the matching menu item on the main form; a
				// value outside the listed systems leaves the label empty.
				string unitlbl = "";
				switch (newUnit)
				{
					case UnitsSystem.British:
						unitlbl = ((FormMain)this.ParentForm).ToolStripMenuItemUnitsB.Text;
						break;
					case UnitsSystem.Metric:
						unitlbl = ((FormMain)this.ParentForm).ToolStripMenuItemUnitsMetric.Text;
						break;
					case UnitsSystem.SI:
						unitlbl = ((FormMain)this.ParentForm).ToolStripMenuItemUnitsSI.Text;
						break;
					case UnitsSystem.US:
						unitlbl = ((FormMain)this.ParentForm).ToolStripMenuItemUnitsUS.Text;
						break;
					case UnitsSystem.UDefined:
						unitlbl = ((FormMain)this.ParentForm).userDefinedToolStripMenuItem.Text;
						break;
				}
				((FormMain)this.ParentForm).UnitLabel = unitlbl;
			}
		}

		/// <summary>
		/// Initial Step 1 - Thermal Duty : display default value.
		/// </summary>
		/// <param name="isLoadFile">Load file indicator</param>
		protected virtual void ShowDefaultInDuty(bool isLoadFile)
		{
			// The inputs tab is prepared before any value is written, so restored values are not
			// overwritten by that setup.
			this.UpdateInitialFormInputsTab(isLoadFile);

			// Phases are saved as resource keys and translated with `resHeat` into the current
			// language before being shown, so saved files do not depend on the interface language.
			string savedPhase = (isLoadFile ? this.duty.Phase1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "Phase1"));
			if (savedPhase != "")
			{
				savedPhase = resHeat.GetString(savedPhase, Language.CurrentLanguageSystem);
				this.cbPhase1.Text = savedPhase;
			}
			savedPhase = (isLoadFile ? this.duty.Phase2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "Phase2"));
			if (savedPhase != "")
			{
				savedPhase = resHeat.GetString(savedPhase, Language.CurrentLanguageSystem);
				this.cbPhase2.Text = savedPhase;
			}

			// From here on every non-empty saved value is copied as text into its box without unit
			// conversion; empty values leave the box unchanged.
			string savedvalue = (isLoadFile ? this.duty.Pressure1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "Pressure1"));
			if (savedvalue != "")
			{
				this.mtbGasPressure1.Text = savedvalue;
			}
			savedvalue = (isLoadFile ? this.duty.Pressure2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "Pressure2"));
			if (savedvalue != "")
			{
				this.mtbGasPressure2.Text = savedvalue;
			}

			savedvalue = (isLoadFile ? this.duty.Concentration1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "Concentration1"));
			if (savedvalue != "")
			{
				this.mtbConcentration1.Text = savedvalue;
			}
			savedvalue = (isLoadFile ? this.duty.Concentration2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "Concentration2"));
			if (savedvalue != "")
			{
				this.mtbConcentration2.Text = savedvalue;
			}

			string savedLoad = (isLoadFile ? this.duty.Load : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "Load"));
			if (savedLoad != "")
			{
				this.mtbLoad.Text = savedLoad;
			}
			string savedMargin = (isLoadFile ? this.duty.Margin : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "Margin"));
			if (savedMargin != "")
			{
				this.mtbMargin.Text = savedMargin;
			}

			string savedTemp = (isLoadFile ? this.duty.InletTemp1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "InletTemp1"));
			if (savedTemp != "")
			{
				this.mtbInletTemp1.Text = savedTemp;
			}
			savedTemp = (isLoadFile ? this.duty.InletTemp2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "InletTemp2"));
			if (savedTemp != "")
			{
				this.mtbInletTemp2.Text = savedTemp;
			}
			savedTemp = (isLoadFile ? this.duty.OutletTemp1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "OutletTemp1"));
			if (savedTemp != "")
			{
				this.mtbOutletTemp1.Text = savedTemp;
			}
			savedTemp = (isLoadFile ? this.duty.OutletTemp2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "OutletTemp2"));
			if (savedTemp != "")
			{
				this.mtbOutletTemp2.Text = savedTemp;
			}

			string savedFlowRate = (isLoadFile ? this.duty.FlowRate1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "FlowRate1"));
			if (savedFlowRate != "")
			{
				this.mtbFlowSide1.Text = savedFlowRate;
			}
			savedFlowRate = (isLoadFile ? this.duty.FlowRate2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "FlowRate2"));
			if (savedFlowRate != "")
			{
				this.mtbFlowSide2.Text = savedFlowRate;
			}

			string savedPressDrop = (isLoadFile ? this.duty.MaxDP1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "MaxDP1"));
			if (savedPressDrop != "")
			{
				this.mtbPressDrop1.Text = savedPressDrop;
			}
			savedPressDrop = (isLoadFile ? this.duty.MaxDP2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "MaxDP2"));
			if (savedPressDrop != "")
			{
				this.mtbPressDrop2.Text = savedPressDrop;
			}

			// Plate numbers are written to the combo box text, so a value not in the list is still
			// shown.
			string savedPlate = (isLoadFile ? this.duty.PlateNumber : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "PlateNumber"));
			if (savedPlate != "")
			{
				this.cbPlateNumber.Text = savedPlate;
			}
			savedPlate = (isLoadFile ? this.duty.PlateNumber2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "PlateNumber2"));
			if (savedPlate != "")
			{
				this.cbPlateNumber2.Text = savedPlate;
			}
			savedFlowRate = (isLoadFile ? this.duty.FlowRateAC : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "FlowRateAC"));
			if (savedFlowRate != "")
			{
				this.mtbFlowRateAC.Text = savedFlowRate;
			}
			savedPressDrop = (isLoadFile ? this.duty.MaxDPAC : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 1, "MaxDPAC"));
			if (savedPressDrop != "")
			{
				this.mtbMaxPressDropAC.Text = savedPressDrop;
			}
			// Called last, after both sides' temperatures are restored, because it works from
			// those values.
			this.isSide1Hotter();
		}
		/// <summary>
		/// Initial Config tab - main and sub configuration radiobutton module : display default value.
		/// </summary>
		/// <param name="isLoadFile">Load file indicator</param>
		protected virtual void ShowDefaultConfigHexinfo(bool isLoadFile)
		{
			// Section 3 keys name the exchanger (HEX1, HEX2), the side and the channel slot; a
			// count or type is written only when its control is enabled and the saved value is
			// non-empty.
			string savedhexinfo = (isLoadFile ? this.duty.HEX1Side1Ch1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX1Side1Ch1"));
			if (this.mtbConfigHEX1Side1Ch1.Enabled && savedhexinfo != "")
			{
				this.mtbConfigHEX1Side1Ch1.Text = savedhexinfo;
			}
			// Types are saved with the literal "Auto", while the combo boxes show the localized
			// label, so a saved "Auto" is translated before matching.
			string autoLabel = resHeat.GetString("Auto");
			string sltChanneltype = (isLoadFile ? this.duty.HEX1Side1Type1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX1Side1Type1"));
			if (this.cbConfigHEX1Side1Type1.Enabled && sltChanneltype != "")
			{
				if (sltChanneltype == "Auto")
				{
					sltChanneltype = autoLabel;
				}
				// The type is selected only when it appears in the `cbConfigHEX1Side1Type1` item
				// list, so a name not found there is ignored.
				if (this.cbConfigHEX1Side1Type1.Items.Contains(sltChanneltype))
				{
					this.cbConfigHEX1Side1Type1.SelectedItem = sltChanneltype;
				}
			}
			savedhexinfo = (isLoadFile ? this.duty.HEX1Side1Ch2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX1Side1Ch2"));
			if (this.mtbConfigHEX1Side1Ch2.Enabled && savedhexinfo != "")
			{
				this.mtbConfigHEX1Side1Ch2.Text = savedhexinfo;
			}
			sltChanneltype = (isLoadFile ? this.duty.HEX1Side1Type2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX1Side1Type2"));
			if (this.cbConfigHEX1Side1Type2.Enabled && sltChanneltype != "")
			{
				if (sltChanneltype == "Auto")
				{
					sltChanneltype = autoLabel;
				}
				// The item check uses the same `cbConfigHEX1Side1Type1` list, and the selection is
				// set on the side 1 slot 2 combo box.
				if (this.cbConfigHEX1Side1Type1.Items.Contains(sltChanneltype))
				{
					this.cbConfigHEX1Side1Type2.SelectedItem = sltChanneltype;
				}
			}

			savedhexinfo = (isLoadFile ? this.duty.HEX1Side2Ch1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX1Side2Ch1"));
			if (this.mtbConfigHEX1Side2Ch1.Enabled && savedhexinfo != "")
			{
				this.mtbConfigHEX1Side2Ch1.Text = savedhexinfo;
			}
			sltChanneltype = (isLoadFile ? this.duty.HEX1Side2Type1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX1Side2Type1"));
			if (this.cbConfigHEX1Side2Type1.Enabled && sltChanneltype != "")
			{
				if (sltChanneltype == "Auto")
				{
					sltChanneltype = autoLabel;
				}
				if (this.cbConfigHEX1Side1Type1.Items.Contains(sltChanneltype))
				{
					this.cbConfigHEX1Side2Type1.SelectedItem = sltChanneltype;
				}
			}
			savedhexinfo = (isLoadFile ? this.duty.HEX1Side2Ch2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX1Side2Ch2"));
			if (this.mtbConfigHEX1Side2Ch2.Enabled && savedhexinfo != "")
			{
				this.mtbConfigHEX1Side2Ch2.Text = savedhexinfo;
			}
			sltChanneltype = (isLoadFile ? this.duty.HEX1Side2Type2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX1Side2Type2"));
			if (this.cbConfigHEX1Side2Type2.Enabled && sltChanneltype != "")
			{
				if (sltChanneltype == "Auto")
				{
					sltChanneltype = autoLabel;
				}
				if (this.cbConfigHEX1Side1Type1.Items.Contains(sltChanneltype))
				{
					this.cbConfigHEX1Side2Type2.SelectedItem = sltChanneltype;
				}
			}

			// Values for the second exchanger are restored only while its group box is visible;
			// otherwise they are left unread.
			if (this.gbConfigHex2.Visible)
			{
				savedhexinfo = (isLoadFile ? this.duty.HEX2Side1Ch1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX2Side1Ch1"));
				if (this.mtbConfigHEX2Side1Ch1.Enabled && savedhexinfo != "")
				{
					this.mtbConfigHEX2Side1Ch1.Text = savedhexinfo;
				}
				sltChanneltype = (isLoadFile ? this.duty.HEX2Side1Type1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX2Side1Type1"));
				if (this.cbConfigHEX2Side1Type1.Enabled && sltChanneltype != "")
				{
					if (sltChanneltype == "Auto")
					{
						sltChanneltype = autoLabel;
					}
					// Every second exchanger type is also tested against the
					// `cbConfigHEX1Side1Type1` item list before it is selected.
					if (this.cbConfigHEX1Side1Type1.Items.Contains(sltChanneltype))
					{
						this.cbConfigHEX2Side1Type1.SelectedItem = sltChanneltype;
					}
				}
				savedhexinfo = (isLoadFile ? this.duty.HEX2Side1Ch2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX2Side1Ch2"));
				if (this.mtbConfigHEX2Side1Ch2.Enabled && savedhexinfo != "")
				{
					this.mtbConfigHEX2Side1Ch2.Text = savedhexinfo;
				}
				sltChanneltype = (isLoadFile ? this.duty.HEX2Side1Type2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX2Side1Type2"));
				if (this.cbConfigHEX2Side1Type2.Enabled && sltChanneltype != "")
				{
					if (sltChanneltype == "Auto")
					{
						sltChanneltype = autoLabel;
					}
					if (this.cbConfigHEX1Side1Type1.Items.Contains(sltChanneltype))
					{
						this.cbConfigHEX2Side1Type2.SelectedItem = sltChanneltype;
					}
				}

				savedhexinfo = (isLoadFile ? this.duty.HEX2Side2Ch1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX2Side2Ch1"));
				if (this.mtbConfigHEX2Side2Ch1.Enabled && savedhexinfo != "")
				{
					this.mtbConfigHEX2Side2Ch1.Text = savedhexinfo;
				}
				sltChanneltype = (isLoadFile ? this.duty.HEX2Side2Type1 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX2Side2Type1"));
				if (this.cbConfigHEX2Side2Type1.Enabled && sltChanneltype != "")
				{
					if (sltChanneltype == "Auto")
					{
						sltChanneltype = autoLabel;
					}
					if (this.cbConfigHEX1Side1Type1.Items.Contains(sltChanneltype))
					{
						this.cbConfigHEX2Side2Type1.SelectedItem = sltChanneltype;
					}
				}
				savedhexinfo = (isLoadFile ? this.duty.HEX2Side2Ch2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX2Side2Ch2"));
				if ((this.mtbConfigHEX2Side2Ch2.Enabled) && savedhexinfo != "")
				{
					this.mtbConfigHEX2Side2Ch2.Text = savedhexinfo;
				}
				sltChanneltype = (isLoadFile ? this.duty.HEX2Side2Type2 : save_Inputs.getInputsValue(this.AppType, this.HeatExchangerType, 3, "HEX2Side2Type2"));
				if (this.cbConfigHEX2Side2Type2.Enabled && sltChanneltype != "")
				{
					if (sltChanneltype == "Auto")
					{
						sltChanneltype = autoLabel;
					}
					if (this.cbConfigHEX1Side1Type1.Items.Contains(sltChanneltype))
					{
						this.cbConfigHEX2Side2Type2.SelectedItem = sltChanneltype;
					}
				}
			}
		}
		#endregion
	}
}
