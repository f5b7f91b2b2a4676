/*
 * Holds red, green and blue integers that are set by the constructor and can be changed later; no
 * range is enforced.
 */
namespace SpeedDrums
{
    public class Color
    {
        public Color(int r, int g, int b)
        {
            this.R = r;
            this.G = g;
            this.B = b;
        }

        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
    }
}
