using System;
using System.Drawing;

namespace WindowsFormsApplication1
{
    partial class GUI
    {

        private void zeichneBesStaerke(int nummerMessung, int row)
        {
            //diagramm Ausbringstaerke

            if (nummerMessung == 0)
            {
                mess1_Ges_Staerke.SetValueXY(1, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0] + values_MaxBes_MaxDosis[row, 1] + values_MaxBes_MaxDosis[row, 2] + values_MaxBes_MaxDosis[row, 3]));
                mess1_VIS_Staerke.SetValueXY(2, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0]));
                mess1_UVA_Staerke.SetValueXY(3, Convert.ToInt32(values_MaxBes_MaxDosis[row, 1]));
                mess1_UVB_Staerke.SetValueXY(4, Convert.ToInt32(values_MaxBes_MaxDosis[row, 2]));
                mess1_UVC_Staerke.SetValueXY(5, Convert.ToInt32(values_MaxBes_MaxDosis[row, 3]));
                chartSpectrum3.Series[nummerMessung].Color = Color.FromArgb(rgb_rot_anteil, rgb_gruen_anteil, rgb_blau_anteil);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess1_Ges_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess1_VIS_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess1_UVA_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess1_UVB_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess1_UVC_Staerke);
            }

            if (nummerMessung == 1)
            {
                mess2_Ges_Staerke.SetValueXY(1, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0] + values_MaxBes_MaxDosis[row, 1] + values_MaxBes_MaxDosis[row, 2] + values_MaxBes_MaxDosis[row, 3]));
                mess2_VIS_Staerke.SetValueXY(2, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0]));
                mess2_UVA_Staerke.SetValueXY(3, Convert.ToInt32(values_MaxBes_MaxDosis[row, 1]));
                mess2_UVB_Staerke.SetValueXY(4, Convert.ToInt32(values_MaxBes_MaxDosis[row, 2]));
                mess2_UVC_Staerke.SetValueXY(5, Convert.ToInt32(values_MaxBes_MaxDosis[row, 3]));
                chartSpectrum3.Series[nummerMessung].Color = Color.FromArgb(rgb_rot_anteil, rgb_gruen_anteil, rgb_blau_anteil);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess2_Ges_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess2_VIS_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess2_UVA_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess2_UVB_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess2_UVC_Staerke);
            }

            if (nummerMessung == 2)
            {
                mess3_Ges_Staerke.SetValueXY(1, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0] + values_MaxBes_MaxDosis[row, 1] + values_MaxBes_MaxDosis[row, 2] + values_MaxBes_MaxDosis[row, 3]));
                mess3_VIS_Staerke.SetValueXY(2, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0]));
                mess3_UVA_Staerke.SetValueXY(3, Convert.ToInt32(values_MaxBes_MaxDosis[row, 1]));
                mess3_UVB_Staerke.SetValueXY(4, Convert.ToInt32(values_MaxBes_MaxDosis[row, 2]));
                mess3_UVC_Staerke.SetValueXY(5, Convert.ToInt32(values_MaxBes_MaxDosis[row, 3]));
                chartSpectrum3.Series[nummerMessung].Color = Color.FromArgb(rgb_rot_anteil, rgb_gruen_anteil, rgb_blau_anteil);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess3_Ges_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess3_VIS_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess3_UVA_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess3_UVB_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess3_UVC_Staerke);
            }

            if (nummerMessung == 3)
            {
                mess4_Ges_Staerke.SetValueXY(1, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0] + values_MaxBes_MaxDosis[row, 1] + values_MaxBes_MaxDosis[row, 2] + values_MaxBes_MaxDosis[row, 3]));
                mess4_VIS_Staerke.SetValueXY(2, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0]));
                mess4_UVA_Staerke.SetValueXY(3, Convert.ToInt32(values_MaxBes_MaxDosis[row, 1]));
                mess4_UVB_Staerke.SetValueXY(4, Convert.ToInt32(values_MaxBes_MaxDosis[row, 2]));
                mess4_UVC_Staerke.SetValueXY(5, Convert.ToInt32(values_MaxBes_MaxDosis[row, 3]));
                chartSpectrum3.Series[nummerMessung].Color = Color.FromArgb(rgb_rot_anteil, rgb_gruen_anteil, rgb_blau_anteil);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess4_Ges_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess4_VIS_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess4_UVA_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess4_UVB_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess4_UVC_Staerke);

            }

            if (nummerMessung == 4)
            {
                mess5_Ges_Staerke.SetValueXY(1, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0] + values_MaxBes_MaxDosis[row, 1] + values_MaxBes_MaxDosis[row, 2] + values_MaxBes_MaxDosis[row, 3]));
                mess5_VIS_Staerke.SetValueXY(2, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0]));
                mess5_UVA_Staerke.SetValueXY(3, Convert.ToInt32(values_MaxBes_MaxDosis[row, 1]));
                mess5_UVB_Staerke.SetValueXY(4, Convert.ToInt32(values_MaxBes_MaxDosis[row, 2]));
                mess5_UVC_Staerke.SetValueXY(5, Convert.ToInt32(values_MaxBes_MaxDosis[row, 3]));
                chartSpectrum3.Series[nummerMessung].Color = Color.FromArgb(rgb_rot_anteil, rgb_gruen_anteil, rgb_blau_anteil);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess5_Ges_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess5_VIS_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess5_UVA_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess5_UVB_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess5_UVC_Staerke);

            }

            if (nummerMessung == 5)
            {
                mess6_Ges_Staerke.SetValueXY(1, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0] + values_MaxBes_MaxDosis[row, 1] + values_MaxBes_MaxDosis[row, 2] + values_MaxBes_MaxDosis[row, 3]));
                mess6_VIS_Staerke.SetValueXY(2, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0]));
                mess6_UVA_Staerke.SetValueXY(3, Convert.ToInt32(values_MaxBes_MaxDosis[row, 1]));
                mess6_UVB_Staerke.SetValueXY(4, Convert.ToInt32(values_MaxBes_MaxDosis[row, 2]));
                mess6_UVC_Staerke.SetValueXY(5, Convert.ToInt32(values_MaxBes_MaxDosis[row, 3]));
                chartSpectrum3.Series[nummerMessung].Color = Color.FromArgb(rgb_rot_anteil, rgb_gruen_anteil, rgb_blau_anteil);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess6_Ges_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess6_VIS_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess6_UVA_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess6_UVB_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess6_UVC_Staerke);
            }

            if (nummerMessung == 6)
            {
                mess7_Ges_Staerke.SetValueXY(1, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0] + values_MaxBes_MaxDosis[row, 1] + values_MaxBes_MaxDosis[row, 2] + values_MaxBes_MaxDosis[row, 3]));
                mess7_VIS_Staerke.SetValueXY(2, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0]));
                mess7_UVA_Staerke.SetValueXY(3, Convert.ToInt32(values_MaxBes_MaxDosis[row, 1]));
                mess7_UVB_Staerke.SetValueXY(4, Convert.ToInt32(values_MaxBes_MaxDosis[row, 2]));
                mess7_UVC_Staerke.SetValueXY(5, Convert.ToInt32(values_MaxBes_MaxDosis[row, 3]));
                chartSpectrum3.Series[nummerMessung].Color = Color.FromArgb(rgb_rot_anteil, rgb_gruen_anteil, rgb_blau_anteil);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess7_Ges_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess7_VIS_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess7_UVA_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess7_UVB_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess7_UVC_Staerke);

            }

            if (nummerMessung == 7)
            {
                mess8_Ges_Staerke.SetValueXY(1, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0] + values_MaxBes_MaxDosis[row, 1] + values_MaxBes_MaxDosis[row, 2] + values_MaxBes_MaxDosis[row, 3]));
                mess8_VIS_Staerke.SetValueXY(2, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0]));
                mess8_UVA_Staerke.SetValueXY(3, Convert.ToInt32(values_MaxBes_MaxDosis[row, 1]));
                mess8_UVB_Staerke.SetValueXY(4, Convert.ToInt32(values_MaxBes_MaxDosis[row, 2]));
                mess8_UVC_Staerke.SetValueXY(5, Convert.ToInt32(values_MaxBes_MaxDosis[row, 3]));
                chartSpectrum3.Series[nummerMessung].Color = Color.FromArgb(rgb_rot_anteil, rgb_gruen_anteil, rgb_blau_anteil);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess8_Ges_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess8_VIS_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess8_UVA_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess8_UVB_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess8_UVC_Staerke);

            }

            if (nummerMessung == 8)
            {
                mess9_Ges_Staerke.SetValueXY(1, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0] + values_MaxBes_MaxDosis[row, 1] + values_MaxBes_MaxDosis[row, 2] + values_MaxBes_MaxDosis[row, 3]));
                mess9_VIS_Staerke.SetValueXY(2, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0]));
                mess9_UVA_Staerke.SetValueXY(3, Convert.ToInt32(values_MaxBes_MaxDosis[row, 1]));
                mess9_UVB_Staerke.SetValueXY(4, Convert.ToInt32(values_MaxBes_MaxDosis[row, 2]));
                mess9_UVC_Staerke.SetValueXY(5, Convert.ToInt32(values_MaxBes_MaxDosis[row, 3]));
                chartSpectrum3.Series[nummerMessung].Color = Color.FromArgb(rgb_rot_anteil, rgb_gruen_anteil, rgb_blau_anteil);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess9_Ges_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess9_VIS_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess9_UVA_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess9_UVB_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess9_UVC_Staerke);
            }

            if (nummerMessung == 9)
            {
                mess10_Ges_Staerke.SetValueXY(1, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0] + values_MaxBes_MaxDosis[row, 1] + values_MaxBes_MaxDosis[row, 2] + values_MaxBes_MaxDosis[row, 3]));
                mess10_VIS_Staerke.SetValueXY(2, Convert.ToInt32(values_MaxBes_MaxDosis[row, 0]));
                mess10_UVA_Staerke.SetValueXY(3, Convert.ToInt32(values_MaxBes_MaxDosis[row, 1]));
                mess10_UVB_Staerke.SetValueXY(4, Convert.ToInt32(values_MaxBes_MaxDosis[row, 2]));
                mess10_UVC_Staerke.SetValueXY(5, Convert.ToInt32(values_MaxBes_MaxDosis[row, 3]));
                chartSpectrum3.Series[nummerMessung].Color = Color.FromArgb(rgb_rot_anteil, rgb_gruen_anteil, rgb_blau_anteil);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess10_Ges_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess10_VIS_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess10_UVA_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess10_UVB_Staerke);
                chartSpectrum3.Series[nummerMessung].Points.Add(mess10_UVC_Staerke);

            }
        }
    }
}
