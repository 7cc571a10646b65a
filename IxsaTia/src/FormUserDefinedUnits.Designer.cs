using System;
using System.Windows.Forms;

namespace IxsaTia
{
    public partial class FormUserDefinedUnits
    {
        FormUnits query_Units = new FormUnits();
        private FormMain formUnits;

        public FormUserDefinedUnits(FormMain unitsFrom)
        {
            this.formUnits = unitsFrom;
            InitializeComponent();
        }

        /// <summary>
        /// Form load - Fill the combo box with siunits
        /// </summary>
        private void FormUserDefinedUnits_Load(object sender, EventArgs e)
        {
            UpdataFormUserDefinedUnitsUILanguage();

            string[] siUnities;
            System.Collections.Generic.List<string> siList = new System.Collections.Generic.List<string>();

            //Area
            cbArea.Items.Clear();
            siUnities = new string[7] { "m^2", "dm^2", "cm^2", "mm^2", "km^2", "ft^2", "in^2" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbArea, siList);
            cbArea.Text = query_Units.getUnitsName("Area");
            siList.Clear();

            //Cp
            cbCp.Items.Clear();
            siUnities = new string[4] { "J/kg-K", "kJ/kg-K", "Btu/lb-R", "kcal/kg-K" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbCp, siList);
            cbCp.Text = query_Units.getUnitsName("SpecificHeatCapacity");
            siList.Clear();

            //Density
            cbDensity.Items.Clear();
            siUnities = new string[5] { "kg/m^3", "g/cm^3", "lb/ft^3", "lb/in^3", "kgf-s^2/m^3" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbDensity, siList);
            cbDensity.Text = query_Units.getUnitsName("Density");
            siList.Clear();

            //Fouling
            cbFouling.Items.Clear();
            siUnities = new string[5] { "m^2-K/W", "m^2-K/kW", "ft^2-h-R/Btu", "m^2-h-K/Mcal", "m^2-h-K/kcal" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbFouling, siList);
            cbFouling.Text = query_Units.getUnitsName("Foul");
            siList.Clear();

            //HeatFlux
            cbHeatFlux.Items.Clear();
            siUnities = new string[5] { "W/m^2", "kW/m^2", "Btu/ft^2-h", "kcal/m^2-h", "Mcal/m^2-h" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbHeatFlux, siList);
            cbHeatFlux.Text = query_Units.getUnitsName("HeatFlux");
            siList.Clear();

            //HTC
            cbHTC.Items.Clear();
            siUnities = new string[4] { "W/m^2-K", "Btu/ft^2-h-R", "kcal/m^2-h-K", "Mcal/m^2-h-K" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbHTC, siList);
            cbHTC.Text = query_Units.getUnitsName("HTC");
            siList.Clear();

            //Length
            cbLength.Items.Clear();
            siUnities = new string[7] { "m", "dm", "cm", "mm", "km", "in", "ft" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbLength, siList);
            cbLength.Text = query_Units.getUnitsName("Lengthmm");
            siList.Clear();

            //Load
            cbLoad.Items.Clear();
            siUnities = new string[6] { "W", "kW", "Btu/h", "kcal/h", "Mcal/h", "cal/s" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbLoad, siList);
            cbLoad.Text = query_Units.getUnitsName("Load");
            siList.Clear();

            //Mass Flowrate
            cbMassFlowRate.Items.Clear();
            siUnities = new string[9] { "kg/s", "kg/h", "kg/min", "g/s", "g/min", "g/h", "lb/s", "lb/min", "lb/h" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbMassFlowRate, siList);
            cbMassFlowRate.Text = query_Units.getUnitsName("MassFlowRate");
            siList.Clear();

            //Pressure
            cbPressure.Items.Clear();
            siUnities = new string[10] { "kPa", "Pa", "MPa", "bar", "Psi", "mwc", "atm", "mmHg", "inHg", "N/m^2" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbPressure, siList);
            cbPressure.Text = query_Units.getUnitsName("Pressure");
            siList.Clear();

            cbPressureDrop.Items.Clear();
            siUnities = new string[10] { "kPa", "Pa", "MPa", "bar", "Psi", "mwc", "atm", "mmHg", "inHg", "N/m^2" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbPressureDrop, siList);
            cbPressureDrop.Text = query_Units.getUnitsName("PressureDrop");
            siList.Clear();


            //SpecificEnergy
            cbSpecificEnergy.Items.Clear();
            siUnities = new string[4] { "J/kg", "kJ/kg", "Btu/lb", "kcal/kg" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbSpecificEnergy, siList);
            cbSpecificEnergy.Text = query_Units.getUnitsName("SpecificEnergy");
            siList.Clear();

            //Temp
            cbTemperature.Items.Clear();
            siUnities = new string[2] { "°C", "°F" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbTemperature, siList);
            cbTemperature.Text = query_Units.getUnitsName("Temp");
            siList.Clear();

            //TempDiff
            cbTempDiff.Items.Clear();
            siUnities = new string[2] { "K", "R" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbTempDiff, siList);
            cbTempDiff.Text = query_Units.getUnitsName("TempDiff");
            siList.Clear();

            //Thermal Conductivity
            cbThermalCond.Items.Clear();
            siUnities = new string[5] { "W/m-K", "kW/m-K", "Btu/ft-h-R", "kcal/m-h-K", "cal/cm-s-K" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbThermalCond, siList);
            cbThermalCond.Text = query_Units.getUnitsName("ThermalConductivity");
            siList.Clear();

            //Velocity
            cbVelocity.Items.Clear();
            siUnities = new string[5] { "m/s", "m/h", "m/min", "ft/s", "ft/h" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbVelocity, siList);
            cbVelocity.Text = query_Units.getUnitsName("Velocity");
            siList.Clear();

            //Viscosity
            cbViscosity.Items.Clear();
            siUnities = new string[7] { "uPa-s", "mPa-s", "Pa-s", "N-s/m^2", "kgf-s/m^2", "lbf-s/ft^2", "lbf-h/ft^2" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbViscosity, siList);
            cbViscosity.Text = query_Units.getUnitsName("Viscosity");

            siList.Clear();

            //VolFlowRate
            cbVolFlowRate.Items.Clear();
            siUnities = new string[7] { "m^3/s", "m^3/min", "m^3/h", "L/min", "L/h", "L/s", "Ugpm" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbVolFlowRate, siList);
            cbVolFlowRate.Text = query_Units.getUnitsName("VolumetricFlowRate");
            siList.Clear();

            //Volume
            cbVolume.Items.Clear();
            siUnities = new string[10] { "m^3",  "dm^3", "cm^3", "mm^3", "km^3" ,"L", "ft^3", "in^3", "USgal", "UKgal"};
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbVolume, siList);
            cbVolume.Text = query_Units.getUnitsName("Volume");
            siList.Clear();

