/*
 * Converts colors between RGB and the HSVColor struct, with hue in degrees from 0 up to 360 and
 * saturation and value as fractions from 0 to 1. RGBToHSV gets hue from GetHue and derives the
 * other two from the largest and smallest channel. HSVToRGB reverses this by picking one of six
 * 60-degree hue sectors. Alpha is copied across unchanged in both directions.
 */
using System;
using System.Windows.Media;

public static class ColorConverter
{
    public static HSVColor RGBToHSV(Color rgbColor)
    {
        int max = Math.Max(rgbColor.R, Math.Max(rgbColor.G, rgbColor.B));
        int min = Math.Min(rgbColor.R, Math.Min(rgbColor.G, rgbColor.B));
        double hue = GetHue(rgbColor);
        // Black (max 0) gets saturation 0 instead of a division by zero; (200,100,50) gives 1 -
        // 50/200 = 0.75 and value 200/255 ≈ 0.78.
        double saturation = max == 0 ? 0 : 1d - (1d * min / max);
        double value = max / 255d;

        return new HSVColor
        {
            A = rgbColor.A,
            H = hue,
            S = saturation,
            V = value
        };
    }

    public static Color HSVToRGB(HSVColor hsvColor)
    {
        // The modulo folds H = 360 back to sector 0; f is the position within the sector, so H =
        // 90 gives i = 1 and f = 0.5.
        int i = Convert.ToInt32(Math.Floor(hsvColor.H / 60)) % 6;
        double f = hsvColor.H / 60 - Math.Floor(hsvColor.H / 60);

        // This scales only the parameter's copy, so the caller's V stays in 0..1.
        hsvColor.V = hsvColor.V * 255;
        byte v = Convert.ToByte(hsvColor.V);
        byte p = Convert.ToByte(hsvColor.V * (1 - hsvColor.S));
        byte q = Convert.ToByte(hsvColor.V * (1 - f * hsvColor.S));
        byte t = Convert.ToByte(hsvColor.V * (1 - (1 - f) * hsvColor.S));

        if (i == 0)
            return Color.FromArgb(hsvColor.A, v, t, p);
        if (i == 1)
            return Color.FromArgb(hsvColor.A, q, v, p);
        if (i == 2)
            return Color.FromArgb(hsvColor.A, p, v, t);
        if (i == 3)
            return Color.FromArgb(hsvColor.A, p, q, v);
        if (i == 4)
            return Color.FromArgb(hsvColor.A, t, p, v);
        return Color.FromArgb(hsvColor.A, v, p, q);
    }

    // Using the HSB interpretation of the RGB colorspace, easier for the user.
    public static double GetHue(Color color)
    {
        float h = 0;

        // Grays return hue 0 here, before a zero delta would be used as a divisor.
        if (color.R == color.G && color.G == color.B)
            return h;

        float r = color.R / 255f;
        float g = color.G / 255f;
        float b = color.B / 255f;

        float max = Math.Max(r, Math.Max(g, b));
        float min = Math.Min(r, Math.Min(g, b));

        float delta = max - min;
        // Each branch measures hue from the largest channel, in 60-degree units: red near 0, green
        // near 2, blue near 4.
        if (r == max)
        {
            h = (g - b) / delta;
        }
        else if (g == max)
        {
            h = 2 + (b - r) / delta;
        }
        else if (b == max)
        {
            h = 4 + (r - g) / delta;
        }
        h *= 60;
        // Hues just below red come out negative: (255,0,128) gives about -30, which wraps to about
        // 330.
        if (h < 0)
        {
            h += 360;
        }

        return h;
    }
}
