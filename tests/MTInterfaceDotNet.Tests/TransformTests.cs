/*
 * Tests Xform3D rotations, concatenation, inversion, interpolation and persistence, along with the
 * Persistence file format and the storing and restoring of Vector ends. FileIn gives each call a
 * Persistence on the test's store.ini under the named section. Values round-trip through that
 * file, and some tests read the file's raw lines to check exactly what was written. AssertPoint
 * compares three coordinates to nine decimal places.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using MTInterfaceDotNet;
using Xunit;

namespace MTInterfaceDotNet.Tests
{
    public class TransformTests : IDisposable
    {
        private readonly string folder = Directory.CreateTempSubdirectory("mt-transform-").FullName;

        public void Dispose() => Directory.Delete(folder, true);

        private Persistence FileIn(string section)
        {
            var p = new Persistence();
            p.Path = Path.Combine(folder, "store.ini");
            p.Section = section;
            return p;
        }

        private static Xform3D Turn(double x, double y, double z)
        {
            var xf = new Xform3D();
            xf.SetRotAnglesDegs(x, y, z);
            return xf;
        }

        private static void AssertPoint(double[] expected, double[] actual)
        {
            for (int i = 0; i < 3; i++) Assert.Equal(expected[i], actual[i], 9);
        }

        [Fact]
        public void TurnAboutZMovesXOntoYAndBack()
        {
            var xf = Turn(0, 0, 90);
            AssertPoint(new[] { 0.0, 1, 0 }, xf.RotateLocation(new[] { 1.0, 0, 0 }));
            // Passing true applies the reverse rotation, so (0, 1, 0) goes back to (1, 0, 0).
            AssertPoint(new[] { 1.0, 0, 0 }, xf.RotateLocation(new[] { 0.0, 1, 0 }, true));
        }

        [Fact]
        public void ConcatenateAddsTurnsAndInverseUndoes()
        {
            // Turns of 30 and 60 degrees about Z add up to 90, which takes X onto Y.
            var sum = Turn(0, 0, 30).Concatenate(Turn(0, 0, 60));
            AssertPoint(new[] { 0.0, 1, 0 }, sum.RotateLocation(new[] { 1.0, 0, 0 }));
            var xf = Turn(10, 20, 30);
            var point = new[] { 1.0, 2, 3 };
            // A transform concatenated with its inverse is the identity and leaves (1, 2, 3)
            // unchanged.
            AssertPoint(point, xf.Concatenate(xf.Inverse()).RotateLocation(point));
        }

        [Fact]
        public void InBetweenHalfwayIsHalfTheTurn()
        {
            // Halfway between no turn and 90 degrees is 45 degrees, which takes (1, 0, 0) to
            // (sqrt(0.5), sqrt(0.5), 0).
            var half = Turn(0, 0, 0).InBetween(Turn(0, 0, 90), 0.5);
            AssertPoint(new[] { Math.Sqrt(0.5), Math.Sqrt(0.5), 0 }, half.RotateLocation(new[] { 1.0, 0, 0 }));
        }

        [Fact]
        public void StoredTransformRestoresAndMissingSectionThrows()
        {
            var p = FileIn("General");
            var xf = Turn(10, 20, 30);
            xf.Store(p, "Tool");
            var back = new Xform3D();
            back.Restore(p, "Tool");
            var point = new[] { 1.0, 2, 3 };
            AssertPoint(xf.RotateLocation(point), back.RotateLocation(point));
            var e = Assert.Throws<MTException>(() => back.Restore(p, "Missing"));
            Assert.Equal(CompletionCodes.DataNotAvailable, e.Code);
        }

        [Fact]
        public void SavesWriteThroughUnderTheSectionAndNeedAPath()
        {
            // A Persistence without a Path refuses to save, with PathNotSet.
            var e = Assert.Throws<MTException>(() => new Persistence().SaveInt("Count", 1));
            Assert.Equal(CompletionCodes.PathNotSet, e.Code);
            var p = FileIn("Settings");
            p.SaveString("Name", "probe");
            p.SaveBool("Flag", true);
            p.SaveDouble("Ratio", 1.5);
            p.SaveInt("Count", 42);
            // Each save is in the file at once, in call order, under one header. The bool is
            // written as "True" and the double as "1.5".
            Assert.Equal(new[] { "[Settings]", "Name=probe", "Flag=True", "Ratio=1.5", "Count=42" },
                File.ReadAllLines(Path.Combine(folder, "store.ini")));
        }

        [Fact]
        public void VectorRestoredMovedAndStoredHoldsMovedEnds()
        {
            var p = FileIn("Vec");
            string[] names = { "StartX", "StartY", "StartZ", "EndX", "EndY", "EndZ" };
            // The start (1, 0, 0) and end (2, 0, 5), turned 90 degrees about Z, become (0, 1, 0)
            // and (0, 2, 5), with Z unchanged.
            double[] ends = { 1, 0, 0, 2, 0, 5 };
            for (int i = 0; i < 6; i++) p.SaveDouble(names[i], ends[i]);
            var v = new Vector();
            v.Restore(p, "Vec");
            v.Xform(Turn(0, 0, 90));
            v.Store(p, "Vec");
            // Skip(1) drops the section header. ToDictionary would throw on repeated names, so
            // this also checks that Store replaced the six values instead of adding new lines.
            var saved = File.ReadAllLines(Path.Combine(folder, "store.ini")).Skip(1)
                .Select(line => line.Split('=')).ToDictionary(kv => kv[0], kv => double.Parse(kv[1], CultureInfo.InvariantCulture));
            double[] moved = { 0, 1, 0, 0, 2, 5 };
            for (int i = 0; i < 6; i++) Assert.Equal(moved[i], saved[names[i]], 9);
        }
    }
}
