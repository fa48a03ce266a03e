internal partial class Module1
{
    /// <summary>
    /// Converts a color with red in the low byte, green in the next byte and blue in bits 16-23
    /// into hue, luminance and saturation. Each is scaled to 0-255 and packed by the return below,
    /// and ero reverses the conversion.
    /// </summary>
    internal static uint erm(uint rgb)
    {
        byte blue;
        byte green = (byte)((ushort)rgb >> 8);
        blue = (byte)(rgb >> 16);
        byte lowerGreenBlue;
        // Min and max of the three channels are found by comparing green with blue first, then
        // comparing red with that result.
        if (green >= blue)
        {
            lowerGreenBlue = blue;
        }
        else
        {
            lowerGreenBlue = green;
        }
        byte max;
        float hue;
        byte red;
        float delta, sum;
        byte min;
        float blueDist, greenDist, redDist, saturation, luminance;
        red = (byte)rgb;
        if (red < lowerGreenBlue)
        {
            min = red;
        }
        else
        {
            min = lowerGreenBlue;
        }
        byte higherGreenBlue;
        if (green <= blue)
        {
            higherGreenBlue = blue;
        }
        else
        {
            higherGreenBlue = green;
        }
        if (red > higherGreenBlue)
        {
            max = red;
        }
        else
        {
            max = higherGreenBlue;
        }
        delta = max - min;
        sum = min + max;
        luminance = sum / 510f;
        saturation = 0f;
        hue = 0f;
        // Grays, where max equals min, keep hue and saturation at 0, which also avoids dividing by
        // a zero delta.
        if (max != min)
        {
            redDist = (max - red) / delta;
            greenDist = (max - green) / delta;
            blueDist = (max - blue) / delta;
            if (luminance <= 0.5f)
            {
                saturation = delta / sum;
            }
            else
            {
                saturation = (float)(delta / (510d - sum));
            }
            // These checks run in order, so when two channels tie for max, the later one decides
            // the hue (blue over green over red). A red maximum gives 300 to 420 degrees:
            // (255,128,0) gives about 390, which is brought to 30 below.
            if (red == max)
            {
                hue = (float)((blueDist + 6d - greenDist) * 60d);
            }
            if (green == max)
            {
                hue = (float)((redDist + 2d - blueDist) * 60d);
            }
            if (blue == max)
            {
                hue = (float)((greenDist + 4d - redDist) * 60d);
            }
            if (hue > 360f)
            {
                hue = hue - 360f;
            }
        }
        // Hue maps 0-360 degrees onto 0-255, so 120 degrees becomes 85. Pure red (255,0,0) packs
        // as hue 255 (360 degrees), luminance 127, saturation 255.
        return (uint)(hue * 255d / 360d) & 255 | ((uint)(luminance * 255d) & 255) << 8 | ((uint)(saturation * 255d) & 255) << 16;
    }
    /// <summary>
    /// Returns one channel as 0-255 for hue rh in degrees. It blends from rm1 to rm2 over 0-60,
    /// holds rm2 up to 180, falls back to rm1 by 240 and stays at rm1 after that. For example, rh
    /// 30, rm1 0 and rm2 1 give 127.
    /// </summary>
    internal static byte ern(float rm1, float rm2, float rh)
    {
        // Only one wrap is applied, so rh must lie within -360 to 720, which the plus or minus 120
        // offsets from ero keep.
        if (rh > 360f)
        {
            rh = rh - 360f;
        }
        else if (rh < 0f)
        {
            rh = rh + 360f;
        }
        if (rh < 60f)
        {
            rm1 = (float)(((double)rm2 - rm1) * rh / 60d + rm1);
        }
        else if (rh < 180f)
        {
            rm1 = rm2;
        }
        else if (rh < 240f)
        {
            rm1 = (float)(((double)rm2 - rm1) * (240d - rh) / 60d + rm1);
        }
        return (byte)((uint)(rm1 * 255d) & 255);
    }
    internal static uint ero(uint hls)
    {
        float luminance, m2, saturation;
        byte luminanceByte;
        float m1;
        float hue = (byte)hls * 360 / 255f;
        luminanceByte = (byte)((ushort)hls >> 8);
        luminance = (float)(luminanceByte / 255d);
        saturation = (float)((byte)(hls >> 16) / 255d);
        // With no saturation the color is gray, so the luminance byte fills all three channels.
        if (saturation == 0f)
        {
            return (uint)luminanceByte << 8 | (uint)luminanceByte << 16 | luminanceByte;
        }
        if (luminance <= 0.5f)
        {
            m2 = (float)((double)saturation * luminance + luminance);
        }
        else
        {
            m2 = (float)((double)saturation + luminance - (double)saturation * luminance);
        }
        m1 = (float)(luminance * 2d - m2);
        // Offsets of plus 120, 0 and minus 120 degrees give red, green and blue, placed back in
        // the same byte order that erm reads.
        return (uint)ern(m1, m2, hue - 120f) << 16 | (uint)ern(m1, m2, hue + 120f) | (uint)ern(m1, m2, hue) << 8;
    }
    /// <summary>
    /// Shifts luminance and saturation by percentages while keeping hue, then converts the result
    /// back to RGB.
    /// </summary>
    internal static uint erp(uint rgb, int percent_L, int percent_S)
    {
        byte saturation, luminance;
        uint hls = erm(rgb);
        byte hue = (byte)hls;
        luminance = (byte)((ushort)hls >> 8);
        saturation = (byte)(hls >> 16);
        // Positive percentages move toward 255 and negative ones toward 0. Luminance 100 with 50
        // gives 155*50/100+100 = 177, and with -50 gives 50. Percentages from -100 to 100 keep the
        // result within a byte.
        if (percent_L > 0)
        {
            luminance = (byte)((255 - luminance) * percent_L / 100 + luminance);
        }
        else if (percent_L < 0)
        {
            luminance = (byte)((percent_L + 100) * luminance / 100);
        }
        if (percent_S > 0)
        {
            saturation = (byte)((255 - saturation) * percent_S / 100 + saturation);
        }
        else if (percent_S < 0)
        {
            saturation = (byte)((percent_S + 100) * saturation / 100);
        }
        return ero((uint)luminance << 8 | (uint)saturation << 16 | hue);
    }
}
