/*
 * Holds a color as alpha plus hue, saturation and value, with value equality over all four fields
 * and a string form taken from its RGB equivalent.
 */
using System;
using System.Windows.Media;

public struct HSVColor
{
    public byte A;
    public double H;
    public double S;
    public double V;

    public override string ToString()
    {
        string colorString = ColorConverter.HSVToRGB(this).ToString();
        // Only fully opaque colors lose the alpha pair and print as six hex digits.
        if (colorString.StartsWith("#FF"))
        {
            // change #FFRRGGBB to #RRGGBB
            colorString = "#" + colorString.Substring(3);
        }
        return colorString;
    }

    public static bool operator ==(HSVColor color1, HSVColor color2)
    {
        // The doubles are compared exactly, so two HSV values that map to the same RGB color can
        // still be unequal.
        return color1.A == color2.A
            && color1.H == color2.H
            && color1.S == color2.S
            && color1.V == color2.V;
    }

    public static bool operator !=(HSVColor color1, HSVColor color2)
    {
        return !(color1 == color2);
    }

    public override bool Equals(object obj)
    {
        if (obj is HSVColor)
        {
            HSVColor other = (HSVColor)obj;
            return this == other;
        }
        return false;
    }

    public override int GetHashCode()
    {
        // Equal structs have equal fields and so equal hashes.
        return A.GetHashCode() ^ H.GetHashCode() ^ S.GetHashCode() ^ V.GetHashCode();
    }
}
