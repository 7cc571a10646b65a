/*
 * Searches for plate counts for a two-section mixed-channel heat exchanger by repeatedly rating a
 * layout and moving plates between the two sections. mixedChannelCalc runs the loop: it turns the
 * current plate counts in Inputs into channel counts and back, rates them with TMRatingCalcF2F,
 * checks the margin and both pressure drops, and asks one of four helpers for the next pair of
 * counts. Each helper returns an int[3] holding the first count, the second count and a flag,
 * which some paths store in isHmoreL or loopCalc. Inputs is changed in place throughout the
 * search, and the last layout that passed every check becomes the result.
 */
using System;
using System.Collections.Generic;

namespace CalculationLibrary
{
	public class CalcMixChannel
	{
		/// <summary>
		/// These helpers convert between plate and channel counts, run the fluid-to-fluid rating
		/// and run the optional real-outlet calculation; the constructor creates all three.
		/// </summary>
		public FuncGetPlateOrCh TMFuncGetPlateOrCh;
		public RatingCalcF2F TMRatingCalcF2F;
		public CalcRealOutlet TMCalcRealOutlet;

		public CalcMixChannel()
		{
			_Inputs = new SinglePhaseHeatExchangerInputs();
			_OutputsList = new List<SinglePhaseHeatExchangerResults>();
			TMRatingCalcF2F = new RatingCalcF2F();
			TMFuncGetPlateOrCh = new FuncGetPlateOrCh();
			TMCalcRealOutlet = new CalcRealOutlet();
		}

		/// <summary>
		/// mixedChannelCalc reads this object and overwrites its PlateNumber, PlateNumber2, chP
		/// fields, HeatExchangerLoad and ChannelType during the search.
		/// </summary>
		private SinglePhaseHeatExchangerInputs _Inputs;
		public SinglePhaseHeatExchangerInputs Inputs
		{
			get { return _Inputs; }
			set { _Inputs = value; }
		}

		/// <summary>
		/// After mixedChannelCalc this holds the chosen result, or the real-outlet results when
		/// that calculation ran and gave a non-empty PlateType.
		/// </summary>
		private List<SinglePhaseHeatExchangerResults> _OutputsList;
		public List<SinglePhaseHeatExchangerResults> OutputsList
		{
			get { return _OutputsList; }
			set { _OutputsList = value; }
		}

		/// <summary>
		/// Each passing iteration clears this list and adds its own result, so it ends with zero
		/// entries or one entry, the last layout that passed.
		/// </summary>
		private List<SinglePhaseHeatExchangerResults> _mixedOutputsList;
		public List<SinglePhaseHeatExchangerResults> mixedOutputsList
		{
			get { return _mixedOutputsList; }
			set { _mixedOutputsList = value; }
		}


		private DENListQuery query_DEN = new DENListQuery();

