/*
 * Reads the chart colour from the registry value ChartPalette and falls back to SkyBlue whenever
 * the read or the conversion fails.
 */
using System;
using System.Drawing;

namespace TalvoVik
{
    public class ColorRGB
    {
        public static Color GetRegColor
        {
            get
            {
                int icolor, ired, igreen, iblue;
                Color raet;
                try
                {
                    string skey = "ChartPalette";
                    raet = Color.FromName("SkyBlue");
                    // The stored value must unbox as a long. Any other type throws and ends in the
                    // catch, which gives SkyBlue.
                    icolor = (int)(long)Reg.GetValue(skey, (long)raet.ToArgb());
                    ired = (int)((icolor & 0xFF0000L) >> 0x10);// red computation
                    igreen = (int)((icolor & 0xFF00L) >> 0x8); // green computation
                    iblue = (int)(icolor & 0xFFL);            // Blue computation
                    // Alpha is dropped. SkyBlue's ARGB 0xFF87CEEB gives red 0x87, green 0xCE and
                    // blue 0xEB as an opaque colour.
                    raet = Color.FromArgb(ired, igreen, iblue);
                }
                catch (Exception ex)
                {
                    DebugHandler.Write("ColorRGB.GetRegColor: ", ex);
                    raet = Color.FromName("SkyBlue");
                }
                return raet;
            }
        }
    }
}
