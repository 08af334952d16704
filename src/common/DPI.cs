/*
 * Scales sizes and positions laid out for 96 DPI to the screen's actual DPI. GetDPIFactor measures
 * the DPI once and caches both axis factors in static fields, so later calls reuse them whatever
 * control is passed. DPISize multiplies a value by the factor, and RelocateDPI and ResizeDPI apply
 * that to a control's location or size.
 */
using System.Windows.Forms;
using System.Drawing;

namespace common
{
    public class DPI
    {
        static float xResolution = 0;
        static float yResolution = 0;
        static double xFactor = 1.0;
        static double yFactor = 1.0;

        public static double GetDPIFactor(Control ctrl, bool DPIHeight)
        {
            double factor = 1;
            // A resolution of zero means the DPI has not been measured yet.
            if (xResolution == 0 || yResolution == 0)
            {
                Graphics graphics = ctrl.CreateGraphics();
                xResolution = graphics.DpiX;
                yResolution = graphics.DpiY;
                xFactor = xResolution / 96.0;
                yFactor = yResolution / 96.0;
                graphics.Dispose();
            }
            if (DPIHeight)
            {
                factor = yFactor;
            }
            else
            {
                factor = xFactor;
            }
            return factor;
        }

        public static int DPISize(Control ctrl, int Size96dpi, bool DPIHeight)
        {
            int dpiSize = Size96dpi;
            double factor = GetDPIFactor(ctrl, DPIHeight);
            // The cast truncates: 75 at 144 DPI gives factor 1.5, so 112.5 becomes 112.
            dpiSize = (int)(Size96dpi * factor);
            return dpiSize;
        }

        public static void RelocateDPI(Control ctrl)
        {
            int x = DPISize(ctrl, ctrl.Location.X, false);
            int y = DPISize(ctrl, ctrl.Location.Y, true);
            ctrl.Location = new Point(x, y);
        }

        public static void ResizeDPI(Control ctrl)
        {
            ctrl.Width = DPISize(ctrl, ctrl.Width, false);
            ctrl.Height = DPISize(ctrl, ctrl.Height, true);
        }
    }
}