		/// <summary>
		/// Returns true when a passing layout was found, and always returns true when
		/// Inputs.isRealOutletCalc is set. The loop stops when the rating fails, the plate total
		/// leaves the allowed range, a branch breaks, or either count falls below limit.
		/// </summary>
		public bool mixedChannelCalc()
		{
			bool y = false;	//初始化false，当多通道计算有结果时置为true
			double HMorH2Max;
			string plateType = Inputs.PlateType;
			string channelType = Inputs.ChannelType;

			if (Inputs.resultIsBlockMixed == false)
			{
				string blockType1 = Inputs.ChannelType.Substring(0, 1);
			}
			else
			{
				string blockType1 = Inputs.ChannelType.Substring(1, 1);
			}

			if (Inputs.resultIsBlockMixed == false)
			{
				string blockType2 = Inputs.ChannelType.Substring(1, 1);
			}
			else
			{
				string blockType2 = Inputs.ChannelType.Substring(0, 1);
			}

			double Margin = Inputs.HeatExchangerMargin;
			double dp1 = Inputs.MaxPressureDrop1;
			double dp2 = Inputs.MaxPressureDrop2;

			mixedOutputsList = new List<SinglePhaseHeatExchangerResults>();
			bool marginPassed;
			bool dp1Passed;
			bool dp2Passed;
			int loopCal = 0;
			int[] chNum = new int[4]; //存储通道数（一般先获取通道数）


			bool loopCalc = false;	//初始化loopCalc = false;当结果前面数据满足，换边计算之后再满足时置为true,下次循环不再计算。
			//换边优先判断计算
			bool isHmoreL = Inputs.isHmoreL;
			// This is the smallest count either section may keep: 4 when either pass number is at
			// least 2, because the helpers step by 4 for two passes.
			int limit = 2; //判断是否板片数小于2的变量
			if (Inputs.PassNumber1 >= 2 || Inputs.PassNumber2 >= 2)
			{
				limit = 4;
			}
			// The range check below treats index 0 as the largest allowed plate total and index 1
			// as the smallest.
			int[] platenumSection = Inputs.maxminPlateNumber;
			int[] resultsPN = new int[3];

			OutputsList.Clear();

			do
			{
				loopCal++;

				//缺省情况下flow number of even more plate pack entered
				chNum = TMFuncGetPlateOrCh.getChnumMixed(Inputs.PlateType, Inputs.PlateNumber, Inputs.PlateNumber2, Inputs.PassNumber1, Inputs.side1MoreChannel);//获取通道片数
				Inputs.chP1S1 = chNum[0];
				Inputs.chP1S2 = chNum[1];
				Inputs.chP2S1 = chNum[2];
				Inputs.chP2S2 = chNum[3];

				int[] platenumtemp = new int[2];
				platenumtemp = TMFuncGetPlateOrCh.getPlatenumfromChnum(Inputs.PlateType, Inputs.chP1S1, Inputs.chP1S2,
																		Inputs.chP2S1, Inputs.chP2S2, Inputs.PassNumber1,
																		true, Inputs.resultIsBlockMixed);//根据通道数获取片数
				// Example: with platenumSection {100, 10}, counts 40 and 50 (total 90) continue,
				// while 60 and 50 (total 110) stop the search and the earlier candidate is kept.
				if (platenumtemp[0] + platenumtemp[1] < platenumSection[1] || platenumtemp[0] + platenumtemp[1] > platenumSection[0])
				{
					//超出极限值跳出
					break;
				}
				Inputs.PlateNumber = platenumtemp[0];
				Inputs.PlateNumber2 = platenumtemp[1];

				//如果上面计算是模块不同程，计算进行之前需要还原
				Inputs.ChannelType = channelType;

				// A failed rating ends the search, but any earlier candidate in mixedOutputsList
				// is still used below.
				if (TMRatingCalcF2F.RatingCalcFld2Fld(Inputs) == false)
				{
					break;
				}

				OutputsList = TMRatingCalcF2F.OutputsList;
				// The rated load is copied into Inputs, so the next rating and RealOutletCalc
				// receive it.
				Inputs.HeatExchangerLoad = OutputsList[0].HeatExchangerLoad;

				//获取相应的结果值，判断
				HMorH2Max = OutputsList[0].HeatExchangerMargin;  //余量
				double DP1 = OutputsList[0].PressureDropSide1; //压降1
				double DP2 = OutputsList[0].PressureDropSide2; //压降2
				double AvailHtrCoef = OutputsList[0].AvailableHeatTransferCoefficient;//可用传热系数

				// The margin passes when the result is at least the required margin, so an exactly
				// equal margin passes.
				if (HMorH2Max - Margin < 0)
				{
					marginPassed = false;
				}
				else
				{
					marginPassed = true;
				}
				// A limit of 0 means that side has no pressure-drop limit; otherwise the drop must
				// be strictly below the limit, so a drop equal to it fails.
				if (dp1 != 0)
				{
					if (DP1 < dp1)
					{
						dp1Passed = true;
					}
					else
					{
						dp1Passed = false;
					}
				}
				else
				{
					dp1Passed = true;
				}
				if (dp2 != 0)
				{
					if (DP2 < dp2)
					{
						dp2Passed = true;
					}
					else
					{
						dp2Passed = false;
					}
				}
				else
				{
					dp2Passed = true;
				}
				if (marginPassed && dp1Passed != false && dp2Passed != false)
				{
					mixedOutputsList.Clear();
					mixedOutputsList.Add(OutputsList[0]);      //余量压降都满足时，本次循环结果最优，即为备选最终结果
					// Before any move back after a failure (loopCalc false), MixedCalcOkUnLoopCalc
					// shifts plates from the first section to the second. Once that would go below
					// limit, it shrinks both counts and returns flag 1, which turns isHmoreL on.
					if (!loopCalc)
					{
						resultsPN = MixedCalcOkUnLoopCalc(Inputs.resultIsBlockMixed, isHmoreL, Inputs.ChannelType, OutputsList[0].PlateNumber, OutputsList[0].PlateNumber2, OutputsList[0].Side1PassNumber, OutputsList[0].PlateType);
						if (resultsPN[2] == 1)
						{
							isHmoreL = true;
						}
						else
						{
							isHmoreL = false;
						}
					}
					else
					{
						// After a move back (loopCalc true), a passing layout ends the search if
						// isHmoreL is set; otherwise both counts shrink through
						// MixedCalcOkLoopCalc, whose flag is not read.
						if (isHmoreL)
						{
							break;
						}
						resultsPN = MixedCalcOkLoopCalc(Inputs.resultIsBlockMixed, Inputs.ChannelType, OutputsList[0].PlateNumber, OutputsList[0].PlateNumber2, OutputsList[0].Side1PassNumber, OutputsList[0].PlateType);
					}
					Inputs.PlateNumber = resultsPN[0];
					Inputs.PlateNumber2 = resultsPN[1];

				}
				else
				{
					// The search stops here after a move back or after a failed pressure drop. So
					// MixedCalcUnOkisHmoreL is reached only with both drops passing and the margin
					// short, and it moves plates back to the first section.
					if (isHmoreL)
					{
						if (loopCalc || !dp1Passed || !dp2Passed)//优先判断；只有循环过表示换过边
						{
							break;
						}
						resultsPN = MixedCalcUnOkisHmoreL(Inputs.resultIsBlockMixed, Inputs.ChannelType, OutputsList[0].PlateNumber, OutputsList[0].PlateNumber2, OutputsList[0].Side1PassNumber, dp1Passed, dp2Passed, marginPassed, OutputsList[0].PlateType);
					}
					else
					{
						// MixedCalcUnOkUnisHmoreL moves plates toward the first section when the
						// margin fails. If the margin passed, a pressure drop caused the failure,
						// so the search stops and the last passing layout stays.
						resultsPN = MixedCalcUnOkUnisHmoreL(Inputs.resultIsBlockMixed, loopCalc, Inputs.ChannelType, OutputsList[0].PlateNumber, OutputsList[0].PlateNumber2, OutputsList[0].Side1PassNumber, dp1Passed, dp2Passed, marginPassed, OutputsList[0].PlateType);
						if (marginPassed && (!dp1Passed || !dp2Passed))  //循环计算换边计算--放计算结果选择移动到计算体之前
						{
							break;
						}
					}
					Inputs.PlateNumber = resultsPN[0];
					Inputs.PlateNumber2 = resultsPN[1];
					// The helper's flag becomes loopCalc, which changes both the next step size
					// and what a later passing layout does.
					if (resultsPN[2] == 1)
					{
						loopCalc = true;
					}
					else
					{
						loopCalc = false;
					}
				}
			} while (Inputs.PlateNumber >= limit && Inputs.PlateNumber2 >= limit);


			// Before RealOutletCalc runs, Inputs is reset to the chosen layout's plate and channel
			// counts. When nothing passed, the plate counts are rebuilt from the last channel
			// counts instead.
			if (Inputs.isRealOutletCalc)
			{
				if (mixedOutputsList.Count > 0)
				{
					OutputsList.Clear();
					OutputsList.Add(mixedOutputsList[0]);
					Inputs.PlateNumber = OutputsList[0].PlateNumber;
					Inputs.PlateNumber2 = OutputsList[0].PlateNumber2;
					Inputs.chP1S1 = OutputsList[0].chP1S1;
					Inputs.chP1S2 = OutputsList[0].chP1S2;
					Inputs.chP2S1 = OutputsList[0].chP2S1;
					Inputs.chP2S2 = OutputsList[0].chP2S2;
				}
				else   //没有计算结果的
				{
					int[] platenumtemp = new int[2];
					platenumtemp = TMFuncGetPlateOrCh.getPlatenumfromChnum(Inputs.PlateType, Inputs.chP1S1, Inputs.chP1S2,
																		Inputs.chP2S1, Inputs.chP2S2, Inputs.PassNumber1,
																		true, Inputs.resultIsBlockMixed);//根据通道数获取片数
					Inputs.PlateNumber = platenumtemp[0];
					Inputs.PlateNumber2 = platenumtemp[1];
				}
				TMCalcRealOutlet.RealOutletCalc(Inputs);

				// Real-outlet results replace OutputsList only when the first one has a non-empty
				// PlateType; y is set to true either way.
				if ((TMCalcRealOutlet.OutputsList.Count > 0) && TMCalcRealOutlet.OutputsList[0].PlateType != "")
				{
					OutputsList = TMCalcRealOutlet.OutputsList;
				}
				y = true;


			}
			else
			{
				// Without a real-outlet calculation, success requires a candidate; if there is
				// none, OutputsList is left empty.
				if (mixedOutputsList.Count > 0)
				{
					OutputsList.Clear();
					OutputsList.Add(mixedOutputsList[0]);
					y = true;
				}
				else
				{
					OutputsList.Clear();
				}
			}
			return y;

		}

