/*
 * Holds screen width, height, an orientation flag and density, all fixed at construction, and
 * derives a "WxH" resolution string and a reduced aspect ratio.
 */
namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public class DisplayInfo
    {
        public int Width { get; private set; }
        public int Height { get; private set; }
        public bool Landscape { get; private set; }
        public double Density { get; private set; }

        public DisplayInfo(int width, int height, bool landscape, double density)
        {
            Width = width;
            Height = height;
            Landscape = landscape;
            Density = density;
        }

        /// <summary>
        /// Euclid's algorithm: GCD(1920, 1080) goes 1080, 840, then 840, 240, then 240, 120, then
        /// 120, 0, and returns 120.
        /// </summary>
        private int GCD(int a, int b)
        {
            if (b != 0)
                return GCD(b, a % b);
            return a;
        }

        public string Resolution => $"{Width}x{Height}";

        public string AspectRatio
        {
            get
            {
                // Dividing both sides by their GCD reduces the ratio; for example, 1920x1080
                // divided by 120 gives "16:9".
                var divisor = GCD(Width, Height);
                var widthRatio = Width / divisor;
                var heightRatio = Height / divisor;
                return $"{widthRatio}:{heightRatio}";
            }
        }
    }
}
