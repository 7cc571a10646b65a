/*
 * Loads the user's stored personal and company details through SavingInputsValue into the text
 * boxes. It fills the country, region and language combo boxes, then checks the required fields
 * and writes everything back when OK is pressed. The three combo boxes are chained through their
 * SelectedIndexChanged handlers. A country change sets the region, a region change rebuilds the
 * language list, and a language change sets the thread's UI culture and relabels the main form and
 * this dialog. The two flags _isInitial and _isFromLanguage stop these handlers from undoing each
 * other while Load fills the boxes and while the region list is rebound. The language lists are
 * built from the main form's menu item texts, and an index in them also indexes cultureInfoList
 * and the main form's drop-down items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalculationLibrary;

namespace IxsaTia
{
    /// <summary>
    /// This dialog edits the user's contact details, country, region and interface language.
    /// Picking a language switches the whole application immediately, before OK is pressed.
    /// </summary>
    public class FormPersonalSettings : Form
    {
        private IContainer components;
        /// <summary>
        /// Supplies the language menu item texts and the split button text used to preselect a
        /// language. It is also written back through LanguageLabel and asked to relabel itself
        /// whenever the culture changes or OK is pressed.
        /// </summary>
        private readonly FormMain _mainForm;
        /// <summary>
        /// Region names and the dialog title come from FormLanguage's resources, not this form's.
        /// </summary>
        private readonly ComponentResourceManager _resHeat = new ComponentResourceManager(typeof(FormLanguage));
        /// <summary>
        /// Load creates one instance to read the values, and the OK handler creates another to
        /// write them. Both use the same plain string keys, such as "Surname" and "Country".
        /// </summary>
        private SavingInputsValue _inputs;
        /// <summary>
        /// This stays true while Load fills the combo boxes. Binding and setting Text there fire
        /// SelectedIndexChanged, which would otherwise overwrite the region and switch the culture.
        /// </summary>
        private bool _isInitial = true;
        /// <summary>
        /// This is true while cbpLanguage_SelectedIndexChanged rebinds cbpRegion, so the region
        /// handler ignores that rebinding.
        /// </summary>
        private bool _isFromLanguage;

        /// <summary>
        /// InitializeComponent creates these controls and nests them as panel, then three group
        /// boxes, then fields. SetupUiEvents relies on that nesting to reach the text boxes.
        /// </summary>
        private Panel panelPersonalSettings;
        private GroupBox groupBoxpCompany;
        private MaskedTextBox mtbpVisitAdd;
        private Label lblpVisitAdd;
        private Label lblpCountry;
        private MaskedTextBox mtbpCity;
        private Label lblpCity;
        private MaskedTextBox mtbpZipCode;
        private Label lblpZipCode;
        private MaskedTextBox mtbpAddressOpt;
        private Label lblpAddressOpt;
        private MaskedTextBox mtbpAddress;
        private Label lblpAddress;
        private MaskedTextBox mtbpCompanyName;
        private Label lblpCompanyName;
        private GroupBox groupBoxpGeneral;
        private MaskedTextBox mtbpFax;
        private Label lblpFax;
        private MaskedTextBox mtbpPhone;
        private Label lblpPhone;
        private MaskedTextBox mtbpEMail;
        private Label lblpEMail;
        private MaskedTextBox mtbpTitle;
        private Label lblpTitle;
        private MaskedTextBox mtbpInitial;
        private Label lblpInitial;
        private MaskedTextBox mtbpDepartment;
        private Label lblpDepartment;
        private MaskedTextBox mtbpGivenName;
        private Label lblpGivenName;
        private MaskedTextBox mtbpSurname;
        private Label lblpSurname;
        private GroupBox groupBoxpDoc;
        private Label lblpRegion;
        private Label lblpLanguage;
        /// <summary>
        /// Both combo boxes use DropDownList style (set in InitializeComponent), so the user can
        /// only pick entries from the bound lists.
        /// </summary>
        protected ComboBox cbpLanguage;
        protected ComboBox cbpRegion;
        private Button btnPersonalOk;
        private ComboBox cbpCountry;

        /// <summary>
        /// The main form supplies the language menu items whose texts fill cbpLanguage, and its
        /// language controls are updated from here.
        /// </summary>
        public FormPersonalSettings(FormMain mainForm)
        {
            _mainForm = mainForm;
            InitializeComponent();
            // Runs after InitializeComponent because the controls must already exist and be
            // parented for the recursive walk to find them. Starting from this form covers every
            // group box.
            SetupUiEvents(this);
        }

        #region Setup GUI Interface
        /// <summary>
        /// Handlers are attached only to leaf controls, found recursively. A control that has
        /// children is never wired itself.
        /// </summary>
        private static void SetupUiEvents(Control ctrl)
        {
            // Panels and group boxes have children, so only the text boxes and other leaves reach
            // the type test below.
            if (ctrl.HasChildren)
            {
                foreach (Control child in ctrl.Controls)
                {
                    SetupUiEvents(child);
                }
            }
            else
            {
                // This is an exact type test, so subclasses of MaskedTextBox are not wired.
                if (ctrl.GetType() == typeof(MaskedTextBox))
                {
                    // On focus, the box turns light blue and its content is selected, so typing
                    // replaces the old value instead of appending to it.
                    ctrl.Enter += (obj, e) => {
                        ((MaskedTextBox)obj).BackColor = Color.LightBlue;
                        ((MaskedTextBox)obj).SelectAll();
                    };
                    // Resetting to SystemColors.Window on every Leave is also what removes the red
                    // the OK handler paints on empty required fields.
                    ctrl.Leave += (obj, e) => {
                        ((MaskedTextBox)obj).BackColor = SystemColors.Window;
                    };
                }
            }
        }
        #endregion

        #region Update Language Interface

        /// <summary>
        /// This re-reads text resources for the current UI culture. A new labelled control needs
        /// its own line here or it stays in the old language.
        /// </summary>
        public void UpdataUiLanguage()
        {
            // UI resource
            var managerPersonal = new ComponentResourceManager(typeof(FormPersonalSettings));
            // ApplyResources sets every localized property stored under the given name prefix, not
            // only Text. The prefixes are the control Name values assigned in InitializeComponent,
            // so renaming a control without its resource keys leaves it untranslated.
            managerPersonal.ApplyResources(this, Name);
            managerPersonal.ApplyResources(groupBoxpGeneral, groupBoxpGeneral.Name);
            managerPersonal.ApplyResources(groupBoxpCompany, groupBoxpCompany.Name);
            managerPersonal.ApplyResources(groupBoxpDoc, groupBoxpDoc.Name);
            managerPersonal.ApplyResources(lblpAddress, lblpAddress.Name);
            managerPersonal.ApplyResources(lblpAddressOpt, lblpAddressOpt.Name);
            managerPersonal.ApplyResources(lblpCity, lblpCity.Name);
            managerPersonal.ApplyResources(lblpCompanyName, lblpCompanyName.Name);
            managerPersonal.ApplyResources(lblpCountry, lblpCountry.Name);
            managerPersonal.ApplyResources(lblpDepartment, lblpDepartment.Name);
            managerPersonal.ApplyResources(lblpEMail, lblpEMail.Name);
            managerPersonal.ApplyResources(lblpFax, lblpFax.Name);
            managerPersonal.ApplyResources(lblpGivenName, lblpGivenName.Name);
            managerPersonal.ApplyResources(lblpLanguage, lblpLanguage.Name);
            managerPersonal.ApplyResources(lblpPhone, lblpPhone.Name);
            managerPersonal.ApplyResources(lblpRegion, lblpRegion.Name);
            managerPersonal.ApplyResources(lblpInitial, lblpInitial.Name);
            managerPersonal.ApplyResources(lblpSurname, lblpSurname.Name);
            managerPersonal.ApplyResources(lblpTitle, lblpTitle.Name);
            managerPersonal.ApplyResources(lblpVisitAdd, lblpVisitAdd.Name);
            managerPersonal.ApplyResources(lblpZipCode, lblpZipCode.Name);
            managerPersonal.ApplyResources(btnPersonalOk, btnPersonalOk.Name);
        }
        #endregion

        /// <summary>
        /// Relabels the dialog for the current culture, copies the stored values into the fields,
        /// and binds the three combo boxes. _isInitial is cleared only at the very end, so no combo
        /// handler acts on the bindings made here.
        /// </summary>
        private void FormPersonalSettings_Load(object sender, EventArgs e)
        {
            UpdataUiLanguage();
            // The key names used below must match the ones btnPersonalOk_Click writes, or a saved
            // value will not come back.
            _inputs = new SavingInputsValue();

            mtbpSurname.Text = _inputs.getPersonalValue("Surname");
            mtbpGivenName.Text = _inputs.getPersonalValue("GivenName");
            mtbpDepartment.Text = _inputs.getPersonalValue("Department");
            mtbpInitial.Text = _inputs.getPersonalValue("Initial");
            mtbpTitle.Text = _inputs.getPersonalValue("Title");
            mtbpEMail.Text = _inputs.getPersonalValue("Email");
            mtbpPhone.Text = _inputs.getPersonalValue("Phone");
            mtbpFax.Text = _inputs.getPersonalValue("Fax");

            mtbpCompanyName.Text = _inputs.getPersonalValue("CompanyName");
            mtbpAddress.Text = _inputs.getPersonalValue("Address");
            mtbpAddressOpt.Text = _inputs.getPersonalValue("AddressOpt");
            mtbpZipCode.Text = _inputs.getPersonalValue("ZipCode");
            mtbpCity.Text = _inputs.getPersonalValue("City");
            mtbpVisitAdd.Text = _inputs.getPersonalValue("VisitAdd");

            // Entries are stored and compared as these English texts, and "-" is the placeholder
            // for no choice.
            List<string> countryItem = new List<string>()
            {
                "-",
                "Afghanistan",
                "Albania",
                "Algeria",
                "American Samoa",
                "Andorra",
                "Angola",
                "Argentina",
                "Armenia",
                "Australia",
                "Austria",
                "Azerbaijan",
                "Bahamas",
                "Bahrain",
                "Bangladesh",
                "Barbados",
                "Belarus",
                "Belgium",
                "Bolivia",
                "Bosnia and Herzegovina",
                "Brazil",
                "Bulgaria",
                "Cambodia",
                "Canada",
                "Central African Republic",
                "Chile",
                "China",
                "Colombia",
                "Costa Rica",
                "Croatia",
                "Cuba",
                "Cyprus",
                "Czech Republic",
                "Denmark",
                "Dominican Republic",
                "Dubai U.A.E",
                "Ecuador",
                "Egypt",
                "El Salvador",
                "Estonia",
                "Faroe Islands",
                "Finland",
                "France",
                "Gambia",
                "Georgia",
                "Germany",
                "Ghana",
                "Greece",
                "Guatemala",
                "Honduras",
                "Hong Kong",
                "Hungary",
                "Iceland",
                "India",
                "Indonesia",
                "Iran",
                "Iraq",
                "Ireland",
                "Israel",
                "Italy",
                "Jamaica",
                "Japan",
                "Jordan",
                "Kazakhstan",
                "Kenya",
                "Kosovo",
                "Kuwait",
                "Kyrgyzstan",
                "Latvia",
                "Lebanon",
                "Liberia",
                "Libya",
                "Liechtenstein",
                "Lithuania",
                "Luxembourg",
                "Macau",
                "Macedonia",
                "Malaysia",
                "Malta",
                "Mauritius",
                "Mexico",
                "Moldova",
                "Monaco",
                "Mongolia",
                "Montenegro",
                "Morocco",
                "Mozambique",
                "Namibia",
                "Nepal",
                "Netherlands",
                "New Zealand",
                "Nicaragua",
                "Nigeria",
                "North Korea",
                "Norway",
                "Oman",
                "Pakistan",
                "Panama",
                "Paraguay",
                "Peru",
                "Philippines",
                "Poland",
                "Portugal",
                "Puerto Rico",
                "Qatar",
                "Romania",
                "Russia",
                "San Marino",
                "Saudi Arabia",
                "Serbia",
                "Singapore",
                "Slovakia",
                "Slovenia",
                "South Africa",
                "South Korea",
                "Spain",
                "Sri Lanka",
                "Sweden",
                "Switzerland",
                "Syria",
                "Taiwan",
                "Tajikistan",
                "Tanzania",
                "Thailand",
                "Tunisia",
                "Turkey",
                "Turkmenistan",
                "Uganda",
                "Ukraine",
                "United Arab Emirates",
                "United Kingdom",
                "Uruguay",
                "USA",
                "Uzbekistan",
                "Venezuela",
                "Viet Nam",
                "Yemen",
                "Zambia",
                "Zimbabwe"
            };
            // Binding selects item 0 ("-") first. The Text assignment below then moves to the
            // stored country when it matches an entry.
            cbpCountry.DataSource = countryItem;
            cbpCountry.Text = _inputs.getPersonalValue("Country");
            // Item 0 is "-", which the OK handler rejects, so a user with no stored country must
            // pick one before saving.
            if (cbpCountry.Text == "")
            {
                cbpCountry.SelectedIndex = 0;
            }

            // Handlers test SelectedIndex == 1 for China, so Europe must stay first and China
            // second.
            List<string> regionItem = new List<string>()
            {
                _resHeat.GetString("Europe"),
                _resHeat.GetString("China")
            };
            cbpRegion.DataSource = regionItem;
            // Region is stored as the fixed key "China" or "Europe" and translated here through
            // _resHeat. For example, a stored "China" becomes the localized China name, which
            // matches item 1.
            cbpRegion.Text = _resHeat.GetString(_inputs.getPersonalValue("Region"));
            if (cbpRegion.Text == "")
            {
                cbpRegion.SelectedIndex = 0;
            }

            // This builds the same region-dependent list as cbpRegion_SelectedIndexChanged, but it
            // preselects the main form's current language instead of a default.
            if (cbpRegion.Text == _resHeat.GetString("China"))
            {
                // In Load, only the China region limits the choice to these two languages. Its
                // texts must match what cbpRegion_SelectedIndexChanged builds, so that a saved
                // language index means the same thing in both places.
                List<string> languageItem = new List<string>()
                {
                    _mainForm.chineseToolStripMenuItem.Text,
                    _mainForm.englishToolStripMenuItem.Text
                };
                cbpLanguage.DataSource = languageItem;
                // The selection follows the split button's current text, not the stored "Language"
                // value, which Load never reads. It matches an entry only if that text equals one
                // of the menu item texts.
                cbpLanguage.Text = _mainForm.languageToolStripSplitButton.Text;
            }
            else
            {
                // This order must match cultureInfoList in cbpLanguage_SelectedIndexChanged and
                // the main form's language drop-down, because all three are addressed by the same
                // index.
                List<string> languageItem = new List<string>()
                {
                    _mainForm.bulgarianToolStripMenuItem.Text,
                    _mainForm.chineseToolStripMenuItem.Text,
                    _mainForm.czechToolStripMenuItem.Text,
                    _mainForm.englishToolStripMenuItem.Text,
                    _mainForm.frenchToolStripMenuItem.Text,
                    _mainForm.germanToolStripMenuItem.Text,
                    _mainForm.hungarianToolStripMenuItem.Text,
                    _mainForm.italianToolStripMenuItem.Text,
                    _mainForm.japaneseToolStripMenuItem.Text,
                    _mainForm.koreanToolStripMenuItem.Text,
                    _mainForm.latvianToolStripMenuItem.Text,
                    _mainForm.lithuanianToolStripMenuItem.Text,
                    _mainForm.polandToolStripMenuItem.Text,
                    _mainForm.portugueseToolStripMenuItem.Text,
                    _mainForm.russianToolStripMenuItem.Text,
                    _mainForm.serbianToolStripMenuItem.Text,
                    _mainForm.slovakToolStripMenuItem.Text,
                    _mainForm.spanishToolStripMenuItem.Text,
                    _mainForm.ukrainianToolStripMenuItem.Text
                };
                cbpLanguage.DataSource = languageItem;
                // Setting Text fires cbpLanguage_SelectedIndexChanged, but that handler returns at
                // once because _isInitial is still true, so the culture is not switched again on
                // open.
                cbpLanguage.Text = _mainForm.languageToolStripSplitButton.Text;
            }

            // initial complete
            _isInitial = false;
        }

        /// <summary>
        /// Validates the country and the five required fields, saves every field, closes the
        /// dialog, and then updates the main form's language menu. Any failed check returns before
        /// anything is written.
        /// </summary>
        private void btnPersonalOk_Click(object sender, EventArgs e)
        {
            // check company
            if (cbpCountry.Text == "-")
            {
                // Red is cleared only by cbpCountry_Click. Because the country is checked first,
                // empty required fields are not highlighted until a country is chosen.
                lblpCountry.ForeColor = Color.Red;
                // Returning leaves the dialog open with nothing saved.
                return;
            }
            // check user
            MaskedTextBox[] mtbList =
            {
                mtbpSurname,
                mtbpGivenName,
                mtbpEMail,
                mtbpCompanyName,
                mtbpInitial
            };
            // Every empty required field is marked before returning, so all of them show at once.
            // The red is replaced by the Leave handler's Window color once a box has been entered
            // and left.
            foreach (var item in mtbList.Where(item => item.Text == ""))
            {
                // The mark uses BackColor, the same property the Enter handler changes, so
                // focusing a red box turns it light blue until it is left.
                item.BackColor = Color.Red;
            }
            // The loop above only paints the boxes. This check decides whether to stop before any
            // value is written.
            if (mtbList.Any(s => s.Text == ""))
            {
                return;
            }

            // A fresh instance is used for writing instead of the one created in Load.
            _inputs = new SavingInputsValue();

            _inputs.setPersonalValue("Surname", mtbpSurname.Text);
            _inputs.setPersonalValue("GivenName", mtbpGivenName.Text);
            _inputs.setPersonalValue("Department", mtbpDepartment.Text);
            _inputs.setPersonalValue("Initial", mtbpInitial.Text);
            _inputs.setPersonalValue("Title", mtbpTitle.Text);
            _inputs.setPersonalValue("Email", mtbpEMail.Text);
            _inputs.setPersonalValue("Phone", mtbpPhone.Text);
            _inputs.setPersonalValue("Fax", mtbpFax.Text);

            _inputs.setPersonalValue("CompanyName", mtbpCompanyName.Text);
            _inputs.setPersonalValue("Address", mtbpAddress.Text);
            _inputs.setPersonalValue("AddressOpt", mtbpAddressOpt.Text);
            _inputs.setPersonalValue("ZipCode", mtbpZipCode.Text);
            _inputs.setPersonalValue("City", mtbpCity.Text);
            // The country is stored as the English list text, which is the same form Load assigns
            // back to cbpCountry.Text.
            _inputs.setPersonalValue("Country", cbpCountry.Text);
            _inputs.setPersonalValue("VisitAdd", mtbpVisitAdd.Text);

            // This stores the index within the list currently shown. In the China region 0 means
            // Chinese, while elsewhere 0 means Bulgarian.
            int languageIndex = cbpLanguage.Items.IndexOf(cbpLanguage.Text);
            // The same language gives different numbers depending on the list shown. For example,
            // English is saved as 1 in the China region but as 3 elsewhere.
            _inputs.setPersonalValue("Language", languageIndex.ToString());
            // A fixed English key is written whatever the UI culture is, and Load translates it
            // back through _resHeat.
            _inputs.setPersonalValue("Region", cbpRegion.SelectedIndex == 1 ? "China" : "Europe");

            // close Form
            Close();

            // Both sides are resolved in the current UI culture, which
            // cbpLanguage_SelectedIndexChanged has already applied to the region items.
            var isChina = cbpRegion.Text == _resHeat.GetString("China");
            // The loop walks the whole drop-down, so it assumes the main form keeps Chinese and
            // English at positions 1 and 3.
            for (var i = 0; i < _mainForm.languageToolStripSplitButton.DropDownItems.Count; i++)
            {
                // Positions 1 and 3 are Chinese and English in the full list. In the China region
                // only those two menu items are enabled, and in any other region only the rest
                // are.
                if (i == 1 || i == 3)
                {
                    _mainForm.languageToolStripSplitButton.DropDownItems[i].Enabled = isChina;
                }
                else
                {
                    _mainForm.languageToolStripSplitButton.DropDownItems[i].Enabled = !isChina;
                }
            }
            _mainForm.NewEvent();
        }

        private void cbpCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During Load the saved region must win over the one derived from the country.
            if (_isInitial) return;
            // The comparison is against the English list text. Every other value, including the
            // "-" placeholder, maps to Europe.
            switch (cbpCountry.Text)
            {
                case "China":
                    // This fires cbpRegion_SelectedIndexChanged, which rebuilds the language list.
                    // The comparison uses the English country text, not a translation.
                    cbpRegion.SelectedIndex = 1;
                    break;
                default:
                    // When this changes the index, the region handler rebinds the full language
                    // list and ends on English.
                    cbpRegion.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Swaps the language list to match the region and selects a default entry. Through
        /// cbpLanguage_SelectedIndexChanged, that default is applied as the interface language at
        /// once.
        /// </summary>
        private void cbpRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During Load, the saved language must stay selected. During the language handler's
            // rebind, the user's fresh choice must not be reset.
            if (_isInitial) return;
            if (_isFromLanguage) return;
            // Index 1 is China because the region list is always built as Europe then China.
            if (cbpRegion.SelectedIndex == 1)
            {
                List<string> languageItem = new List<string>()
                {
                    _mainForm.chineseToolStripMenuItem.Text,
                    _mainForm.englishToolStripMenuItem.Text
                };
                cbpLanguage.DataSource = languageItem;
                // Both the DataSource assignment and this line fire
                // cbpLanguage_SelectedIndexChanged, so changing the region switches the interface
                // language at once. The China list defaults to Chinese.
                cbpLanguage.SelectedIndex = 0;
            }
            else
            {
                List<string> languageItem = new List<string>()
                {
                    _mainForm.bulgarianToolStripMenuItem.Text,
                    _mainForm.chineseToolStripMenuItem.Text,
                    _mainForm.czechToolStripMenuItem.Text,
                    _mainForm.englishToolStripMenuItem.Text,
                    _mainForm.frenchToolStripMenuItem.Text,
                    _mainForm.germanToolStripMenuItem.Text,
                    _mainForm.hungarianToolStripMenuItem.Text,
                    _mainForm.italianToolStripMenuItem.Text,
                    _mainForm.japaneseToolStripMenuItem.Text,
                    _mainForm.koreanToolStripMenuItem.Text,
                    _mainForm.latvianToolStripMenuItem.Text,
                    _mainForm.lithuanianToolStripMenuItem.Text,
                    _mainForm.polandToolStripMenuItem.Text,
                    _mainForm.portugueseToolStripMenuItem.Text,
                    _mainForm.russianToolStripMenuItem.Text,
                    _mainForm.serbianToolStripMenuItem.Text,
                    _mainForm.slovakToolStripMenuItem.Text,
                    _mainForm.spanishToolStripMenuItem.Text,
                    _mainForm.ukrainianToolStripMenuItem.Text
                };
                // This binding selects index 0 first, so the UI briefly switches to bg-BG, then
                // moves to en-US when the next line sets index 3. The language handler reads
                // cbpRegion.SelectedIndex, which already holds the new region at this point.
                cbpLanguage.DataSource = languageItem;
                // Index 3 is English in the full list.
                cbpLanguage.SelectedIndex = 3;
            }
        }

        /// <summary>
        /// Maps the chosen entry to a culture name, sets it on the UI thread, and relabels the main
        /// form when the culture changed. It then rebinds the region list in the new culture and
        /// relabels this dialog.
        /// </summary>
        private void cbpLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isInitial) return;
            List<string> cultureInfoList = new List<string>()
            {
                "bg-BG",
                "zh-CHS",
                "cs-CZ",
                "en-US",
                "fr-FR",
                "de-DE",
                "hu-HU",
                "it-IT",
                "ja-JP",
                "ko-KR",
                "lv-LV",
                "lt-LT",
                "pl-PL",
                "pt-PT",
                "ru-RU",
                "sr-Latn-RS",
                "sk-SK",
                "es-ES",
                "uk-UA",
            };
            // This index is relative to whichever list cbpLanguage currently holds, so its meaning
            // depends on the region. For example, index 1 is English in the China list but Chinese
            // in the full list.
            var i = cbpLanguage.SelectedIndex;
            if (cbpRegion.SelectedIndex == 1)
            {
                // Chinese and English sit at 0 and 1 in the China list but at 1 and 3 in the full
                // list. The padded list keeps positions 1 and 3, so i is remapped (0 becomes 1 for
                // zh-CHS, 1 becomes 3 for en-US). This lets the same i index the main form's
                // drop-down items below. The padding entries are never indexed.
                cultureInfoList = new List<string>() { "", "zh-CHS", "", "en-US" };
                if (i == 0)
                {
                    i++;
                }
                else if (i == 1)
                {
                    i += 2;
                }
            }
            // Setting CurrentUICulture affects only this UI thread.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(cultureInfoList[i]);
            // The culture just set is handed to Language before its CurrentLanguageSystem and
            // OldLanguageSystem are compared below.
            Language.SetLanguageSyetem(System.Threading.Thread.CurrentThread.CurrentUICulture);
            // OldLanguageSystem is null on the first switch. After that, the main form is
            // refreshed only when the culture actually changed.
            if (Language.OldLanguageSystem == null || Language.CurrentLanguageSystem.ToString() != Language.OldLanguageSystem.ToString())
            {
                // The main form's items are indexed with the remapped i. For example, English
                // chosen in the China list gives i = 3, so tsic[3] supplies the label.
                var tsic = _mainForm.languageToolStripSplitButton.DropDownItems;
                _mainForm.LanguageLabel = tsic[i].Text;
                // The main form and the heat-exchanger view are relabelled in the new culture
                // before the label text is read a second time.
                _mainForm.UpdataFormMainUILanguage();
                _mainForm.UpdataFormHeatExchangerUILanguage();
                // tsic[i].Text is read again after the refresh, which may have retranslated it.
                _mainForm.LanguageLabel = tsic[i].Text;
            }
            // Rebinding cbpRegion fires cbpRegion_SelectedIndexChanged. Without this flag that
            // handler would rebuild the language list and reset the selection the user just made.
            _isFromLanguage = true;
            // Assigning a new DataSource resets the selection, so the index is saved and restored.
            // The region names are re-read so they appear in the new culture.
            var index = cbpRegion.SelectedIndex;
            List<string> regionItem = new List<string>()
            {
                _resHeat.GetString("Europe"),
                _resHeat.GetString("China")
            };
            cbpRegion.DataSource = regionItem;
            // Restoring by index instead of by text works because the translated list keeps Europe
            // at 0 and China at 1. Only the displayed names change.
            cbpRegion.SelectedIndex = index;
            _isFromLanguage = false;
            Text = _resHeat.GetString("PersonalInfo");
            // Runs after the culture and region list are updated, so the labels, group boxes and
            // OK button pick up the new language.
            UpdataUiLanguage();
        }

        /// <summary>
        /// This clears the red set by the OK handler when the country was left at "-".
        /// </summary>
        private void cbpCountry_Click(object sender, EventArgs e)
        {
            // Any click on the combo box clears the mark, even if the country is left at "-". The
            // next OK will mark it again.
            lblpCountry.ForeColor = Color.Black;
        }

        /// <summary>
        /// Disposes the designer container if one was created, then lets the Form base dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and loads text and layout from this form's resources. It also
        /// wires the OK click, the three combo SelectedIndexChanged handlers, the country Click and
        /// Load, so those handlers exist only because of the lines here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FormPersonalSettings));
            panelPersonalSettings = new Panel();
            btnPersonalOk = new Button();
            groupBoxpDoc = new GroupBox();
            cbpRegion = new ComboBox();
            cbpLanguage = new ComboBox();
            lblpRegion = new Label();
            lblpLanguage = new Label();
            groupBoxpCompany = new GroupBox();
            cbpCountry = new ComboBox();
            mtbpVisitAdd = new MaskedTextBox();
            lblpVisitAdd = new Label();
            lblpCountry = new Label();
            mtbpCity = new MaskedTextBox();
            lblpCity = new Label();
            mtbpZipCode = new MaskedTextBox();
            lblpZipCode = new Label();
            mtbpAddressOpt = new MaskedTextBox();
            lblpAddressOpt = new Label();
            mtbpAddress = new MaskedTextBox();
            lblpAddress = new Label();
            mtbpCompanyName = new MaskedTextBox();
            lblpCompanyName = new Label();
            groupBoxpGeneral = new GroupBox();
            mtbpFax = new MaskedTextBox();
            lblpFax = new Label();
            mtbpPhone = new MaskedTextBox();
            lblpPhone = new Label();
            mtbpEMail = new MaskedTextBox();
            lblpEMail = new Label();
            mtbpTitle = new MaskedTextBox();
            lblpTitle = new Label();
            mtbpInitial = new MaskedTextBox();
            lblpInitial = new Label();
            mtbpDepartment = new MaskedTextBox();
            lblpDepartment = new Label();
            mtbpGivenName = new MaskedTextBox();
            lblpGivenName = new Label();
            mtbpSurname = new MaskedTextBox();
            lblpSurname = new Label();
            panelPersonalSettings.SuspendLayout();
            groupBoxpDoc.SuspendLayout();
            groupBoxpCompany.SuspendLayout();
            groupBoxpGeneral.SuspendLayout();
            SuspendLayout();
            // 
            // panelPersonalSettings
            // 
            panelPersonalSettings.Controls.Add(btnPersonalOk);
            panelPersonalSettings.Controls.Add(groupBoxpDoc);
            panelPersonalSettings.Controls.Add(groupBoxpCompany);
            panelPersonalSettings.Controls.Add(groupBoxpGeneral);
            resources.ApplyResources(panelPersonalSettings, "panelPersonalSettings");
            panelPersonalSettings.Name = "panelPersonalSettings";
            // 
            // btnPersonalOk
            // 
            resources.ApplyResources(btnPersonalOk, "btnPersonalOk");
            btnPersonalOk.Name = "btnPersonalOk";
            btnPersonalOk.UseVisualStyleBackColor = true;
            btnPersonalOk.Click += btnPersonalOk_Click;
            // 
            // groupBoxpDoc
            // 
            groupBoxpDoc.Controls.Add(cbpRegion);
            groupBoxpDoc.Controls.Add(cbpLanguage);
            groupBoxpDoc.Controls.Add(lblpRegion);
            groupBoxpDoc.Controls.Add(lblpLanguage);
            resources.ApplyResources(groupBoxpDoc, "groupBoxpDoc");
            groupBoxpDoc.Name = "groupBoxpDoc";
            groupBoxpDoc.TabStop = false;
            // 
            // cbpRegion
            // 
            cbpRegion.BackColor = SystemColors.Window;
            cbpRegion.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(cbpRegion, "cbpRegion");
            cbpRegion.FormattingEnabled = true;
            cbpRegion.Name = "cbpRegion";
            cbpRegion.SelectedIndexChanged += cbpRegion_SelectedIndexChanged;
            // 
            // cbpLanguage
            // 
            cbpLanguage.BackColor = SystemColors.Window;
            cbpLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(cbpLanguage, "cbpLanguage");
            cbpLanguage.FormattingEnabled = true;
            cbpLanguage.Name = "cbpLanguage";
            cbpLanguage.SelectedIndexChanged += cbpLanguage_SelectedIndexChanged;
            // 
            // lblpRegion
            // 
            resources.ApplyResources(lblpRegion, "lblpRegion");
            lblpRegion.Name = "lblpRegion";
            // 
            // lblpLanguage
            // 
            resources.ApplyResources(lblpLanguage, "lblpLanguage");
            lblpLanguage.Name = "lblpLanguage";
            // 
            // groupBoxpCompany
            // 
            groupBoxpCompany.Controls.Add(cbpCountry);
            groupBoxpCompany.Controls.Add(mtbpVisitAdd);
            groupBoxpCompany.Controls.Add(lblpVisitAdd);
            groupBoxpCompany.Controls.Add(lblpCountry);
            groupBoxpCompany.Controls.Add(mtbpCity);
            groupBoxpCompany.Controls.Add(lblpCity);
            groupBoxpCompany.Controls.Add(mtbpZipCode);
            groupBoxpCompany.Controls.Add(lblpZipCode);
            groupBoxpCompany.Controls.Add(mtbpAddressOpt);
            groupBoxpCompany.Controls.Add(lblpAddressOpt);
            groupBoxpCompany.Controls.Add(mtbpAddress);
            groupBoxpCompany.Controls.Add(lblpAddress);
            groupBoxpCompany.Controls.Add(mtbpCompanyName);
            groupBoxpCompany.Controls.Add(lblpCompanyName);
            resources.ApplyResources(groupBoxpCompany, "groupBoxpCompany");
            groupBoxpCompany.Name = "groupBoxpCompany";
            groupBoxpCompany.TabStop = false;
            // 
            // cbpCountry
            // 
            cbpCountry.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(cbpCountry, "cbpCountry");
            cbpCountry.FormattingEnabled = true;
            cbpCountry.Name = "cbpCountry";
            cbpCountry.SelectedIndexChanged += cbpCountry_SelectedIndexChanged;
            cbpCountry.Click += cbpCountry_Click;
            // 
            // mtbpVisitAdd
            // 
            resources.ApplyResources(mtbpVisitAdd, "mtbpVisitAdd");
            mtbpVisitAdd.Name = "mtbpVisitAdd";
            // 
            // lblpVisitAdd
            // 
            resources.ApplyResources(lblpVisitAdd, "lblpVisitAdd");
            lblpVisitAdd.Name = "lblpVisitAdd";
            // 
            // lblpCountry
            // 
            resources.ApplyResources(lblpCountry, "lblpCountry");
            lblpCountry.Name = "lblpCountry";
            // 
            // mtbpCity
            // 
            resources.ApplyResources(mtbpCity, "mtbpCity");
            mtbpCity.Name = "mtbpCity";
            // 
            // lblpCity
            // 
            resources.ApplyResources(lblpCity, "lblpCity");
            lblpCity.Name = "lblpCity";
            // 
            // mtbpZipCode
            // 
            resources.ApplyResources(mtbpZipCode, "mtbpZipCode");
            mtbpZipCode.Name = "mtbpZipCode";
            // 
            // lblpZipCode
            // 
            resources.ApplyResources(lblpZipCode, "lblpZipCode");
            lblpZipCode.Name = "lblpZipCode";
            // 
            // mtbpAddressOpt
            // 
            resources.ApplyResources(mtbpAddressOpt, "mtbpAddressOpt");
            mtbpAddressOpt.Name = "mtbpAddressOpt";
            // 
            // lblpAddressOpt
            // 
            resources.ApplyResources(lblpAddressOpt, "lblpAddressOpt");
            lblpAddressOpt.Name = "lblpAddressOpt";
            // 
            // mtbpAddress
            // 
            resources.ApplyResources(mtbpAddress, "mtbpAddress");
            mtbpAddress.Name = "mtbpAddress";
            // 
            // lblpAddress
            // 
            resources.ApplyResources(lblpAddress, "lblpAddress");
            lblpAddress.Name = "lblpAddress";
            // 
            // mtbpCompanyName
            // 
            resources.ApplyResources(mtbpCompanyName, "mtbpCompanyName");
            mtbpCompanyName.Name = "mtbpCompanyName";
            // 
            // lblpCompanyName
            // 
            resources.ApplyResources(lblpCompanyName, "lblpCompanyName");
            lblpCompanyName.Name = "lblpCompanyName";
            // 
            // groupBoxpGeneral
            // 
            groupBoxpGeneral.Controls.Add(mtbpFax);
            groupBoxpGeneral.Controls.Add(lblpFax);
            groupBoxpGeneral.Controls.Add(mtbpPhone);
            groupBoxpGeneral.Controls.Add(lblpPhone);
            groupBoxpGeneral.Controls.Add(mtbpEMail);
            groupBoxpGeneral.Controls.Add(lblpEMail);
            groupBoxpGeneral.Controls.Add(mtbpTitle);
            groupBoxpGeneral.Controls.Add(lblpTitle);
            groupBoxpGeneral.Controls.Add(mtbpInitial);
            groupBoxpGeneral.Controls.Add(lblpInitial);
            groupBoxpGeneral.Controls.Add(mtbpDepartment);
            groupBoxpGeneral.Controls.Add(lblpDepartment);
            groupBoxpGeneral.Controls.Add(mtbpGivenName);
            groupBoxpGeneral.Controls.Add(lblpGivenName);
            groupBoxpGeneral.Controls.Add(mtbpSurname);
            groupBoxpGeneral.Controls.Add(lblpSurname);
            resources.ApplyResources(groupBoxpGeneral, "groupBoxpGeneral");
            groupBoxpGeneral.Name = "groupBoxpGeneral";
            groupBoxpGeneral.TabStop = false;
            // 
            // mtbpFax
            // 
            resources.ApplyResources(mtbpFax, "mtbpFax");
            mtbpFax.Name = "mtbpFax";
            // 
            // lblpFax
            // 
            resources.ApplyResources(lblpFax, "lblpFax");
            lblpFax.Name = "lblpFax";
            // 
            // mtbpPhone
            // 
            resources.ApplyResources(mtbpPhone, "mtbpPhone");
            mtbpPhone.Name = "mtbpPhone";
            // 
            // lblpPhone
            // 
            resources.ApplyResources(lblpPhone, "lblpPhone");
            lblpPhone.Name = "lblpPhone";
            // 
            // mtbpEMail
            // 
            resources.ApplyResources(mtbpEMail, "mtbpEMail");
            mtbpEMail.Name = "mtbpEMail";
            // 
            // lblpEMail
            // 
            resources.ApplyResources(lblpEMail, "lblpEMail");
            lblpEMail.Name = "lblpEMail";
            // 
            // mtbpTitle
            // 
            resources.ApplyResources(mtbpTitle, "mtbpTitle");
            mtbpTitle.Name = "mtbpTitle";
            // 
            // lblpTitle
            // 
            resources.ApplyResources(lblpTitle, "lblpTitle");
            lblpTitle.Name = "lblpTitle";
            // 
            // mtbpInitial
            // 
            resources.ApplyResources(mtbpInitial, "mtbpInitial");
            mtbpInitial.Name = "mtbpInitial";
            // 
            // lblpInitial
            // 
            resources.ApplyResources(lblpInitial, "lblpInitial");
            lblpInitial.Name = "lblpInitial";
            // 
            // mtbpDepartment
            // 
            resources.ApplyResources(mtbpDepartment, "mtbpDepartment");
            mtbpDepartment.Name = "mtbpDepartment";
            // 
            // lblpDepartment
            // 
            resources.ApplyResources(lblpDepartment, "lblpDepartment");
            lblpDepartment.Name = "lblpDepartment";
            // 
            // mtbpGivenName
            // 
            resources.ApplyResources(mtbpGivenName, "mtbpGivenName");
            mtbpGivenName.Name = "mtbpGivenName";
            // 
            // lblpGivenName
            // 
            resources.ApplyResources(lblpGivenName, "lblpGivenName");
            lblpGivenName.Name = "lblpGivenName";
            // 
            // mtbpSurname
            // 
            resources.ApplyResources(mtbpSurname, "mtbpSurname");
            mtbpSurname.Name = "mtbpSurname";
            // 
            // lblpSurname
            // 
            resources.ApplyResources(lblpSurname, "lblpSurname");
            lblpSurname.Name = "lblpSurname";
            // 
            // FormPersonalSettings
            // 
            AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            Controls.Add(panelPersonalSettings);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormPersonalSettings";
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += FormPersonalSettings_Load;
            panelPersonalSettings.ResumeLayout(false);
            groupBoxpDoc.ResumeLayout(false);
            groupBoxpDoc.PerformLayout();
            groupBoxpCompany.ResumeLayout(false);
            groupBoxpCompany.PerformLayout();
            groupBoxpGeneral.ResumeLayout(false);
            groupBoxpGeneral.PerformLayout();
            ResumeLayout(false);
        }
    }
}