		/// <summary>
		/// 混合通道，当前计算结果满足余量压降且板片换边计算
		/// </summary>
		/// <param name="isBlockMixed">模块不同程混合标识</param>
		/// <param name="isHmoreL">是否余量压降高低优化</param>
		public int[] MixedCalcOkUnLoopCalc(bool isBlockMixed, bool isHmoreL, string channelType, int resultsPN, int resultsPN2, int passNum, string plateType)
		{
			// The method returns {first, second, flag}, stepping by 4 for two passes and by 1
			// otherwise; the extra one-plate offset comes off the first count when not block-mixed
			// and off the second when block-mixed. With isHmoreL set, both counts shrink.
			// Otherwise plates move from the first count to the second, unless the first would go
			// below limit; then both shrink and the flag is 1. Example: two passes, not
			// block-mixed, 30 and 40 give {25, 44, 0}; 8 and 40 (8-5=3 < 4) give {7, 36, 1}.
			int[] y = new int[3];
			int limit = 2; //判断是否板片数小于2的变量
			if (passNum >= 2 || passNum >= 2)
			{
				limit = 4;
			}
			// For plate types containing "XGM050", the second count is lowered by one before any
			// step; the other three helpers do the same.
			if (plateType.Contains("XGM050"))
			{
				resultsPN2 -= 1;
			}


			if (isHmoreL)  //计算时压降优化低于余量优先；则余量压降同时满足-》判断优化低是否和压降不满足一致-》是-》换边计算 
			{
				if (passNum == 2)
				{

					if (isBlockMixed)
					{
						y[0] = resultsPN;
						y[1] = resultsPN2 - 1 - 4;
					}
					else
					{
						y[0] = resultsPN - 1;
						y[1] = resultsPN2 - 4;
					}
				}
				else
				{
					if (isBlockMixed)
					{
						y[0] = resultsPN;
						y[1] = resultsPN2 - 1 - 1;
					}
					else
					{
						y[0] = resultsPN - 1;
						y[1] = resultsPN2 - 1;
					}
				}

			}
			else
			{
				if (passNum == 2)
				{
					if (isBlockMixed)
					{
						if (resultsPN - 4 < limit)
						{
							y[0] = resultsPN;
							y[1] = resultsPN2 - 1 - 4;
							isHmoreL = true;   //优先级标识最近一次计算方式；不再切换
						}
						else
						{
							y[0] = resultsPN - 4;
							y[1] = resultsPN2 - 1 + 4;
						}
					}
					else
					{
						if (resultsPN - 1 - 4 < limit)
						{
							y[0] = resultsPN - 1;
							y[1] = resultsPN2 - 4;
							isHmoreL = true;
						}
						else
						{
							y[0] = resultsPN - 1 - 4;
							y[1] = resultsPN2 + 4;
						}
					}

				}
				else
				{
					if (isBlockMixed)
					{
						if (resultsPN - 1 < limit)
						{
							y[0] = resultsPN;
							y[1] = resultsPN2 - 1 - 1;
							isHmoreL = true;
						}
						else
						{
							y[0] = resultsPN - 1;
							y[1] = resultsPN2;
						}
					}
					else
					{
						if (resultsPN - 1 - 1 < limit)
						{
							y[0] = resultsPN - 1;
							y[1] = resultsPN2 - 1;
							isHmoreL = true;
						}
						else
						{
							y[0] = resultsPN - 1 - 1;
							y[1] = resultsPN2 + 1;
						}
					}
				}
			}
			if (isHmoreL)
			{
				y[2] = 1;
			}
			else
			{
				y[2] = 0;
			}
			return y;
		}

