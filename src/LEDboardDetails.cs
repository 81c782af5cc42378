namespace OTProgramTool
{
    /// <summary>
    /// One LED board of LEDboards.otconfig (see LEDboardList): the colour points and current
    /// curves of its warm-white (_ww) and cool-white (_cw) channels and its string layout.
    /// </summary>
    public class LEDboardDetails
    {
        public int naed;
        public double x_ww, y_ww, Y_ww, I1_ww, I2_ww;
        public double x_cw, y_cw, Y_cw, I1_cw, I2_cw;
        public int numLedPerColor;
        public int numStringsPerColor;
        public int minLedCurrent;
        public int maxLedCurrent;
        public int LedStringVolt;
        /// <summary>
        /// Colour temperatures of the warm and cool channels, in mireds.
        /// </summary>
        public int TcPhW, TcPhC;
    }
}
