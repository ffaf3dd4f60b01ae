// Stands in for the National Instruments analysis library (namespace
// NationalInstruments.Analysis.Math), which no package registry serves: the array minimum and
// maximum and the histogram that the program's histogram tabs compute.
namespace NationalInstruments.Analysis.Math
{
    public static class ArrayOperation
    {
        public static double GetMin(double[] data)
        {
            double min = data[0];
            foreach (double v in data) if (v < min) min = v;
            return min;
        }

        public static double GetMax(double[] data)
        {
            double max = data[0];
            foreach (double v in data) if (v > max) max = v;
            return max;
        }
    }

    public static class Statistics
    {
        /// <summary>
        /// Counts the values of data in each of intervals equal bins spanning low to high (the
        /// last bin takes high itself; values outside are not counted), and gives each bin's centre.
        /// </summary>
        public static int[] Histogram(double[] data, double low, double high, int intervals, out double[] centerValues)
        {
            int[] counts = new int[intervals];
            double width = (high - low) / intervals;
            centerValues = new double[intervals];
            for (int i = 0; i < intervals; i++) centerValues[i] = low + (i + 0.5) * width;
            foreach (double v in data)
            {
                if (!(v >= low && v <= high)) continue;
                int bin = (int)((v - low) / width);
                counts[bin < intervals ? bin : intervals - 1]++;
            }
            return counts;
        }
    }
}
