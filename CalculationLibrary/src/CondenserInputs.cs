/*
 * Holds the settings for a condenser calculation as a subclass of HeatExchangerInputs: fields
 * prefixed Ref, fields prefixed Bri, and three pressure-drop limits. A caller creates an instance,
 * gets the two flags set to true and every number at zero, and then sets values through plain
 * properties. ShallowCopy returns a second instance, inherited fields included, whose values can
 * then be changed on their own.
 */
namespace CalculationLibrary
{
    public class CondenserInputs : HeatExchangerInputs
    {
        // Properties

        private bool _RefInStateTemp;
        private double _RefTempIn;
        private double _RefXqIn;
        private double _RefTempOut;
        private bool _RefOutStateSC;
        private double _RefSCOut;
        private double _RefXqOut;
        private double _RefTempCond;

        private double _BriTempIn;
        private double _BriTempOut;

        /// <summary>
        /// These three limits start at 0, and nothing in this class compares them with any computed
        /// pressure drop.
        /// </summary>
        private double _RefPressDropChannelMax;
        private double _RefPressDropMax;
        private double _BriPressDropMax;

        public CondenserInputs()
        {
            // Both flags start true, so an instance that has not been configured reads true for
            // RefInStateTemp and RefOutStateSC.
            _RefInStateTemp = true;
            _RefTempIn = 0;
            _RefXqIn = 0;
            // _RefTempOut is not assigned here and keeps the C# field default of 0, so every
            // numeric field starts at zero.
            _RefTempCond = 0;

            _RefOutStateSC = true;
            _RefSCOut = 0;
            _RefXqOut = 0;
            _RefPressDropMax = 0;
            _RefPressDropChannelMax = 0;

            _BriTempIn = 0;
            _BriTempOut = 0;
            _BriPressDropMax = 0;
        }

        public CondenserInputs ShallowCopy()
        {
            // MemberwiseClone copies every field of the runtime object, inherited ones included.
            // The fields declared here are bool and double, so the copy's values change
            // independently. Any reference-type field from HeatExchangerInputs would point to the
            // same object from both copies. The cast succeeds because MemberwiseClone returns an
            // object of the same runtime type.
            return (CondenserInputs)this.MemberwiseClone();
        }

        // ************************************
        // Accessor methods
        // ************************************

        public bool RefInStateTemp
        {
            get { return this._RefInStateTemp; }
            set { this._RefInStateTemp = value; }
        }

        /// <summary>
        /// This accessor, like every accessor in the class, stores the value as given with no range
        /// or sign check, so a negative or NaN value is kept unchanged.
        /// </summary>
        public double RefTempIn
        {
            get { return this._RefTempIn; }
            set { this._RefTempIn = value; }
        }

        public double RefXqIn
        {
            get { return this._RefXqIn; }
            set { this._RefXqIn = value; }
        }

        public double RefTempOut
        {
            get { return this._RefTempOut; }
            set { this._RefTempOut = value; }
        }

        public bool RefOutStateSC
        {
            get { return this._RefOutStateSC; }
            set { this._RefOutStateSC = value; }
        }

        public double RefSCOut
        {
            get { return this._RefSCOut; }
            set { this._RefSCOut = value; }
        }

        public double RefXqOut
        {
            get { return this._RefXqOut; }
            set { this._RefXqOut = value; }
        }

        public double RefTempCond
        {
            get { return this._RefTempCond; }
            set { this._RefTempCond = value; }
        }

        public double BriTempIn
        {
            get { return this._BriTempIn; }
            set { this._BriTempIn = value; }
        }

        public double BriTempOut
        {
            get { return this._BriTempOut; }
            set { this._BriTempOut = value; }
        }

        public double RefPressDropChannelMax
        {
            get { return this._RefPressDropChannelMax; }
            set { this._RefPressDropChannelMax = value; }
        }

        public double RefPressDropMax
        {
            get { return this._RefPressDropMax; }
            set { this._RefPressDropMax = value; }
        }

        public double BriPressDropMax
        {
            get { return this._BriPressDropMax; }
            set { this._BriPressDropMax = value; }
        }
    }
}
