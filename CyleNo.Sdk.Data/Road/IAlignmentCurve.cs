/*
 * Defines a road alignment built from a horizontal and a vertical alignment, with a start point,
 * start station and length, sampled into points sorted by a double key.
 */
using System.Collections.Generic;
using CyleNo.Sdk.Data.Bcf;

namespace CyleNo.Sdk.Data.Road
{
      public interface IAlignmentCurve
      {
         HorizontalAlignment HorizontalAlignment { get; }
         VerticalAlignment VerticalAlignment { get; }

         /// <summary>
         /// addElevation is passed by ref, so an implementation may change the caller's value.
         /// </summary>
         SortedList<double, Point> GetAxis(double startStation, double endStation, double delta, ref bool addElevation);
         SortedList<double, Point> GetAlignmentAsPolyLine(double delta, ref bool addElevation);

         Point StartPoint { get; }
         double StartStation { get; }
         double Length { get; }
      }
}