            //Weight
            cbWeight.Items.Clear();
            siUnities = new string[3] { "g", "kg", "lb" };
            foreach (string dimension in siUnities)
            {
                siList.Add(dimension);
            }
            AddComboBoxList(this.cbWeight, siList);
            cbWeight.Text = query_Units.getUnitsName("Weight");
            siList.Clear();
        }

        private void UpdataFormUserDefinedUnitsUILanguage()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserDefinedUnits));
            resources.ApplyResources(this, this.Name);
            resources.ApplyResources(this.lbArea, this.lbArea.Name);
            resources.ApplyResources(this.lbLength, this.lbLength.Name);
            resources.ApplyResources(this.lbDensity, this.lbDensity.Name);
            resources.ApplyResources(this.lbSpecificEnergy, this.lbSpecificEnergy.Name);
            resources.ApplyResources(this.lbFouling, this.lbFouling.Name);
            resources.ApplyResources(this.lbHeatFlux, this.lbHeatFlux.Name);
            resources.ApplyResources(this.lbHTC, this.lbHTC.Name);
            resources.ApplyResources(this.lbLoad, this.lbLoad.Name);
            resources.ApplyResources(this.lbMassFlowRate, this.lbMassFlowRate.Name);
            resources.ApplyResources(this.lbPressure, this.lbPressure.Name);
            resources.ApplyResources(this.lbCp, this.lbCp.Name);
            resources.ApplyResources(this.lbTemperature, this.lbTemperature.Name);
            resources.ApplyResources(this.lbTempDiff, this.lbTempDiff.Name);
            resources.ApplyResources(this.lbThermalCond, this.lbThermalCond.Name);
            resources.ApplyResources(this.lbVelocity, this.lbVelocity.Name);
            resources.ApplyResources(this.lbViscocity, this.lbViscocity.Name);
            resources.ApplyResources(this.lbVolFlowRate, this.lbVolFlowRate.Name);
            resources.ApplyResources(this.lbVolume, this.lbVolume.Name);
            resources.ApplyResources(this.lbWeight, this.lbWeight.Name);
            resources.ApplyResources(this.btnCancel, this.btnCancel.Name);
            resources.ApplyResources(this.btnClose, this.btnClose.Name);
            resources.ApplyResources(this.btnSet, this.btnSet.Name);
            resources.ApplyResources(this.lblPressureDrop, this.lblPressureDrop.Name);
            

        }

        /// <summary>
        /// Set user define value
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLanguage));
            bool allSet = true;

            allSet = query_Units.setUnitsValue("Area", cbArea.Text);
            allSet = query_Units.setUnitsValue("Density", cbDensity.Text);
            allSet = query_Units.setUnitsValue("SpecificEnergy", cbSpecificEnergy.Text);
            allSet = query_Units.setUnitsValue("Foul", cbFouling.Text);
            allSet = query_Units.setUnitsValue("HeatFlux", cbHeatFlux.Text);
            allSet = query_Units.setUnitsValue("HTC", cbHTC.Text);
            allSet = query_Units.setUnitsValue("Lengthmm", cbLength.Text);
            allSet = query_Units.setUnitsValue("Length", cbLength.Text);
            allSet = query_Units.setUnitsValue("Load", cbLoad.Text);
            allSet = query_Units.setUnitsValue("MassFlowRate", cbMassFlowRate.Text);
            allSet = query_Units.setUnitsValue("Pressure", cbPressure.Text);
            allSet = query_Units.setUnitsValue("SpecificHeatCapacity", cbCp.Text);
            allSet = query_Units.setUnitsValue("Temp", cbTemperature.Text);
            allSet = query_Units.setUnitsValue("TempDiff", cbTempDiff.Text);
            allSet = query_Units.setUnitsValue("ThermalConductivity", cbThermalCond.Text);
            allSet = query_Units.setUnitsValue("Velocity", cbVelocity.Text);
            allSet = query_Units.setUnitsValue("Viscosity", cbViscosity.Text);
            allSet = query_Units.setUnitsValue("Volume", cbVolume.Text);
            allSet = query_Units.setUnitsValue("VolumetricFlowRate", cbVolFlowRate.Text);
            allSet = query_Units.setUnitsValue("Weight", cbWeight.Text);

            allSet = query_Units.setUnitsValue("PressureDrop", cbPressureDrop.Text);

            if (allSet)
            {
              MessageBox.Show(resources.GetString("SetsOK"), resources.GetString("UnitsOk"), MessageBoxButtons.OK);
              this.formUnits.UnitLabel = this.formUnits.userDefinedToolStripMenuItem.Text;
              FormUnits.SetUnitsSystem(UnitsSystem.UDefined,false);
              this.formUnits.ConvertFormUnits();
            }
        }

        /// <summary>
        /// Cancel Set
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Close Form
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Add Item to the ComboBox list
        /// </summary>
        private void AddComboBoxList(ComboBox BoxObject, System.Collections.Generic.List<string> strList)
        {
            for (int i = 0; i < strList.Count; i++)
            {
                BoxObject.Items.Add(strList[i]);
            }
        }

    }
}
