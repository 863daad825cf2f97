// Stand-in for AForge.IntRange (AForge.dll): an integer range with Min and Max.
namespace AForge
{
    public struct IntRange
    {
        private int min, max;

        public IntRange(int min, int max)
        {
            this.min = min;
            this.max = max;
        }

        public int Min
        {
            get { return min; }
            set { min = value; }
        }

        public int Max
        {
            get { return max; }
            set { max = value; }
        }
    }
}
