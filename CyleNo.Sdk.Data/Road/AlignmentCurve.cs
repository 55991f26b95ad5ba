/*
 * Builds a sampled 3D polyline of a road axis from a horizontal and a vertical alignment, taken
 * either directly or from a DtObject. GetAxis walks the horizontal elements and fills the shared
 * Axis list, keyed by station, and sets EndStation from the last element. When elevation is
 * requested, it then adds stations at vertical element breakpoints through InsertStation and
 * writes Z into every point. InsertStation reads EndStation and the Axis keys from that first
 * pass, so it only works after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyleNo.Sdk.Data.Bcf;
using CyleNo.Sdk.Data.DbCore;
using CyleNo.Sdk.Data.DbCore.Help;

namespace CyleNo.Sdk.Data.Road
{
    public class AlignmentCurve : IAlignmentCurve
    {
        public const double PRESNOST3 = 0.001;

        public HorizontalAlignment HorizontalAlignment { get; }
        public VerticalAlignment VerticalAlignment { get; }

        //Beginnpunkt des Achskurve - relativ zu geographischen Ursprung
        public Point StartPoint
        {
            get
            {
                // Needs at least one horizontal element; Z stays 0 when there are no vertical
                // elements.
                var r = new Point(HorizontalAlignment.Elements[0].StartX, HorizontalAlignment.Elements[0].StartY, 0);
                if (VerticalAlignment?.Elements != null && VerticalAlignment?.Elements.Count > 0) r.Z = VerticalAlignment.Elements[0].StartElevation;
                return r;
            }
        }

        //Offset relativ geographischer Ursprung
        public double OffsetX { get; set; }
        public double OffsetY { get; set; }
        public double OffsetZ { get; set; }

        //Beginn der Achskurve
        public double StartStation
        {
            get
            {
                if (HorizontalAlignment != null && HorizontalAlignment.Elements.Count > 0) return HorizontalAlignment.Elements[0].Station;
                return 0;
            }
        }

        /// <summary>
        /// GetAxis sets this to the end of the last horizontal element; until then it keeps its
        /// previous value.
        /// </summary>
        public double EndStation { get; set; }

        /// <summary>
        /// Adds a point only when station lies within StartStation..EndStation and is at least
        /// minDelta from every key up to the first key above it. Stations past the last key give
        /// false. The method returns right after Add, so Axis is not changed while it is still
        /// being enumerated.
        /// </summary>
        private bool InsertStation(double station, double minDelta = 5000)
        {
            if (station < StartStation || station > EndStation) return false;

            foreach (var pair in Axis)
            {
                var diff = station - pair.Key;
                if (Math.Abs(diff) < minDelta) return false;
                if (diff < 0)
                {
                    HorizontalAlignment.PositionAtStation(station, out var x, out var y);
                    Axis.Add(station, new Point(x, y, 0));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first element whose range StartStation..StartStation+ProjectedLength
        /// contains station, both ends inclusive. It stops with null once station lies before an
        /// element's start, so the elements must be in ascending order. Example: with elements at 0
        /// (length 100) and at 100, station 100 returns the first element.
        /// </summary>
        public VerticalElement GetElementByStation(double station)
        {
            foreach (var element in VerticalAlignment.Elements)
            {
                if (station < element.StartStation) return null;
                if (station <= element.StartStation + element.ProjectedLength) return element;
            }

            return null;
        }

        public double Length => HorizontalAlignment?.Elements?.Sum(e => e.Length) ?? 0;

        /// <summary>
        /// Stellt die berechnte Gesamtachse xy + m dar welche fuer die Berechnung der Z-Koordinaten verwendet wird
        /// </summary>
        public SortedList<double, Point> Axis { get; set; } = new SortedList<double, Point>();

        /// <summary>
        /// Any DtObject other than an Alignment or an Axis leaves both alignments null.
        /// </summary>
        public AlignmentCurve(DtObject dtObject)
        {
            if (dtObject is DbCore.Help.Alignment alignment)
            {
                HorizontalAlignment = alignment.HorizontalAlignment;
                VerticalAlignment = alignment.VerticalAlignment;
            }
            else if (dtObject is DbCore.Help.Axis axis)
            {
                HorizontalAlignment = axis.HorizontalAlignments?.ElementAtOrDefault(0);
                VerticalAlignment = axis.VerticalAlignments?.ElementAtOrDefault(0);
            }
        }

        public AlignmentCurve(HorizontalAlignment horAlignment, VerticalAlignment vertAlignment)
        {
            HorizontalAlignment = horAlignment;
            VerticalAlignment = vertAlignment;
        }

        /// <summary>
        /// A straight element gets its full length as its step, so only its start point is sampled.
        /// Other elements use min(delta, Length/5 + 1). Example: an arc of length 100 with delta 30
        /// gives 21.
        /// </summary>
        private double GetElementDelta(HorizontalElement element, double delta)
        {
            if (element is StraightHorizontalElement) return element.Length;
            return Math.Min(delta, element.Length / 5 + 1);
        }

        public SortedList<double, Point> GetAxis(double startStation, double endStation, double delta, ref bool addElevation)
        {
            if (HorizontalAlignment?.Elements == null || HorizontalAlignment.Elements.Count == 0) return Axis;

            double x, y;
            foreach (var element in HorizontalAlignment.Elements)
            {
                if (element.Length < PRESNOST3) continue;

                Axis.Add(element.Station, new Point(element.StartX, element.StartY, 0));
                // Only the first step can be shorter than delta. For the arc above the offsets are
                // 21, 51 and 81.
                var step = GetElementDelta(element, delta);
                while (step < element.Length)
                {
                    if (element.PositionAtStation(element.Station + step, out x, out y))
                        Axis.Add(element.Station + step, new Point(x, y, 0));
                    step += delta;
                }
            }

            // Closes the polyline at the end of the last element and records EndStation, which
            // InsertStation needs below.
            var last = HorizontalAlignment.Elements[HorizontalAlignment.Elements.Count - 1];
            if (last.PositionAtStation(last.Station + last.Length, out x, out y))
            {
                EndStation = last.Station + last.Length;
                Axis.Add(EndStation, new Point(x, y, 0));
            }

            if (!addElevation || VerticalAlignment?.Elements == null || VerticalAlignment.Elements.Count == 0)
            {
                addElevation = false;
                return Axis;
            }

            // Adds a point at each vertical element's start and, for curved elements, at one and
            // two thirds of the projected length.
            foreach (var element in VerticalAlignment.Elements)
            {
                if (element.ProjectedLength < PRESNOST3) continue;

                InsertStation(element.StartStation);
                if (element is StraightVerticalElement) continue;

                var third = element.ProjectedLength / 3;
                InsertStation(element.StartStation + third);
                InsertStation(element.StartStation + third * 2);
            }

            // A station where ElevationAtStation fails reuses the last elevation found, starting
            // with the first vertical element's start elevation.
            var elevation = VerticalAlignment.Elements[0].StartElevation;
            foreach (var pair in Axis)
            {
                if (VerticalAlignment.ElevationAtStation(pair.Key, out var z, out _))
                {
                    // The Point is changed in place: the keys stay the same and only Z is set.
                    pair.Value.Z = z;
                    elevation = z;
                }
                else
                {
                    pair.Value.Z = elevation;
                }
            }

            return Axis;
        }

        public SortedList<double, Point> GetAlignmentAsPolyLine(double delta, ref bool addElevation)
        {
            return GetAxis(StartStation, StartStation + Length, delta, ref addElevation);
        }
    }
}
