/*
 * Converts between plate counts and per-side channel counts for one- and two-pass plate stacks.
 * Three methods return a four-entry array: pass 1 side 1, pass 1 side 2, then the two pass-2
 * entries. When a pass-1 count is odd, the extra channel goes to side 1 if side1MoreChannel is
 * true and to side 2 otherwise, and in several branches pass 2 is rounded the opposite way.
 * getPlatenumfromChnum works the other way, turning four such counts into a two-entry plate count.
 * The class holds no state, so its methods can be called in any order.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Resources;

namespace CalculationLibrary
{
    public class FuncGetPlateOrCh
    {
        /// <summary>
        /// Returns channel counts for a stack of nplate plates, with one channel fewer than plates.
        /// Any npass other than 1 is handled as two passes. Example, npass 1 and nplate 100: there
        /// are 99 channels, which is odd, so side1MoreChannel true gives 50 and 49, and false gives
        /// 49 and 50.
        /// </summary>
        public int[] getChnumSingle(int nplate, int npass, bool side1MoreChannel)
        {
            int[] numCh = new int[4];
            int hoechstePlatte;
            int pheight;
            if (npass == 1)
            {
                hoechstePlatte = nplate - 1;    // Höchste Platte, -1 da unten Platte von 0 zu N geht
                if (hoechstePlatte % 2 == 0)    // Wenn höchste Platte gerade ist, ist das Teilen direkt möglich
                {
                    numCh[0] = hoechstePlatte / 2;  // Durch 2 teilen
                }
                else if (!side1MoreChannel)     // Wenn ungerade und Strang 1 nicht bevorzugt, dann Zahl niedriger
                {
                    numCh[0] = (hoechstePlatte - 1) / 2;
                }
                else                            // Wenn ungerade Anzahl, aber Strang 1 bevorzugt, dann Zahl höher
                {
                    numCh[0] = (hoechstePlatte + 1) / 2;
                }
                numCh[1] = hoechstePlatte - numCh[0];   // Anz. Kühlkanäle Strang2 = Anz. Gesamt - Anz. Strang1
                numCh[2] = 0;       // 1.Pass anz. KK8 = 0
                numCh[3] = 0;       // 1.Pass anz. KK8 = 0
            }
            else    // npass==2
            {
                // For two passes, the nplate - 1 channels are first split between the passes, then
                // each pass is split between the two sides.
                int hoechstePlatte2pass = nplate - 1;
                if (hoechstePlatte2pass % 2 == 0)   // Platten gerade, z.B. 100 (2x50) 
                {
                    hoechstePlatte = hoechstePlatte2pass / 2;
                    pheight = hoechstePlatte;

                    // Both passes have the same height here. When that height is odd, pass 2 is
                    // rounded the reverse of pass 1 so both sides end with equal totals. Example,
                    // nplate 103: 102 channels, 51 per pass; with side1MoreChannel false, pass 1
                    // splits 25 and 26 and pass 2 splits 26 and 25.
                    if (hoechstePlatte % 2 == 0)    // z.B. "50" Strang1 "50" Strang2
                    {
                        numCh[0] = hoechstePlatte / 2;      // 1.Pass Strang1
                        numCh[2] = pheight / 2;     // 2.Pass Strang1 "25" Strang1
                    }
                    else if (!side1MoreChannel) // z.B. "51" Strang1 "49" Strang2
                    {
                        numCh[0] = (hoechstePlatte - 1) / 2;    // 1.Pass Strang1 "25" Strang1
                        numCh[2] = (pheight + 1) / 2;   // 2.Pass Strang1 "25" Strang1
                    }
                    else    // z.B. "49" Strang1 "51" Strang2
                    {
                        numCh[0] = (hoechstePlatte + 1) / 2;    // 1.Pass Strang1
                        numCh[2] = (pheight - 1) / 2;   // 2.Pass Strang1
                    }
                }
                else    // Platten ungerade, z.B. 101 (0-50, 0-49) 
                {
                    // Here pheight always equals hoechstePlatte + 1, so exactly one of the two
                    // pass heights is odd and only that pass needs a rounding choice. Example,
                    // nplate 104 with side1MoreChannel false: pass 1 has 51 channels split 25 and
                    // 26, and pass 2 has 52 split 26 and 26.
                    hoechstePlatte = (hoechstePlatte2pass - 1) / 2; // z.B. : 50
                    pheight = (hoechstePlatte2pass + 1) / 2;    // z.B. : 51

                    if (hoechstePlatte % 2 == 0)    // Pass1 50 K.-C. Pass2 50 K.-C.
                    {
                        numCh[0] = hoechstePlatte / 2;     // Pass1 Strang 1
                        if (!side1MoreChannel)
                        {
                            numCh[2] = (pheight - 1) / 2;  // Pass2 Strang 2 =  hoechstePlatte / 2
                        }
                        else
                        {
                            numCh[2] = (pheight + 1) / 2;  // Pass2 Strang 2 
                        }
                    }
                    else // Pass1 51 K.-C. Pass2 49 K.-C.
                    {
                        if (!side1MoreChannel)
                        {
                            numCh[0] = (hoechstePlatte - 1) / 2;// Pass1 Strang 1 
                        }
                        else
                        {
                            numCh[0] = (hoechstePlatte + 1) / 2;// Pass1 Strang 1 
                        }
                        numCh[2] = pheight / 2;                 // Pass2 Strang 2 
                    }
                }
                // Side 2 of each pass takes the remainder, so each pass sums exactly to its
                // height.
                numCh[1] = hoechstePlatte - numCh[0];       // Pass1 Strang 2
                numCh[3] = pheight - numCh[2];              // Pass2 Strang 1
            }
            return numCh;
        }
        /// <summary>
        /// Splits two given channel counts rather than deriving them from a plate count: nchH fills
        /// entries 0 and 1, and nchL fills entries 2 and 3.
        /// </summary>
        public int[] getChnumMixed(string plateType, int nchH, int nchL, int npass, bool side1MoreChannel)
        {
            int[] numCh = new int[4];

            if (npass == 1)
            {
                // When nchH is even and nchL is odd, entry 2 rounds down if side1MoreChannel is
                // false; plate types containing "XGM050" reverse that choice.
                if (nchH % 2 == 0)
                {
                    numCh[0] = nchH / 2;

                    if (nchL % 2 == 0)
                    {
                        numCh[2] = nchL / 2;
                    }
                    else
                    {
                        if ((!side1MoreChannel && !plateType.Contains("XGM050")) || (side1MoreChannel && plateType.Contains("XGM050")))
                        {
                            numCh[2] = (nchL - 1) / 2;
                        }
                        else
                        {
                            numCh[2] = (nchL + 1) / 2;
                        }
                    }
                }
                else
                {
                    // With nchH odd, the nchL rounding is inverted compared with the even case,
                    // which evens out the sides. Example, nchH 11, nchL 7, side1MoreChannel false,
                    // no "XGM050": entries are 5, 6, 4, 3, giving 9 channels on each side.
                    if (!side1MoreChannel)
                    {
                        numCh[0] = (nchH - 1) / 2;
                    }
                    else
                    {
                        numCh[0] = (nchH + 1) / 2;
                    }

                    if (nchL % 2 == 0)
                    {
                        numCh[2] = nchL / 2;
                    }
                    else
                    {
                        if ((!side1MoreChannel && !plateType.Contains("XGM050")) || (side1MoreChannel && plateType.Contains("XGM050")))
                        {
                            numCh[2] = (nchL + 1) / 2;
                        }
                        else
                        {
                            numCh[2] = (nchL - 1) / 2;
                        }
                    }
                }

                numCh[1] = nchH - numCh[0];
                numCh[3] = nchL - numCh[2];
            }
            else
            {
                // For any npass other than 1, each count is divided by four with truncation and
                // the same value goes on both sides; for example, nchH 10 gives 2 and 2.
                numCh[0] = nchH / 4;
                numCh[1] = numCh[0];
                numCh[2] = nchL / 4;
                numCh[3] = numCh[2];
            }
            return numCh;
        }
        /// <summary>
        /// Splits given pass heights into sides. In a non-blocked stack pass 1 has numPass1 - 1
        /// channels and pass 2 has numPass2; with isBlockMixed the subtraction moves to pass 2.
        /// </summary>
        public int[] getChnumTwoPassOrBlocked(int numPass1, int numPass2, bool isBlockMixed, bool side1MoreChannel)
        {
            int[] numCh = new int[4];
            int hoeheChplate;

            if (isBlockMixed)
            {
                hoeheChplate = numPass1;
            }
            else
            {
                hoeheChplate = numPass1 - 1;
            }

            if (hoeheChplate % 2 == 0)
            {
                numCh[0] = hoeheChplate / 2;
            }
            else
            {
                if (!side1MoreChannel)
                {
                    numCh[0] = (hoeheChplate - 1) / 2;
                }
                else
                {
                    numCh[0] = (hoeheChplate + 1) / 2;
                }
            }
            numCh[1] = hoeheChplate - numCh[0];

            // A numPass2 of zero or less means a single pass, and the pass-2 entries stay zero.
            if (numPass2 > 0)
            {
                int hoeheChplatefull;

                if (isBlockMixed)
                {
                    hoeheChplatefull = numPass2 - 1;
                }
                else
                {
                    hoeheChplatefull = numPass2;
                }

                if (hoeheChplatefull % 2 == 0)
                {
                    numCh[2] = hoeheChplatefull / 2;
                }
                else
                {
                    // An odd pass 2 is rounded the same way as pass 1 only when pass 1 was even;
                    // after an odd pass 1 the choice flips so the sides balance. Example, not
                    // blocked, numPass1 10, numPass2 9, side1MoreChannel false: pass 1 has 9
                    // channels split 4 and 5, and pass 2 has 9 split 5 and 4.
                    if (hoeheChplate % 2 == 0)
                    {
                        if (!side1MoreChannel)
                        {
                            numCh[2] = (hoeheChplatefull - 1) / 2;
                        }
                        else
                        {
                            numCh[2] = (hoeheChplatefull + 1) / 2;
                        }
                    }
                    else
                    {
                        if (!side1MoreChannel)
                        {
                            numCh[2] = (hoeheChplatefull + 1) / 2;
                        }
                        else
                        {
                            numCh[2] = (hoeheChplatefull - 1) / 2;
                        }
                    }
                }
                numCh[3] = hoeheChplatefull - numCh[2];
            }
            else
            {
                numCh[2] = 0;
                numCh[3] = 0;
            }

            return numCh;
        }
        /// <summary>
        /// Turns four per-side channel counts back into two plate counts, one per pass. With
        /// passNum 1 and isMixed false, it undoes getChnumTwoPassOrBlocked in both the blocked and
        /// non-blocked cases; for example, channels 4, 5, 5, 4 give 10 and 9 plates.
        /// </summary>
        public int[] getPlatenumfromChnum(string plateType, int chP1S1, int chP1S2, int chP2S1, int chP2S2, int passNum, bool isMixed, bool isBlockMixed)
        {
            int[] numPlate = new int[2];

            // With no pass-2 channels the stack is one pass: pass 1 has one plate more than its
            // channels, and pass 2 gets zero.
            if (chP2S1 == 0 && chP2S2 == 0)
            {
                numPlate[0] = chP1S1 + chP1S2 + 1;
                numPlate[1] = 0;
            }
            else
            {
                // In a blocked stack the extra plate belongs to pass 2, the reverse of the
                // non-blocked cases.
                if (isBlockMixed)
                {
                    numPlate[0] = passNum * (chP1S1 + chP1S2);
                    numPlate[1] = passNum * (chP2S1 + chP2S2) + 1;
                }
                else
                {
                    if (isMixed)
                    {
                        // For plate types containing "XGM050", passNum 1 adds one plate to each
                        // pass. Any other passNum uses a factor of 2 whatever its value, adding
                        // two plates to pass 1 and one to pass 2.
                        if (plateType.Contains("XGM050"))
                        {
                            if (passNum == 1)
                            {
                                numPlate[0] = chP1S1 + chP1S2 + 1;
                                numPlate[1] = chP2S1 + chP2S2 + 1;
                            }
                            else
                            {
                                numPlate[0] = 2 * (chP1S1 + chP1S2) + 2;
                                numPlate[1] = 2 * (chP2S1 + chP2S2) + 1;
                            }
                        }
                        else
                        {
                            // Other mixed types scale by passNum. Example, passNum 2 with channels
                            // 3, 3, 2, 2 gives 13 and 8 plates.
                            numPlate[0] = passNum * (chP1S1 + chP1S2) + 1;
                            numPlate[1] = passNum * (chP2S1 + chP2S2);
                        }
                    }
                    else
                    {
                        // When neither mixed nor blocked, passNum is ignored and only pass 1 gets
                        // the extra plate.
                        numPlate[0] = chP1S1 + chP1S2 + 1;
                        numPlate[1] = chP2S1 + chP2S2;
                    }
                }

            }
            return numPlate;
        }
    }
}
