/*
 * Maps a wavelength in nanometres to an RGB colour that is stored in the form's three rgb_*_anteil
 * fields rather than returned, so callers read those fields after the call. The colour comes from
 * linear ramps between fixed band edges. It is then dimmed toward both ends of the visible range
 * and scaled by the SpektrumRGB control's value, and each channel is finally clamped to 0..255.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Timers;
using System.IO.Ports;

namespace WindowsFormsApplication1
{
    public partial class GUI : Form
    {

        #region RGB Farben Balkendiagramme und Chart Spektrum
        
        // ab hier RGB einstellungen wg. menschlichen Sehens im Balkendiagramm (sRGB Format-> GamutMap!), Spektum etc
        public void wellenzugRGBkonvertierung(double wellenlaenge)
        {
            double faktor;
            int staerke;
            double gamma = 1;

            // Each branch sets all three channels for one band: one channel ramps linearly while
            // the other two stay at 0 or 255, and the int cast truncates the ramp value.
            if (wellenlaenge >= 380 && wellenlaenge < 440)
            {
                // Red falls towards 440 nm. Example: at 410 nm red is 255*30/60 = 127, green is
                // 0 and blue is 255.
                rgb_rot_anteil = (int)(255 * (440 - wellenlaenge) / (440 - 380));

                rgb_gruen_anteil = 0;

                rgb_blau_anteil = 255;

            }

            else if (wellenlaenge >= 440 && wellenlaenge < 490)
            {

                rgb_rot_anteil = 0;

                rgb_gruen_anteil = (int)(255 * (wellenlaenge - 440) / (490 - 440));

                rgb_blau_anteil = 255;

            }

            else if (wellenlaenge >= 490 && wellenlaenge < 510)
            {

                rgb_rot_anteil = 0;

                rgb_gruen_anteil = 255;

                rgb_blau_anteil = (int)(255 * (510 - wellenlaenge) / (510 - 490));

            }

            else if (wellenlaenge >= 510 && wellenlaenge < 580)
            {

                rgb_rot_anteil = (int)(255 * (wellenlaenge - 510) / (580 - 510));

                rgb_gruen_anteil = 255;

                rgb_blau_anteil = 0;

            }

            else if (wellenlaenge >= 580 && wellenlaenge < 645)
            {

                rgb_rot_anteil = 255;

                rgb_gruen_anteil = (int)(255 * (645 - wellenlaenge) / (645 - 580));

                rgb_blau_anteil = 0;

                
            }

            else
            {
                rgb_rot_anteil = 255;

                rgb_gruen_anteil = 0;

                rgb_blau_anteil = 0;

               
            }







            // The factor climbs from 0.3 to 1.0 across 380..420 nm and falls from 1.0 to 0.3
            // across 645..780 nm; below 380 and from 780 up it stays 1.0.
            if (wellenlaenge >= 380 && wellenlaenge < 420)
                faktor = 0.3 + 0.7 * (wellenlaenge - 380) / (420 - 380);
            else if (wellenlaenge >= 645 && wellenlaenge < 780)
                faktor = 0.3 + 0.7 * (780 - wellenlaenge) / (780 - 645);
            else
                faktor = 1.0;


            // The brightness multiplier comes from the SpektrumRGB control's current setting.
            // Results are clamped to 0..255 afterwards.
            staerke = SpektrumRGB.Value;

           
            if (rgb_rot_anteil != 0)
            {
                // With gamma at 1, Math.Pow returns its input, so this is staerke * channel *
                // faktor rounded; at 410 nm with staerke 1, faktor is 0.825, red becomes round(127
                // * 0.825) = 105 and blue round(255 * 0.825) = 210.
                rgb_rot_anteil = (int)Math.Round(staerke * Math.Pow(rgb_rot_anteil * faktor, gamma), 0);

                if (rgb_rot_anteil > 255)
                    rgb_rot_anteil = 255;
                else if (rgb_rot_anteil < 0)
                    rgb_rot_anteil = 0;
            }

            if (rgb_gruen_anteil != 0)
            {
                rgb_gruen_anteil = (int)Math.Round(staerke * Math.Pow(rgb_gruen_anteil * faktor, gamma), 0);

                if (rgb_gruen_anteil > 255)
                    rgb_gruen_anteil = 255;
                else if (rgb_gruen_anteil < 0)
                    rgb_gruen_anteil = 0;
            }

            if (rgb_blau_anteil != 0)
            {
                rgb_blau_anteil = (int)Math.Round(staerke * Math.Pow(rgb_blau_anteil * faktor, gamma), 0);

                if (rgb_blau_anteil > 255)
                    rgb_blau_anteil = 255;
                else if (rgb_blau_anteil < 0)
                    rgb_blau_anteil = 0;
            }

        }

        #endregion RGB Farben

    }
}
