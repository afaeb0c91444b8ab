/*
 * Provides two extension helpers. ToByteArray serializes an Image through ImageConverter. HsvToRgb
 * converts a hue in degrees, with saturation and value, into red, green and blue integers: it
 * wraps the hue into one turn, picks one of six 60-degree sectors, and mixes value with the
 * intermediates p, q and t. It then scales each channel by 255 and passes it to
 * NumericExtensions.RoundTo with bounds 0 and 255.
 */
namespace alleBex
{
    using System;
    using System.Drawing;

    internal static class ImageExtensions
    {
        public static byte[] ToByteArray(this Image image)
        {
            return (byte[]) new ImageConverter().ConvertTo(image, typeof(byte[]));
        }

        public static void HsvToRgb(this double hue, double saturation, double value, out int red, out int green, out int blue)
        {
            // Wraps any hue into [0, 360), including negatives: -30 gives -30 % 360 = -30, then
            // +360 = 330, then % 360 = 330; 720 gives 0.
            hue = ((hue % 360) + 360) % 360;
            double r = 0.0;
            double g = 0.0;
            double b = 0.0;
            // Zero or negative value gives black whatever the hue and saturation.
            if (value <= 0.0)
            {
                r = 0.0;
                g = 0.0;
                b = 0.0;
            }
            else if (saturation <= 0.0)
            {
                r = value;
                g = value;
                b = value;
            }
            else
            {
                // For example, hue 90 gives sectorPosition 1.5, sector 1 and fraction 0.5; with
                // saturation 1 and value 1 that makes p = 0, q = 0.5 and t = 0.5.
                double sectorPosition = hue / 60.0;
                int sector = (int) Math.Floor(sectorPosition);
                double fraction = sectorPosition - sector;
                double p = value * (1.0 - saturation);
                double q = value * (1.0 - (saturation * fraction));
                double t = value * (1.0 - (saturation * (1.0 - fraction)));
                // With the hue wrapped above, the sector is 0 to 5, so this switch value is 1 to
                // 6. Hue 90 lands in case 2 and gives (0.5, 1, 0), which scales to 127.5, 255 and
                // 0 before rounding.
                switch (sector + 1)
                {
                    case 1:
                        r = value;
                        g = t;
                        b = p;
                        break;

                    case 2:
                        r = q;
                        g = value;
                        b = p;
                        break;

                    case 3:
                        r = p;
                        g = value;
                        b = t;
                        break;

                    case 4:
                        r = p;
                        g = q;
                        b = value;
                        break;

                    case 5:
                        r = t;
                        g = p;
                        b = value;
                        break;

                    case 6:
                        r = value;
                        g = p;
                        b = q;
                        break;

                    case 7:
                        r = value;
                        g = t;
                        b = p;
                        break;

                    case 0:
                        r = value;
                        g = p;
                        b = q;
                        break;

                    default:
                        r = value;
                        g = value;
                        b = value;
                        break;
                }
            }
            // Each channel is the 0 to 1 intensity times 255, with 0 and 255 passed as bounds.
            red = (int) NumericExtensions.RoundTo(r * 255.0, 0.0, 255.0);
            green = (int) NumericExtensions.RoundTo(g * 255.0, 0.0, 255.0);
            blue = (int) NumericExtensions.RoundTo(b * 255.0, 0.0, 255.0);
        }
    }
}
