/*
 * Builds a modal dialog for starting a new job and reports which product button the user pressed.
 * The constructor first runs the designer setup, which creates every tab page and button and
 * attaches each button's Click to one of a few shared handlers. It then removes the tab pages
 * whose licence flag is off. Load reapplies localized resources to the pages that remain. Because
 * the handlers read the result from control captions, the values they record are localized display
 * text. OffersApplication compares a saved type against the captions of the remaining pages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq; 
using System.Collections.Generic; 

namespace IxsaTia
{
	/// <summary>
	/// Dialog that collects customer and reference text, then closes with OK as soon as a product
	/// button is pressed. Each handler fills the three Selected* properties from the clicked button
	/// and its tab page, and closing any other way leaves them unset.
	/// </summary>
	public class FormNewAppDialog : System.Windows.Forms.Form
	{
        /// <summary>
        /// Owns the image list, so Dispose releases the list through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblReference;
        private System.Windows.Forms.Label lblDorreviaRef;
        private System.Windows.Forms.Label lblCustomer;
        /// <summary>
        /// Its images come from the resource image stream, under six key names set in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ImageList SmallIconList;
        /// <summary>
        /// Starts with thirteen pages. After the constructor it holds only the licensed ones, and
        /// both Load and OffersApplication see only those.
        /// </summary>
        private System.Windows.Forms.TabControl tabApp;
        private System.Windows.Forms.TabPage TabPageHeatPump;
        private System.Windows.Forms.TabPage TabPageChiller;
        private System.Windows.Forms.TabPage TabPageGeneral;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnEvaporatorHeatPump;
        private System.Windows.Forms.Button btnSubcoolerHeatPump;
        private System.Windows.Forms.Button btnCondenserHeatPump;
        private System.Windows.Forms.Button btnDesuperheaterHeatPump;
        private System.Windows.Forms.Button btnSinglePhaseGeneral;
        private System.Windows.Forms.Button btnHeatRecoveryChiller;
        private System.Windows.Forms.Button btnSubcoolerChiller;
        private System.Windows.Forms.Button btnCondenserChiller;
        private System.Windows.Forms.Button btnEvaporatorChiller;
        private System.Windows.Forms.Button btnOilCoolerChiller;
        private System.Windows.Forms.Button btnCondenserGeneral;
        private System.Windows.Forms.Button btnEvaporatorGeneral;
        private System.Windows.Forms.Button btnCascadeGeneral;
        private System.Windows.Forms.Button btnEconomizerHeatPump;
        private System.Windows.Forms.Button btnEconomizerChiller;
        private TextBox mtbReference;
        private TextBox mtbCustomer;
        private TextBox mtbDorreviaRef;
        private TabPage tabPageXExternal;
        private TabPage tabPageXDorrevia;
        private Button btnXGXStandard;
        private Button btnXBXStandard;
        private Button btnXBXEurope;
        private TabPage tabPagePreReleased;
        private TabPage tabPageXOEM;
        private TabPage tabPageXRussian;
        private TabPage tabPageXTraco;
        private Button btnXOEMXB;
        private Button btnXGCXRussia;
        private Button btnTRXTraco;
        private Button btnXGXEurope;
        private Button btnXBPrereleased;
        private Button btnHeatPumpEvaporatorPrereleased;
        private Button btnChillerEvaporatorPrereleased;
        private Button btnChillerCondenserPrereleased;
        private Button btnXBXRussia;
        private Button btnXGXRussia;
        private Button btnXBXTraco;
        private TabPage tabPageXChina;
        private Button btnXGSXChina;
        private Button btnXGXChina;
        private Button btnXBXChina;
        private TabPage tabPageTau;
        private Button btnXGTau;
        private Button btnXBTau;
        private Button btnSinglePhasePrerelease;
        private Button btnTechnicalDataXDorrevia;
        private Button btnCodeInfoXDorrevia;
        private Button btnChillerEconomizerPrereleased;
        private Button btnGPLXDorrevia;
        private Button btnXGXOEM;
        private TabPage tabPageXXB;
        private Button btnXBXB;
        private Button btnXGPrereleased;
        private Button btnGServicePLXDorrevia;
        private TabPage tabPageXExtendedEx;
        private Button btnXGXExtendedEx;
        private Button btnXBXExtendedEx;
        private Button btnThermosyphon;
        private Button btnXBXGXEurope;
        /// <summary>
        /// Reads and writes the text box directly, so a value set before the dialog is shown
        /// appears as prefilled input.
        /// </summary>
        public string UserInfCustomer
        {
            get { return mtbCustomer.Text; }
            set { mtbCustomer.Text = value; }
        }

        /// <summary>
        /// After ShowDialog returns, a modal form is hidden rather than disposed, so the typed text
        /// can still be read through these pass-through properties.
        /// </summary>
        public string UserInfReference
        {
            get { return mtbReference.Text; }
            set { mtbReference.Text = value; }
        }

        public string UserInfDorreviaRef
        {
            get { return mtbDorreviaRef.Text; }
            set { mtbDorreviaRef.Text = value; }
        }

        public string ProjectName { get; set; }
        /// <summary>
        /// Null until a product button is pressed. It holds a tab caption, so its value depends on
        /// the UI culture in effect when the captions were applied.
        /// </summary>
        public string SelectedApplicationType { get; set; }
        /// <summary>
        /// Keeps the enum's default value until a handler assigns it, so callers should check
        /// DialogResult before trusting it.
        /// </summary>
        public HeatExchangerFormType SelectedHeatExchangerType { get; set; }
        public string SelectedApplicationName { get; set; }

        /// <summary>
        /// The designer setup must run before the licence filter, because the filter removes pages
        /// that InitializeComponent creates and adds.
        /// </summary>
        public FormNewAppDialog()
		{
            InitializeComponent();

            // Pairs each licence flag with its tab. The order of this list does not change the
            // displayed tab order, which comes from the order the pages are added in
            // InitializeComponent.
            List<KeyValuePair<bool, TabPage>> featureTabs = new List<KeyValuePair<bool, TabPage>>()
            {
                 new KeyValuePair<bool, TabPage>(Registration.HeatPumpEnable, TabPageHeatPump),
                 new KeyValuePair<bool, TabPage>(Registration.ChillerEnable, TabPageChiller),
                 new KeyValuePair<bool, TabPage>(Registration.GeneralEnable, TabPageGeneral),
                 new KeyValuePair<bool, TabPage>(Registration.XExternalEnable, tabPageXExternal),
                 new KeyValuePair<bool, TabPage>(Registration.XChinaEnable, tabPageXChina),
                 new KeyValuePair<bool, TabPage>(Registration.TauEnable, tabPageTau),
                 new KeyValuePair<bool, TabPage>(Registration.XOEMEnable, tabPageXOEM),
                 new KeyValuePair<bool, TabPage>(Registration.PreReleasedEnable, tabPagePreReleased),
                 new KeyValuePair<bool, TabPage>(Registration.XDorreviaEnable, tabPageXDorrevia),
                 new KeyValuePair<bool, TabPage>(Registration.XRussiaEnable, tabPageXRussian),
                 new KeyValuePair<bool, TabPage>(Registration.XLorvelioEnable, tabPageXTraco),
                 new KeyValuePair<bool, TabPage>(Registration.XXBEnable, tabPageXXB),
                 new KeyValuePair<bool, TabPage>(Registration.XExtendedExEnable, tabPageXExtendedEx)
            };

            // The loop walks featureTabs rather than tabApp.TabPages, so removing pages while
            // iterating is allowed. A false flag removes the page and makes all its buttons
            // unreachable.
            foreach(KeyValuePair<bool, TabPage> item in featureTabs.Where(item => item.Key == false))
            {
                // If every flag is false, tabApp ends up empty and no button can return OK;
                // closing the window is then the only way out.
                tabApp.TabPages.Remove(item.Value);
            }

            // Default name only, and nothing in this dialog changes it.
            ProjectName = "project 1";

        }

        /// <summary>True when a tab page the licence keeps has that caption, the application type a job is saved with.</summary>
        public bool OffersApplication(string applicationType)
        {
            // The comparison is exact and case-sensitive against localized captions. A type saved
            // under one UI culture therefore gives false under another, and so does a type whose
            // page was removed by the licence filter.
            return tabApp.TabPages.Cast<TabPage>().Any(page => page.Text == applicationType);
        }

		/// <summary>
		/// Shared by five buttons: the evaporator buttons on the General, HeatPump and Chiller
		/// pages, and the chiller and heat pump evaporator buttons on the pre-released page.
		/// </summary>
		private void btnEvaporator_Click(object sender, System.EventArgs e)
		{
			// For a modal form, setting DialogResult to anything but None already ends ShowDialog
			// once this handler returns. Close below ends it with the same OK result.
			DialogResult = DialogResult.OK;
			// Parent.Text is the caption of the tab page holding the button, so the application
			// group is the localized tab text. This relies on each button sitting directly on its
			// TabPage.
			SelectedApplicationType = ((Button)sender).Parent.Text;
			SelectedApplicationName = ((Button)sender).Text;
			SelectedHeatExchangerType = HeatExchangerFormType.Evaporator;
			Close();
		}

		/// <summary>
		/// Shared by the economizer buttons on the HeatPump and Chiller pages and by the chiller
		/// economizer button on the pre-released page.
		/// </summary>
		private void btnEconomizer_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			SelectedApplicationType = ((Button)sender).Parent.Text;
			SelectedApplicationName = ((Button)sender).Text;
			SelectedHeatExchangerType = HeatExchangerFormType.Economizer;
			Close();
		}

		/// <summary>
		/// Shared by the condenser buttons on the General, HeatPump and Chiller pages and by the
		/// chiller condenser button on the pre-released page.
		/// </summary>
		private void btnCondenser_Click(object sender, System.EventArgs e)
		{
            // Only the condenser path clears this flag before closing.
            FormMain.isTransfer = false;
            DialogResult = DialogResult.OK;
			SelectedApplicationType = ((Button)sender).Parent.Text;
			SelectedApplicationName = ((Button)sender).Text;
			SelectedHeatExchangerType = HeatExchangerFormType.Condenser;
			Close();
		}

		/// <summary>
		/// Used by the single-phase buttons on the General page and the pre-released page.
		/// </summary>
		private void btnSinglePhase_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			SelectedApplicationType = ((Button)sender).Parent.Text;
			SelectedApplicationName = ((Button)sender).Text;
			SelectedHeatExchangerType = HeatExchangerFormType.SinglePhase;
			Close();
		}

		/// <summary>
		/// Used by the subcooler buttons on the HeatPump and Chiller pages.
		/// </summary>
		private void btnSubcooler_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			SelectedApplicationType = ((Button)sender).Parent.Text;
			SelectedApplicationName = ((Button)sender).Text;
			SelectedHeatExchangerType = HeatExchangerFormType.Subcooler;
			Close();
		}

		/// <summary>
		/// Only the HeatPump page's desuperheater button is wired here.
		/// </summary>
		private void btnDesuperheater_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			SelectedApplicationType = ((Button)sender).Parent.Text;
			SelectedApplicationName = ((Button)sender).Text;
			SelectedHeatExchangerType = HeatExchangerFormType.Desuperheater;
			Close();
		}

		/// <summary>
		/// Only the Chiller page's heat recovery button is wired here.
		/// </summary>
		private void btnHeatRecoveryChiller_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			SelectedApplicationType = ((Button)sender).Parent.Text;
			SelectedApplicationName = ((Button)sender).Text;
			SelectedHeatExchangerType = HeatExchangerFormType.HeatRecovery;
			Close();
		}

		/// <summary>
		/// Only the General page's cascade button is wired here, and it records the cascade
		/// condenser type.
		/// </summary>
		private void btnCascadeGeneral_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			SelectedApplicationType = ((Button)sender).Parent.Text;
			SelectedApplicationName = ((Button)sender).Text;
			SelectedHeatExchangerType = HeatExchangerFormType.CascadeCondenser;
			Close();
		}

        /// <summary>
        /// Reapplies localized resources on load to pick up the current UI culture. Only the tab
        /// pages still present after licence filtering are visited.
        /// </summary>
        private void FormNewAppDialog_Load(object sender, EventArgs e)
        {
            // A fresh resource manager looks up entries for the current UI culture, so captions
            // follow any culture change made after construction.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormNewAppDialog));
            // The form's own entries are looked up under its Name value.
            resources.ApplyResources(this, Name);

            // Iterating tabApp.TabPages rather than the fields means a page removed by the licence
            // filter is never localized here.
            foreach (TabPage tabPage in tabApp.TabPages)
            {
                resources.ApplyResources(tabPage, tabPage.Name);
                // Every control on a tab page is cast to Button, so any other control type placed
                // on a tab would throw InvalidCastException here.
                foreach (Button button in tabPage.Controls)
                {                    
                    resources.ApplyResources(button, button.Name);
                }
            }
            // The three text boxes are not reapplied, so values set through the UserInf properties
            // before the dialog is shown survive Load.
            resources.ApplyResources(groupBox1, groupBox1.Name);
            resources.ApplyResources(lblCustomer, lblCustomer.Name);
            resources.ApplyResources(lblReference, lblReference.Name);
            resources.ApplyResources(lblDorreviaRef, lblDorreviaRef.Name);
        }

        /// <summary>
        /// Shared by the product buttons on the XExternal, XOEM, XRussian, XTraco, XChina, XXB and
        /// XExtendedEx pages, plus three buttons on the XDorrevia page and the XG and XB buttons on
        /// the pre-released page. It reduces the caption to a short family code.
        /// </summary>
        private void btnDENSinglePhase_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            SelectedApplicationType = ((Button)sender).Parent.Text;            
            // Contains is an ordinal, case-sensitive test, so a caption with "xb" in lower case
            // matches none of the branches and is stored unchanged.
            SelectedApplicationName = ((Button)sender).Text;
            // Order matters because these are substring tests. "XB-XG" must come before "XB", and
            // "XGC" and "XGS" must come before "XG", since "XG" occurs inside both. For example, a
            // caption containing "XGS" gives "XGS", but with the "XG" test first it would give
            // "XG". A caption that matches none of them keeps the full button text.
            if (SelectedApplicationName.Contains("XB-XG"))
            {
                // The hyphen is dropped, so a caption such as "XB-XG Europe" is stored as "XBXG".
                SelectedApplicationName = "XBXG";
            }
            else if (SelectedApplicationName.Contains("XB")) 
            {
                SelectedApplicationName = "XB";
            }
            else if (SelectedApplicationName.Contains("XGC"))
            {
                SelectedApplicationName = "XGC";
            }
            else if(SelectedApplicationName.Contains("XGS"))
            {
                SelectedApplicationName = "XGS";
            }
            else if(SelectedApplicationName.Contains("XG"))
            {
                SelectedApplicationName = "XG";
            }
            else if (SelectedApplicationName.Contains("TR"))
            {
                SelectedApplicationName = "TR";
            }
            // The type is set the same way whichever branch matched, including when no branch
            // matched at all.
            SelectedHeatExchangerType = HeatExchangerFormType.DENSinglePhase;
            Close();
        }

        /// <summary>
        /// Wired only to the two buttons on the Tau page. The tab caption is recorded the same way
        /// as in the other handlers.
        /// </summary>
        private void btnTau_Click(object sender, EventArgs e)
        {                       
            DialogResult = DialogResult.OK;
            SelectedApplicationType = ((Button)sender).Parent.Text;
            SelectedApplicationName = ((Button)sender).Text;
            // This uses the same substring mapping as the single-phase handler but has no "XB-XG"
            // case, so a caption containing "XB-XG" maps to "XB" here.
            if (SelectedApplicationName.Contains("XB"))
            {
                SelectedApplicationName = "XB";          
            }
            else if (SelectedApplicationName.Contains("XGC"))
            {
                SelectedApplicationName = "XGC";                
            }
            else if (SelectedApplicationName.Contains("XGS"))
            {
                SelectedApplicationName = "XGS";                
            }
            else if (SelectedApplicationName.Contains("XG"))
            {
                SelectedApplicationName = "XG";
            }
            else if (SelectedApplicationName.Contains("TR"))
            {
                SelectedApplicationName = "TR";
            }
            SelectedHeatExchangerType = HeatExchangerFormType.Tau;
            Close();
        }

        /// <summary>
        /// Wired to the four non-product buttons on the XDorrevia page: code info, technical data,
        /// global price list and global service price list. Unlike the other handlers, it picks the
        /// type by comparing captions rather than by which handler ran.
        /// </summary>
        private void btnProductInfoXDorrevia_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            SelectedApplicationType = ((Button)sender).Parent.Text;
            SelectedApplicationName = ((Button)sender).Text;
            // The manager is created on every click and reads FormLanguage resources for the
            // current UI culture, the same culture that Load used for the button captions.
            ComponentResourceManager resources;
            // Button captions are matched against FormLanguage resource strings, so the two
            // resource sets must stay in step for each language. The comparison ignores
            // surrounding spaces and letter case.
            resources = new ComponentResourceManager(typeof(FormLanguage));
            // GetString returns null for a missing key, and Trim on null throws, so each of these
            // keys must exist.
            if (SelectedApplicationName.Trim().ToLower() == resources.GetString("CodeInfo").Trim().ToLower())
            {
                SelectedHeatExchangerType = HeatExchangerFormType.CodeInfo;
            }
            else if (SelectedApplicationName.Trim().ToLower() == resources.GetString("TechnicalData").Trim().ToLower())
            {
                SelectedHeatExchangerType = HeatExchangerFormType.TechnicalData;
            }
            else if (SelectedApplicationName.Trim().ToLower() == resources.GetString("GlobalPL").Trim().ToLower())
            {
                SelectedHeatExchangerType = HeatExchangerFormType.GPL;
            }
            else if (SelectedApplicationName.Trim().ToLower() == resources.GetString("GlobalServicePL").Trim().ToLower())
            {
                SelectedHeatExchangerType = HeatExchangerFormType.GServicePL;
            }
            // If no caption matches, SelectedHeatExchangerType keeps whatever value it already
            // had, while the dialog still returns OK.
            Close();
        }

        /// <summary>
        /// Wired only to the General page's thermosyphon button.
        /// </summary>
        private void btnThermosyphon_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            SelectedApplicationType = ((Button)sender).Parent.Text;
            SelectedApplicationName = ((Button)sender).Text;
            SelectedHeatExchangerType = HeatExchangerFormType.Thermosyphon;
            Close();
        }
              
        /// <summary>
        /// The container here holds only the image list. The base Form call disposes the child
        /// controls that are still attached to the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Designer generated code
        /// <summary>
        /// Creates every control, applies the construction-time culture's resources to each one,
        /// and attaches each button's Click to a shared handler. The order in which pages are added
        /// to tabApp fixes the displayed tab order. Layout is suspended on the pages and the form
        /// until every property is set, so that it is calculated once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewAppDialog));
            this.SmallIconList = new System.Windows.Forms.ImageList(this.components);
            this.mtbDorreviaRef = new System.Windows.Forms.TextBox();
            this.mtbReference = new System.Windows.Forms.TextBox();
            this.mtbCustomer = new System.Windows.Forms.TextBox();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblDorreviaRef = new System.Windows.Forms.Label();
            this.lblReference = new System.Windows.Forms.Label();
            this.tabApp = new System.Windows.Forms.TabControl();
            this.TabPageGeneral = new System.Windows.Forms.TabPage();
            this.btnThermosyphon = new System.Windows.Forms.Button();
            this.btnCascadeGeneral = new System.Windows.Forms.Button();
            this.btnCondenserGeneral = new System.Windows.Forms.Button();
            this.btnEvaporatorGeneral = new System.Windows.Forms.Button();
            this.btnSinglePhaseGeneral = new System.Windows.Forms.Button();
            this.TabPageHeatPump = new System.Windows.Forms.TabPage();
            this.btnEconomizerHeatPump = new System.Windows.Forms.Button();
            this.btnDesuperheaterHeatPump = new System.Windows.Forms.Button();
            this.btnSubcoolerHeatPump = new System.Windows.Forms.Button();
            this.btnCondenserHeatPump = new System.Windows.Forms.Button();
            this.btnEvaporatorHeatPump = new System.Windows.Forms.Button();
            this.TabPageChiller = new System.Windows.Forms.TabPage();
            this.btnEconomizerChiller = new System.Windows.Forms.Button();
            this.btnOilCoolerChiller = new System.Windows.Forms.Button();
            this.btnHeatRecoveryChiller = new System.Windows.Forms.Button();
            this.btnSubcoolerChiller = new System.Windows.Forms.Button();
            this.btnCondenserChiller = new System.Windows.Forms.Button();
            this.btnEvaporatorChiller = new System.Windows.Forms.Button();
            this.tabPageXExternal = new System.Windows.Forms.TabPage();
            this.btnXGXStandard = new System.Windows.Forms.Button();
            this.btnXBXStandard = new System.Windows.Forms.Button();
            this.tabPageXOEM = new System.Windows.Forms.TabPage();
            this.btnXGXOEM = new System.Windows.Forms.Button();
            this.btnXOEMXB = new System.Windows.Forms.Button();
            this.tabPageXRussian = new System.Windows.Forms.TabPage();
            this.btnXBXRussia = new System.Windows.Forms.Button();
            this.btnXGXRussia = new System.Windows.Forms.Button();
            this.btnXGCXRussia = new System.Windows.Forms.Button();
            this.tabPageXTraco = new System.Windows.Forms.TabPage();
            this.btnXBXTraco = new System.Windows.Forms.Button();
            this.btnTRXTraco = new System.Windows.Forms.Button();
            this.tabPageXDorrevia = new System.Windows.Forms.TabPage();
            this.btnXBXGXEurope = new System.Windows.Forms.Button();
            this.btnGServicePLXDorrevia = new System.Windows.Forms.Button();
            this.btnGPLXDorrevia = new System.Windows.Forms.Button();
            this.btnTechnicalDataXDorrevia = new System.Windows.Forms.Button();
            this.btnCodeInfoXDorrevia = new System.Windows.Forms.Button();
            this.btnXGXEurope = new System.Windows.Forms.Button();
            this.btnXBXEurope = new System.Windows.Forms.Button();
            this.tabPageXChina = new System.Windows.Forms.TabPage();
            this.btnXGSXChina = new System.Windows.Forms.Button();
            this.btnXGXChina = new System.Windows.Forms.Button();
            this.btnXBXChina = new System.Windows.Forms.Button();
            this.tabPageXXB = new System.Windows.Forms.TabPage();
            this.btnXBXB = new System.Windows.Forms.Button();
            this.tabPagePreReleased = new System.Windows.Forms.TabPage();
            this.btnXGPrereleased = new System.Windows.Forms.Button();
            this.btnChillerEconomizerPrereleased = new System.Windows.Forms.Button();
            this.btnSinglePhasePrerelease = new System.Windows.Forms.Button();
            this.btnChillerCondenserPrereleased = new System.Windows.Forms.Button();
            this.btnChillerEvaporatorPrereleased = new System.Windows.Forms.Button();
            this.btnHeatPumpEvaporatorPrereleased = new System.Windows.Forms.Button();
            this.btnXBPrereleased = new System.Windows.Forms.Button();
            this.tabPageTau = new System.Windows.Forms.TabPage();
            this.btnXGTau = new System.Windows.Forms.Button();
            this.btnXBTau = new System.Windows.Forms.Button();
            this.tabPageXExtendedEx = new System.Windows.Forms.TabPage();
            this.btnXGXExtendedEx = new System.Windows.Forms.Button();
            this.btnXBXExtendedEx = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabApp.SuspendLayout();
            this.TabPageGeneral.SuspendLayout();
            this.TabPageHeatPump.SuspendLayout();
            this.TabPageChiller.SuspendLayout();
            this.tabPageXExternal.SuspendLayout();
            this.tabPageXOEM.SuspendLayout();
            this.tabPageXRussian.SuspendLayout();
            this.tabPageXTraco.SuspendLayout();
            this.tabPageXDorrevia.SuspendLayout();
            this.tabPageXChina.SuspendLayout();
            this.tabPageXXB.SuspendLayout();
            this.tabPagePreReleased.SuspendLayout();
            this.tabPageTau.SuspendLayout();
            this.tabPageXExtendedEx.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SmallIconList
            // 
            this.SmallIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SmallIconList.ImageStream")));
            this.SmallIconList.TransparentColor = System.Drawing.Color.Transparent;
            this.SmallIconList.Images.SetKeyName(0, "Evap.bmp");
            this.SmallIconList.Images.SetKeyName(1, "Cond.bmp");
            this.SmallIconList.Images.SetKeyName(2, "Econ.bmp");
            this.SmallIconList.Images.SetKeyName(3, "Desuper.bmp");
            this.SmallIconList.Images.SetKeyName(4, "Single.bmp");
            this.SmallIconList.Images.SetKeyName(5, "CasCond.bmp");
            // 
            // mtbDorreviaRef
            // 
            this.mtbDorreviaRef.AcceptsReturn = true;
            this.mtbDorreviaRef.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.mtbDorreviaRef, "mtbDorreviaRef");
            this.mtbDorreviaRef.Name = "mtbDorreviaRef";
            // 
            // mtbReference
            // 
            this.mtbReference.AcceptsReturn = true;
            this.mtbReference.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.mtbReference, "mtbReference");
            this.mtbReference.Name = "mtbReference";
            // 
            // mtbCustomer
            // 
            this.mtbCustomer.AcceptsReturn = true;
            this.mtbCustomer.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.mtbCustomer, "mtbCustomer");
            this.mtbCustomer.Name = "mtbCustomer";
            // 
            // lblCustomer
            // 
            resources.ApplyResources(this.lblCustomer, "lblCustomer");
            this.lblCustomer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblCustomer.Name = "lblCustomer";
            // 
            // lblDorreviaRef
            // 
            resources.ApplyResources(this.lblDorreviaRef, "lblDorreviaRef");
            this.lblDorreviaRef.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblDorreviaRef.Name = "lblDorreviaRef";
            // 
            // lblReference
            // 
            resources.ApplyResources(this.lblReference, "lblReference");
            this.lblReference.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblReference.Name = "lblReference";
            // 
            // tabApp
            // 
            this.tabApp.AllowDrop = true;
            this.tabApp.Controls.Add(this.TabPageGeneral);
            this.tabApp.Controls.Add(this.TabPageHeatPump);
            this.tabApp.Controls.Add(this.TabPageChiller);
            this.tabApp.Controls.Add(this.tabPageXExternal);
            this.tabApp.Controls.Add(this.tabPageXOEM);
            this.tabApp.Controls.Add(this.tabPageXRussian);
            this.tabApp.Controls.Add(this.tabPageXTraco);
            this.tabApp.Controls.Add(this.tabPageXDorrevia);
            this.tabApp.Controls.Add(this.tabPageXChina);
            this.tabApp.Controls.Add(this.tabPageXXB);
            this.tabApp.Controls.Add(this.tabPagePreReleased);
            this.tabApp.Controls.Add(this.tabPageTau);
            this.tabApp.Controls.Add(this.tabPageXExtendedEx);
            resources.ApplyResources(this.tabApp, "tabApp");
            this.tabApp.Multiline = true;
            this.tabApp.Name = "tabApp";
            this.tabApp.SelectedIndex = 0;
            // 
            // TabPageGeneral
            // 
            this.TabPageGeneral.BackColor = System.Drawing.Color.Transparent;
            this.TabPageGeneral.Controls.Add(this.btnThermosyphon);
            this.TabPageGeneral.Controls.Add(this.btnCascadeGeneral);
            this.TabPageGeneral.Controls.Add(this.btnCondenserGeneral);
            this.TabPageGeneral.Controls.Add(this.btnEvaporatorGeneral);
            this.TabPageGeneral.Controls.Add(this.btnSinglePhaseGeneral);
            resources.ApplyResources(this.TabPageGeneral, "TabPageGeneral");
            this.TabPageGeneral.Name = "TabPageGeneral";
            this.TabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // btnThermosyphon
            // 
            resources.ApplyResources(this.btnThermosyphon, "btnThermosyphon");
            this.btnThermosyphon.Name = "btnThermosyphon";
            this.btnThermosyphon.UseVisualStyleBackColor = true;
            this.btnThermosyphon.Click += new System.EventHandler(this.btnThermosyphon_Click);
            // 
            // btnCascadeGeneral
            // 
            resources.ApplyResources(this.btnCascadeGeneral, "btnCascadeGeneral");
            this.btnCascadeGeneral.Name = "btnCascadeGeneral";
            this.btnCascadeGeneral.UseVisualStyleBackColor = true;
            this.btnCascadeGeneral.Click += new System.EventHandler(this.btnCascadeGeneral_Click);
            // 
            // btnCondenserGeneral
            // 
            resources.ApplyResources(this.btnCondenserGeneral, "btnCondenserGeneral");
            this.btnCondenserGeneral.Name = "btnCondenserGeneral";
            this.btnCondenserGeneral.UseVisualStyleBackColor = true;
            this.btnCondenserGeneral.Click += new System.EventHandler(this.btnCondenser_Click);
            // 
            // btnEvaporatorGeneral
            // 
            resources.ApplyResources(this.btnEvaporatorGeneral, "btnEvaporatorGeneral");
            this.btnEvaporatorGeneral.Name = "btnEvaporatorGeneral";
            this.btnEvaporatorGeneral.UseVisualStyleBackColor = true;
            this.btnEvaporatorGeneral.Click += new System.EventHandler(this.btnEvaporator_Click);
            // 
            // btnSinglePhaseGeneral
            // 
            resources.ApplyResources(this.btnSinglePhaseGeneral, "btnSinglePhaseGeneral");
            this.btnSinglePhaseGeneral.Name = "btnSinglePhaseGeneral";
            this.btnSinglePhaseGeneral.UseVisualStyleBackColor = true;
            this.btnSinglePhaseGeneral.Click += new System.EventHandler(this.btnSinglePhase_Click);
            // 
            // TabPageHeatPump
            // 
            this.TabPageHeatPump.BackColor = System.Drawing.Color.Transparent;
            this.TabPageHeatPump.Controls.Add(this.btnEconomizerHeatPump);
            this.TabPageHeatPump.Controls.Add(this.btnDesuperheaterHeatPump);
            this.TabPageHeatPump.Controls.Add(this.btnSubcoolerHeatPump);
            this.TabPageHeatPump.Controls.Add(this.btnCondenserHeatPump);
            this.TabPageHeatPump.Controls.Add(this.btnEvaporatorHeatPump);
            resources.ApplyResources(this.TabPageHeatPump, "TabPageHeatPump");
            this.TabPageHeatPump.Name = "TabPageHeatPump";
            this.TabPageHeatPump.UseVisualStyleBackColor = true;
            // 
            // btnEconomizerHeatPump
            // 
            resources.ApplyResources(this.btnEconomizerHeatPump, "btnEconomizerHeatPump");
            this.btnEconomizerHeatPump.Name = "btnEconomizerHeatPump";
            this.btnEconomizerHeatPump.UseVisualStyleBackColor = true;
            this.btnEconomizerHeatPump.Click += new System.EventHandler(this.btnEconomizer_Click);
            // 
            // btnDesuperheaterHeatPump
            // 
            resources.ApplyResources(this.btnDesuperheaterHeatPump, "btnDesuperheaterHeatPump");
            this.btnDesuperheaterHeatPump.Name = "btnDesuperheaterHeatPump";
            this.btnDesuperheaterHeatPump.UseVisualStyleBackColor = true;
            this.btnDesuperheaterHeatPump.Click += new System.EventHandler(this.btnDesuperheater_Click);
            // 
            // btnSubcoolerHeatPump
            // 
            resources.ApplyResources(this.btnSubcoolerHeatPump, "btnSubcoolerHeatPump");
            this.btnSubcoolerHeatPump.Name = "btnSubcoolerHeatPump";
            this.btnSubcoolerHeatPump.UseVisualStyleBackColor = true;
            this.btnSubcoolerHeatPump.Click += new System.EventHandler(this.btnSubcooler_Click);
            // 
            // btnCondenserHeatPump
            // 
            resources.ApplyResources(this.btnCondenserHeatPump, "btnCondenserHeatPump");
            this.btnCondenserHeatPump.Name = "btnCondenserHeatPump";
            this.btnCondenserHeatPump.UseVisualStyleBackColor = true;
            this.btnCondenserHeatPump.Click += new System.EventHandler(this.btnCondenser_Click);
            // 
            // btnEvaporatorHeatPump
            // 
            resources.ApplyResources(this.btnEvaporatorHeatPump, "btnEvaporatorHeatPump");
            this.btnEvaporatorHeatPump.Name = "btnEvaporatorHeatPump";
            this.btnEvaporatorHeatPump.UseVisualStyleBackColor = true;
            this.btnEvaporatorHeatPump.Click += new System.EventHandler(this.btnEvaporator_Click);
            // 
            // TabPageChiller
            // 
            this.TabPageChiller.BackColor = System.Drawing.Color.Transparent;
            this.TabPageChiller.Controls.Add(this.btnEconomizerChiller);
            this.TabPageChiller.Controls.Add(this.btnOilCoolerChiller);
            this.TabPageChiller.Controls.Add(this.btnHeatRecoveryChiller);
            this.TabPageChiller.Controls.Add(this.btnSubcoolerChiller);
            this.TabPageChiller.Controls.Add(this.btnCondenserChiller);
            this.TabPageChiller.Controls.Add(this.btnEvaporatorChiller);
            resources.ApplyResources(this.TabPageChiller, "TabPageChiller");
            this.TabPageChiller.Name = "TabPageChiller";
            this.TabPageChiller.UseVisualStyleBackColor = true;
            // 
            // btnEconomizerChiller
            // 
            resources.ApplyResources(this.btnEconomizerChiller, "btnEconomizerChiller");
            this.btnEconomizerChiller.Name = "btnEconomizerChiller";
            this.btnEconomizerChiller.UseVisualStyleBackColor = true;
            this.btnEconomizerChiller.Click += new System.EventHandler(this.btnEconomizer_Click);
            // 
            // btnOilCoolerChiller
            // 
            resources.ApplyResources(this.btnOilCoolerChiller, "btnOilCoolerChiller");
            this.btnOilCoolerChiller.Name = "btnOilCoolerChiller";
            this.btnOilCoolerChiller.UseVisualStyleBackColor = true;
            // 
            // btnHeatRecoveryChiller
            // 
            resources.ApplyResources(this.btnHeatRecoveryChiller, "btnHeatRecoveryChiller");
            this.btnHeatRecoveryChiller.Name = "btnHeatRecoveryChiller";
            this.btnHeatRecoveryChiller.UseVisualStyleBackColor = true;
            this.btnHeatRecoveryChiller.Click += new System.EventHandler(this.btnHeatRecoveryChiller_Click);
            // 
            // btnSubcoolerChiller
            // 
            resources.ApplyResources(this.btnSubcoolerChiller, "btnSubcoolerChiller");
            this.btnSubcoolerChiller.Name = "btnSubcoolerChiller";
            this.btnSubcoolerChiller.UseVisualStyleBackColor = true;
            this.btnSubcoolerChiller.Click += new System.EventHandler(this.btnSubcooler_Click);
            // 
            // btnCondenserChiller
            // 
            resources.ApplyResources(this.btnCondenserChiller, "btnCondenserChiller");
            this.btnCondenserChiller.Name = "btnCondenserChiller";
            this.btnCondenserChiller.UseVisualStyleBackColor = true;
            this.btnCondenserChiller.Click += new System.EventHandler(this.btnCondenser_Click);
            // 
            // btnEvaporatorChiller
            // 
            resources.ApplyResources(this.btnEvaporatorChiller, "btnEvaporatorChiller");
            this.btnEvaporatorChiller.Name = "btnEvaporatorChiller";
            this.btnEvaporatorChiller.UseVisualStyleBackColor = true;
            this.btnEvaporatorChiller.Click += new System.EventHandler(this.btnEvaporator_Click);
            // 
            // tabPageXExternal
            // 
            this.tabPageXExternal.BackColor = System.Drawing.Color.Transparent;
            this.tabPageXExternal.Controls.Add(this.btnXGXStandard);
            this.tabPageXExternal.Controls.Add(this.btnXBXStandard);
            resources.ApplyResources(this.tabPageXExternal, "tabPageXExternal");
            this.tabPageXExternal.Name = "tabPageXExternal";
            this.tabPageXExternal.UseVisualStyleBackColor = true;
            // 
            // btnXGXStandard
            // 
            resources.ApplyResources(this.btnXGXStandard, "btnXGXStandard");
            this.btnXGXStandard.Name = "btnXGXStandard";
            this.btnXGXStandard.UseVisualStyleBackColor = true;
            this.btnXGXStandard.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // btnXBXStandard
            // 
            resources.ApplyResources(this.btnXBXStandard, "btnXBXStandard");
            this.btnXBXStandard.Name = "btnXBXStandard";
            this.btnXBXStandard.UseVisualStyleBackColor = true;
            this.btnXBXStandard.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // tabPageXOEM
            // 
            this.tabPageXOEM.Controls.Add(this.btnXGXOEM);
            this.tabPageXOEM.Controls.Add(this.btnXOEMXB);
            resources.ApplyResources(this.tabPageXOEM, "tabPageXOEM");
            this.tabPageXOEM.Name = "tabPageXOEM";
            this.tabPageXOEM.UseVisualStyleBackColor = true;
            // 
            // btnXGXOEM
            // 
            resources.ApplyResources(this.btnXGXOEM, "btnXGXOEM");
            this.btnXGXOEM.Name = "btnXGXOEM";
            this.btnXGXOEM.UseVisualStyleBackColor = true;
            this.btnXGXOEM.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // btnXOEMXB
            // 
            resources.ApplyResources(this.btnXOEMXB, "btnXOEMXB");
            this.btnXOEMXB.Name = "btnXOEMXB";
            this.btnXOEMXB.UseVisualStyleBackColor = true;
            this.btnXOEMXB.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // tabPageXRussian
            // 
            this.tabPageXRussian.Controls.Add(this.btnXBXRussia);
            this.tabPageXRussian.Controls.Add(this.btnXGXRussia);
            this.tabPageXRussian.Controls.Add(this.btnXGCXRussia);
            resources.ApplyResources(this.tabPageXRussian, "tabPageXRussian");
            this.tabPageXRussian.Name = "tabPageXRussian";
            this.tabPageXRussian.UseVisualStyleBackColor = true;
            // 
            // btnXBXRussia
            // 
            resources.ApplyResources(this.btnXBXRussia, "btnXBXRussia");
            this.btnXBXRussia.Name = "btnXBXRussia";
            this.btnXBXRussia.UseVisualStyleBackColor = true;
            this.btnXBXRussia.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // btnXGXRussia
            // 
            resources.ApplyResources(this.btnXGXRussia, "btnXGXRussia");
            this.btnXGXRussia.Name = "btnXGXRussia";
            this.btnXGXRussia.UseVisualStyleBackColor = true;
            this.btnXGXRussia.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // btnXGCXRussia
            // 
            resources.ApplyResources(this.btnXGCXRussia, "btnXGCXRussia");
            this.btnXGCXRussia.Name = "btnXGCXRussia";
            this.btnXGCXRussia.UseVisualStyleBackColor = true;
            this.btnXGCXRussia.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // tabPageXTraco
            // 
            this.tabPageXTraco.Controls.Add(this.btnXBXTraco);
            this.tabPageXTraco.Controls.Add(this.btnTRXTraco);
            resources.ApplyResources(this.tabPageXTraco, "tabPageXTraco");
            this.tabPageXTraco.Name = "tabPageXTraco";
            this.tabPageXTraco.UseVisualStyleBackColor = true;
            // 
            // btnXBXTraco
            // 
            resources.ApplyResources(this.btnXBXTraco, "btnXBXTraco");
            this.btnXBXTraco.Name = "btnXBXTraco";
            this.btnXBXTraco.UseVisualStyleBackColor = true;
            this.btnXBXTraco.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // btnTRXTraco
            // 
            resources.ApplyResources(this.btnTRXTraco, "btnTRXTraco");
            this.btnTRXTraco.Name = "btnTRXTraco";
            this.btnTRXTraco.UseVisualStyleBackColor = true;
            this.btnTRXTraco.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // tabPageXDorrevia
            // 
            this.tabPageXDorrevia.BackColor = System.Drawing.Color.Transparent;
            this.tabPageXDorrevia.Controls.Add(this.btnXBXGXEurope);
            this.tabPageXDorrevia.Controls.Add(this.btnGServicePLXDorrevia);
            this.tabPageXDorrevia.Controls.Add(this.btnGPLXDorrevia);
            this.tabPageXDorrevia.Controls.Add(this.btnTechnicalDataXDorrevia);
            this.tabPageXDorrevia.Controls.Add(this.btnCodeInfoXDorrevia);
            this.tabPageXDorrevia.Controls.Add(this.btnXGXEurope);
            this.tabPageXDorrevia.Controls.Add(this.btnXBXEurope);
            resources.ApplyResources(this.tabPageXDorrevia, "tabPageXDorrevia");
            this.tabPageXDorrevia.Name = "tabPageXDorrevia";
            this.tabPageXDorrevia.UseVisualStyleBackColor = true;
            // 
            // btnXBXGXEurope
            // 
            resources.ApplyResources(this.btnXBXGXEurope, "btnXBXGXEurope");
            this.btnXBXGXEurope.Name = "btnXBXGXEurope";
            this.btnXBXGXEurope.UseVisualStyleBackColor = true;
            this.btnXBXGXEurope.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // btnGServicePLXDorrevia
            // 
            resources.ApplyResources(this.btnGServicePLXDorrevia, "btnGServicePLXDorrevia");
            this.btnGServicePLXDorrevia.Name = "btnGServicePLXDorrevia";
            this.btnGServicePLXDorrevia.UseVisualStyleBackColor = true;
            this.btnGServicePLXDorrevia.Click += new System.EventHandler(this.btnProductInfoXDorrevia_Click);
            // 
            // btnGPLXDorrevia
            // 
            resources.ApplyResources(this.btnGPLXDorrevia, "btnGPLXDorrevia");
            this.btnGPLXDorrevia.Name = "btnGPLXDorrevia";
            this.btnGPLXDorrevia.UseVisualStyleBackColor = true;
            this.btnGPLXDorrevia.Click += new System.EventHandler(this.btnProductInfoXDorrevia_Click);
            // 
            // btnTechnicalDataXDorrevia
            // 
            resources.ApplyResources(this.btnTechnicalDataXDorrevia, "btnTechnicalDataXDorrevia");
            this.btnTechnicalDataXDorrevia.Name = "btnTechnicalDataXDorrevia";
            this.btnTechnicalDataXDorrevia.UseVisualStyleBackColor = true;
            this.btnTechnicalDataXDorrevia.Click += new System.EventHandler(this.btnProductInfoXDorrevia_Click);
            // 
            // btnCodeInfoXDorrevia
            // 
            resources.ApplyResources(this.btnCodeInfoXDorrevia, "btnCodeInfoXDorrevia");
            this.btnCodeInfoXDorrevia.Name = "btnCodeInfoXDorrevia";
            this.btnCodeInfoXDorrevia.UseVisualStyleBackColor = true;
            this.btnCodeInfoXDorrevia.Click += new System.EventHandler(this.btnProductInfoXDorrevia_Click);
            // 
            // btnXGXEurope
            // 
            resources.ApplyResources(this.btnXGXEurope, "btnXGXEurope");
            this.btnXGXEurope.Name = "btnXGXEurope";
            this.btnXGXEurope.UseVisualStyleBackColor = true;
            this.btnXGXEurope.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // btnXBXEurope
            // 
            resources.ApplyResources(this.btnXBXEurope, "btnXBXEurope");
            this.btnXBXEurope.Name = "btnXBXEurope";
            this.btnXBXEurope.UseVisualStyleBackColor = true;
            this.btnXBXEurope.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // tabPageXChina
            // 
            this.tabPageXChina.Controls.Add(this.btnXGSXChina);
            this.tabPageXChina.Controls.Add(this.btnXGXChina);
            this.tabPageXChina.Controls.Add(this.btnXBXChina);
            resources.ApplyResources(this.tabPageXChina, "tabPageXChina");
            this.tabPageXChina.Name = "tabPageXChina";
            this.tabPageXChina.UseVisualStyleBackColor = true;
            // 
            // btnXGSXChina
            // 
            resources.ApplyResources(this.btnXGSXChina, "btnXGSXChina");
            this.btnXGSXChina.Name = "btnXGSXChina";
            this.btnXGSXChina.UseVisualStyleBackColor = true;
            this.btnXGSXChina.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // btnXGXChina
            // 
            resources.ApplyResources(this.btnXGXChina, "btnXGXChina");
            this.btnXGXChina.Name = "btnXGXChina";
            this.btnXGXChina.UseVisualStyleBackColor = true;
            this.btnXGXChina.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // btnXBXChina
            // 
            resources.ApplyResources(this.btnXBXChina, "btnXBXChina");
            this.btnXBXChina.Name = "btnXBXChina";
            this.btnXBXChina.UseVisualStyleBackColor = true;
            this.btnXBXChina.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // tabPageXXB
            // 
            this.tabPageXXB.Controls.Add(this.btnXBXB);
            resources.ApplyResources(this.tabPageXXB, "tabPageXXB");
            this.tabPageXXB.Name = "tabPageXXB";
            this.tabPageXXB.UseVisualStyleBackColor = true;
            // 
            // btnXBXB
            // 
            resources.ApplyResources(this.btnXBXB, "btnXBXB");
            this.btnXBXB.Name = "btnXBXB";
            this.btnXBXB.UseVisualStyleBackColor = true;
            this.btnXBXB.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // tabPagePreReleased
            // 
            this.tabPagePreReleased.BackColor = System.Drawing.Color.Transparent;
            this.tabPagePreReleased.Controls.Add(this.btnXGPrereleased);
            this.tabPagePreReleased.Controls.Add(this.btnChillerEconomizerPrereleased);
            this.tabPagePreReleased.Controls.Add(this.btnSinglePhasePrerelease);
            this.tabPagePreReleased.Controls.Add(this.btnChillerCondenserPrereleased);
            this.tabPagePreReleased.Controls.Add(this.btnChillerEvaporatorPrereleased);
            this.tabPagePreReleased.Controls.Add(this.btnHeatPumpEvaporatorPrereleased);
            this.tabPagePreReleased.Controls.Add(this.btnXBPrereleased);
            resources.ApplyResources(this.tabPagePreReleased, "tabPagePreReleased");
            this.tabPagePreReleased.Name = "tabPagePreReleased";
            this.tabPagePreReleased.UseVisualStyleBackColor = true;
            // 
            // btnXGPrereleased
            // 
            resources.ApplyResources(this.btnXGPrereleased, "btnXGPrereleased");
            this.btnXGPrereleased.Name = "btnXGPrereleased";
            this.btnXGPrereleased.UseVisualStyleBackColor = true;
            this.btnXGPrereleased.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // btnChillerEconomizerPrereleased
            // 
            resources.ApplyResources(this.btnChillerEconomizerPrereleased, "btnChillerEconomizerPrereleased");
            this.btnChillerEconomizerPrereleased.Name = "btnChillerEconomizerPrereleased";
            this.btnChillerEconomizerPrereleased.UseVisualStyleBackColor = true;
            this.btnChillerEconomizerPrereleased.Click += new System.EventHandler(this.btnEconomizer_Click);
            // 
            // btnSinglePhasePrerelease
            // 
            resources.ApplyResources(this.btnSinglePhasePrerelease, "btnSinglePhasePrerelease");
            this.btnSinglePhasePrerelease.Name = "btnSinglePhasePrerelease";
            this.btnSinglePhasePrerelease.UseVisualStyleBackColor = true;
            this.btnSinglePhasePrerelease.Click += new System.EventHandler(this.btnSinglePhase_Click);
            // 
            // btnChillerCondenserPrereleased
            // 
            resources.ApplyResources(this.btnChillerCondenserPrereleased, "btnChillerCondenserPrereleased");
            this.btnChillerCondenserPrereleased.Name = "btnChillerCondenserPrereleased";
            this.btnChillerCondenserPrereleased.UseVisualStyleBackColor = true;
            this.btnChillerCondenserPrereleased.Click += new System.EventHandler(this.btnCondenser_Click);
            // 
            // btnChillerEvaporatorPrereleased
            // 
            resources.ApplyResources(this.btnChillerEvaporatorPrereleased, "btnChillerEvaporatorPrereleased");
            this.btnChillerEvaporatorPrereleased.Name = "btnChillerEvaporatorPrereleased";
            this.btnChillerEvaporatorPrereleased.UseVisualStyleBackColor = true;
            this.btnChillerEvaporatorPrereleased.Click += new System.EventHandler(this.btnEvaporator_Click);
            // 
            // btnHeatPumpEvaporatorPrereleased
            // 
            resources.ApplyResources(this.btnHeatPumpEvaporatorPrereleased, "btnHeatPumpEvaporatorPrereleased");
            this.btnHeatPumpEvaporatorPrereleased.Name = "btnHeatPumpEvaporatorPrereleased";
            this.btnHeatPumpEvaporatorPrereleased.UseVisualStyleBackColor = true;
            this.btnHeatPumpEvaporatorPrereleased.Click += new System.EventHandler(this.btnEvaporator_Click);
            // 
            // btnXBPrereleased
            // 
            resources.ApplyResources(this.btnXBPrereleased, "btnXBPrereleased");
            this.btnXBPrereleased.Name = "btnXBPrereleased";
            this.btnXBPrereleased.UseVisualStyleBackColor = true;
            this.btnXBPrereleased.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // tabPageTau
            // 
            this.tabPageTau.Controls.Add(this.btnXGTau);
            this.tabPageTau.Controls.Add(this.btnXBTau);
            resources.ApplyResources(this.tabPageTau, "tabPageTau");
            this.tabPageTau.Name = "tabPageTau";
            this.tabPageTau.UseVisualStyleBackColor = true;
            // 
            // btnXGTau
            // 
            resources.ApplyResources(this.btnXGTau, "btnXGTau");
            this.btnXGTau.Name = "btnXGTau";
            this.btnXGTau.UseVisualStyleBackColor = true;
            this.btnXGTau.Click += new System.EventHandler(this.btnTau_Click);
            // 
            // btnXBTau
            // 
            resources.ApplyResources(this.btnXBTau, "btnXBTau");
            this.btnXBTau.Name = "btnXBTau";
            this.btnXBTau.UseVisualStyleBackColor = true;
            this.btnXBTau.Click += new System.EventHandler(this.btnTau_Click);
            // 
            // tabPageXExtendedEx
            // 
            this.tabPageXExtendedEx.Controls.Add(this.btnXGXExtendedEx);
            this.tabPageXExtendedEx.Controls.Add(this.btnXBXExtendedEx);
            resources.ApplyResources(this.tabPageXExtendedEx, "tabPageXExtendedEx");
            this.tabPageXExtendedEx.Name = "tabPageXExtendedEx";
            this.tabPageXExtendedEx.UseVisualStyleBackColor = true;
            // 
            // btnXGXExtendedEx
            // 
            resources.ApplyResources(this.btnXGXExtendedEx, "btnXGXExtendedEx");
            this.btnXGXExtendedEx.Name = "btnXGXExtendedEx";
            this.btnXGXExtendedEx.UseVisualStyleBackColor = true;
            this.btnXGXExtendedEx.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // btnXBXExtendedEx
            // 
            resources.ApplyResources(this.btnXBXExtendedEx, "btnXBXExtendedEx");
            this.btnXBXExtendedEx.Name = "btnXBXExtendedEx";
            this.btnXBXExtendedEx.UseVisualStyleBackColor = true;
            this.btnXBXExtendedEx.Click += new System.EventHandler(this.btnDENSinglePhase_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.mtbCustomer);
            this.groupBox1.Controls.Add(this.mtbReference);
            this.groupBox1.Controls.Add(this.lblReference);
            this.groupBox1.Controls.Add(this.lblDorreviaRef);
            this.groupBox1.Controls.Add(this.lblCustomer);
            this.groupBox1.Controls.Add(this.mtbDorreviaRef);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // FormNewAppDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CausesValidation = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabApp);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewAppDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormNewAppDialog_Load);
            this.tabApp.ResumeLayout(false);
            this.TabPageGeneral.ResumeLayout(false);
            this.TabPageHeatPump.ResumeLayout(false);
            this.TabPageChiller.ResumeLayout(false);
            this.tabPageXExternal.ResumeLayout(false);
            this.tabPageXOEM.ResumeLayout(false);
            this.tabPageXRussian.ResumeLayout(false);
            this.tabPageXTraco.ResumeLayout(false);
            this.tabPageXDorrevia.ResumeLayout(false);
            this.tabPageXChina.ResumeLayout(false);
            this.tabPageXXB.ResumeLayout(false);
            this.tabPagePreReleased.ResumeLayout(false);
            this.tabPageTau.ResumeLayout(false);
            this.tabPageXExtendedEx.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion  
    }
}
