/*
 * Holds one accessory entry: a code number plus a description in each of twelve languages, all as
 * plain get/set strings with no logic, defaults or validation.
 */
namespace CalculationLibrary
{
    public class Accessory
    {
        /// <summary>
        /// Every property here is an auto-property, so any value never set is null rather than an
        /// empty string; code that reads a description for a language should allow for that.
        /// </summary>
        public string CodeNumber
        {
            set;
            get;
        }

        public string EnglishDescription
        {
            set;
            get;
        }

        public string PolishDescription
        {
            set;
            get;
        }

        public string GermanDescription
        {
            set;
            get;
        }

        public string HungarianDescription
        {
            set;
            get;
        }

        public string ChineseDescription
        {
            set;
            get;
        }

        public string RussianDescription
        {
            set;
            get;
        }

        public string FrenchDescription
        {
            set;
            get;
        }

        public string ItalianDescription
        {
            set;
            get;
        }

        public string SpanishDescription
        {
            set;
            get;
        }

        public string PortugueseDescription
        {
            set;
            get;
        }

        public string KoreanDescription
        {
            set;
            get;
        }

        public string JapaneseDescription
        {
            set;
            get;
        }
    }
}
