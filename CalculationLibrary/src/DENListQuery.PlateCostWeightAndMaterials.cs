/*
 * Prices plate-heat-exchanger parts from a per-plant component table, works out weights and frame
 * dimensions, and builds the plate-thickness and plate-material option list. The two cost methods
 * work the same way. Each first fills a list of quantities in a fixed part order: plates, optional
 * dividing plate, frame, gaskets, optional gasket ring, connections. Each then builds one
 * OR-joined query whose ORDER BY returns the price rows in that same order, and sums price times
 * quantity by position. Every query goes through the connection from Helper.GetConnection and
 * binds its values with addQueryParameter; plate thickness is first passed through
 * toThicknessValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CalculationLibrary
{
    /// <summary> 板换查询操作表功能类 </summary>

    public partial class DENListQuery
    {
        /// <summary> 导入板框附件(垫片，框架等)价格 </summary>
        /// <param name="plateType">板片型号</param>
        /// <param name="channelType">流路信息</param>
        /// <param name="passNum">通道数</param>
        /// <param name="plateNum">高端板片数量</param>
        /// <param name="plateNum2">低端板片数量</param>
        /// <param name="plantName">装置名</param>
        /// <param name="plateMaterial">板片材质</param>
        /// <param name="plateThickness">板片厚度</param>
        /// <param name="gasketMaterial">垫片材质</param>
        /// <param name="gasketAttachment">粘片方式</param>
        /// <param name="coeFrame">最大压力系数(Maximum Allowable Working Pressure/Design Pressure)</param>
        /// <param name="conType">连接口类型</param>
        /// <param name="conSize">连接口尺寸</param>
        /// <param name="designPressureMCF">设计压力MCF</param>
        /// <returns></returns>

        public double getTMPlateCost(double IndexforNpass, bool isFishbone, string plateType, string channelType, int passNum, int plateNum, int plateNum2, string plantName, string plateMaterial, string plateThickness, string gasketMaterial, string gasketAttachment, double coeFrame, string conType, string conSize, string designPressureMCF)
        {
            //定义制造成本
            double plateCost = 0;

            // Total plate count used for the plate, gasket and frame quantities below, e.g. 30 +
            // 10 = 40.
            int plateTotal = plateNum + plateNum2;
            List<string> Englist = new List<string>();
            List<int> value = new List<int>();
            List<string> gpl = new List<string>();
            // Channel letter used to match plate rows and default gasket rows. && binds tighter
            // than ||, so the result is "H" when fishbone is set with channelType "M", when H
            // appears with L or M, or when L and M appear together; otherwise channelType is used
            // unchanged. For example "ML" gives "H" and "L" gives "L".
            string channel = isFishbone && channelType == "M" || (channelType.Contains("H") && (channelType.Contains("L") || channelType.Contains("M"))) || (channelType.Contains("L") && channelType.Contains("M")) ? "H" : channelType;
            // The first two quantities are the ordinary plates and the end plates. With one pass
            // and IndexforNpass 0 there is one end plate of the first kind, so 40 plates split
            // into 39 + 1. In every other case there are two of the second kind, so 38 + 2. Only
            // Englist[0] and Englist[1] go into the plate clause of the query.
            if (passNum == 1 && IndexforNpass == 0)
            {
                Englist.Add("4HOLE");
                Englist.Add("BlIND");
                value.Add(plateTotal - 1);
                value.Add(1);
            }
            else
            {
                Englist.Add("4HOLE");
                Englist.Add("2HOLE1");
                value.Add(plateTotal - 2);
                value.Add(2);
            }
            // Multi-letter channel types on this plate type get a dividing plate, which sits
            // between the plates and the frame in the quantity order.
            if (plateType.Contains("XGM050") && channelType.Length > 1)
            {
                Englist.Add("DIVIDINGPLATE");
                value.Add(1);
            }
            // One frame per unit, always at this position so it lines up with the Frame rank in
            // the ORDER BY.
            Englist.Add("FRAME");
            value.Add(1);
            // Gasket and gasket-ring quantities. Only this plate type, with a two-letter channel
            // type, gets a gasket ring. It also gets two gasket quantities when L is mixed with M
            // or H.
            if (plateType.Contains("XGM050") && channelType.Length > 1)
            {
                if (channelType == "ML" || channelType == "LM" || channelType == "LH" || channelType == "HL")
                {
                    Englist.Add("GASKET");
                    Englist.Add("GASKET");
                    // The gasket row whose Channel holds the first letter of channelType sorts
                    // first. For ML or HL that row gets plateNum + 1 and the other gets plateNum2.
                    // For LM or LH the L row sorts first and gets plateNum2. Example: plateNum 30
                    // and plateNum2 10 with "ML" give 31 and 10.
                    if (channelType == "ML" || channelType == "HL")
                    {
                        value.Add(plateNum + 1);
                        value.Add(plateNum2);
                    }
                    else
                    {
                        value.Add(plateNum2);
                        value.Add(plateNum + 1);
                    }
                }
                else
                {
                    Englist.Add("GASKET");
                    value.Add(plateTotal + 1);
                }
                Englist.Add("GASKETRING");
                // Gasket rings: 4 for threaded connections, otherwise 8 for one pass and 10 for
                // more passes.
                if (conType == "Thread")
                {
                    value.Add(4);
                }
                else
                {
                    if (passNum == 1) value.Add(8);
                    else value.Add(10);
                }
            }
            else
            {
                // A single gasket line counts one more gasket than plates, e.g. 40 plates need 41
                // gaskets.
                Englist.Add("GASKET");
                value.Add(plateTotal + 1);
            }
            // Connection quantities for this plate type depend on passNum and conType. The number
            // of values added, from 1 to 4, matches how many Connection rows the query is expected
            // to return. A passNum or conType outside these five cases adds no connection
            // quantity.
            if (plateType.Contains("XGM050"))
            {
                if (passNum == 1 && conType == "Thread")
                {
                    value.Add(1);
                }
                else if (passNum == 1 && conType == "Flange unlined" || (passNum == 2 && conType == "Thread"))
                {
                    value.Add(1);
                    value.Add(1);
                }
                else if (passNum == 1 && conType == "Flange w/linings")
                {
                    value.Add(1);
                    value.Add(4);
                    value.Add(1);
                }
                else if (passNum == 2 && conType == "Flange unlined")
                {
                    value.Add(1);
                    value.Add(1);
                    value.Add(1);
                }
                else if (passNum == 2 && conType == "Flange w/linings")
                {
                    value.Add(1);
                    value.Add(6);
                    value.Add(1);
                    value.Add(1);
                }
            }
            // The component table is chosen per plant by appending a fixed suffix to plantName.
            string name = plantName + "ComponentInfo";
            StringBuilder strbui = new StringBuilder();
            // The plate clause requires the trimmed ProductType to contain plateType and to be
            // exactly num characters long. With a non-empty channelType that means plateType plus
            // one more character; for a 6-character plateType and channel "H", only 7-character
            // product types match.
            int num = channelType == "" ? plateType.Length : plateType.Length + 1;
            // Plate rows match on material, on exact thickness (bound through toThicknessValue),
            // on either of the two plate descriptions, and on the derived channel letter.
            string _eqStr = "select GPL from " + name + " where ((trim(Category)  like '%Plate%' and trim(ProductType) like '%' || @plateType || '%' and length(trim(ProductType)) == " + num + " and PlateMaterial like '%' || @plateMaterial || '%' and PlateThickness = @plateThickness and (English like '%" + Englist[0] + "%' or English like '%" + Englist[1] + "%') and (Channel like '%' || @channel || '%'))";
            strbui.Append(_eqStr);
            // The gasket branch leaves its parenthesis open; the channel condition appended next
            // closes both the channel group and this branch with "))". Gasket Ring rows are
            // excluded here so they only come in through their own branch.
            string _eqStr2 = " or (trim(Category)  like '%GASKET%' and trim(Category) not like '%Gasket Ring%' and trim(ProductType) = @plateType and GasketMaterial = @gasketMaterial and GasketAttachment = @gasketAttachment ";
            strbui.Append(_eqStr2);
            // When L is mixed with H or M, gasket rows of either letter match, which yields the
            // two gasket rows priced by the two gasket quantities above.
            if (plateType.Contains("XGM050") && (channelType == "ML" || channelType == "LM" || channelType == "HL" || channelType == "LH"))
            {
                strbui.Append(" and (Channel like '%" + channelType[0] + "%' or Channel like '%" + channelType[1] + "%' or Channel = 'Auto')) ");
            }
            else if (plateType.Contains("XGM050") && (channelType == "HM" || channelType == "MH"))
            {
                // For HM or MH only the first letter is matched, giving the single gasket row
                // priced by plateTotal + 1.
                strbui.Append(" and (Channel like '%" + channelType[0] + "%' or Channel = 'Auto')) ");
            }
            else
            {
                // All other cases use the derived channel; rows marked Auto match any channel.
                strbui.Append(" and (Channel like '%' || @channel || '%' or Channel = 'Auto')) ");
            }
            // Frame rows match on design pressure, a "<n>pass" substring of PassNum, thickness,
            // connection type and size; each field also accepts Auto. The branch stays open until
            // the plate-count range appended below closes it.
            string frameStr = "or (trim(Category)  like '%Frame%' and trim(ProductType) = @plateType and (DesignPressure = @designPressure or DesignPressure = 'Auto') and (PassNum like '%" + passNum + "pass%' or PassNum = 'Auto') and (PlateThickness = @plateThickness or PlateThickness = 'Auto')  and (ConType like '%' || @conType || '%' or ConType = 'Auto') and (ConSize like '%' || @conSize || '%' or ConSize = 'Auto')";
            strbui.Append(frameStr);
            if (plateType.Contains("XGM050"))
            {
                // For this plate type the H and M channel types are checked against the
                // FrameMinPN/FrameMaxPN range. L and the L mixes are checked against
                // FrameMinPN2/FrameMaxPN2 instead.
                if (channelType == "H" || channelType == "M" || channelType == "HM" || channelType == "MH")
                {
                    double FrameChannelNum = 0;
                    if (channelType.Length == 1)
                    {
                        FrameChannelNum = plateTotal;
                    }
                    else
                    {
                        // Two-letter case: (2.3 × plateTotal + 4) / 2.3. For 40 plates that is 96
                        // / 2.3 ≈ 41.74; with coeFrame 1 it rounds up to 42.
                        FrameChannelNum = (2.3 * plateTotal + 2 + 2) / 2.3;
                    }
                    // The frame row must have a range that contains the rounded-up count, i.e. Min
                    // ≤ count ≤ Max. Math.Ceiling yields a whole number, so it prints without
                    // decimals in the SQL.
                    string _eqStr3 = " and (FrameMinPN <= " + Math.Ceiling(FrameChannelNum * coeFrame) + " and FrameMaxPN >= " + Math.Ceiling(FrameChannelNum * coeFrame) + "))";
                    strbui.Append(_eqStr3);
                }
                else
                {
                    double FrameChannelNum = 0;
                    if (channelType.Length == 1)
                    {
                        FrameChannelNum = plateTotal;
                    }
                    else
                    {
                        // Two-letter case for the L mixes: (2.3 × plateNum + 3.5 × plateNum2 + 4)
                        // / 3.5. For plateNum 30 and plateNum2 10 that is 108 / 3.5 ≈ 30.86, which
                        // rounds up to 31 with coeFrame 1. A single-letter type such as "L" uses
                        // plateTotal, but still uses the second range columns.
                        FrameChannelNum = (2.3 * plateNum + 3.5 * plateNum2 + 2 + 2) / 3.5;
                    }
                    string _eqStr3 = " and (FrameMinPN2 <= " + Math.Ceiling(FrameChannelNum * coeFrame) + " and FrameMaxPN2 >= " + Math.Ceiling(FrameChannelNum * coeFrame) + "))";
                    strbui.Append(_eqStr3);
                }
            }
            else
            {
                // Other plate types use plateTotal × coeFrame rounded up, e.g. 40 × 1.2 = 48.
                string _eqStr3 = " and (FrameMinPN <= " + Math.Ceiling(plateTotal * coeFrame) + " and FrameMaxPN >= " + Math.Ceiling(plateTotal * coeFrame) + "))";
                strbui.Append(_eqStr3);
            }
            if (plateType.Contains("XGM050") && channelType.Length > 1)
            {
                // Dividing plate and gasket ring rows are matched by product type alone, so each
                // must be unique per product type for the counts to line up.
                string _eqStr4 = " or (trim(ProductType) = @plateType and (trim(Category) ='Dividing Plate' or trim(Category) = 'Gasket Ring'))";
                strbui.Append(_eqStr4);
            }
            if (plateType.Contains("XGM050"))
            {
                // Connection rows must match the pass count and connection type, with no Auto
                // fallback.
                string _eqStr5 = " or (trim(ProductType) = @plateType and (PassNum like '%" + passNum + "pass%') and (ConType like '%' || @conType || '%') and trim(Category) = 'Connection')";
                strbui.Append(_eqStr5);
            }
            // Closes the outer group that holds all the OR-joined branches.
            strbui.Append(")");
            // The rows are sorted into the order their quantities were added: plates (4-hole
            // first), dividing plate, frame, gaskets (the first letter of channelType first),
            // gasket ring, connections.
            strbui.Append(" order by case when trim(Category) = 'Dividing Plate' then 2 when trim(Category) like '%Plate%' then (case when English like '%' || @english0 || '%' then 0 else 1 end) when trim(Category) like '%Frame%' then 3 when trim(Category) like '%Gasket Ring%' then 5 when trim(Category) like '%GASKET%' then 4 else 6 end, Channel not like '%' || substr(@channelType, 1, 1) || '%', rowid");
            // The connection is opened only when closed and is left open afterwards; only the
            // reader and command are released at the end.
            IDbConnection connection = Helper.GetConnection();
            if (connection.State == ConnectionState.Closed) connection.Open();
            IDbCommand cmd = connection.CreateCommand();
            cmd.CommandText = strbui.ToString();
            cmd.CommandType = CommandType.Text;
            addQueryParameter(cmd, "@plateType", plateType);
            addQueryParameter(cmd, "@plateMaterial", plateMaterial);
            // Thickness is bound as a double when it parses and as the original text otherwise;
            // the frame clause compares it the same way.
            addQueryParameter(cmd, "@plateThickness", toThicknessValue(plateThickness));
            // @channel is the derived letter from the start of the method, not channelType itself;
            // @channelType is bound separately for the ORDER BY tie-break.
            addQueryParameter(cmd, "@channel", channel);
            addQueryParameter(cmd, "@gasketMaterial", gasketMaterial);
            addQueryParameter(cmd, "@gasketAttachment", gasketAttachment);
            addQueryParameter(cmd, "@designPressure", designPressureMCF);
            addQueryParameter(cmd, "@channelType", channelType);
            // The first plate description ranks its plate row ahead of the end-plate row, so the
            // ordinary-plate quantity lands at index 0.
            addQueryParameter(cmd, "@english0", Englist[0]);
            addQueryParameter(cmd, "@conType", conType);
            addQueryParameter(cmd, "@conSize", conSize);
            // Only column 0 (GPL) is read; each value is kept as text and converted when summed.
            IDataReader _reader = cmd.ExecuteReader();
            while (_reader.Read())
            {
                gpl.Add(_reader[0].ToString());
            }
            _reader.Close();
            cmd.Dispose();
            for (int i = 0; i < gpl.Count; i++)
            {
                // Each GPL row is priced by the quantity at the same position in value; the
                // ORDER BY above returns the rows in that order. If more rows come back than
                // quantities were added, value[i] throws.
                plateCost += strHelp.stringConverttoDouble(gpl[i]) * value[i];
            }
            // A zero price on the first row, the first plate match, makes the whole cost 0 and
            // discards the other parts. If the query returns no rows at all, the cost is also 0.
            if (gpl.Count == 0 || strHelp.stringConverttoDouble(gpl[0]) == 0) return 0;

            // Sum of price × quantity over every returned row.
            return plateCost;
        }

        /// <summary>
        /// Same pricing scheme as getTMPlateCost with three plate kinds instead of two.
        /// IndexforNpass is not read here, and the design-pressure argument is bound directly.
        /// </summary>
        public double getKamnikProductsTMPlateCost(double IndexforNpass, bool isFishbone, string plateType, string channelType, int passNum, int plateNum, int plateNum2, string plantName, string plateMaterial, string plateThickness, string gasketMaterial, string gasketAttachment, double coeFrame, string conType, string conSize, string designPressure)
        {
            //定义制造成本
            double plateCost = 0;

            int plateTotal = plateNum + plateNum2;
            List<string> Englist = new List<string>();
            List<int> value = new List<int>();
            List<string> gpl = new List<string>();
            string channel = isFishbone && channelType == "M" || (channelType.Contains("H") && (channelType.Contains("L") || channelType.Contains("M"))) || (channelType.Contains("L") && channelType.Contains("M")) ? "H" : channelType;
            // Plate quantities: one plate of the first kind, the combined plate-and-gasket units,
            // then the end plates. For 40 plates that is 1 + 38 + 1 with one pass, or 1 + 37 + 2
            // otherwise. All three descriptions go into the plate clause.
            if (passNum == 1)
            {
                Englist.Add("4HOLE");
                Englist.Add("Plate+Gasket");
                Englist.Add("BlIND");
                value.Add(1);
                value.Add(plateTotal - 2);
                value.Add(1);
            }
            else
            {
                Englist.Add("4HOLE");
                Englist.Add("Plate+Gasket");
                Englist.Add("2HOLE1");
                value.Add(1);
                value.Add(plateTotal - 3);
                value.Add(2);
            }
            if (plateType.Contains("XGM050") && channelType.Length > 1)
            {
                Englist.Add("DIVIDINGPLATE");
                value.Add(1);
            }
            Englist.Add("FRAME");
            value.Add(1);
            if (plateType.Contains("XGM050") && channelType.Length > 1)
            {
                if (channelType == "ML" || channelType == "LM" || channelType == "LH" || channelType == "HL")
                {
                    Englist.Add("GASKET");
                    Englist.Add("GASKET");
                    if (channelType == "ML" || channelType == "HL")
                    {
                        value.Add(plateNum + 1);
                        value.Add(plateNum2);
                    }
                    else
                    {
                        value.Add(plateNum2);
                        value.Add(plateNum + 1);
                    }
                }
                else
                {
                    Englist.Add("GASKET");
                    // Here a single gasket line is a fixed count: 3 for one pass and 4 for two
                    // passes. Any other passNum adds no gasket quantity.
                    if (passNum == 1)
                    {
                        value.Add(3);
                    }
                    if (passNum == 2)
                    {
                        value.Add(4);
                    }
                }
                Englist.Add("GASKETRING");
                if (conType == "Thread")
                {
                    value.Add(4);
                }
                else
                {
                    if (passNum == 1) value.Add(8);
                    else value.Add(10);
                }
            }
            else
            {
                // Same fixed gasket counts as above, used when no gasket ring is involved.
                Englist.Add("GASKET");
                if (passNum == 1)
                {
                    value.Add(3);
                }
                if (passNum == 2)
                {
                    value.Add(4);
                }
            }
            if (plateType.Contains("XGM050"))
            {
                if (passNum == 1 && conType == "Thread")
                {
                    value.Add(1);
                }
                else if (passNum == 1 && conType == "Flange unlined" || (passNum == 2 && conType == "Thread"))
                {
                    value.Add(1);
                    value.Add(1);
                }
                else if (passNum == 1 && conType == "Flange w/linings")
                {
                    value.Add(1);
                    value.Add(4);
                    value.Add(1);
                }
                else if (passNum == 2 && conType == "Flange unlined")
                {
                    value.Add(1);
                    value.Add(1);
                    value.Add(1);
                }
                else if (passNum == 2 && conType == "Flange w/linings")
                {
                    value.Add(1);
                    value.Add(6);
                    value.Add(1);
                    value.Add(1);
                }
            }
            string name = plantName + "ComponentInfo";
            StringBuilder strbui = new StringBuilder();
            int num = channelType == "" ? plateType.Length : plateType.Length + 1;
            // Unlike getTMPlateCost, the plate clause also accepts the third description, so all
            // three plate rows can be returned.
            string _eqStr = "select GPL from " + name + " where ((trim(Category)  like '%Plate%' and trim(ProductType) like '%' || @plateType || '%' and length(trim(ProductType)) == " + num + " and PlateMaterial like '%' || @plateMaterial || '%' and PlateThickness = @plateThickness and (English like '%" + Englist[0] + "%' or English like '%" + Englist[1] + "%' or English like '%" + Englist[2] + "%') and (Channel like '%' || @channel || '%'))";
            strbui.Append(_eqStr);
            string _eqStr2 = " or (trim(Category)  like '%GASKET%' and trim(Category) not like '%Gasket Ring%' and trim(ProductType) = @plateType and GasketMaterial = @gasketMaterial and GasketAttachment = @gasketAttachment ";
            strbui.Append(_eqStr2);
            if (plateType.Contains("XGM050") && (channelType == "ML" || channelType == "LM" || channelType == "HL" || channelType == "LH"))
            {
                strbui.Append(" and (Channel like '%" + channelType[0] + "%' or Channel like '%" + channelType[1] + "%' or Channel = 'Auto')) ");
            }
            else if (plateType.Contains("XGM050") && (channelType == "HM" || channelType == "MH"))
            {
                strbui.Append(" and (Channel like '%" + channelType[0] + "%' or Channel = 'Auto')) ");
            }
            else
            {
                strbui.Append(" and (Channel like '%' || @channel || '%' or Channel = 'Auto')) ");
            }
            // The whole frame branch is built in one string per case; its conditions and
            // plate-count formulas match those in getTMPlateCost.
            if (plateType.Contains("XGM050"))
            {
                if (channelType == "H" || channelType == "M" || channelType == "HM" || channelType == "MH")
                {
                    double FrameChannelNum = 0;
                    if (channelType.Length == 1)
                    {
                        FrameChannelNum = plateTotal;
                    }
                    else
                    {
                        // E.g. 40 plates give (92 + 4) / 2.3 ≈ 41.74, which rounds up to 42 when
                        // multiplied by coeFrame 1.
                        FrameChannelNum = (2.3 * plateTotal + 2 + 2) / 2.3;
                    }
                    string _eqStr3 = "or (trim(Category)  like '%Frame%' and trim(ProductType) = @plateType and (DesignPressure = @designPressure or DesignPressure = 'Auto') and (PassNum like '%" + passNum + "pass%' or PassNum = 'Auto') and (PlateThickness = @plateThickness or PlateThickness = 'Auto')  and (ConType like '%' || @conType || '%' or ConType = 'Auto') and (ConSize like '%' || @conSize || '%' or ConSize = 'Auto') and (FrameMinPN <= " + Math.Ceiling(FrameChannelNum * coeFrame) + " and FrameMaxPN >= " + Math.Ceiling(FrameChannelNum * coeFrame) + "))";
                    strbui.Append(_eqStr3);
                }
                else
                {
                    double FrameChannelNum = 0;
                    if (channelType.Length == 1)
                    {
                        FrameChannelNum = plateTotal;
                    }
                    else
                    {
                        // E.g. plateNum 30 and plateNum2 10 give 108 / 3.5 ≈ 30.86, which rounds
                        // up to 31 with coeFrame 1; this count is checked against the second range
                        // columns.
                        FrameChannelNum = (2.3 * plateNum + 3.5 * plateNum2 + 2 + 2) / 3.5;
                    }
                    string _eqStr3 = "or (trim(Category)  like '%Frame%' and trim(ProductType) = @plateType and (DesignPressure = @designPressure or DesignPressure = 'Auto') and (PassNum like '%" + passNum + "pass%' or PassNum = 'Auto') and (PlateThickness = @plateThickness or PlateThickness = 'Auto')  and (ConType like '%' || @conType || '%' or ConType = 'Auto') and (ConSize like '%' || @conSize || '%' or ConSize = 'Auto') and (FrameMinPN2 <= " + Math.Ceiling(FrameChannelNum * coeFrame) + " and FrameMaxPN2 >= " + Math.Ceiling(FrameChannelNum * coeFrame) + "))";
                    strbui.Append(_eqStr3);
                }
            }
            else
            {
                // Other plate types check ceil(plateTotal × coeFrame) against
                // FrameMinPN/FrameMaxPN.
                string _eqStr3 = "or (trim(Category)  like '%Frame%' and trim(ProductType) = @plateType and (DesignPressure = @designPressure or DesignPressure = 'Auto') and (PassNum like '%" + passNum + "pass%' or PassNum = 'Auto') and (PlateThickness = @plateThickness or PlateThickness = 'Auto')  and (ConType like '%' || @conType || '%' or ConType = 'Auto') and (ConSize like '%' || @conSize || '%' or ConSize = 'Auto') and (FrameMinPN <= " + Math.Ceiling(plateTotal * coeFrame) + " and FrameMaxPN >= " + Math.Ceiling(plateTotal * coeFrame) + "))";
                strbui.Append(_eqStr3);
            }
            if (plateType.Contains("XGM050") && channelType.Length > 1)
            {
                string _eqStr4 = " or (trim(ProductType) = @plateType and (trim(Category) ='Dividing Plate' or trim(Category) = 'Gasket Ring'))";
                strbui.Append(_eqStr4);
            }
            if (plateType.Contains("XGM050"))
            {
                string _eqStr5 = " or (trim(ProductType) = @plateType and (PassNum like '%" + passNum + "pass%') and (ConType like '%' || @conType || '%') and trim(Category) = 'Connection')";
                strbui.Append(_eqStr5);
            }
            strbui.Append(")");
            // As in getTMPlateCost, the rows are sorted into the order of their quantities, here
            // with the Plate+Gasket rows between the 4-hole and the end plates.
            strbui.Append(" order by case when trim(Category) = 'Dividing Plate' then 3 when trim(Category) like '%Plate%' then (case when English like '%' || @english0 || '%' then 0 when English like '%' || @english1 || '%' then 1 else 2 end) when trim(Category) like '%Frame%' then 4 when trim(Category) like '%Gasket Ring%' then 6 when trim(Category) like '%GASKET%' then 5 else 7 end, Channel not like '%' || substr(@channelType, 1, 1) || '%', rowid");
            IDbConnection connection = Helper.GetConnection();
            if (connection.State == ConnectionState.Closed) connection.Open();
            IDbCommand cmd = connection.CreateCommand();
            cmd.CommandText = strbui.ToString();
            cmd.CommandType = CommandType.Text;
            addQueryParameter(cmd, "@plateType", plateType);
            addQueryParameter(cmd, "@plateMaterial", plateMaterial);
            addQueryParameter(cmd, "@plateThickness", toThicknessValue(plateThickness));
            addQueryParameter(cmd, "@channel", channel);
            addQueryParameter(cmd, "@gasketMaterial", gasketMaterial);
            addQueryParameter(cmd, "@gasketAttachment", gasketAttachment);
            addQueryParameter(cmd, "@designPressure", designPressure);
            addQueryParameter(cmd, "@channelType", channelType);
            addQueryParameter(cmd, "@english0", Englist[0]);
            // The second description ranks the combined rows at 1 and the end plates fall to 2,
            // matching the quantity order 1, plateTotal − 2 or −3, then end plates.
            addQueryParameter(cmd, "@english1", Englist[1]);
            addQueryParameter(cmd, "@conType", conType);
            addQueryParameter(cmd, "@conSize", conSize);
            IDataReader _reader = cmd.ExecuteReader();
            while (_reader.Read())
            {
                gpl.Add(_reader[0].ToString());
            }
            _reader.Close();
            cmd.Dispose();
            for (int i = 0; i < gpl.Count; i++)
            {
                plateCost += strHelp.stringConverttoDouble(gpl[i]) * value[i];
            }
            // As in getTMPlateCost, a zero first price returns 0, and an empty result also returns 0.
            if (gpl.Count == 0 || strHelp.stringConverttoDouble(gpl[0]) == 0) return 0;

            // Sum of price × quantity over all returned rows.
            return plateCost;
        }
        /// <summary> 获取ST非标，XGC重量 </summary>
        /// <param name="isStandard">是否为标准</param>
        /// <param name="hexType">产品类型</param>
        /// <param name="plantName">工厂</param>
        /// <param name="productName">产品型号</param>
        /// <param name="plateNum">板片数量</param>
        /// <param name="plateThickness">板片厚度</param>
        /// <returns></returns>

        public double getSTnoBOMWeight(bool isStandard, string hexType, string plantName, string productName, int plateNum, string plateThickness)
        {
            // Stays 0 when no branch applies, i.e. a non-standard XGC whose product name lacks the
            // tested substring.
            double weight = 0;
            // Branches are tried in order. Standard XGC reads the fixed weight table. The
            // product-name substring uses a fixed model and pass setting in RCListQuery. Any other
            // non-XGC type is looked up in the characteristics table using its W0 and W1 columns.
            if (isStandard && hexType == "XGC")
            {
                weight = getSTXGCWeight(productName, plateNum);
            }
            else if (productName.Contains("XB38"))
            {
                RCListQuery rcQuery = new RCListQuery();
                weight = rcQuery.getWeight("C62-CX", plateNum, false, "MPHE");
            }
            else if (hexType != "XGC")
            {
                DENCharacteristicsQuery charactQuery = new DENCharacteristicsQuery();
                weight = charactQuery.getValueformCharactInfo(plantName, productName, plateNum, plateThickness, "W0", "W1");
            }
            return weight;
        }

        /// <summary> 获取ST-XGC重量 </summary>
        /// <param name="productName">产品型号</param>
        /// <param name="plateNum">板片数量</param>
        /// <returns></returns>

        public double getSTXGCWeight(string productName, int plateNum)
        {
            double weight = 0;
            // plateNum is written straight into the SQL, so the row must match that exact PNPass1
            // count.
            string _eqStr = "select Weight from STXGCFilter where ProductName = @productName and PNPass1= " + plateNum;
            IDbConnection connection = Helper.GetConnection();
            if (connection.State == ConnectionState.Closed) connection.Open();
            IDbCommand cmd = connection.CreateCommand();
            cmd.CommandText = _eqStr;
            cmd.CommandType = System.Data.CommandType.Text;
            addQueryParameter(cmd, "@productName", productName);
            IDataReader _reader = cmd.ExecuteReader();
            // Only the first matching row is used; with no match the weight stays 0.
            if (_reader.Read())
                weight = strHelp.stringConverttoDouble(_reader[0].ToString());
            _reader.Close();
            cmd.Dispose();

            return weight;
        }
        /// <summary> TM板框本体总重量 </summary>
        /// <param name="BOMWeight">板框配件单体重量</param>
        /// <param name="number">对应配件的数量</param>
        /// <returns></returns>

        public double getTMWeight(double[] BOMWeight, int[] number) // get plate and frame weight in TM
        {
            double weight = 0;
            // Sums unit weight × count over exactly the first seven positions, e.g. weights 2 and
            // 5 with counts 40 and 1 contribute 85. Both arrays need at least seven items, and any
            // beyond seven are ignored.
            weight = BOMWeight[0] * number[0] + BOMWeight[1] * number[1] + BOMWeight[2] * number[2] + BOMWeight[3] * number[3] + BOMWeight[4] * number[4] + BOMWeight[5] * number[5] + BOMWeight[6] * number[6];

            return weight;

        }

        /// <summary> TM板框A尺寸 </summary>
        /// <param name="BOMDimA"></param>
        /// <param name="plateNumber"></param>
        /// <returns></returns>

        public double getTMDimA(double[] BOMDimA, int plateNumber)
        {
            double dimA = 0;
            // First value times the plate count plus the second value times one more than the
            // plate count, e.g. 3.0 × 10 + 0.5 × 11 = 35.5.
            dimA = BOMDimA[0] * plateNumber + BOMDimA[1] * (plateNumber + 1);
            return dimA;
        }




        /// <summary> TM板框L值 </summary>
        /// <param name="productName">产品型号</param>
        /// <param name="plateCode"></param>
        /// <param name="channelType"></param>
        /// <param name="plateNumber">板片数量</param>
        /// <param name="plantName">装置名称</param>
        /// <param name="coeFrame">最大压力系数</param>
        /// <param name="plateThickness">板片厚度</param>
        /// <param name="conSize">连接口尺寸</param>
        /// <returns></returns>

        public double getTMDimensionL(string productName, string plateCode, string channelType, int plateNumber, string plantName, double coeFrame, string plateThickness, string conSize)
        {
            double dimL = 0;
            // The pass filter comes from the product name: "-1" is checked before "-2". If neither
            // appears, passnum stays empty and only rows with PassNum Auto match.
            string passnum = "";
            string name = plantName + "ComponentInfo";
            if (productName.Contains("-1")) passnum = "1pass";
            else if (productName.Contains("-2")) passnum = "2pass";

            // Frame rows are found by an upper-cased description match and must have a plate-count
            // range containing ceil(plateNumber × coeFrame). For example, 40 plates with coeFrame
            // 1.2 need a range covering 48.
            string _eqStr = "select DimensionL from " + name + " where (upper(English) like '%FRAME%') and trim(ProductType) = @plateCode and(PassNum = '" + passnum + "' or PassNum = 'Auto') and (FrameMinPN <= " + Math.Ceiling((plateNumber * coeFrame)) + " and FrameMaxPN>=" + Math.Ceiling((plateNumber * coeFrame)) + ") and (PlateThickness =@plateThickness or PlateThickness = 'Auto')  and (Channel like '%' || @channelType || '%' or Channel = 'Auto') and (ConSize like '%' || @conSize || '%' or ConSize = 'Auto')";

            IDbConnection connection = Helper.GetConnection();
            if (connection.State == ConnectionState.Closed) connection.Open();
            IDbCommand cmd = connection.CreateCommand();
            cmd.CommandText = _eqStr;
            cmd.CommandType = System.Data.CommandType.Text;
            addQueryParameter(cmd, "@plateCode", plateCode);
            addQueryParameter(cmd, "@plateThickness", toThicknessValue(plateThickness));
            addQueryParameter(cmd, "@channelType", channelType);
            addQueryParameter(cmd, "@conSize", conSize);
            IDataReader _reader = cmd.ExecuteReader();
            // Only the first row's DimensionL is used; with no row the result is 0.
            if (_reader.Read())
            {
                dimL = strHelp.stringConverttoDouble(_reader[0].ToString());

            }
            _reader.Close();
            cmd.Dispose();
            return dimL;
        }
        /// <summary>
        /// Replaces the list with a fixed preference order when it holds one of the known material
        /// combinations. A matched case keeps only its listed materials and drops any others. If
        /// there is no match, the same list instance is returned.
        /// </summary>
        private List<string> sortPlateMaterialList(List<string> plateMaterialList)
        {
            List<string> chooseOrder = plateMaterialList;
            // Checks run from the largest combination down. For example, {316L, 304, Ti} skips the
            // first three checks and matches the fourth, which returns only 316L and 304.
            if (plateMaterialList.Contains("EN1.4401(AISI316)") && plateMaterialList.Contains("EN1.4404(AISI316L)") && plateMaterialList.Contains("EN1.4301(AISI304)") && plateMaterialList.Contains("Ti"))
            {
                chooseOrder = new List<string>();
                chooseOrder.Add("EN1.4401(AISI316)");
                chooseOrder.Add("EN1.4404(AISI316L)");
                chooseOrder.Add("EN1.4301(AISI304)");
                chooseOrder.Add("Ti");
            }
            else if (plateMaterialList.Contains("EN1.4401(AISI316)") && plateMaterialList.Contains("EN1.4404(AISI316L)") && plateMaterialList.Contains("EN1.4301(AISI304)"))
            {
                chooseOrder = new List<string>();
                chooseOrder.Add("EN1.4401(AISI316)");
                chooseOrder.Add("EN1.4404(AISI316L)");
                chooseOrder.Add("EN1.4301(AISI304)");
            }
            else if (plateMaterialList.Contains("EN1.4401(AISI316)") && plateMaterialList.Contains("EN1.4301(AISI304)") && plateMaterialList.Contains("Ti"))
            {
                chooseOrder = new List<string>();
                chooseOrder.Add("EN1.4401(AISI316)");
                chooseOrder.Add("EN1.4301(AISI304)");
                chooseOrder.Add("Ti");
            }
            else if (plateMaterialList.Contains("EN1.4404(AISI316L)") && plateMaterialList.Contains("EN1.4301(AISI304)"))
            {
                chooseOrder = new List<string>();
                chooseOrder.Add("EN1.4404(AISI316L)");
                chooseOrder.Add("EN1.4301(AISI304)");
            }
            else if (plateMaterialList.Contains("EN1.4401(AISI316)") && plateMaterialList.Contains("Ti"))
            {
                chooseOrder = new List<string>();
                chooseOrder.Add("EN1.4401(AISI316)");
                chooseOrder.Add("Ti");
            }
            else if (plateMaterialList.Contains("EN1.4401(AISI316)") && plateMaterialList.Contains("EN1.4301(AISI304)"))
            {
                chooseOrder = new List<string>();
                chooseOrder.Add("EN1.4401(AISI316)");
                chooseOrder.Add("EN1.4301(AISI304)");
            }
            else
            {
                // Entries of the "material-thickness" form never equal these names, so pmList
                // always comes back unchanged.
                chooseOrder = plateMaterialList;
            }
            return chooseOrder;
        }
        /// <summary>
        /// Reorders frame materials to ST, IG, IS when at least two of them are present. Lists of
        /// one item, or with no known pair, are returned as they are.
        /// </summary>
        private List<string> sortFrameMaterialList(List<string> frameMaterialList)
        {
            List<string> chooseOrder = frameMaterialList;
            if (frameMaterialList.Count > 1)
            {
                // A matched case returns only the named materials in that order, dropping any
                // others.
                if (frameMaterialList.Contains("IG") && frameMaterialList.Contains("IS") && frameMaterialList.Contains("ST"))
                {
                    chooseOrder = new List<string>();
                    chooseOrder.Add("ST");
                    chooseOrder.Add("IG");
                    chooseOrder.Add("IS");
                }
                else if (frameMaterialList.Contains("IG") && frameMaterialList.Contains("IS"))
                {
                    chooseOrder = new List<string>();
                    chooseOrder.Add("IG");
                    chooseOrder.Add("IS");
                }
                else if (frameMaterialList.Contains("ST") && frameMaterialList.Contains("IG"))
                {
                    chooseOrder = new List<string>();
                    chooseOrder.Add("ST");
                    chooseOrder.Add("IG");
                }
                else if (frameMaterialList.Contains("ST") && frameMaterialList.Contains("IS"))
                {
                    chooseOrder = new List<string>();
                    chooseOrder.Add("ST");
                    chooseOrder.Add("IS");
                }
            }
            return chooseOrder;
        }
        /// <summary>
        /// 获取迭代所需板片材质及厚度数组（mm）
        /// </summary>
        /// <param name="iseQCalc"></param>
        /// <param name="isStandard"></param>
        /// <param name="appID"></param>
        /// <param name="heatExchangerType"></param>
        /// <param name="plantName"></param>
        /// <param name="productName"></param>
        /// <param name="maxOpress"></param>
        /// <param name="plateThickness"></param>
        /// <param name="plateMaterial"></param>
        /// <param name="deConcept"></param>
        /// <param name="gasketMaterial"></param>
        /// <param name="conType"></param>
        /// <param name="conSize"></param>
        /// <param name="plateNumber"></param>
        /// <param name="plateNumber2"></param>
        /// <param name="concernApp"></param>
        /// <param name="concernPrice"></param>
        /// <param name="wPrice"></param>
        /// <returns></returns>
        public List<string> getOptionOrMCPlateThicknessMaterialList(bool iseQCalc, bool isStandard, string appID, string heatExchangerType, string plantName, string productName, string maxOpress, string plateThickness, string plateMaterial, string deConcept, string gasketMaterial, string conType, string conSize, int plateNumber, int plateNumber2, bool concernApp, bool concernPrice, int wPrice)
        {
            // Returns a single flat list split by three marker strings: "PlateThickness" followed
            // by the thicknesses, "PlateMaterial" followed by the materials, and "PlateList"
            // followed by "material-thickness" pairs. Rows (0.5, Ti) and (0.6, Ti) give
            // PlateThickness, 0.5, 0.6, PlateMaterial, Ti, PlateList, Ti-0.5, Ti-0.6.
            List<string> strPTMPChooseOrder = new List<string>();
            List<string> ptList = new List<string>();
            List<string> pmList = new List<string>();
            List<string> plateMaterialList = new List<string>();
            // The filter table and the product name used in the query (backTRName) both come from
            // helpers outside this file; the name is bound as @productName.
            string filterTable = getFilterTable(isStandard, plantName, heatExchangerType, productName);
            StringBuilder eqStr = new StringBuilder();
            string backTRName = getBackTRName(productName);
            // Standard products, product names containing the tested code, and the XGC type filter
            // on the eQ or Hex availability flag chosen by iseQCalc. Others filter on wPrice only
            // when concernPrice is set, and otherwise add no extra condition.
            string condition2 = (isStandard == true || productName.Contains("XB") || heatExchangerType == "XGC") ? (iseQCalc ? " and iseQProduct = 1" : " and isHexProduct = 1") : (concernPrice ? " and wPrice = '" + wPrice + "'" : "");
            // SequenceNo is part of the DISTINCT, so the same thickness and material can come back
            // more than once; the lists are de-duplicated after reading.
            eqStr.Append("select distinct PlateThickness, PlateMaterial, SequenceNo from " + filterTable + " where ProductName = @productName " + condition2);


            // AppID holds semicolon-wrapped IDs, so '%;' || id || ';%' matches whole IDs only; ID
            // 3 matches ";3;7;" but not ";13;".
            if (!iseQCalc && concernApp == true)
            {
                eqStr.Append(" and AppID like '%;' || @appID || ';%'");
            }
            // Concept B also allows A, and C also allows A and B; Obsolete, A and Service match
            // exactly. Any other value, or eQ mode, adds no concept filter.
            if (!iseQCalc)
            {
                if (deConcept == "Obsolete" || deConcept == "A" || deConcept == "Service")
                {
                    eqStr.Append(" and DEConcept = '" + deConcept + "'");
                }
                else if (deConcept == "B")
                {
                    eqStr.Append(" and (DEConcept = 'A' or DEConcept = 'B')");
                }
                else if (deConcept == "C")
                {
                    eqStr.Append(" and (DEConcept = 'A' or DEConcept = 'B' or DEConcept = 'C')");
                }
            }
            if (maxOpress != "Auto" && maxOpress != "Auto/Auto")
            {

                int[] maxPressValue = new int[2];
                // Both pressure values come from the helper. Products whose name contains the
                // tested code compare each side with its own column; others need MaxOpress at
                // least the larger of the two, e.g. 10 and 16 require MaxOpress ≥ 16.
                maxPressValue = getMaxOpressValue(maxOpress);
                if (productName.Contains("XB"))
                {
                    eqStr.Append(" and MaxOpress >= " + maxPressValue[0] + " and MaxOpress2 >= " + maxPressValue[1]);
                }
                else
                {
                    eqStr.Append(" and MaxOpress >= " + Math.Max(maxPressValue[0], maxPressValue[1]));
                }
            }
            // An "Auto" value leaves its field unfiltered; each filter added here gets its
            // parameter bound below under the same test.
            eqStr.Append(plateThickness != "Auto" ? " and PlateThickness = @plateThickness" : "");
            eqStr.Append(plateMaterial != "Auto" ? " and PlateMaterial = @plateMaterial" : "");
            eqStr.Append(gasketMaterial != "Auto" ? " and GasketMaterial = @gasketMaterial" : "");
            eqStr.Append(conType != "Auto" ? " and ConType = @conType" : "");
            eqStr.Append(conSize != "Auto" ? " and ConSize = @conSize" : "");
            // A plate-count filter applies only to standard products with a non-zero count. Names
            // containing the tested code compare HPN/LPN; the rest compare PNPass1/PNPass2.
            if (isStandard && plateNumber != 0)
            {
                eqStr.Append(backTRName.Contains("XB51LH") ? " and HPN = " + plateNumber + " and LPN = " + plateNumber2 : " and PNPass1 = " + plateNumber + " and PNPass2 = " + plateNumber2);
            }
            // Standard products tied to an application must appear in the range-code table for
            // that AppID, either by code or by product name.
            eqStr.Append((isStandard && concernApp) ? (" and (DorreviaCode in (select DorreviaCode from HEXRangeCodeNumber where AppID =@appID) or ProductName in (select ProductName from HEXRangeCodeNumber where AppID =@appID))") : "");

            IDbConnection connection = Helper.GetConnection();
            if (connection.State == ConnectionState.Closed) connection.Open();
            IDbCommand cmd = connection.CreateCommand();
            cmd.CommandText = eqStr.ToString();
            cmd.CommandType = System.Data.CommandType.Text;
            addQueryParameter(cmd, "@productName", backTRName);
            // @appID is bound exactly when one of the two AppID conditions above was appended: the
            // first needs concernApp without iseQCalc, the second needs isStandard with
            // concernApp.
            if (concernApp && (!iseQCalc || isStandard)) addQueryParameter(cmd, "@appID", appID);
            if (plateThickness != "Auto") addQueryParameter(cmd, "@plateThickness", plateThickness);
            if (plateMaterial != "Auto") addQueryParameter(cmd, "@plateMaterial", plateMaterial);
            if (gasketMaterial != "Auto") addQueryParameter(cmd, "@gasketMaterial", gasketMaterial);
            if (conType != "Auto") addQueryParameter(cmd, "@conType", conType);
            if (conSize != "Auto") addQueryParameter(cmd, "@conSize", conSize);
            IDataReader _reader = cmd.ExecuteReader();
            while (_reader.Read())
            {
                // Column 1 is the material and column 0 the thickness. A material is kept even
                // when its thickness is empty, but a pair is only formed when the thickness is
                // present.
                if (_reader[1].ToString() != null && _reader[1].ToString() != "")
                {
                    plateMaterialList.Add(_reader[1].ToString());
                }
                if (_reader[0].ToString() != null && _reader[0].ToString() != "")
                {
                    ptList.Add(_reader[0].ToString());
                    pmList.Add(_reader[1].ToString() + "-" + _reader[0].ToString());
                }
            }
            _reader.Close();
            cmd.Dispose();
            // De-duplicates while keeping the first-seen order, before the fixed material ordering
            // is applied.
            ptList = ptList.Distinct().ToList();
            plateMaterialList = sortPlateMaterialList(plateMaterialList.Distinct().ToList());
            pmList = sortPlateMaterialList(pmList.Distinct().ToList());
            List<string> plateThicknessList = new List<string>();
            List<string> ptmList = new List<string>();
            for (int j = 0; j < pmList.Count; j++)
            {
                // Takes the text after the first '-', which is the thickness, so thicknesses are
                // listed in the order their pairs appear.
                string strPlateMaterial = pmList[j].Split('-')[1];
                if (ptList.Contains(strPlateMaterial))
                {
                    ptmList.Add(pmList[j]);
                    if (plateThicknessList != null && !plateThicknessList.Contains(strPlateMaterial))
                    {
                        plateThicknessList.Add(strPlateMaterial);
                    }
                }
            }
            // The marker strings are always present, even when a group is empty, so readers can
            // find each section by its marker.
            strPTMPChooseOrder.Add("PlateThickness");
            if (plateThicknessList.Count > 0)
            {
                strPTMPChooseOrder.AddRange(plateThicknessList);
            }
            strPTMPChooseOrder.Add("PlateMaterial");
            if (plateMaterialList.Count > 0)
            {
                strPTMPChooseOrder.AddRange(plateMaterialList);
            }
            strPTMPChooseOrder.Add("PlateList");
            if (ptmList.Count > 0)
            {
                strPTMPChooseOrder.AddRange(ptmList);
            }

            return strPTMPChooseOrder;
        }

        /// <summary> 添加查询参数 </summary>
        private static void addQueryParameter(IDbCommand cmd, string parameterName, object parameterValue)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = parameterName;
            // A null value is bound as an empty string, so the SQL compares against '' rather than
            // NULL.
            parameter.Value = parameterValue ?? "";
            cmd.Parameters.Add(parameter);
        }

        /// <summary> 板片厚度按数值比较 </summary>
        private static object toThicknessValue(string plateThickness)
        {
            double thickness;
            // Parses with invariant culture, so "0.5" becomes 0.5 while "0,5" stays as text; a
            // null thickness is passed as an empty string.
            if (double.TryParse(plateThickness, NumberStyles.Float, CultureInfo.InvariantCulture, out thickness)) return thickness;
            return plateThickness ?? "";
        }
    }
}
