/*
 * Wraps three stdcall exports of the native Quotation.dll so managed code can get an exchange rate
 * and fixed and flexible plate part costs. It also defines string constants naming application
 * types. The public static wrappers take their arguments by value and forward them by reference,
 * and the cost wrappers also pass each string's length.
 */
using System;
using System.IO; //for filestream
using System.Windows.Forms;
using System.Data.OleDb;//for accsess database
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using System.Runtime.InteropServices;
using Newtonsoft.Json;


namespace IxsaTia
{
	class Quotation
	{
		//define the functions in Quotation.dll:
		//uses C ,Can be multiple call;
		[DllImport("Quotation.dll" , EntryPoint = "getExchangeRate", CallingConvention = CallingConvention.StdCall)]
		private static extern double getExchangeRate(ref int curIndex, ref int priceIndex);
		/// <summary>
		/// The two strings are marshalled as ANSI, the DllImport default, and their lengths follow
		/// as the last two arguments.
		/// </summary>
		[DllImport("Quotation.dll" , EntryPoint = "getFixedPartCost", CallingConvention = CallingConvention.StdCall)]
		private static extern double getFixedPartCost(string plateName, string plateMatName, ref Boolean isHighPress, ref Boolean isWithDist, ref int priceIndex,ref int nPlate, int ln1, int ln2);
		[DllImport("Quotation.dll" , EntryPoint = "getFlexPartCost", CallingConvention = CallingConvention.StdCall)]
		private static extern double getFlexPartCost(string plateName, string plateMatName, ref Boolean isHighPress, ref Boolean isWithDist, ref int priceIndex, ref int nPlate, int ln1, int ln2);

		public Quotation()
		{
			// Costs start at zero and both indexes at 1; none of the static wrappers read these
			// instance values.
			FixedPartCost = 0.0;
			FlexPartCost = 0.0;
			PriceVersion = 1;
			CurrencyIndex = 1;

		}
		public double FixedPartCost { get; set;}
		public double FlexPartCost { get; set;}
		public int PriceVersion { get; set;}
		public int CurrencyIndex { get; set;} 


		//-----------------------Functions-Define-----------------
		public static double GetExchangeRate(int curIndex, int priceIndex){

			// Only local copies go by reference, so anything the native code writes back is
			// dropped and the caller's values never change.
			return getExchangeRate(ref curIndex, ref priceIndex);

		}

		public static double GetFixPartCost(string plateName, string plateMatName, Boolean isHighPress, Boolean isWithDist, int priceIndex,int nPlate){

			int ln1, ln2;
			// Lengths are .NET character counts; a null name throws here before the native call is
			// reached.
			ln1 = plateName.Length;	
			ln2 = plateMatName.Length;	
			return getFixedPartCost(plateName, plateMatName, ref isHighPress, ref isWithDist, ref priceIndex,ref nPlate, ln1, ln2);
		}
		public static double GetFlexPartCost(string plateName, string plateMatName, Boolean isHighPress, Boolean isWithDist, int priceIndex,int nPlate){
			
			int ln1, ln2;
			// Passes lengths the same way as GetFixPartCost, but calls the flexible-part export.
			ln1 = plateName.Length;	
			ln2 = plateMatName.Length;	
			return getFlexPartCost(plateName, plateMatName, ref isHighPress, ref isWithDist, ref priceIndex,ref nPlate, ln1, ln2);
		}
	}
	//-----------------------Definition-PlateInfo----------------
	public class ApplicationTypeName{
		//Defined the Application Type Names
		public const string HeatPumpApp  = "Heat pump";
		/// <summary>
		/// As const fields these names are copied into any code that references them when it is
		/// compiled.
		/// </summary>
		public const string ChillerApp   = "Chiller";
		public const string OilCoolerApp = "Oil cooler";
		public const string GeneralApp   = "RC General";
		public const string XStandardApp = "X Standard";
		public const string XObsoleteApp  = "X 0bsolete";
		public const string PreReleasedApp  = "Pre released";
		public const string XBSpecialApp = "XB Special";
		public const string XGCApp       = "XGC";
		public const string XTracoApp    = "X Traco";
	}
}
