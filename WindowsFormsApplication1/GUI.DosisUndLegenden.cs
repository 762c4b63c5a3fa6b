/*
 * Fills the form's charts for up to ten measurements, each on its own series index 0 to 9, plus a
 * four-series spectral-range overlay on chartSpectrum2 at indices 10 to 13. berechneZeilenFarbe
 * writes the shared fields rgb_rot_anteil, rgb_gruen_anteil and rgb_blau_anteil. zeichneBesDosis
 * and fuegeLegendeInChartsEin then read those fields to colour a series, so the colour has to be
 * computed for a row before either of them is called for it. fuegeSpektrallegendeEin and
 * loescheSpektralBereich act on the same four overlay series, one labelling them and the other
 * emptying and hiding them. berechneWirkfunktionsnummerAusStringName turns a name into its
 * position in wirkfunktionALLE, returned as text.
 */
namespace WindowsFormsApplication1
{
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class GUI : Form
    {
        /// <summary>
        /// Turns one row of values_MaxBes_MaxDosis into a five-bar group on chartSpectrum4, series
        /// nummerMessung. Each measurement slot has its own five preallocated DataPoint fields, and
        /// the branch reuses them by resetting their values before adding them. Only slots 0 to 9
        /// have fields and branches, so any other nummerMessung leaves the chart untouched. Row and
        /// slot are independent, so row 7 may be drawn into slot 2.
        /// </summary>
        private void zeichneBesDosis(int nummerMessung, int row)
        {
            // The ten branches are identical apart from the messN field set they use, which is the
            // slot number plus one. A change to the bar layout has to be repeated in all ten.
            if (nummerMessung == 0)
            {
                // The total bar at X = 1 sums columns 4 to 7 before a single conversion, so it can
                // differ from the sum of the four rounded bars. With 1.4 in every column, the
                // total becomes 5.6 and rounds to 6, while each single bar shows 1. If the cells
                // are floating values, Convert.ToInt32 rounds to nearest with ties to even (2.5
                // gives 2), and it throws OverflowException outside the Int32 range.
                this.mess1_Ges_Dosis.SetValueXY(1.0, new object[] { Convert.ToInt32(((this.values_MaxBes_MaxDosis[row, 4] + this.values_MaxBes_MaxDosis[row, 5]) + this.values_MaxBes_MaxDosis[row, 6]) + this.values_MaxBes_MaxDosis[row, 7]) });
                // Fixed X positions 2 to 5 map columns 4, 5, 6 and 7 to the VIS, UVA, UVB and UVC
                // bars in that order. Every slot shares the same X values, so the bars of
                // different measurements line up on the same categories.
                this.mess1_VIS_Dosis.SetValueXY(2.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 4]) });
                this.mess1_UVA_Dosis.SetValueXY(3.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 5]) });
                this.mess1_UVB_Dosis.SetValueXY(4.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 6]) });
                this.mess1_UVC_Dosis.SetValueXY(5.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 7]) });
                // The colour comes from the rgb fields as they stand at call time, so it is
                // whatever the last berechneZeilenFarbe call produced.
                this.chartSpectrum4.Series[nummerMessung].Color = Color.FromArgb(this.rgb_rot_anteil, this.rgb_gruen_anteil, this.rgb_blau_anteil);
                // Points are added, not replaced, so calling this again for the same slot without
                // clearing the series first appends a further five points.
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess1_Ges_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess1_VIS_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess1_UVA_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess1_UVB_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess1_UVC_Dosis);
            }
            // Same steps as slot 0, using the mess2 fields.
            if (nummerMessung == 1)
            {
                this.mess2_Ges_Dosis.SetValueXY(1.0, new object[] { Convert.ToInt32(((this.values_MaxBes_MaxDosis[row, 4] + this.values_MaxBes_MaxDosis[row, 5]) + this.values_MaxBes_MaxDosis[row, 6]) + this.values_MaxBes_MaxDosis[row, 7]) });
                this.mess2_VIS_Dosis.SetValueXY(2.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 4]) });
                this.mess2_UVA_Dosis.SetValueXY(3.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 5]) });
                this.mess2_UVB_Dosis.SetValueXY(4.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 6]) });
                this.mess2_UVC_Dosis.SetValueXY(5.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 7]) });
                this.chartSpectrum4.Series[nummerMessung].Color = Color.FromArgb(this.rgb_rot_anteil, this.rgb_gruen_anteil, this.rgb_blau_anteil);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess2_Ges_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess2_VIS_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess2_UVA_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess2_UVB_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess2_UVC_Dosis);
            }
            if (nummerMessung == 2)
            {
                this.mess3_Ges_Dosis.SetValueXY(1.0, new object[] { Convert.ToInt32(((this.values_MaxBes_MaxDosis[row, 4] + this.values_MaxBes_MaxDosis[row, 5]) + this.values_MaxBes_MaxDosis[row, 6]) + this.values_MaxBes_MaxDosis[row, 7]) });
                this.mess3_VIS_Dosis.SetValueXY(2.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 4]) });
                this.mess3_UVA_Dosis.SetValueXY(3.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 5]) });
                this.mess3_UVB_Dosis.SetValueXY(4.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 6]) });
                this.mess3_UVC_Dosis.SetValueXY(5.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 7]) });
                this.chartSpectrum4.Series[nummerMessung].Color = Color.FromArgb(this.rgb_rot_anteil, this.rgb_gruen_anteil, this.rgb_blau_anteil);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess3_Ges_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess3_VIS_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess3_UVA_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess3_UVB_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess3_UVC_Dosis);
            }
            if (nummerMessung == 3)
            {
                this.mess4_Ges_Dosis.SetValueXY(1.0, new object[] { Convert.ToInt32(((this.values_MaxBes_MaxDosis[row, 4] + this.values_MaxBes_MaxDosis[row, 5]) + this.values_MaxBes_MaxDosis[row, 6]) + this.values_MaxBes_MaxDosis[row, 7]) });
                this.mess4_VIS_Dosis.SetValueXY(2.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 4]) });
                this.mess4_UVA_Dosis.SetValueXY(3.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 5]) });
                this.mess4_UVB_Dosis.SetValueXY(4.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 6]) });
                this.mess4_UVC_Dosis.SetValueXY(5.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 7]) });
                this.chartSpectrum4.Series[nummerMessung].Color = Color.FromArgb(this.rgb_rot_anteil, this.rgb_gruen_anteil, this.rgb_blau_anteil);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess4_Ges_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess4_VIS_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess4_UVA_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess4_UVB_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess4_UVC_Dosis);
            }
            if (nummerMessung == 4)
            {
                this.mess5_Ges_Dosis.SetValueXY(1.0, new object[] { Convert.ToInt32(((this.values_MaxBes_MaxDosis[row, 4] + this.values_MaxBes_MaxDosis[row, 5]) + this.values_MaxBes_MaxDosis[row, 6]) + this.values_MaxBes_MaxDosis[row, 7]) });
                this.mess5_VIS_Dosis.SetValueXY(2.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 4]) });
                this.mess5_UVA_Dosis.SetValueXY(3.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 5]) });
                this.mess5_UVB_Dosis.SetValueXY(4.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 6]) });
                this.mess5_UVC_Dosis.SetValueXY(5.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 7]) });
                this.chartSpectrum4.Series[nummerMessung].Color = Color.FromArgb(this.rgb_rot_anteil, this.rgb_gruen_anteil, this.rgb_blau_anteil);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess5_Ges_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess5_VIS_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess5_UVA_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess5_UVB_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess5_UVC_Dosis);
            }
            if (nummerMessung == 5)
            {
                this.mess6_Ges_Dosis.SetValueXY(1.0, new object[] { Convert.ToInt32(((this.values_MaxBes_MaxDosis[row, 4] + this.values_MaxBes_MaxDosis[row, 5]) + this.values_MaxBes_MaxDosis[row, 6]) + this.values_MaxBes_MaxDosis[row, 7]) });
                this.mess6_VIS_Dosis.SetValueXY(2.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 4]) });
                this.mess6_UVA_Dosis.SetValueXY(3.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 5]) });
                this.mess6_UVB_Dosis.SetValueXY(4.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 6]) });
                this.mess6_UVC_Dosis.SetValueXY(5.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 7]) });
                this.chartSpectrum4.Series[nummerMessung].Color = Color.FromArgb(this.rgb_rot_anteil, this.rgb_gruen_anteil, this.rgb_blau_anteil);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess6_Ges_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess6_VIS_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess6_UVA_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess6_UVB_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess6_UVC_Dosis);
            }
            if (nummerMessung == 6)
            {
                this.mess7_Ges_Dosis.SetValueXY(1.0, new object[] { Convert.ToInt32(((this.values_MaxBes_MaxDosis[row, 4] + this.values_MaxBes_MaxDosis[row, 5]) + this.values_MaxBes_MaxDosis[row, 6]) + this.values_MaxBes_MaxDosis[row, 7]) });
                this.mess7_VIS_Dosis.SetValueXY(2.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 4]) });
                this.mess7_UVA_Dosis.SetValueXY(3.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 5]) });
                this.mess7_UVB_Dosis.SetValueXY(4.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 6]) });
                this.mess7_UVC_Dosis.SetValueXY(5.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 7]) });
                this.chartSpectrum4.Series[nummerMessung].Color = Color.FromArgb(this.rgb_rot_anteil, this.rgb_gruen_anteil, this.rgb_blau_anteil);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess7_Ges_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess7_VIS_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess7_UVA_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess7_UVB_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess7_UVC_Dosis);
            }
            if (nummerMessung == 7)
            {
                this.mess8_Ges_Dosis.SetValueXY(1.0, new object[] { Convert.ToInt32(((this.values_MaxBes_MaxDosis[row, 4] + this.values_MaxBes_MaxDosis[row, 5]) + this.values_MaxBes_MaxDosis[row, 6]) + this.values_MaxBes_MaxDosis[row, 7]) });
                this.mess8_VIS_Dosis.SetValueXY(2.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 4]) });
                this.mess8_UVA_Dosis.SetValueXY(3.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 5]) });
                this.mess8_UVB_Dosis.SetValueXY(4.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 6]) });
                this.mess8_UVC_Dosis.SetValueXY(5.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 7]) });
                this.chartSpectrum4.Series[nummerMessung].Color = Color.FromArgb(this.rgb_rot_anteil, this.rgb_gruen_anteil, this.rgb_blau_anteil);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess8_Ges_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess8_VIS_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess8_UVA_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess8_UVB_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess8_UVC_Dosis);
            }
            if (nummerMessung == 8)
            {
                this.mess9_Ges_Dosis.SetValueXY(1.0, new object[] { Convert.ToInt32(((this.values_MaxBes_MaxDosis[row, 4] + this.values_MaxBes_MaxDosis[row, 5]) + this.values_MaxBes_MaxDosis[row, 6]) + this.values_MaxBes_MaxDosis[row, 7]) });
                this.mess9_VIS_Dosis.SetValueXY(2.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 4]) });
                this.mess9_UVA_Dosis.SetValueXY(3.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 5]) });
                this.mess9_UVB_Dosis.SetValueXY(4.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 6]) });
                this.mess9_UVC_Dosis.SetValueXY(5.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 7]) });
                this.chartSpectrum4.Series[nummerMessung].Color = Color.FromArgb(this.rgb_rot_anteil, this.rgb_gruen_anteil, this.rgb_blau_anteil);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess9_Ges_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess9_VIS_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess9_UVA_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess9_UVB_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess9_UVC_Dosis);
            }
            // Last slot handled; slot 9 uses the mess10 fields.
            if (nummerMessung == 9)
            {
                this.mess10_Ges_Dosis.SetValueXY(1.0, new object[] { Convert.ToInt32(((this.values_MaxBes_MaxDosis[row, 4] + this.values_MaxBes_MaxDosis[row, 5]) + this.values_MaxBes_MaxDosis[row, 6]) + this.values_MaxBes_MaxDosis[row, 7]) });
                this.mess10_VIS_Dosis.SetValueXY(2.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 4]) });
                this.mess10_UVA_Dosis.SetValueXY(3.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 5]) });
                this.mess10_UVB_Dosis.SetValueXY(4.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 6]) });
                this.mess10_UVC_Dosis.SetValueXY(5.0, new object[] { Convert.ToInt32(this.values_MaxBes_MaxDosis[row, 7]) });
                this.chartSpectrum4.Series[nummerMessung].Color = Color.FromArgb(this.rgb_rot_anteil, this.rgb_gruen_anteil, this.rgb_blau_anteil);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess10_Ges_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess10_VIS_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess10_UVA_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess10_UVB_Dosis);
                this.chartSpectrum4.Series[nummerMessung].Points.Add(this.mess10_UVC_Dosis);
            }
        }

        /// <summary>
        /// Scans wirkfunktionALLE up to anzahlVorhandeneWirkfunktionen and returns the matching
        /// index as a string, for example "3" when the name sits at index 3.
        /// </summary>
        private String berechneWirkfunktionsnummerAusStringName(String wirkfunktionsName)
        {
            // Entries at or beyond anzahlVorhandeneWirkfunktionen are never compared, even if the
            // array is longer.
            for (int i = 0; i < anzahlVorhandeneWirkfunktionen; i++)
            {
                // String == compares ordinally and case-sensitively, so a name that differs only
                // in case or spacing does not match. With duplicate names, the first index wins.
                if (wirkfunktionALLE[i] == wirkfunktionsName)
                {
                    return Convert.ToString(i);
                }
            }
            // An unknown name, or an empty list, falls back to "1" rather than signalling failure,
            // so callers cannot tell a miss from a real match at index 1.
            return "1";
        }

        /// <summary>
        /// Gives series nummerMessung the same legend label and colour on all four spectrum charts
        /// and shows it in each legend. The colour comes from the rgb fields, so
        /// berechneZeilenFarbe must run first for this row.
        /// </summary>
        private void fuegeLegendeInChartsEin(int nummerMessung, int zeilennummer)
        {
            // The label is the row's "Messung" cell, two spaces, and column 0 of
            // wirkfunktionInMessung with every space removed, in brackets. For example, "M1" and
            // "UV B" give "M1  [UVB]". A null cell Value makes ToString throw here.
            this.chartSpectrum.Series[nummerMessung].LegendText = dataGridView1.Rows[zeilennummer].Cells["Messung"].Value.ToString() + "  [" + wirkfunktionInMessung[zeilennummer, 0].Replace(" ", "") + "]";
            // Same label, colour and visibility steps repeat for chartSpectrum2, chartSpectrum3
            // and chartSpectrum4 below, all on the same series index.
            this.chartSpectrum.Series[nummerMessung].Color = Color.FromArgb(this.rgb_rot_anteil, this.rgb_gruen_anteil, this.rgb_blau_anteil);
            this.chartSpectrum.Series[nummerMessung].IsVisibleInLegend = true;
            this.chartSpectrum2.Series[nummerMessung].LegendText = dataGridView1.Rows[zeilennummer].Cells["Messung"].Value.ToString() + "  [" + wirkfunktionInMessung[zeilennummer, 0].Replace(" ", "") + "]";
            this.chartSpectrum2.Series[nummerMessung].Color = Color.FromArgb(this.rgb_rot_anteil, this.rgb_gruen_anteil, this.rgb_blau_anteil);
            this.chartSpectrum2.Series[nummerMessung].IsVisibleInLegend = true;
            this.chartSpectrum3.Series[nummerMessung].LegendText = dataGridView1.Rows[zeilennummer].Cells["Messung"].Value.ToString() + "  [" + wirkfunktionInMessung[zeilennummer, 0].Replace(" ", "") + "]";
            this.chartSpectrum3.Series[nummerMessung].Color = Color.FromArgb(this.rgb_rot_anteil, this.rgb_gruen_anteil, this.rgb_blau_anteil);
            this.chartSpectrum3.Series[nummerMessung].IsVisibleInLegend = true;
            this.chartSpectrum4.Series[nummerMessung].LegendText = dataGridView1.Rows[zeilennummer].Cells["Messung"].Value.ToString() + "  [" + wirkfunktionInMessung[zeilennummer, 0].Replace(" ", "") + "]";
            this.chartSpectrum4.Series[nummerMessung].Color = Color.FromArgb(this.rgb_rot_anteil, this.rgb_gruen_anteil, this.rgb_blau_anteil);
            this.chartSpectrum4.Series[nummerMessung].IsVisibleInLegend = true;
        }

        /// <summary>
        /// Labels the four overlay series 10 to 13 of chartSpectrum2 and makes them visible in its
        /// legend. It does not add points; loescheSpektralBereich is its counterpart.
        /// </summary>
        private void fuegeSpektrallegendeEin()
        {
            // The mapping is 10 to E2, 11 to E3, 12 to E4 and 13 to E1, so the E1 label appears on
            // the last of the four series.
            chartSpectrum2.Series[10].LegendText = UVbereich_E2_GUI_Text;
            chartSpectrum2.Series[10].IsVisibleInLegend = true;
            chartSpectrum2.Series[11].LegendText = UVbereich_E3_GUI_Text;
            chartSpectrum2.Series[11].IsVisibleInLegend = true;
            chartSpectrum2.Series[12].LegendText = UVbereich_E4_GUI_Text;
            chartSpectrum2.Series[12].IsVisibleInLegend = true;
            chartSpectrum2.Series[13].LegendText = UVbereich_E1_GUI_Text;
            chartSpectrum2.Series[13].IsVisibleInLegend = true;
        }
        /// <summary>
        /// Sets the shared rgb fields to one of ten palette colours. The palette index comes from a
        /// reserved colour slot (non-spectral) or directly from Zeilennummer (spectral).
        /// </summary>
        private void berechneZeilenFarbe(int Zeilennummer, bool spektral)
        {
            // Starts from white (255, 255, 255), which is the result whenever the final index
            // falls outside 0 to 9.
            rgb_rot_anteil = 255;
            rgb_gruen_anteil = 255;
            rgb_blau_anteil = 255;
            // Only the non-spectral path reserves a slot in farbeVergeben. The spectral path uses
            // Zeilennummer as the palette index with no bookkeeping, so two calls with the same
            // number get the same colour.
            if (!spektral)
            {
                // Takes the lowest free slot among the ten. If slots 0 and 1 are taken and row 7
                // arrives, slot 2 is reserved, farbeVergeben[2, 0] becomes 7, and the colour is
                // (65, 105, 255).
                for (int i = 0; i < 10; i++)
                {
                    // Column 1 of farbeVergeben is the in-use flag (0 free, 1 taken), and column 0
                    // records which row holds the slot. Nothing in this method frees a slot again.
                    if (farbeVergeben[i, 1] == 0)
                    {
                        farbeVergeben[i, 1] = 1;
                        farbeVergeben[i, 0] = Zeilennummer;
                        // Overwrites the parameter with the slot index, so the chain below picks
                        // the colour by slot rather than by row number. When all ten slots are
                        // taken, the loop ends without a match. The row number then stays in place
                        // and is used directly: row 4 gets slot 4's colour, and row 12 stays
                        // white.
                        Zeilennummer = i;
                        break;
                    }
                }
            }
            // Fixed ten-entry palette of blue and cyan tones. Each index always yields the same
            // colour, so the same slot keeps a stable colour across the four charts.
            if (Zeilennummer == 0)
            {
                rgb_rot_anteil = 0;
                rgb_gruen_anteil = 0;
                rgb_blau_anteil = 128;
            }
            if (Zeilennummer == 1)
            {
                rgb_rot_anteil = 0;
                rgb_gruen_anteil = 0;
                rgb_blau_anteil = 255;
            }
            if (Zeilennummer == 2)
            {
                rgb_rot_anteil = 65;
                rgb_gruen_anteil = 105;
                rgb_blau_anteil = 255;
            }
            if (Zeilennummer == 3)
            {
                rgb_rot_anteil = 30;
                rgb_gruen_anteil = 144;
                rgb_blau_anteil = 255;
            }
            if (Zeilennummer == 4)
            {
                rgb_rot_anteil = 135;
                rgb_gruen_anteil = 206;
                rgb_blau_anteil = 235;
            }
            if (Zeilennummer == 5)
            {
                rgb_rot_anteil = 0;
                rgb_gruen_anteil = 191;
                rgb_blau_anteil = 255;
            }
            if (Zeilennummer == 6)
            {
                rgb_rot_anteil = 70;
                rgb_gruen_anteil = 130;
                rgb_blau_anteil = 180;
            }
            if (Zeilennummer == 7)
            {
                rgb_rot_anteil = 0;
                rgb_gruen_anteil = 139;
                rgb_blau_anteil = 139;
            }
            if (Zeilennummer == 8)
            {
                rgb_rot_anteil = 106;
                rgb_gruen_anteil = 90;
                rgb_blau_anteil = 205;
            }
            if (Zeilennummer == 9)
            {
                rgb_rot_anteil = 0;
                rgb_gruen_anteil = 255;
                rgb_blau_anteil = 255;
            }
        }
        /// <summary>
        /// Undoes the spectral overlay on chartSpectrum2 by emptying series 10 to 13 and hiding
        /// their legend entries. Their labels stay set, so fuegeSpektrallegendeEin can make them
        /// visible again without re-labelling.
        /// </summary>
        private void loescheSpektralBereich()
        {
            // The flag is reset first, so other code reading spektralBereichGezeichnet sees the
            // overlay as not drawn from this call on.
            spektralBereichGezeichnet = false;
            // Only the overlay series are cleared; measurement series 0 to 9 on chartSpectrum2
            // keep their points.
            chartSpectrum2.Series[10].Points.Clear();
            chartSpectrum2.Series[11].Points.Clear();
            chartSpectrum2.Series[12].Points.Clear();
            chartSpectrum2.Series[13].Points.Clear();
            // Hiding the legend entries keeps empty overlay series out of the legend until they
            // are labelled and shown again.
            chartSpectrum2.Series[10].IsVisibleInLegend = false;
            chartSpectrum2.Series[11].IsVisibleInLegend = false;
            chartSpectrum2.Series[12].IsVisibleInLegend = false;
            chartSpectrum2.Series[13].IsVisibleInLegend = false;

        }
    }
}
