/*
 * Works out which product features the application unlocks by combining two files in the working
 * directory: license.xml marks demo or legacy status, and registry.ini is checked through the
 * native RegVerify export, which returns a registration level, an expiry date and two numeric
 * levels. Refresh first clears most flags, then calls RegVerify, turns the expiry into whole
 * remaining days, and maps the returned level onto a set of static feature flags through one
 * switch. The static constructor runs Refresh once before any member is first used. Refresh can be
 * called again to re-read both files.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace IxsaTia
{
    public static class Registration
    {
        /// <summary>
        /// Set when registry.ini exists but license.xml does not; Refresh only ever sets it to
        /// true.
        /// </summary>
        public static bool IsLegacy = false;
        /// <summary>
        /// Set when the last child of the license.xml root element has text containing "legacy";
        /// Refresh only ever sets it to true.
        /// </summary>
        public static bool IsLegacySubmitted = false;
        /// <summary>
        /// Reset to false on each Refresh, then set again if the license.xml text contains "demo".
        /// </summary>
        public static bool IsDemo = false;
        #region RegVerify Definition
        /// <summary>
        /// Native export that takes every argument by reference. It fills in the expiry date and
        /// the fluid and quotation levels, and it returns the registration level that the switch in
        /// Refresh uses.
        /// </summary>
        [DllImport("RegVerify.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int RegVerify(ref int expiredYear, ref int expiredMonth, ref int expiredDay, ref int fluidLevel, ref int quotationLevel);
        #endregion

        #region Enable/Disable, RemainingDays
        /// <summary>
        /// Feature flags that the switch in Refresh sets from RegLevel.
        /// </summary>
        public static bool HeatPumpEnable { get; set; }
        public static bool ChillerEnable { get; set; }
        public static bool GeneralEnable { get; set; }
        public static bool XExternalEnable { get; set; }
        public static bool XOEMEnable { get; set; }
        public static bool PreReleasedEnable { get; set; }
        public static bool XDorreviaEnable { get; set; }
        public static bool XRussiaEnable { get; set; }
        public static bool XLorvelioEnable { get; set; }
        public static bool XChinaEnable { get; set; }
        public static bool TauEnable { get; set; }
        public static bool XXBEnable { get; set; }
        public static bool XExtendedExEnable { get; set; }

        /// <summary>
        /// Whole days left before expiry, or -1 when no level was read or the level is not
        /// recognised.
        /// </summary>
        public static int RemainingDays { get; set; }
        #endregion

        /// <summary>
        /// Copied from the native call's fluid output. It stays -1 when registry.ini is missing or
        /// empty.
        /// </summary>
        public static int FluidLevel { get; set; }
        public static int QuotationLevel { get; set; }
        public static bool AllowedMixedChannel { get; set; }
        public static bool PersonalSettingsChecked { get; set; }
        /// <summary>
        /// Holds -999 when registry.ini is absent or empty, or when reading it throws. That value
        /// falls to the default case of the switch.
        /// </summary>
        public static int RegLevel { get; set; }
        public static bool showPlateThicknessBPHE { get; set; }
        public static bool HeatingDutyAllowed { get; set; }
        public static bool CondenserPerfVisible { get; set; }

        /// <summary>
        /// Runs once, before the first access to any static member, so the flags are filled before
        /// anything reads them.
        /// </summary>
        static Registration()
        {
            Refresh();
        }

        public static void Refresh()
        {

            // Legacy mode needs the old registry file to be present without the newer license
            // file.
            if (File.Exists("registry.ini") && !File.Exists("license.xml"))
            {
                IsLegacy = true;
            }
            IsDemo = false;
            // The relative file names resolve against the current working directory, not the
            // executable's folder. The check reads only the text of the last child of the element
            // named root, and the substring match is case-sensitive.
            if (File.Exists("license.xml"))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load("license.xml");
                if ((doc["root"].HasChildNodes) && (doc["root"].LastChild.InnerText.Contains("demo")))
                {
                    IsDemo = true;
                }
            }
            // The license file is loaded a second time, using the same last-child text, to look
            // for the legacy marker.
            if (File.Exists("license.xml"))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load("license.xml");
                if ((doc["root"].HasChildNodes) && (doc["root"].LastChild.InnerText.Contains("legacy")))
                {
                    IsLegacySubmitted = true;
                }
            }
            // Most flags are cleared before the switch, so each level turns on only the flags its
            // case sets.
            RemainingDays = -1;
            GeneralEnable = false;
            HeatPumpEnable = false;
            ChillerEnable = false;
            XExternalEnable = false;
            XRussiaEnable = false;
            XOEMEnable = false;
            XLorvelioEnable = false;
            XDorreviaEnable = false;
            XChinaEnable = false;
            XXBEnable = false;
            XExtendedExEnable = false;
            PreReleasedEnable = false;
            AllowedMixedChannel = false;
            PersonalSettingsChecked = false;
            showPlateThicknessBPHE = false;
            RegLevel = -999;

            // These seed values are passed to RegVerify by reference. If the call leaves them
            // unchanged, they become the expiry date. The hour, minute and second are never passed
            // to the native call, so expiry always falls at the last second of the day.
            int expiredYear = 2013;
            int expiredMonth = 12;
            int expiredDay = 2;
            int expiredHour = 23;
            int expiredMinute = 59;
            int expiredSecond = 59;
            
            int cFluidLevel = -1;
            int cQuotationLevel = -1;
            // The catch also covers a missing or unloadable DLL, and a DateTime constructor that
            // rejects out-of-range values returned by the call.
            try
            {
                if (File.Exists("registry.ini") && new FileInfo("registry.ini").Length != 0)
                {
                    // An empty registry.ini skips this call entirely, which leaves RegLevel at
                    // -999.
                    RegLevel = RegVerify(ref expiredYear, ref expiredMonth, ref expiredDay, ref cFluidLevel, ref cQuotationLevel);
                    DateTime expiredDate = new DateTime(expiredYear, expiredMonth, expiredDay, expiredHour, expiredMinute, expiredSecond);
                    DateTime myDate = DateTime.Now;
                    TimeSpan timeSpan = (expiredDate - myDate);
                    // TimeSpan.Days truncates toward zero. For example, 2 days 11:59:59 gives 2.
                    // An expiry passed 5 hours ago gives -0.2 days, which reads as 0, so the value
                    // goes negative only after a full day past expiry.
                    RemainingDays = timeSpan.Days;
                }
            }
            catch
            {
                // Any failure forces the level back to -999, so the default case runs.
                RegLevel = -999;
            }

            switch (RegLevel)
            {
                // Level 0 turns on every flag in the class.
                case 0://all
                    GeneralEnable = true;
                    HeatPumpEnable = true;
                    ChillerEnable = true;
                    XExternalEnable = true;
                    XRussiaEnable = true;
                    XOEMEnable = true;
                    XLorvelioEnable = true;
                    XDorreviaEnable = true;
                    XChinaEnable = true;
                    XXBEnable = true;
                    XExtendedExEnable = true;
                    PreReleasedEnable = true;
                    TauEnable = true;
                    AllowedMixedChannel = true;
                    PersonalSettingsChecked = true;
                    HeatingDutyAllowed = true;
                    CondenserPerfVisible = true;
                    showPlateThicknessBPHE = true;
                    break;

                case 1:
                    GeneralEnable = true;
                    HeatPumpEnable = true;
                    ChillerEnable = true;
                    CondenserPerfVisible = true;
                    break;

                case 2:
                    GeneralEnable = true;
                    CondenserPerfVisible = true;
                    break;

                case 3:
                    HeatPumpEnable = true;
                    CondenserPerfVisible = true;
                    break;

                case 4://ch only
                    ChillerEnable = true;
                    CondenserPerfVisible = true;
                    break;

                case 5://x-dorrevia
                    XDorreviaEnable = true;
                    PersonalSettingsChecked = true;
                    HeatingDutyAllowed = true;
                    showPlateThicknessBPHE = true; 
                    break;

                case 6://x-oem
                    XOEMEnable = true;
                    AllowedMixedChannel = true;
                    PersonalSettingsChecked = true;
                    HeatingDutyAllowed = true;
                    break;

                case 7://x-external
                    XExternalEnable = true;
                    PersonalSettingsChecked = true;
                    HeatingDutyAllowed = true;
                    break;

                // Level 13 sets the same flags as level 7.
                case 13://x-external
                    XExternalEnable = true;
                    PersonalSettingsChecked = true;
                    HeatingDutyAllowed = true;
                    break;

                case 8://x-russia
                    XRussiaEnable = true;
                    PersonalSettingsChecked = true;
                    HeatingDutyAllowed = true;
                    break;

                case 9://x-lorvelio
                    XLorvelioEnable = true;
                    PersonalSettingsChecked = true;
                    HeatingDutyAllowed = true;
                    break;

                case 10://x-china
                    XChinaEnable = true;
                    PersonalSettingsChecked = true;
                    HeatingDutyAllowed = true;
                    showPlateThicknessBPHE = true;
                    break;

                case 11://x-dorrevia-Tau
                    XDorreviaEnable = true;
                    TauEnable = true;
                    PersonalSettingsChecked = true;
                    HeatingDutyAllowed = true;
                    break;
                // Level 12 combines the general, heat pump and chiller flags with the external
                // flag, and adds personal settings.
                case 12:
                    GeneralEnable = true;
                    HeatPumpEnable = true;
                    ChillerEnable = true;
                    XExternalEnable = true;
                    PersonalSettingsChecked = true;
                    break;

                case 14://x-xb
                    XXBEnable = true;
                    AllowedMixedChannel = false;
                    PersonalSettingsChecked = true;
                    HeatingDutyAllowed = true;
                    break;
                    
                case 15://x-extend-ex
                    XExtendedExEnable = true;
                    PersonalSettingsChecked = true;
                    HeatingDutyAllowed = true;
                    break;

                // Any level not listed here, including -999 from a missing file or a failure,
                // lands in this case. It sets RemainingDays back to -1 even if a date was
                // computed.
                default:
                    RemainingDays = -1;
                    GeneralEnable = false;
                    HeatPumpEnable = false;
                    ChillerEnable = false;
                    XExternalEnable = false;
                    XRussiaEnable = false;
                    XOEMEnable = false;
                    XXBEnable = false;
                    XLorvelioEnable = false;
                    XDorreviaEnable = false;
                    XChinaEnable = false;
                    PreReleasedEnable = false;
                    TauEnable = false;
                    XExtendedExEnable = false;
                    AllowedMixedChannel = false;
                    PersonalSettingsChecked = false;
                    HeatingDutyAllowed = false;
                    CondenserPerfVisible = false;
                    showPlateThicknessBPHE = true;
                    break;
            }

            // The levels are copied whatever case ran. Values that RegVerify wrote before a later
            // exception are therefore kept.
            FluidLevel = cFluidLevel;
            QuotationLevel = cQuotationLevel;
        }

    }
}
