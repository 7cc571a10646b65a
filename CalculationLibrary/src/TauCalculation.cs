/*
 * Sizes a two-fluid plate heat exchanger and keeps its inputs bound for a user interface through
 * PropertyChanged. Setting a temperature, mass flow or power runs UpdateBundle, which uses the
 * heat balance and the seven IsAutoFields flags to recompute the values marked automatic, through
 * further property writes. Tau_Cal_SinglePhase and Design raise the plate count until the heat
 * duty plus Oversize is met and both pressure drops stay under MaxDPA and MaxDPB;
 * Tau_Cal_SinglePhase2 instead fits the channel parameters and the area for the stored NoP.
 * ZeroMargin rates a given plate count, and TauDesign and TestOpt chain Design with ZeroMargin,
 * saving and restoring MaxDPA and MaxDPB around it. Errors are shown in MessageBox dialogs and end
 * the call with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalculationLibrary
{
    /// <summary>
    /// All state lives in the properties below: the calculation methods read them as inputs and
    /// write their results back. Each call therefore depends on what earlier calls and setters left
    /// behind, and several result setters trigger UpdateBundle again.
    /// </summary>
    public class TauCalculation : INotifyPropertyChanged
    {


        #region 

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// When true, Design does not show its "Too much plates needed!!" dialog once Np passes
        /// 500; it sets NoP to 10000 and returns true instead. TestOpt sets this flag so its search
        /// keeps going, and TauDesign clears it.
        /// </summary>
        public bool flag_opt = false;

        /// <summary>
        /// The fluid name and its length are passed straight to every PropertiesBrine call for side
        /// A. Changing a fluid only raises PropertyChanged; it does not rerun UpdateBundle, so
        /// derived values catch up on the next temperature, flow or power write.
        /// </summary>
        private string _FluidA="Water";
        public string FluidA
        {
            get { return _FluidA; }
            set
            {
                _FluidA = value;
                NotifyPropertyChanged("FluidA");
            }
        }

        private string _FluidB = "Water";
        public string FluidB
        {
            get { return _FluidB; }
            set
            {
                _FluidB = value;
                NotifyPropertyChanged("FluidB");
            }
        }

        /// <summary>
        /// One flag per CalculationField index; a set flag marks that field as computed rather than
        /// entered. The default sets exactly two of the seven flags, the count the IsAutoFields
        /// setter keeps when it receives two.
        /// </summary>
        private bool[] _isAutoFields = new bool[] { false, false, false, true, false, false, true };
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        private double _TAi;
        /// <summary>
        /// No range check: any value is stored, announced, and then fed to UpdateBundle, which may
        /// rewrite other fields and, through their setters, this one again.
        /// </summary>
        public double TAi
        {
            get { return _TAi; }
            set
            {
                _TAi = value;
                NotifyPropertyChanged("TAi");

                UpdateBundle();
            }
        }


        /// <summary>
        /// Restores the heat balance Power = cp·m·ΔT on both sides after an input changes. Each
        /// write goes through a property setter, so it triggers a nested UpdateBundle; a write only
        /// happens when the new value differs from the stored one by more than 0.001, which is what
        /// lets the nested calls stop once the values settle.
        /// </summary>
        private void UpdateBundle()
        {
            double sCp = 0;
            double sRho = 0;
            double tTemp;
            // Fluid properties are taken at the mean of the inlet and outlet temperature of each
            // side, using the values as they stand before this call changes anything.
            double sspecHeatA = (TAi + TAo) / 2;
            double sspecHeatB = (TBi + TBo) / 2;
            // SpecificHeat is divided by 1000 here and in every calculation below. sCp and sRho
            // are shared scratch arguments passed by reference to both calls.
            double ssHeatCapA = PropertiesBrine.SpecificHeat(FluidA, ref sCp, ref sRho, ref sspecHeatA, FluidA.Length) / 1000;
            double ssHeatCapB = PropertiesBrine.SpecificHeat(FluidB, ref sCp, ref sRho, ref sspecHeatB, FluidB.Length) / 1000;

            // Tai not automatic: Power is treated as given, and one unknown on side B and then one
            // on side A is solved from it.
            if (!IsAutoFields[(int)CalculationField.Tai])
            {
                if (IsAutoFields[(int)CalculationField.m1])
                {
                    //update TBi
                    tTemp = Power != 0 && MassflowB * ssHeatCapB != 0 ? TBo - Power / (MassflowB * ssHeatCapB) : 0;
                    if (Math.Abs(TBi - tTemp) > 0.001)
                    {
                        TBi = tTemp;
                    }
                    
                }
                else if (IsAutoFields[(int)CalculationField.m2])
                {
                    //update TBo
                    tTemp = Power != 0 && MassflowB * ssHeatCapB != 0 ? Power / (MassflowB * ssHeatCapB) + TBi : 0;
                    if (Math.Abs(TBo - tTemp) > 0.001)
                    {
                        TBo = tTemp;
                    }
                }
                else if (IsAutoFields[(int)CalculationField.q])
                {
                    //update m2
                    tTemp = TBi - TBo == 0 ? 0 : Power / (ssHeatCapB * Math.Abs(TBi - TBo));
                    if (Math.Abs(MassflowB - tTemp) > 0.001)
                    {
                        MassflowB = tTemp;
                    }
                }

                // Side A is handled after side B, so it sees any side B value written just above.
                // When the Tbi flag is set, TAi is recomputed as TAo plus Power / (MassflowA·cp).
                if (IsAutoFields[(int)CalculationField.Tbi])
                {
                    //update TAi
                    tTemp = Power != 0 && MassflowA * ssHeatCapA != 0 ? Power / (MassflowA * ssHeatCapA) + TAo : 0;
                    if (Math.Abs(TAi - tTemp) > 0.001)
                    {
                        TAi = tTemp;
                        // Writing TAi has already run a complete nested UpdateBundle, so this call
                        // stops rather than go on with values that call has replaced.
                        return;
                    }
                }
                else if (IsAutoFields[(int)CalculationField.Tao])
                {
                    //update TAo
                    tTemp = Power != 0 && MassflowA * ssHeatCapA != 0 ? TAi - Power / (MassflowA * ssHeatCapA) : 0;
                    if (Math.Abs(TAo - tTemp) > 0.001)
                    {
                        TAo = tTemp;
                        return;
                    }
                }
                else if (IsAutoFields[(int)CalculationField.Tbo])
                {
                    //update m1
                    tTemp = TAi - TAo == 0 ? 0 : Power / (ssHeatCapA * Math.Abs(TAi - TAo));
                    if (Math.Abs(MassflowA - tTemp) > 0.001)
                    {
                        MassflowA = tTemp;
                    }
                }
            }
            else
            {
                // With Tai automatic, Power is recomputed from whichever side has all its values
                // given. Side A is used here when none of Tbi, Tao and Tbo is automatic; side B is
                // used below when none of m1, m2 and q is. Results ≤ 0 are not written, so Power
                // keeps its old value.
                if (!IsAutoFields[(int)CalculationField.Tbi] && !IsAutoFields[(int)CalculationField.Tao] && !IsAutoFields[(int)CalculationField.Tbo])
                {
                    //update power from side 1
                    tTemp = ssHeatCapA * MassflowA * (TAi - TAo);
                    if (tTemp > 0 && Math.Abs(Power - tTemp) > 0.001)
                    {
                        Power = tTemp;
                    }
                    // With Power refreshed, the one unknown on side B is solved as in the branch
                    // above. Here the final else writes MassflowB whenever neither m1 nor m2 is
                    // set, without testing the q flag.
                    if (IsAutoFields[(int)CalculationField.m1])
                    {
                        tTemp = Power != 0 && MassflowB * ssHeatCapB != 0 ? TBo - Power / (MassflowB * ssHeatCapB) : 0;
                        if (Math.Abs(TBi - tTemp) > 0.001)
                        {
                            TBi = tTemp;
                        }
                    }
                    else if (IsAutoFields[(int)CalculationField.m2])
                    {
                        tTemp = Power != 0 && MassflowB * ssHeatCapB != 0 ? Power / (MassflowB * ssHeatCapB) + TBi : 0;
                        if (Math.Abs(TBo - tTemp) > 0.001)
                        {
                            TBo = tTemp;
                        }
                    }
                    else
                    {
                        tTemp = TBi - TBo == 0 ? 0 : Power / (ssHeatCapB * Math.Abs(TBi - TBo));
                        if (Math.Abs(MassflowB - tTemp) > 0.001)
                        {
                            MassflowB = tTemp;
                        }
                    }
                }
                // This test is independent of the side A test above, so when no flag in either
                // group is set both blocks run and side B recomputes Power last.
                if (!IsAutoFields[(int)CalculationField.m1] && !IsAutoFields[(int)CalculationField.m2] && !IsAutoFields[(int)CalculationField.q])
                {
                    //update power from side 2
                    tTemp = ssHeatCapB * MassflowB * (TBo - TBi);
                    if (tTemp > 0 && Math.Abs(Power - tTemp) > 0.001)
                    {
                        Power = tTemp;
                    }
                    // The side A unknown is then solved from Power as before; each write returns
                    // at once because the nested UpdateBundle has already redone the balance.
                    if (IsAutoFields[(int)CalculationField.Tbi])
                    {
                        tTemp = Power != 0 && MassflowA * ssHeatCapA != 0 ? Power / (MassflowA * ssHeatCapA) + TAo : 0;
                        if (Math.Abs(TAi - tTemp) > 0.001)
                        {
                            TAi = tTemp;
                            return;
                        }
                    }
                    else if (IsAutoFields[(int)CalculationField.Tao])
                    {
                        tTemp = Power != 0 && MassflowA * ssHeatCapA != 0 ? TAi - Power / (MassflowA * ssHeatCapA) : 0;
                        if (Math.Abs(TAo - tTemp) > 0.001)
                        {
                            TAo = tTemp;
                            return;
                        }
                    }
                    else
                    {
                        // This final else writes MassflowA whenever neither the Tbi nor the Tao
                        // flag is set.
                        tTemp = TAi - TAo == 0 ? 0 : Power / (ssHeatCapA * Math.Abs(TAi - TAo));
                        if (Math.Abs(MassflowA - tTemp) > 0.001)
                        {
                            MassflowA = tTemp;
                            return;
                        }
                    }
                }
            }
        }


        private double _TAo;
        /// <summary>
        /// 第1流体出口温度
        /// </summary>
        public double TAo
        {
            get { return _TAo; }
            set
            {
                _TAo = value;
                NotifyPropertyChanged("TAo");
                UpdateBundle();
               
            }
        }

        private double _TBi;
        public double TBi
        {
            get { return _TBi; }
            set
            {
                _TBi = value;
                NotifyPropertyChanged("TBi");
                UpdateBundle();
            }
        }


        private double _TBo;
        /// <summary>
        /// 第2流体出口温度
        /// </summary>
        public double TBo
        {
            get { return _TBo; }
            set
            {
                _TBo = value;
                NotifyPropertyChanged("TBo");
                UpdateBundle();
            }
        }

        private double _MaxDPA;
        /// <summary>
        /// 第1流体压降上限
        /// </summary>
        public double MaxDPA
        {
            get { return _MaxDPA; }
            // Only positive limits are stored; zero or negative input keeps the old limit, but
            // PropertyChanged is raised anyway. Calculations compare this limit with pressure
            // drops divided by 1000.
            set {
                if (value > 0)
                {
                    _MaxDPA = value;
                }


                NotifyPropertyChanged("MaxDPA");
            }
        }



        private double _MaxDPB;
        /// <summary>
        /// 第2流体压降上限
        /// </summary>
        public double MaxDPB
        {
            get { return _MaxDPB; }
            set {
                if (value > 0)
                {
                    _MaxDPB = value;
                }
                NotifyPropertyChanged("MaxDPB");
            }
        }



        private double _Power;
        /// <summary>
        /// 换热量
        /// </summary>
        public double Power
        {
            get { return _Power; }
            // A value of 0 or below is dropped, but PropertyChanged and UpdateBundle still run.
            // The sizing methods use Power·1000·(1 + Oversize/100) as the heat duty target.
            set {
                
                if (value > 0)
                {
                    _Power = value;
                }
                NotifyPropertyChanged("Power");
                UpdateBundle();
            }
        }



        private double _Oversize;
        /// <summary>
        /// 预留裕量
        /// </summary>
        public double Oversize
        {
            get { return _Oversize; }
            // Margin in percent over Power; 0 is accepted, negative values keep the old margin.
            // Example: Oversize 10 and Power 100 give a target of 110000.
            set {
                
                if (value >= 0)
                {
                    _Oversize = value;
                }
                
                NotifyPropertyChanged("Oversize");
            }
        }


        private double _Area;
        public double Area
        {
            get { return _Area; }
            // Non-positive values are ignored. The calculations divide Area by 10^4 before using
            // it as channel area; Tau_Cal_SinglePhase2 compares its fitted area against this value
            // to give Eff.
            set {
                if (value > 0)
                {
                    _Area = value;
                }
                NotifyPropertyChanged("Area");
            }
        }


        private double _Connectionsize;
        /// <summary>
        /// 接管尺寸
        /// </summary>
        public double Connectionsize
        {
            get { return _Connectionsize; }
            // Only positive sizes are kept; DP_Con raises 1000 divided by this value to the fourth
            // power, so 0 would divide by zero.
            set {
                if (value > 0)
                {
                    _Connectionsize = value;
                }
                
                NotifyPropertyChanged("Connectionsize");
            }
        }


        private double _TauA;
        /// <summary>
        /// Tau for fluid A
        /// </summary>
        public double TauA
        {
            get { return _TauA; }
            // Positive only. The sizing methods write their fitted channel parameter here, and
            // ZeroMargin and Design read it back as their starting value.
            set {
                if (value > 0)
                {
                    _TauA = value;
                }
                
                NotifyPropertyChanged("TauA");
            
            }
        }


        private double _TauB;
        /// <summary>
        /// Tau for fluid B
        /// </summary>
        public double TauB
        {
            get { return _TauB; }
            set {
                if (value > 0)
                {
                    _TauB = value;
                }
                
                NotifyPropertyChanged("TauB");
            }
        }


        private int _NoP;
        /// <summary>
        /// Calculated plates
        /// </summary>
        public int NoP
        {
            get { return _NoP; }
            // Non-positive counts are ignored. TauDesign and TestOpt store 10000 here as the
            // result of a failed design, and Design does the same when flag_opt is set and the
            // count exceeds 500.
            set {
                
                if (value > 0)
                {
                    _NoP = value;
                }
                
                NotifyPropertyChanged("NoP");
            }
        }


        private double _MassflowA;
        /// <summary>
        /// Maasflow of fluid A
        /// </summary>
        public double MassflowA
        {
            get { return _MassflowA; }
            // Stored unchecked, then UpdateBundle rebalances; a value of 0 makes the temperature
            // formulas that divide by it fall back to 0.
            set
            {
                _MassflowA = value;
                
                NotifyPropertyChanged("MassflowA");

                UpdateBundle();
            }
        }


        private double _MassflowB;
        /// <summary>
        /// Massflow of fluid B
        /// </summary>
        public double MassflowB
        {
            get { return _MassflowB; }
            set
            {
                _MassflowB = value;
                
                NotifyPropertyChanged("MassflowB");

                UpdateBundle();
            }
        }


        private double _DPAcon;
        /// <summary>
        /// Pressure drop of inlet and outlet connections of fluid A
        /// </summary>
        public double DPAcon
        {
            get { return _DPAcon; }
            // Unlike the Real* results, this setter keeps any value and also reruns UpdateBundle,
            // so the sizing methods trigger a rebalance when they write it.
            set
            {
                _DPAcon = value;
                
                NotifyPropertyChanged("DPAcon");

                UpdateBundle();
            }
        }


        private double _DPBcon;
        /// <summary>
        /// Pressure drop of inlet and outlet connections of fluid B
        /// </summary>
        public double DPBcon
        {
            get { return _DPBcon; }
            set
            {
                _DPBcon = value;
                
                NotifyPropertyChanged("DPBcon");

                UpdateBundle();
            }
        }


        private double _Acalc;
        /// <summary>
        /// calculated area
        /// </summary>
        public double Acalc
        {
            get { return _Acalc; }
            // Written by Tau_Cal_SinglePhase2 as the fitted area in the same scale as Area; the
            // write reruns UpdateBundle.
            set
            {
                _Acalc = value;
                
                NotifyPropertyChanged("Acalc");

                UpdateBundle();
            }
        }


        private double _Eff;
        /// <summary>
        /// efficiency
        /// </summary>
        public double Eff
        {
            get { return _Eff; }
            // Tau_Cal_SinglePhase2 writes the fitted area as a percentage of Area; the write
            // reruns UpdateBundle.
            set
            {
                _Eff = value;
                
                NotifyPropertyChanged("Eff");

                UpdateBundle();
            }
        }


        private double _RealOutletTemp;
        /// <summary>
        /// Real Outlet temperature
        /// </summary>
        public double RealOutletTemp
        {
            get { return _RealOutletTemp; }
            // Values of 0 or below are ignored, so a non-positive outlet temperature from
            // ZeroMargin leaves the previous value in place.
            set {
                if (value > 0)
                {
                    _RealOutletTemp = value;
                }
                
                NotifyPropertyChanged("RealOutletTemp");
            }
        }


        private double _RealFlowrate;
        /// <summary>
        /// Real flowrate
        /// </summary>
        public double RealFlowrate
        {
            get { return _RealFlowrate; }
            set {
                if (value > 0)
                {
                    _RealFlowrate = value;
                }
                
                NotifyPropertyChanged("RealFlowrate");
            }
        }


        private double _RealPressuredrop1;
        /// <summary>
        /// Real pressure drop for fluid A
        /// </summary>
        public double RealPressuredrop1
        {
            get { return _RealPressuredrop1; }
            // Zero is allowed here, unlike the limits; negative values keep the old value.
            // TauDesign and TestOpt write 10000 on failure.
            set {
                
                if (value >= 0)
                {
                    _RealPressuredrop1 = value;
                }
                
                NotifyPropertyChanged("RealPressuredrop1");
            }
        }


        private double _RealPressuredrop2;
        /// <summary>
        /// Real pressure drop for fluid B
        /// </summary>
        public double RealPressuredrop2
        {
            get { return _RealPressuredrop2; }
            set {
                if (value >= 0)
                {
                    _RealPressuredrop2 = value;
                }
                
                NotifyPropertyChanged("RealPressuredrop2");
            }
        }

        private double _RealDPAcon;
        /// <summary>
        /// Real pressure drop for fluid A
        /// </summary>
        public double RealDPAcon
        {
            get { return _RealDPAcon; }
            set {
                if (value >= 0)
                {
                    _RealDPAcon = value;
                }
                
                NotifyPropertyChanged("RealDPAcon");
            }
        }

        private double _RealDPBcon;
        /// <summary>
        /// Real pressure drop for fluid B
        /// </summary>
        public double RealDPBcon
        {
            get { return _RealDPBcon; }
            set {
                if (value >= 0)
                {
                    _RealDPBcon = value;
                }
                
                NotifyPropertyChanged("RealDPBcon");
            }
        }


        private List<string> _list;
        public List<string> list
        {
            get { return _list; }
            // Null is ignored; this setter raises no PropertyChanged.
            set
            {
                if (value != null)
                {
                    _list = value;
                }
                

            }
        }

        private List<string> _list2;
        public List<string> list2
        {
            get { return _list2; }
            set
            {
                if (value != null)
                {
                    _list2 = value;
                }


            }
        }


        /// <summary>
        /// 参数是否为自动查找
        /// </summary>
        public bool[] IsAutoFields
        {
            // Returns the stored array itself, so changing it in place bypasses the setter's
            // rules, and the setter only sees a change when it is handed an array that differs
            // from the stored one.
            get { return _isAutoFields; }
            set
            {
                // Anything that is not a seven-element array is ignored without notice. The code
                // below works on a copy, so the caller's array is never stored except in the
                // two-flag case.
                if (value != null  && value.Length == 7)
                {
                    bool[] values=new bool[7];
                    value.CopyTo(values, 0);
                    // get the index of the latest changed flag
                    int newAutoIndex = 0;
                    // Finds the lowest index whose flag differs between the stored and the
                    // incoming array and treats it as the newly changed field; if no flag differs
                    // the index stays 0.
                    for (int i = 0; i < value.Length; i++)
                    {
                        if(_isAutoFields[i]^value[i])
                        {
                            newAutoIndex = i;
                            values[i] = value[i];
                            break;
                        }
                    }
                    // Switching Tai gets its own rules, because with Tai automatic the two groups
                    // of remaining fields must each keep one automatic member.
                    if(newAutoIndex==(int)CalculationField.Tai)
                    {
                        if (values[(int)CalculationField.Tai])
                        {
                            // Tai switched on: the highest-index flag set in the copy is cleared,
                            // which may be Tai itself if no later flag is set, and the code then
                            // falls through to the counting rules below.
                            for (int i = value.Length - 1; i >= 0; i--)
                            {
                                if (values[i])
                                {
                                    values[i] = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Tai switched off: each group needs one automatic member, so Tbo is
                            // set when none of Tao, Tbi and Tbo is, and q when none of m1, m2 and
                            // q is. Example: only Tai set before, all clear now, ends with Tbo and
                            // q set.
                            if (!values[(int)CalculationField.Tao] && !values[(int)CalculationField.Tbi] && !values[(int)CalculationField.Tbo])
                            {
                                values[(int)CalculationField.Tbo]=true;
                            }

                            if (!values[(int)CalculationField.m1] && !values[(int)CalculationField.m2] && !values[(int)CalculationField.q])
                            {
                                values[(int)CalculationField.q] = true;
                            }
                            _isAutoFields = values;
                            return;
                        }
                        
                    }

                    // The count comes from the incoming array, not from the copy changed above.
                    // Fewer than two flags set rejects the whole assignment.
                    int sum = value.Sum(b => Convert.ToInt16(b));
                    if (sum < 2)
                    {
                        return;
                    }
                    // Exactly two flags are stored as given, without the group rules below.
                    if (sum == 2){
                        _isAutoFields = value;
                        return;
                    }

                    // A change inside Tbi..Tbo leaves only the changed flag set in that range.
                    // Example: Tao and Tbo set with Tbi newly set leaves only Tbi in that range.
                    if (newAutoIndex >= (int)CalculationField.Tbi && newAutoIndex <= (int)CalculationField.Tbo)
                    {
                        for (int i = (int)CalculationField.Tbi; i <= (int)CalculationField.Tbo; i++)
                        {
                            if (i != newAutoIndex)
                            {
                                values[i] = false;
                            }
                        }
                        // If more than two flags remain, the whole m1..q group is cleared as well.
                        if (values.Sum(b => Convert.ToInt16(b)) > 2)
                        {
                            values[(int)CalculationField.m1] = false;
                            values[(int)CalculationField.m2] = false;
                            values[(int)CalculationField.q] = false;
                        }
                    }
                    else
                    {
                        // Any other changed index, including Tai, leaves only the changed flag set
                        // within m1..q, and if more than two remain the Tbi..Tbo group is cleared.
                        for (int i = (int)CalculationField.m1; i <= (int)CalculationField.q; i++)
                        {
                            if (i != newAutoIndex)
                            {
                                values[i] = false;
                            }
                        }
                        if (values.Sum(b => Convert.ToInt16(b)) > 2)
                        {
                            values[(int)CalculationField.Tbi] = false;
                            values[(int)CalculationField.Tao] = false;
                            values[(int)CalculationField.Tbo] = false;
                        }
                    }
                    // Only this path and the Tai-off path store the copy; a rejected array leaves
                    // the old flags and raises no PropertyChanged.
                    _isAutoFields = values;
                }


            } 
        }


        

        #endregion

        /// <summary>
        /// Finds the smallest even plate count, starting at 4, whose heat duty reaches the target,
        /// then adjusts the channel parameters tau1 and tau2 until both pressure drops are under
        /// their limits. Writes TauA, TauB and NoP and returns true; any dialog ends it with false.
        /// </summary>
        public bool Tau_Cal_SinglePhase()
        {
            double THA1 = TAi;
            double THA2 = TAo;
            double TCH1 = TBi;
            double TCH2 = TBo;
            double MCh1 = MassflowA;
            double MCH2 = MassflowB;
            double dQ = Power;
            double MargineA = Oversize;
            double d6 = Connectionsize;
            double DPmaxHot = MaxDPA;
            double DPmaxCold = MaxDPB;
            // Area divided by 10^4 is used as the channel area on both sides.
            double s2 = Area / Math.Pow(10, 4);
            double AreaA = s2,
                AreaB = s2;
            bool Getit = false;
            int Np = 4;
            double tau1 = 1.0, tau2 = 1.0, DPHot = 0.0, DPCold = 0.0;
            double MdotCh1 = 0.0, MdotCh2 = 0.0;
            double viscosity1 = 1.0, lamda1 = 0.0;
            double rho1, Cp1, alpha1, alpha2;
            double UA;
            double LMTD;
            double dQtot = 0
                ,
                DPmaxA_total = 0.0,
                DPmaxB_total = 0.0,
                Hot_DPconnections = 0.0,
                Cold_DPConnections = 0.0;
            
            double tempss=(THA1+THA2)/2;
            double tempss2 = (TCH1 + TCH2) / 2;
            // Rejects temperatures that cross or do not run in opposite directions. Example: TAi
            // 80, TAo 40, TBi 20, TBo 60 passes, since 40 ≥ 20, 60 ≤ 80 and 40 × (−40) < 0.
            if (THA2 < TCH1 || TCH2 > THA1 || (THA1 - THA2) * (TCH1 - TCH2) >= 0)
            {
                string message = "Wrong Temperature inputs, please check!!";
                string caption = "Message";
                // The method only returns once the dialog comes back with OK.
                if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    return false;
                }
            }

            double s6 = 0;
            double s7 = 0;
            // Ends only through the break when both pressure drop tests pass, or through one of
            // the dialogs.
            while (true)
            {
                //HOT

                if ((Np % 2) > 0)
                {
                    // Odd counts split both flows over Np/2 channels using integer division, so Np
                    // 5 divides by 2.
                    MdotCh1 = MCh1 / (Np / 2);
                    MdotCh2 = MCH2 / (Np / 2);
                }
                else
                {
                    // Even counts give side A one channel fewer than side B. Example: Np 4 divides
                    // MassflowA by 1 and MassflowB by 2.
                    MdotCh1 = MCh1 / (Np / 2.0 - 1);
                    MdotCh2 = MCH2 / (Np / 2.0);
                }
                // Fluid properties are taken at each side's mean temperature, computed once before
                // the loop. Cp is scaled back by 10^3, viscosity is multiplied by 10^-6, and
                // density is the reciprocal of SpecificVolume before Alfa_SinglePhase is called.
                lamda1 = PropertiesBrine.BrineConductivity(FluidA, ref s6, ref s7, ref tempss, FluidA.Length);
                Cp1 = PropertiesBrine.SpecificHeat(FluidA, ref s6, ref s7, ref tempss, FluidA.Length)/1000;
                viscosity1 = PropertiesBrine.BrineViscosity(FluidA, ref s6, ref s7, ref tempss, FluidA.Length);
                rho1 = 1 / PropertiesBrine.SpecificVolume(FluidA, ref s6, ref tempss, ref s7, FluidA.Length);
                alpha1 = Alfa_SinglePhase(MdotCh1, tau1, AreaA, lamda1, Cp1 * Math.Pow(10, 3), viscosity1 * Math.Pow(10, -6), rho1);

                //COLD 
                lamda1 = PropertiesBrine.BrineConductivity(FluidB, ref  s6, ref s7, ref tempss2, FluidB.Length);
                Cp1 = PropertiesBrine.SpecificHeat(FluidB, ref s6, ref s7, ref tempss2, FluidB.Length) / 1000;
                viscosity1 = PropertiesBrine.BrineViscosity(FluidB, ref s6, ref s7, ref tempss2, FluidB.Length);
                rho1 = 1 / PropertiesBrine.SpecificVolume(FluidB, ref s6, ref tempss2, ref s7, FluidB.Length);
                alpha2 = Alfa_SinglePhase(MdotCh2, tau2, AreaB, lamda1, Cp1 * Math.Pow(10, 3), viscosity1 * Math.Pow(10, -6), rho1);
                // The overall coefficient adds the two film resistances and a fixed constant in
                // series, then inverts the sum.
                UA = 1/((1 / alpha1) + (1 / alpha2)+(1.6666666666666667E-05));
                // Equal end differences would make the logarithmic mean 0/0, so the plain
                // difference is used instead.
                if (THA1 - TCH2 == (THA2 - TCH1))
                {
                      LMTD =  Math.Abs(THA1-TCH2);
                        
                    
                    
                }
                else
                {
                    // Counter-flow logarithmic mean. Example: TAi 80, TAo 30, TBi 20, TBo 50 gives
                    // ends 30 and 10, so (30 − 10)/ln 3 ≈ 18.2.
                    LMTD = ((THA1 - TCH2) - (THA2 - TCH1)) / (Math.Log((THA1 - TCH2) / (THA2 - TCH1)));

                }
                // Capacity counts Np − 2 channel areas. Example: Np 4 counts two.
                dQtot = LMTD * UA * AreaA * (Np - 2);

                // Short of the target: two plates are added and both channel parameters shrink by
                // 10%, which raises the film coefficients on the next pass.
                if (dQtot < (dQ * 1000 * (1 + MargineA / 100)))
                {
                    Np = Np + 2;
                    // max p and total hot area
                    tau1 = tau1 * .9;
                    tau2 = tau2 * .9;

                    
                }
                // Cap on the search. The message names plates when a pressure drop total reached
                // its limit, and connections otherwise; before any pressure drop has been computed
                // both totals are 0, so the plate message is chosen for any positive limit.
                if (Np > 500)
                {
                    // Too much plates needed! APP issued
                    string message;
                    if (DPmaxHot <= DPmaxA_total / 1000 || DPmaxCold <= DPmaxB_total / 1000)
                    {
                        message = "Too much plates needed!!";
                    }
                    else
                    {
                        message = "Pressure drop in Connections too high!!";
                    }
                    string caption = "Message";
                    if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        return false;
                    }

                }
                // Heat duty met: the channel and connection pressure drops are computed for each
                // side and compared, after dividing by 1000, with MaxDPA and MaxDPB.
                if (dQtot >= (dQ * 1000 * (1 + MargineA / 100)))
                {

                    viscosity1 = PropertiesBrine.BrineViscosity(FluidA, ref s6, ref s7, ref tempss, FluidA.Length);
                    rho1 = 1 / PropertiesBrine.SpecificVolume(FluidA, ref s6, ref tempss, ref s7, FluidA.Length);
                    DPHot = DP_SinglePhase(MdotCh1, tau1, AreaA, rho1, viscosity1 * Math.Pow(10, -6));
                    Hot_DPconnections = DP_Con(MCh1, d6, rho1);
                    DPmaxA_total = DPHot + Hot_DPconnections;

                    viscosity1 = PropertiesBrine.BrineViscosity(FluidB, ref s6, ref s7, ref tempss2, FluidB.Length);
                    rho1 = 1 / PropertiesBrine.SpecificVolume(FluidB, ref s6, ref tempss2, ref s7, FluidB.Length);
                    DPCold = DP_SinglePhase(MdotCh2, tau2, AreaB, rho1, viscosity1 * Math.Pow(10, -6));
                    Cold_DPConnections = DP_Con(MCH2, d6, rho1);
                    DPmaxB_total = DPCold + Cold_DPConnections;

                    if (DPmaxHot > DPmaxA_total / 1000)
                    {
                        if (DPmaxCold > DPmaxB_total / 1000)
                        {
                            // Getit is only set once both sides are under their limits, and
                            // nothing clears it afterwards.
                            Getit = true;
                        }
                    }
                    else
                    {
                        // An exceeded limit enlarges that side's parameter by 1.001 times the
                        // overshoot ratio to the power 0.1. Example: a total 20% over the limit
                        // gives 1.2^0.1 × 1.001 ≈ 1.0194. Np is not raised on this path.
                        tau1 = tau1 * 1.001 * (Math.Pow(DPmaxA_total / (DPmaxHot * 1000), 0.1));
                    }
                    if (!(DPmaxCold > DPmaxB_total / 1000))
                    {
                        tau2 = tau2 * 1.001 * (Math.Pow(DPmaxB_total / (DPmaxCold * 1000), 0.1));
                    }
                    // Non-positive parameters would feed negative or zero bases to Math.Pow in the
                    // next pass, so the method stops here.
                    if (tau1 <= 0 || tau2 <= 0)
                    {
                        string message = "Please check the inputs!!";
                        string caption = "Message";
                        if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            return false;
                        }
                    }

                    if (Getit == true)
                    {
                        break;
                    }
                }

            }



            // These setters accept positive values only, so a non-positive result would leave the
            // old TauA, TauB or NoP in place.
            TauA = tau1;
            TauB = tau2;
            NoP = Np;
            return true;
            
           


        }

        /// <summary>
        /// For the plate count already in NoP, scales tau1 and tau2 until the heat duty matches the
        /// target within 0.1%, then adjusts the channel area s2 until side A's pressure drop
        /// matches MaxDPA within 0.1%. Writes TauA, TauB, DPAcon, DPBcon, Acalc and Eff.
        /// </summary>
        public bool Tau_Cal_SinglePhase2()
        {
            double THA1 = TAi;
            double THA2 = TAo;
            double TCH1 = TBi;
            double TCH2 = TBo;
            double MCh1 = MassflowA;
            double MCH2 = MassflowB;
            double dQ = Power;
            double MargineA = Oversize;
            double d6 = Connectionsize;
            double DPmaxHot = MaxDPA;
            double DPmaxCold = MaxDPB;
            // NoP must be above 2, or the channel split and the Np − 2 factor give zero or
            // negative values.
            int Np = NoP;
            // The area search starts from a fixed 580 before the 10^4 division, not from Area.
            double s2 = 580 / Math.Pow(10, 4);



            double tau1 = 1.0,
                tau2 = 1.0,
                DPHot = 0.0,
                DPCold = 0.0;

            double MdotCh1 = 0.0,
                MdotCh2 = 0.0;
            
            double viscosity1 = 1.0,
                lamda1 = 0.0;
            double rho1, Cp1, alpha1, alpha2;
            double UA;
            double LMTD;
            double dQtot = 0,Eff=0,
                DPmaxA_total = 0.0,
                DPmaxB_total = 0.0,
                Hot_DPconnections = 0.0,
                Cold_DPConnections = 0.0;

            double tempss = (THA1 + THA2) / 2;
            double tempss2 = (TCH1 + TCH2) / 2;
            // Starts non-zero so no early exit is possible before a pressure drop has been
            // computed.
            double stopcritiria = -0.01;
            if (THA2 < TCH1 || TCH2 > THA1 || (THA1 - THA2) * (TCH1 - TCH2) >= 0)
            {
                string message = "Wrong Temperature inputs, please check!!";
                string caption = "Message";
                if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    return false;
                }
                
            }
            
           
              //HOT

                if ((Np % 2) > 0)
                {
                    // Same channel split as in Tau_Cal_SinglePhase, done once because Np does not
                    // change here.
                    MdotCh1 = MCh1 / (Np / 2);
                    MdotCh2 = MCH2 / (Np / 2);
                }
                else
                {
                    MdotCh1 = MCh1 / (Np / 2.0 - 1);
                    MdotCh2 = MCH2 / (Np / 2.0);
                }

                int i = 1;
                double s6 = 0;
                double s7 = 0;
                // Ends through the break once the side A pressure drop has settled, or through a
                // dialog.
                while (true)
                {
                    lamda1 = PropertiesBrine.BrineConductivity(FluidA, ref s6, ref s7, ref tempss, FluidA.Length);
                    Cp1 = PropertiesBrine.SpecificHeat(FluidA, ref s6, ref s7, ref tempss, FluidA.Length) / 1000;
                    viscosity1 = PropertiesBrine.BrineViscosity(FluidA, ref s6, ref s7, ref tempss, FluidA.Length);
                    rho1 = 1 / PropertiesBrine.SpecificVolume(FluidA, ref s6, ref tempss, ref s7, FluidA.Length);
                    alpha1 = Alfa_SinglePhase(MdotCh1, tau1, s2, lamda1, Cp1 * Math.Pow(10, 3), viscosity1 * Math.Pow(10, -6), rho1);

                    //COLD 
                    lamda1 = PropertiesBrine.BrineConductivity(FluidB, ref  s6, ref s7, ref tempss2, FluidB.Length);
                    Cp1 = PropertiesBrine.SpecificHeat(FluidB, ref s6, ref s7, ref tempss2, FluidB.Length) / 1000;
                    viscosity1 = PropertiesBrine.BrineViscosity(FluidB, ref s6, ref s7, ref tempss2, FluidB.Length);
                    rho1 = 1 / PropertiesBrine.SpecificVolume(FluidB, ref s6, ref tempss2, ref s7, FluidB.Length);
                    alpha2 = Alfa_SinglePhase(MdotCh2, tau2, s2, lamda1, Cp1 * Math.Pow(10, 3), viscosity1 * Math.Pow(10, -6), rho1);
                    UA = 1 / ((1 / alpha1) + (1 / alpha2) + (1.6666666666666667E-05));
                    if (THA1 - TCH2 == (THA2 - TCH1))
                    {
                        LMTD = Math.Abs(THA1 - TCH2);



                    }
                    else
                    {
                        LMTD = ((THA1 - TCH2) - (THA2 - TCH1)) / (Math.Log((THA1 - TCH2) / (THA2 - TCH1)));

                    }
                    // Uses the current s2, which the pressure drop step below rescales on later
                    // passes.
                    dQtot = LMTD * UA * s2 * (Np - 2);




                    // max p and total hot area
                    tau1 = tau1 * Math.Pow(dQtot / (dQ * 1000 * (1 + MargineA / 100)), 0.1);
                    // Both parameters are multiplied by the capacity ratio to the power 0.1 every
                    // pass. Example: 10% too much capacity gives 1.1^0.1 ≈ 1.0096, enlarging them
                    // and lowering the film coefficients next pass.
                    tau2 = tau2 * Math.Pow(dQtot / (dQ * 1000 * (1 + MargineA / 100)), 0.1);
                    


                    // The pressure drop step only runs once capacity is within 0.1% of the target.
                    if (Math.Abs(dQtot / (dQ * 1000 * (1 + MargineA / 100)) - 1) <= 0.001)
                    {



                        viscosity1 = PropertiesBrine.BrineViscosity(FluidA, ref s6, ref s7, ref tempss, FluidA.Length);
                        rho1 = 1 / PropertiesBrine.SpecificVolume(FluidA, ref s6, ref tempss, ref s7, FluidA.Length);
                        DPHot = DP_SinglePhase(MdotCh1, tau1, s2, rho1, viscosity1 * Math.Pow(10, -6));
                        Hot_DPconnections = DP_Con(MCh1, d6, rho1);
                        DPmaxA_total = DPHot + Hot_DPconnections;

                        viscosity1 = PropertiesBrine.BrineViscosity(FluidB, ref s6, ref s7, ref tempss2, FluidB.Length);
                        rho1 = 1 / PropertiesBrine.SpecificVolume(FluidB, ref s6, ref tempss2, ref s7, FluidB.Length);
                        DPCold = DP_SinglePhase(MdotCh2, tau2, s2, rho1, viscosity1 * Math.Pow(10, -6));
                        Cold_DPConnections = DP_Con(MCH2, d6, rho1);
                        DPmaxB_total = DPCold + Cold_DPConnections;
                        // Rebalances side B against side A by the ratio of their limit-relative
                        // drops to the power 0.2, so the side further over its limit gets the
                        // larger parameter.
                        tau2 = tau2 * Math.Pow(DPmaxB_total * DPmaxHot / (DPmaxA_total * DPmaxCold), 0.2);
                        // The area grows when side A's drop is above MaxDPA and shrinks when
                        // below. Example: drop 1.21 times the limit gives 1.21^0.1 ≈ 1.019.
                        s2 = s2 * Math.Pow(DPmaxA_total / 1000 / DPmaxHot, 0.1);
                        // Relative distance of side A's drop below its limit; the loop ends when
                        // it is within 0.1%.
                        stopcritiria = (DPmaxHot - DPmaxA_total / 1000) / DPmaxHot;

                        if (tau1 <= 0 || tau2 <= 0)
                        {
                            string message = "Please check the inputs!!";
                            string caption = "Message";
                            if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                return false;
                            }
                        }

                        
                        // Counts only passes that reach the pressure drop step, so passes spent
                        // matching capacity are not limited here.
                        i=i+1;
                        if (i > 10000)
                        {
                            string message = "Iteration Exceed Maximum Numbers!!";
                            string caption = "Message";
                            if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        // The local Eff holds the fitted area as a percentage of Area; it is
                        // written to the property only at the end.
                        Eff = s2 * Math.Pow(10, 4) / Area * 100;
                        if (Math.Abs(stopcritiria) <= 0.001)
                        {
                            break;
                        }
                    }
                }
            



            // DPAcon, DPBcon, Acalc and Eff all rerun UpdateBundle when written.
            TauA = tau1;
            TauB = tau2;
            DPAcon = Hot_DPconnections / 1000;
            DPBcon = Cold_DPConnections / 1000;
            Acalc=s2*Math.Pow(10,4);
            this.Eff = Eff;
            
            
            return true;
            

        }



        /// <summary>
        /// 零裕量设计，给出换热器实际换热、阻力损失和出口温度
        /// </summary>
        /// <returns></returns>
        public bool ZeroMargin()
        {
            // Rates the exchanger at the fixed NoP, TauA and TauB: it lowers side A's outlet
            // temperature until the heat duty matches Power plus Oversize within 0.01 percentage
            // points, then reports the outlet temperature, flow and pressure drops at that point.
            double SS3 = TAi;
            double SS4 = TAo;
            double SS5 = TBi;
            double SS6 = TBo;
            double MCh1_m = MassflowA;
            double MCh2_m = MassflowB;
            double dQ = Power;
            bool First = true;
            // Same crossing and direction check as the other calculations.
            if (SS4 < SS5 || SS6 > SS3 || (SS3 - SS4) * (SS5 - SS6) >= 0)
            {
                string message = "Wrong temperature inputs, please check!!";
                string caption = "Message";
                if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    return false;
                }

            }

            double D4 = 0.0,
                   D5 = 0.0;
            double Mdotch1, Mdotch2, lamda1;
            double M, alpha1, alpha2;
            double LMTD=0.0;

            double rho1, rho2, Cp1, Cp2;
            double deltaP, deltaP2;
            double d6 = Connectionsize;
            double S2 = Area / Math.Pow(10, 4);
            double AreaWOC = S2;
            double tempss = (TAi + TAo) / 2;
            double SS5_m;
            
            double viscosity1,viscosity2;
            double Q;
            double error = 0;
            double dQtot = 0;
            viscosity1 = PropertiesBrine.BrineViscosity(FluidA, ref  D4, ref  D5, ref tempss, FluidA.Length);
            Cp1 = PropertiesBrine.SpecificHeat(FluidA, ref D4, ref  D5, ref tempss, FluidA.Length)/1000;
            rho1 = 1 / PropertiesBrine.SpecificVolume(FluidA, ref D4, ref tempss, ref D5, FluidA.Length);

            // Side A flow that carries Power at the entered temperatures. Example: Power 100, cp 4
            // and TAi 80, TAo 40 give 100 / (4 × 40) = 0.625.
            double Massflow = Power / (Cp1 * Math.Abs(SS4 - SS3));
            double MinMasflow;
                if (NoP % 2 > 0)
                {
                    MinMasflow = (Massflow / (NoP / 2));
                }
                else
                {
                    MinMasflow = (Massflow / (NoP / 2.0 - 1));
                }
                // Pressure drops at the entered outlet temperature, computed once before the
                // iteration; they are what end up in DPAcon and MaxDPA.
                double DP_CH1 = DP_SinglePhase(MinMasflow, TauA, AreaWOC, rho1, viscosity1 * Math.Pow(10, -6));
                double DP_CH1_C = DP_Con(Massflow, Connectionsize, rho1);
                double DP_CH1_total = DP_CH1 + DP_CH1_C;

                // Each pass recomputes both mass flows from Power, the film coefficients and the
                // capacity at the current outlet temperature SS4.
                do
                {
                   
                    tempss = (SS3 + SS4) / 2;
                    SS5_m = (SS5 + SS6) / 2;
                    // get new Massflow
                    lamda1 =PropertiesBrine.BrineConductivity(FluidA, ref D4, ref D5, ref tempss, FluidA.Length);
                    Cp2 = PropertiesBrine.SpecificHeat(FluidA, ref D4, ref D5, ref tempss, FluidA.Length) / 1000;
                    MCh1_m = dQ / (Cp2 * Math.Abs(SS4 - SS3));
                    Cp1 = PropertiesBrine.SpecificHeat(FluidB, ref  D4, ref  D5, ref SS5_m, FluidB.Length) / 1000;
                    MCh2_m = dQ / (Cp1 * Math.Abs(SS5 - SS6));

                    if (NoP % 2 > 0)
                    {
                        Mdotch1 = (MCh1_m / (NoP / 2));
                        Mdotch2 = (MCh2_m / (NoP / 2));
                    }
                    else
                    {
                        Mdotch1 = (MCh1_m / (NoP / 2.0 - 1));
                        Mdotch2 = (MCh2_m / (NoP / 2.0));
                    }
                    lamda1 = PropertiesBrine.BrineConductivity(FluidA, ref  D4, ref D5, ref tempss, FluidA.Length);
                    Cp1 = PropertiesBrine.SpecificHeat(FluidA, ref  D4, ref  D5, ref tempss, FluidA.Length) / 1000;
                    viscosity1 = PropertiesBrine.BrineViscosity(FluidA, ref D4, ref D5, ref tempss, FluidA.Length);
                    rho1 = 1 / PropertiesBrine.SpecificVolume(FluidA, ref D4, ref tempss, ref D5, FluidA.Length);
                    alpha1 = Alfa_SinglePhase(Mdotch1, TauA, AreaWOC, lamda1, Cp1 * Math.Pow(10, 3), viscosity1 * Math.Pow(10, -6), rho1);
                    lamda1 = PropertiesBrine.BrineConductivity(FluidB, ref D4, ref D5, ref SS5_m, FluidB.Length);
                    Cp1 = PropertiesBrine.SpecificHeat(FluidB, ref D4, ref D5, ref SS5_m, FluidB.Length) / 1000;
                    viscosity2 = PropertiesBrine.BrineViscosity(FluidB, ref D4, ref D5, ref SS5_m, FluidB.Length);
                    rho2 = 1 / PropertiesBrine.SpecificVolume(FluidB, ref D4, ref SS5_m, ref D5, FluidB.Length);
                    alpha2 = Alfa_SinglePhase(Mdotch2, TauB, AreaWOC, lamda1, Cp1 * Math.Pow(10, 3), viscosity2 * Math.Pow(10, -6), rho2);
                    M = 1 / ((1 / alpha1) + (1 / alpha2) + (1.6666666666666667E-05));
                    // The negated test also catches NaN, which comparison with greater-than
                    // cannot.
                    if (!(M > 0))
                    {
                        string message = "Please check the inputs!!";
                        string caption = "Message";
                        if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            return false;
                        }
                    }
                    // LMTD
                    if (SS3 - SS6 == SS4 - SS5)
                    {
                        LMTD = Math.Abs(SS3 - SS6);
                    }
                    else
                    {
                        LMTD = ((SS3 - SS6) - (SS4 - SS5)) / (Math.Log((SS3 - SS6) / (SS4 - SS5)));

                    }

                    dQtot = LMTD * M * AreaWOC * (NoP - 2);
                    Q = dQtot / (dQ * 1000);
                    // Percentage points of capacity beyond the requested margin. Example: capacity
                    // 132000 for Power 100 is Q 1.32, and with Oversize 10 error = 32 − 10 = 22.
                    error = (Q - 1) * 100 - Oversize;
                    if (First)
                    {
                        // The outlet temperature moves by the side A range times error/1000.
                        // Example: TAi 80, TAo 40, error 22 lowers it by 0.88 to 39.12, increasing
                        // the temperature drop.
                        SS4 -= (SS3 - SS4) * error/1000;
                        tempss = (SS3 + SS4) / 2;
                        
                        Cp2 = PropertiesBrine.SpecificHeat(FluidA, ref D4, ref D5, ref tempss, FluidA.Length) / 1000;
                        MCh1_m = dQ / (Cp2 * Math.Abs(SS4 - SS3));
                        if ((NoP % 2) > 0)
                        {
                            Mdotch1 = (MCh1_m / (NoP / 2));
                        }
                        else
                        {
                            Mdotch1 = (MCh1_m / (NoP / 2.0 - 1));
                        }
                    }
                    else
                    {
                        // Once First has been cleared, SS4 is set to 0 on each pass, so the check
                        // below then shows its dialog whenever TBi is above 0.
                        SS4 = 0;
                    }
                    if (SS4 < SS5)
                    {
                        if (First)
                        {
                            // First overshoot below TBi: the outlet is clamped 0.1 above TBi and
                            // the loop condition is evaluated again.
                            SS4 = SS5 + 0.1;
                            First = false;
                            continue;
                        }
                        else
                        {
                            string message = "Real outlet temperature is lower than inlet temperature of side 2!!";
                            string caption = "Message";
                            if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                // After the dialog the outlet is clamped to TBi and the loop is
                                // left, so the results below still get written.
                                SS4 = SS5;
                                break;
                            }

                        }
                    }
                    // A side A range under 0.01 would make the flow computation blow up, and the
                    // dialog ends the method with false.
                    if (SS3 - SS4 < 0.01)
                    {
                        string message = "Total heat transfer areas is too small!!";
                        string caption = "Message";
                        if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            return false;
                        }

                    }

                } while (Math.Abs(error) > 0.01);
                // Final drops use the last channel flows and TauA, TauB; tempss and SS5_m keep the
                // last mean temperatures from the loop.
                rho1 = 1 / PropertiesBrine.SpecificVolume(FluidA, ref D4, ref tempss, ref D5, FluidA.Length);
                viscosity1 = PropertiesBrine.BrineViscosity(FluidA, ref D4, ref D5, ref tempss, FluidA.Length);
                deltaP = DP_SinglePhase(Mdotch1, TauA, AreaWOC, rho1, viscosity1 * Math.Pow(10, -6));
                deltaP2 = DP_Con(MCh1_m, d6, rho1);
                rho1 = 1 / PropertiesBrine.SpecificVolume(FluidB, ref D4, ref SS5_m, ref D5, FluidB.Length);
                viscosity1 = PropertiesBrine.BrineViscosity(FluidB, ref D4, ref D5, ref SS5_m, FluidB.Length);
                double deltaP3 = DP_SinglePhase(Mdotch2, TauB, AreaWOC, rho1, viscosity1 * Math.Pow(10, -6));
                // The side B connection drop uses the MassflowB property, not the flow recomputed
                // in the loop.
                double deltaP4 = DP_Con(MassflowB, d6, rho1);

            
            
            // MaxDPA and MaxDPB are overwritten here, which is why TauDesign and TestOpt save and
            // restore them around this call.
            DPAcon =DP_CH1_C/1000;
            DPBcon = deltaP4 / 1000;
            MaxDPA = DP_CH1_total / 1000;
            MaxDPB = (deltaP3 + deltaP4) / 1000;
            RealOutletTemp = SS4;
            RealFlowrate = MCh1_m;
            RealPressuredrop1 = (deltaP + deltaP2) / 1000;
            RealPressuredrop2 = (deltaP3 + deltaP4) / 1000;
            RealDPAcon = deltaP2 / 1000;
            return true;
        }

        /// <summary>
        /// 给定出口温度，进行板片设计计算，得到板片数量和阻力损失
        /// </summary>
        /// <returns></returns>
        public bool Design(double ssTAo)
        {
            // Walks the plate count up from 4 using the given side A outlet temperature, until the
            // heat duty with Oversize is met and both pressure drops are below MaxDPA and MaxDPB.
            // The TAo property itself is not read.
            double SS3 = TAi;
            double SS4 = ssTAo;
            double SS5 = TBi;
            double SS6 = TBo;
            double SS10 = MassflowA;
            double SS11 = MassflowB;
            double dQ = Power;
            double MarginErr = Oversize;
            double d6 = Connectionsize;
            double Max_DP = MaxDPA;
            double Max_Dp2 = MaxDPB;
            double S2 = Area / Math.Pow(10, 4);
            double AreaWOC = S2;
            // Incremented at the top of each pass, so the first count tried is 4 and each later
            // pass adds one plate.
            int Np = 3;
            double _areawoc = AreaWOC;
            bool Get_DP = false;
            double dQ2;
            double tau1 = TauA;
            double tau2 = TauB;
           

            double D4 = 0.0,
                   D5 = 0.0;
            double Mdotch1, Mdotch2, lamda1, viscosity1, viscosity2;
            double M, alpha1, alpha2;
            double LMTD;

            double rho1, rho2, Cp1;
            double deltaP = 0.0, deltaP2 = 0.0, deltaP3 = 0.0, deltaP4 = 0.0;
            double _m1DP_Total = 0.0, _m2DP_Total = 0.0;

            double tempss = (SS3 + SS4) / 2;
            double tempss2 = (SS5 + SS6) / 2;

            // Same crossing and direction check as the other calculations, applied to ssTAo.
            if (SS4 < SS5 || SS6 > SS3 || (SS3 - SS4) * (SS5 - SS6) >= 0)
            {
                string message = "Wrong Temperature inputs, please check!!";
                string caption = "Message";
                if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    return false;
                }

            }

            while (true)
            {
                Np = Np + 1;

                if ((Np % 2) > 0)
                {
                    // Odd counts use integer division. Example: Np 5 splits both flows over 2
                    // channels, while Np 6 gives side A 2 and side B 3.
                    Mdotch1 = (SS10 / ((Np) / 2));
                    Mdotch2 = (SS11 / ((Np) / 2));
                }
                else
                {
                    Mdotch1 = (SS10 / (Np / 2.0 - 1));
                    Mdotch2 = (SS11 / (Np / 2.0));
                }

                lamda1 = PropertiesBrine.BrineConductivity(FluidA, ref D4, ref D5, ref tempss, FluidA.Length);
                Cp1 = PropertiesBrine.SpecificHeat(FluidA, ref D4, ref D5, ref tempss, FluidA.Length) / 1000;
                viscosity1 = PropertiesBrine.BrineViscosity(FluidA, ref D4, ref D5, ref tempss, FluidA.Length);
                rho1 = 1 / PropertiesBrine.SpecificVolume(FluidA, ref D4, ref tempss, ref D5, FluidA.Length);
                alpha1 = Alfa_SinglePhase(Mdotch1, tau1, _areawoc, lamda1, Cp1 * Math.Pow(10, 3), viscosity1 * Math.Pow(10, -6), rho1);
                lamda1 = PropertiesBrine.BrineConductivity(FluidB, ref D4, ref D5, ref tempss2, FluidB.Length);
                Cp1 = PropertiesBrine.SpecificHeat(FluidB, ref D4, ref D5, ref tempss2, FluidB.Length) / 1000;
                viscosity2 = PropertiesBrine.BrineViscosity(FluidB, ref D4, ref D5, ref tempss2, FluidB.Length);
                rho2 = 1 / PropertiesBrine.SpecificVolume(FluidB, ref D4, ref tempss2, ref D5, FluidB.Length);
                alpha2 = Alfa_SinglePhase(Mdotch2, tau2, _areawoc, lamda1, Cp1 * Math.Pow(10, 3), viscosity2 * Math.Pow(10, -6), rho2);
                M = 1 / ((1 / alpha1) +(1 / alpha2) + (1.6666666666666667E-05));
                // LMTD
                if (SS3 - SS6 == SS4 - SS5)
                {
                    LMTD =  Math.Abs(SS3-SS6);


                }
                else
                {
                    LMTD = ((SS3 - SS6)-(SS4 - SS5 )) / (Math.Log((SS3 - SS6) / (SS4 - SS5)));

                }
                // Capacity over Np − 2 channel areas, using TauA and TauB unchanged.
                dQ2 = LMTD * M * _areawoc * (Np - 2);
                if (Np > 500)
                {
                    string message = "Too much plates needed!!";
                    string caption = "Message";
                    // With flag_opt set, exceeding 500 plates is reported as NoP 10000 and
                    // success, which TestOpt reads as a rising plate count.
                    if (flag_opt)
                    {
                        NoP = 10000;
                        return true;
                    }
                    if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        return false;
                    }
                }

                // Capacity met: pressure drops are checked; if either limit is exceeded the loop
                // adds a plate, lowering the flow per channel.
                if (dQ2 >= dQ * 1000 * (1 + MarginErr / 100))
                {
                        

                    viscosity1 = PropertiesBrine.BrineViscosity(FluidA, ref D4, ref D5, ref tempss, FluidA.Length);
                        rho1 = 1 / PropertiesBrine.SpecificVolume(FluidA, ref D4,ref tempss,ref D5,FluidA.Length);
                        deltaP = DP_SinglePhase(Mdotch1, tau1, _areawoc, rho1, viscosity1 * Math.Pow(10, -6));
                        deltaP2 = DP_Con (SS10,d6,rho1);
                        //total hot side DP
                        _m1DP_Total = (deltaP + deltaP2);

                        viscosity1 = PropertiesBrine.BrineViscosity(FluidB, ref D4, ref D5, ref tempss2, FluidB.Length);
                        rho1 = 1 / PropertiesBrine.SpecificVolume(FluidB, ref D4, ref tempss2, ref D5, FluidB.Length);
                        deltaP3= DP_SinglePhase(Mdotch2, tau2, _areawoc, rho1, viscosity1 * Math.Pow(10, -6));
                        deltaP4 = DP_Con(SS11, d6, rho1);
                        //total cold side DP
                        _m2DP_Total = (deltaP3 + deltaP4);
                        
                        // Only reachable when Np is above 500 and the check above has not already
                        // returned.
                        if (Np > 500)
                        {
                            string message = "Too much plates needed!!";
                            if (Max_DP <= _m1DP_Total / 1000 || Max_Dp2 <= _m2DP_Total / 1000)
                            {
                                message = "Too much plates needed!!";
                            }
                            else
                            {
                                message = "Pressure drop in Connections too high!!";
                            }
                            string caption = "Message";
                            if (flag_opt)
                            {
                                NoP = 10000;
                                return true;
                            }
                            if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                return false;
                            }
                        }

                        // Both limits are strict: a drop equal to its limit after dividing by 1000
                        // fails.
                        if (Max_DP > _m1DP_Total / 1000 && Max_Dp2 > _m2DP_Total / 1000)
                        {

                            Get_DP = true;
                        }
                    if (Get_DP == true)
                        {
                            break;
                        }

                    }
        }




            // Written only after a successful break; NoP is set from Np and the side totals are
            // divided by 1000.
            DPAcon = deltaP2 / 1000;
            DPBcon = deltaP4 / 1000;
            NoP = Np;
            RealPressuredrop1 = _m1DP_Total / 1000;
            RealPressuredrop2 = _m2DP_Total / 1000;
            return true;

        }

        public bool TauDesign()
        {
            // Designs at the current TAo with flag_opt off, so an oversized design ends in a
            // dialog and false.
            bool success = false;
            double newTAo=TAo;
            flag_opt = false;
            success = Design(newTAo);
            if (!success)
            {
                // Failure marks every result with 10000 so it stands out to the user.
                NoP = 10000;
                DPAcon = 10000;
                DPBcon = 10000;
                RealPressuredrop1 = 10000;
                RealPressuredrop2 = 10000;
                return false;
            }
            else
            {


                // Assigning each value to itself raises PropertyChanged for it again; DPAcon and
                // DPBcon also rerun UpdateBundle.
                DPAcon = DPAcon;
                DPBcon = DPBcon;
                NoP = NoP;
                RealPressuredrop1 = RealPressuredrop1;
                RealPressuredrop2 = RealPressuredrop2;




                // ZeroMargin overwrites MaxDPA and MaxDPB, so the user's limits are saved and put
                // back; its own return value is not used.
                double _maxDPA = MaxDPA;
                double _maxDPB = MaxDPB;
                ZeroMargin();

                MaxDPA = _maxDPA;
                MaxDPB = _maxDPB;

                return success;



            }
         }


        public bool TestOpt()
        {
            // Searches side A outlet temperatures for the one needing the fewest plates, with
            // flag_opt set so oversized designs count as 10000 plates instead of stopping.
            bool success = false;
            flag_opt = true;
            // Starting outlet is 5 above TBi but at least 1 below TAi. Example: TBi 20, TAi 80
            // gives 25.
            double old = Math.Min(TBi +5, TAi-1);
            // Writing TAo reruns UpdateBundle before the first design.
            TAo = old;
            success = Design(TAo);
            
            
            if (!success)
            {
                NoP = 10000;
                DPAcon = 10000;
                DPBcon = 10000;
                RealPressuredrop1 = 10000;
                RealPressuredrop2 = 10000;
                return false;
            }
            int old_np = NoP;
            int new_np,old_np2;
            // Raises TAo in steps of 0.5 while the plate count stays the same or drops, stopping
            // at the first rise or when TAo reaches TAi. Example: 40 plates at 25, 38 at 25.5 and
            // 26, 39 at 26.5 stops there.
            do
            {
                old_np2 = NoP;
                TAo += .5;
                if (TAo >= TAi)
                {
                    break;
                }
                success = Design(TAo);
                new_np = NoP;
            } while (old_np2 >= new_np);
            
            // If the upward walk ended below the starting count, it steps back to the last step
            // before the rise. In the example above NoP becomes 38 and TAo 26.
            if (NoP < old_np)
            {
                NoP = old_np2;
                TAo -= .5;

                double _maxDPA = MaxDPA;
                double _maxDPB = MaxDPB;
                ZeroMargin();

                MaxDPA = _maxDPA;
                MaxDPB = _maxDPB;
                

                return success;
            }

            // Otherwise the walk restarts at the starting temperature and count and goes down in
            // steps of 0.1 under the same rule.
            TAo = old;
            NoP = old_np;
            do
            {
                old_np2 = NoP;
                TAo -= .1;
                // At or below TBi the design cannot work, so the method asks the user to check the
                // inputs and returns false.
                if (TAo <= TBi)
                {
                    string message = "No solution, please double check your inputs!!";
                    string caption = "Message";
                    if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        return false;
                    }
                }
                success = Design(TAo);
                new_np = NoP;
            } while (old_np2 >= new_np);
            // Steps back from the rise, as in the upward case, then rates that point with
            // ZeroMargin while keeping the user's limits.
            NoP = old_np2;
            TAo += .1;
            double __maxDPA = MaxDPA;
            double __maxDPB = MaxDPB;
            ZeroMargin();

            MaxDPA = __maxDPA;
            MaxDPB = __maxDPB;
            RealPressuredrop2 = RealPressuredrop2;
            return success;

        }

        #region PrivateMethod
        /// <summary>
        /// Film coefficient from a channel flow G = massflow / (2·area), using the pressure-drop
        /// term of DP_SinglePhase. The result grows with that term to the power 0.246, and with
        /// conductivity and cp, and falls with viscosity.
        /// </summary>
        private double Alfa_SinglePhase(double sMassflowCh, double sTau, double sAreaWOC, double sLamda, double sCp, double sVsc, double sRho)
        {
            // The same fixed d5 of 0.1 is used in DP_SinglePhase, so both functions see the same
            // channel geometry for a given tau.
            double TauPara = 0.0, d5 = 0.1;
            double alfa = 0.0;

            // Same expression as DP_SinglePhase; a larger sTau enters the cube in the denominator
            // and lowers the term, which is how the sizing loops trade heat transfer against
            // pressure drop.
            TauPara = 4.4E+08 * Math.Pow(sVsc * sTau * d5 / (sMassflowCh / (2 * sAreaWOC)), 0.15) *
                     Math.Pow(sMassflowCh / (2 * sAreaWOC), 2) / Math.Pow(d5 * sTau, 3) / sRho;

            alfa = 1.1 * Math.Pow((TauPara * sMassflowCh * sRho / (2 * sAreaWOC)), 0.246) * Math.Pow(sLamda, 0.65) *
                 Math.Pow(sCp, 0.35) / Math.Pow(sVsc, 0.39);
            return alfa;
        }



        /// <summary>
        /// Channel pressure drop as a function of channel flow, tau, area, density and viscosity;
        /// callers divide it by 1000 before comparing it with MaxDPA or MaxDPB.
        /// </summary>
        private double DP_SinglePhase(double sMassflowCh, double sTau, double sAreaWOC, double sRho, double sVsc)
        {

            double d5 = 0.1;
            double TauPara = 0.0;


            TauPara = 4.4E+08 * Math.Pow(sVsc * sTau * d5 / (sMassflowCh / (2 * sAreaWOC)), 0.15) *
                      Math.Pow(sMassflowCh / (2 * sAreaWOC), 2) / Math.Pow(d5 * sTau, 3) / sRho;

            return TauPara;
        }



        /// <summary>
        /// Pressure drop of the inlet and outlet connections for the whole side flow, not the
        /// per-channel flow.
        /// </summary>
        private double DP_Con(double sMassflow, double sConnectionsize, double sRho)
        {
            double dp_Con = 0.0;
            // Computes 8·ρ·(m/(3.1415·ρ))²·(1000/size)⁴. Example: m 2, ρ 1000, size 50 gives 8 ×
            // 1000 × 4.053E-7 × 160000 ≈ 519, compared with the limit as 0.519.
            dp_Con = 8 * (Math.Pow(sMassflow / (3.1415 * sRho), 2) * Math.Pow(1000 / sConnectionsize, 4) ) *sRho;
            return dp_Con;
        }
        #endregion


    }
}
