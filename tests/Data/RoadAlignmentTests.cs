/*
 * Checks the road alignment geometry: positions along a horizontal alignment made of straight,
 * circular and clothoid elements, and elevations and gradients along a vertical alignment after a
 * JSON round trip. Each element carries its own start station, start point or elevation, and
 * bearing or slope; a station past the last element makes the lookup return false.
 */
using System;
using CyleNo.Sdk.Data.Road;
using Newtonsoft.Json;
using Xunit;

namespace CyleNo.Tests.Data
{
    public class RoadAlignmentTests
    {
        [Fact]
        public void HorizontalPositionOverStraightCircularAndClothoid()
        {
            var alignment = new HorizontalAlignment();
            // Each element keeps its own start point and bearing: the clothoid starts at (0, 0)
            // and not where the circle ends.
            alignment.Elements.Add(new StraightHorizontalElement { Station = 0, Length = 100, StartX = 10, StartY = 20, Bearing = Math.PI / 2 });
            alignment.Elements.Add(new CircularHorizontalElement { Station = 100, Length = 50, StartX = 10, StartY = 120, Bearing = Math.PI / 2, R = 100 });
            alignment.Elements.Add(new ClothoidElement { Station = 150, Length = 100, StartX = 0, StartY = 0, Bearing = 0, StartR = 0, EndR = 200 });

            Assert.True(alignment.PositionAtStation(50, out var x, out var y));
            // The bearing is measured from the x axis toward y: at π/2, 50 m from (10, 20) gives
            // (10 + 50·cos(π/2), 20 + 50·sin(π/2)) = (10, 70).
            Assert.Equal(10, x, 6);
            Assert.Equal(70, y, 6);

            // A positive radius bends to the right of the bearing: heading north, x grows.
            Assert.True(alignment.PositionAtStation(150, out x, out y));
            // Station 150 ends the circle and starts the clothoid; the expected values are the
            // circle's end, turned by 50/100 = 0.5 rad, about (22.24, 167.94), so the earlier
            // element wins at a shared station.
            Assert.Equal(10 + 100 * (1 - Math.Cos(0.5)), x, 6);
            Assert.Equal(120 + 100 * Math.Sin(0.5), y, 6);

            // Clothoid A² = R·L = 20000: at its end x = L - L^5/(40 A^4) + ..., y = -(L^3/(6 A²) - L^7/(336 A^6) + ...).
            Assert.True(alignment.PositionAtStation(250, out x, out y));
            // With StartR 0 and A² = 200·100: L⁵/(40A⁴) = 10¹⁰/(1.6·10¹⁰) = 0.625 gives x =
            // 99.375, and 8.333 − 0.037 gives 8.296, negative because the curve bends right.
            Assert.Equal(99.375, x, 2);
            Assert.Equal(-8.296, y, 3);

            // Station 300 is past the clothoid's end at 150 + 100 = 250.
            Assert.False(alignment.PositionAtStation(300, out x, out y));
        }

        [Fact]
        public void ClothoidWithConstantRadiusFollowsTheCircle()
        {
            // A negative radius bends left; with equal start and end radius the clothoid has to
            // trace the same arc to three decimals.
            var circle = new CircularHorizontalElement { Length = 80, Bearing = 0.3, R = -150 };
            var spiral = new ClothoidElement { Length = 80, Bearing = 0.3, StartR = -150, EndR = -150 };
            Assert.True(circle.PositionAtStation(60, out var cx, out var cy));
            Assert.True(spiral.PositionAtStation(60, out var sx, out var sy));
            Assert.Equal(cx, sx, 3);
            Assert.Equal(cy, sy, 3);
        }

        [Fact]
        public void VerticalElevationOverStraightParabolicAndCircle()
        {
            var json = JsonConvert.SerializeObject(new VerticalAlignment
            {
                Elements =
                {
                    new StraightVerticalElement { StartStation = 0, ProjectedLength = 100, StartElevation = 10, Slope = Math.Atan(0.02) },
                    new ParabolicVerticalElement { StartStation = 100, ProjectedLength = 100, StartElevation = 12, Slope = 0.02, R = -2500 },
                }
            });
            // The round trip has to keep each element's subclass, which the next assert checks.
            var alignment = JsonConvert.DeserializeObject<VerticalAlignment>(json);
            Assert.IsType<ParabolicVerticalElement>(alignment.Elements[1]);

            Assert.True(alignment.ElevationAtStation(50, out var elevation, out var gradient));
            // The straight element's Slope is an angle: tan(atan 0.02)·50 = 1, so 10 + 1 = 11.
            Assert.Equal(11, elevation, 6);
            Assert.True(alignment.ElevationAtStation(150, out elevation, out gradient));
            // The parabola's Slope is used as a gradient: 12 + 0.02·50 − 50²/(2·2500) = 12.5, and
            // the gradient 0.02 − 50/2500 falls to 0.
            Assert.Equal(12 + 0.02 * 50 - 50.0 * 50 / 5000, elevation, 6);
            Assert.Equal(0.0, gradient, 6);
            Assert.False(alignment.ElevationAtStation(500, out elevation, out gradient));

            // A crest circle of radius 1000 between gradients +2 % and -2 %: at the intersection
            // point it lies the external distance T²/2R (about 0.2) below it.
            var crest = new CurvedVerticalElement { StartStation = 80, ProjectedLength = 40, Slope = Math.Atan(0.02), IPStation = 100, IPElevation = 12, EndStation = 200, EndElevation = 10, R = 1000 };
            Assert.True(crest.ElevationAtStation(100, out elevation, out gradient));
            // The tangent length T runs from station 80 to the intersection point at 100, so T =
            // 20: 12 − 400/2000 = 11.8, and the symmetric ±2 % gives gradient 0 there.
            Assert.Equal(11.8, elevation, 2);
            Assert.Equal(0.0, gradient, 3);
        }
    }
}
