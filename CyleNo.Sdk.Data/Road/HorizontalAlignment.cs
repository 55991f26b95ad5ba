/*
 * Finds which horizontal element covers a station by scanning the list in order, then asks that
 * element for the plan coordinates.
 */
using System;
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.Road
{
    public class HorizontalAlignment
    {
        public static readonly Guid IfcHorizontalAlignment = new Guid("b53bdee3-38d2-43dc-846b-141a3c580f59");

        public List<HorizontalElement> Elements { get; set; }= new List<HorizontalElement>();

        
        /// <summary>
        /// Assumes Elements are sorted by Station. A station before the current element ends the
        /// scan with null. Because the end test is strict, a station on a shared boundary returns
        /// the earlier element.
        /// </summary>
        public HorizontalElement GetElementByStation(double station)
        {
            foreach (var element in Elements)
            {
                if (station < element.Station)
                    return null;
                if (station > element.Station + element.Length)
                    continue;
                return element;
            }
            return null;
        }

        
        /// <summary>
        /// Returns false with (0, 0) when no element covers the station.
        /// </summary>
        public bool PositionAtStation(double station, out double x, out double y)
        {
            x = 0;
            y = 0;
            var element = GetElementByStation(station);
            if (element == null)
                return false;
            return element.PositionAtStation(station, out x, out y);
        }
    }
}
