// Stand-in for the phone platform: Windows.UI colours.
using System;
using System.Globalization;
using System.Reflection;

namespace Windows.UI
{
    public struct Color
    {
        public byte A;
        public byte R;
        public byte G;
        public byte B;

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        /// <summary>Reads "#RRGGBB", "#AARRGGBB" or a colour name (the XAML loader's conversion).</summary>
        internal static Color Parse(string text)
        {
            if (text.StartsWith("#"))
            {
                var hex = text.Substring(1);
                if (hex.Length == 6)
                {
                    hex = "FF" + hex;
                }
                var argb = uint.Parse(hex, NumberStyles.HexNumber);
                return FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
            }
            var named = typeof(Colors).GetProperty(text, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (named == null)
            {
                throw new FormatException("Unknown colour: " + text);
            }
            return (Color)named.GetValue(null);
        }

        public override string ToString()
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B);
        }
    }

    /// <summary>
    /// This stub defines only three named colours, so Parse accepts only these names, whereas the
    /// platform's Colors has the full set of named colours.
    /// </summary>
    public static class Colors
    {
        public static Color Transparent { get { return Color.FromArgb(0, 255, 255, 255); } }
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }
        public static Color White { get { return Color.FromArgb(255, 255, 255, 255); } }
    }
}