		/// <summary>
		/// Shrinks both counts by one step plus the same one-plate offset, leaving the third
		/// element 0. Example: one pass, block-mixed, 20 and 30 give {20, 28}.
		/// </summary>
		public int[] MixedCalcOkLoopCalc(bool isBlockMixed, string channelType, int resultsPN, int resultsPN2, int passNum, string plateType)
		{
			int[] y = new int[3];
			if (plateType.Contains("XGM050"))
			{
				resultsPN2 -= 1;
			}
			if (passNum == 2)
			{

				if (isBlockMixed)
				{
					y[0] = resultsPN;
					y[1] = resultsPN2 - 1 - 4;
				}
				else
				{
					y[0] = resultsPN - 1;
					y[1] = resultsPN2 - 4;
				}
			}
			else
			{
				if (isBlockMixed)
				{
					y[0] = resultsPN;
					y[1] = resultsPN2 - 1 - 1;
				}
				else
				{
					y[0] = resultsPN - 1;
					y[1] = resultsPN2 - 1;
				}
			}
			return y;
		}

		/// <summary>
		/// Moves one step from the second count to the first when both pressure drops pass and the
		/// margin does not; any other input leaves {0, 0}. y[2] is 0 on every path, so the caller's
		/// loopCalc becomes false. Example: two passes, not block-mixed, 30 and 40 give {33, 36,
		/// 0}.
		/// </summary>
		public int[] MixedCalcUnOkisHmoreL(bool isBlockMixed, string channelType, int resultsPN, int resultsPN2, int passNum, bool dp1Passed, bool dp2Passed, bool marginPassed, string plateType)
		{
			int[] y = new int[3];
			bool loopCalc = false;//没有循环过
			if (plateType.Contains("XGM050"))
			{
				resultsPN2 -= 1;
			}
			if (dp1Passed)
			{
				if (dp2Passed && !marginPassed)
				{
					if (passNum == 2)
					{
						if (isBlockMixed)
						{
							y[0] = resultsPN + 4;
							y[1] = resultsPN2 - 1 - 4;
						}
						else
						{
							y[0] = resultsPN - 1 + 4;
							y[1] = resultsPN2 - 4;
						}
					}
					else
					{
						if (isBlockMixed)
						{
							y[0] = resultsPN + 1;
							y[1] = resultsPN2 - 1 - 1;
						}
						else
						{
							y[0] = resultsPN - 1 + 1;
							y[1] = resultsPN2 - 1;
						}
					}
					loopCalc = false;
				}
			}
			if (loopCalc)
			{
				y[2] = 1; //表示循环过，也跳出循环
			}
			else
			{
				y[2] = 0;//表示没有循环过
			}
			return y;
		}
		/// <summary>
		/// When the margin fails, plates move from the second count to the first. The first such
		/// move (loopCalc false) takes a double step off the second count and returns flag 1; later
		/// moves take a single step. When the margin passes, the method returns {0, 0} with
		/// loopCalc as the flag. Example: one pass, block-mixed, first move, 20 and 30 give {21,
		/// 27, 1}.
		/// </summary>
		public int[] MixedCalcUnOkUnisHmoreL(bool isBlockMixed, bool loopCalc, string channelType, int resultsPN, int resultsPN2, int passNum, bool dp1Passed, bool dp2Passed, bool marginPassed, string plateType)
		{
			int[] y = new int[3];
			if (plateType.Contains("XGM050"))
			{
				resultsPN2 -= 1;
			}
			if (!marginPassed)
			{
				if (!loopCalc)//确保循环第一次计算
				{
					if (passNum == 2)
					{
						if (isBlockMixed)
						{
							y[0] = resultsPN + 4;
							y[1] = resultsPN2 - 1 - 8;
						}
						else
						{
							y[0] = resultsPN - 1 + 4;
							y[1] = resultsPN2 - 8;
						}
					}
					else
					{
						if (isBlockMixed)
						{
							y[0] = resultsPN + 1;
							y[1] = resultsPN2 - 1 - 2;
						}
						else
						{
							y[0] = resultsPN - 1 + 1;
							y[1] = resultsPN2 - 2;
						}
					}
					loopCalc = true;
				}
				else
				{
					if (passNum == 2)
					{
						if (isBlockMixed)
						{
							y[0] = resultsPN + 4;
							y[1] = resultsPN2 - 1 - 4;
						}
						else
						{
							y[0] = resultsPN - 1 + 4;
							y[1] = resultsPN2 - 4;
						}
					}
					else
					{
						if (isBlockMixed)
						{
							y[0] = resultsPN + 1;
							y[1] = resultsPN2 - 1 - 1;
						}
						else
						{
							y[0] = resultsPN - 1 + 1;
							y[1] = resultsPN2 - 1;
						}
					}
				}

			}
			if (loopCalc)
			{
				y[2] = 1;
			}
			else
			{
				y[2] = 0;
			}
			return y;
		}


	}
}
