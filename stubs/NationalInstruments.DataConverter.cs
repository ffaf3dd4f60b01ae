// Stands in for the National Instruments common library's DataConverter (namespace
// NationalInstruments), which no package registry serves. Only the conversions the program makes:
// an array to an array of another element type (int[] to double[]), and a one-dimensional array
// to a two-dimensional one with a single row (double[] to double[,]).
using System;
using System.Globalization;

namespace NationalInstruments
{
    public static class DataConverter
    {
        public static object Convert(object value, Type type)
        {
            Array source = value as Array;
            if (source == null || source.Rank != 1 || !type.IsArray)
                return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            Type element = type.GetElementType();
            Array result = type.GetArrayRank() == 1 ? Array.CreateInstance(element, source.Length) : Array.CreateInstance(element, 1, source.Length);
            for (int i = 0; i < source.Length; i++)
            {
                object item = System.Convert.ChangeType(source.GetValue(i), element, CultureInfo.InvariantCulture);
                if (result.Rank == 1) result.SetValue(item, i);
                else result.SetValue(item, 0, i);
            }
            return result;
        }
    }
}
