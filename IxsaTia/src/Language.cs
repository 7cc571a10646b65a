using System.Globalization;

namespace IxsaTia
{
    /// <summary>
    /// The UI language of the whole program. SetLanguageSyetem keeps the language it replaces in
    /// OldLanguageSystem, so screens can translate texts shown in the old language.
    /// </summary>
    public class Language
    {
        public static CultureInfo CurrentLanguageSystem { get; private set; }
        public static CultureInfo OldLanguageSystem { get; private set; }

        public static void SetLanguageSyetem(CultureInfo cultureInfo)
        {
            OldLanguageSystem = CurrentLanguageSystem;
            CurrentLanguageSystem = cultureInfo;
        }
    }
}
