/*
 * Turns a space-separated path string into one flat list of x,y doubles. "M" adds its coordinate
 * pair. "L" adds the samples a LineSampler gives for a segment. "C" passes six numbers to a
 * CurveFlattener and adds all twenty values it writes. Unrecognised tokens are skipped one at a
 * time. A final pass then drops near-duplicate consecutive points.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PathParsing
{
    internal class PathParser
    {
        internal static List<double> ParsePath(string pathString)
        {
            if (pathString == null) throw new ArgumentNullException("PathString");
            List<double> list = new List<double>();
            // One flattener instance serves every "C" token in the string.
            cn.CurveFlattener flattener = new cn.CurveFlattener();
            string[] array = pathString.Split(new char[]
			{
				' '
			});
            int i = 0;
            while (i < array.Length)
            {
                string token;
                if ((token = array[i]) != null)
                {
                    if (token == "M")
                    {
                        list.Add(double.Parse(array[i + 1], CultureInfo.InvariantCulture));
                        list.Add(double.Parse(array[i + 2], CultureInfo.InvariantCulture));
                        i += 3;
                        continue;
                    }
                    if (token == "L")
                    {
                        // The segment start comes from the two tokens just before "L", so they
                        // must be numbers: in "M 0 0 L 5 5", i is 3, and array[1] and array[2]
                        // give the start (0,0).
                        App.Math.LineSampler lineSampler = new App.Math.LineSampler(double.Parse(array[i - 2], CultureInfo.InvariantCulture), double.Parse(array[i - 1], CultureInfo.InvariantCulture), double.Parse(array[i + 1], CultureInfo.InvariantCulture), double.Parse(array[i + 2], CultureInfo.InvariantCulture));
                        list.AddRange(lineSampler.SampleLine());
                        i += 3;
                        continue;
                    }
                    if (token == "C")
                    {
                        double[] cubicBezier = new double[]
						{
							double.Parse(array[i + 1], CultureInfo.InvariantCulture),
							double.Parse(array[i + 2], CultureInfo.InvariantCulture),
							double.Parse(array[i + 3], CultureInfo.InvariantCulture),
							double.Parse(array[i + 4], CultureInfo.InvariantCulture),
							double.Parse(array[i + 5], CultureInfo.InvariantCulture),
							double.Parse(array[i + 6], CultureInfo.InvariantCulture)
						};
                        double[] array2 = new double[20];
                        // The six numbers after "C" are the only input; the current point is not
                        // passed. The whole 20-slot buffer is appended.
                        flattener.anc(cubicBezier, 10, array2);
                        list.AddRange(array2);
                        i += 7;
                        continue;
                    }
                }
                i++;
            }
            int j = 0;
            // Entries are read as x,y pairs. A pair is removed when it lies within 0.02 of the
            // previous pair on both axes. j stays put after a removal, so a run of close points
            // collapses to its first pair.
            while (j < list.Count - 3)
            {
                if (Math.Abs(list[j] - list[j + 2]) < 0.02f && Math.Abs(list[j + 1] - list[j + 3]) < 0.02f)
                {
                    list.RemoveAt(j + 2);
                    list.RemoveAt(j + 2);
                }
                else
                {
                    j += 2;
                }
            }
            return list;
        }
    }
}
