/*
 * Samples a straight segment. The constructor derives the line's implicit equation, and SampleLine
 * steps by a tenth of the segment's x extent, or its y extent for vertical segments. At each step
 * it solves for the other coordinate and returns a flat x, y list that ends at the end point.
 */
namespace App.Math
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal class LineSampler
    {
        private double startX;
        private double endX;
        private double startY;
        private double endY;
        private double coefficientA;
        private double coefficientB;
        private double coefficientC;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineSampler(double startX, double startY, double endX, double endY)
        {
            this.startX = startX;
            this.endX = endX;
            this.startY = startY;
            this.endY = endY;
            this.SetCoefficients(this.startX, this.endX, this.startY, this.endY);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetCoefficients(double x1, double x2, double y1, double y2)
        {
            this.coefficientA = y2 - y1;
            this.coefficientB = -(x2 - x1);
            this.coefficientC = (y1 * (x1 - x2)) + (x1 * (y2 - y1));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<double> SampleLine()
        {
            double distance;
            double step;
            List<double> points = new List<double>();
            // A vertical segment has B equal to zero, so it takes the y-stepping branch, which
            // divides by A instead.
            if (this.startX != this.endX)
            {
                distance = System.Math.Abs((double) (this.endX - this.startX));
                step = (this.startX < this.endX) ? (distance / 10.0) : -(distance / 10.0);
                // The start point is not emitted; sampling begins one step in.
                double x = this.startX + step;
                // Comparing values rounded to four decimals ends the loop when floating-point
                // drift leaves x just short of endX, so no near-duplicate of the end point is
                // added.
                while (((System.Math.Round(x, 4) < System.Math.Round(this.endX, 4)) && (this.startX < this.endX)) || ((System.Math.Round(x, 4) > System.Math.Round(this.endX, 4)) && (this.endX < this.startX)))
                {
                    // For (0,0) to (10,5), x = 1 gives y = (0 − 5)/−10 = 0.5; x runs from 1 to 9,
                    // then the end point is appended, giving 10 pairs.
                    double y = (this.coefficientC - (this.coefficientA * x)) / this.coefficientB;
                    points.Add(x);
                    points.Add(y);
                    x += step;
                }
                points.Add(this.endX);
                points.Add(this.endY);
                return points;
            }
            // If both points coincide, step is zero, the loop never runs, and only the end point
            // is returned.
            distance = System.Math.Abs(this.endY - this.startY);
            step = (this.startY < this.endY) ? (distance / 10.0) : -(distance / 10.0);
            double sampleY = this.startY + step;
            while (((System.Math.Round(sampleY, 4) < System.Math.Round(this.endY, 4)) && (this.startY < this.endY)) || ((System.Math.Round(sampleY, 4) > System.Math.Round(this.endY, 4)) && (this.endY < this.startY)))
            {
                double sampleX = (this.coefficientC - (this.coefficientB * sampleY)) / this.coefficientA;
                points.Add(sampleX);
                points.Add(sampleY);
                sampleY += step;
            }
            points.Add(this.endX);
            points.Add(this.endY);
            return points;
        }
    }
}
