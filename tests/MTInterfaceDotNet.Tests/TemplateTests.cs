/*
 * Tests templates and identification: facet templates averaged from sampled vector pairs, marker
 * templates stored to a .mkr file and loaded back, facet identification and the pose it gives,
 * cloud templates of XPoints, and XPoint frame processing. Input vectors and transforms are
 * written through a Persistence into work.ini in a folder created for each test, and then
 * restored, because that is how these tests build them. Read parses values back out of whichever
 * file was written, to check what Store saved. Tests that change MT.Markers, MT.Clouds, MT.Cameras
 * or MT.XPoints reset them afterwards, because those collections are shared across the process.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MTInterfaceDotNet;
using Xunit;

namespace MTInterfaceDotNet.Tests
{
    public class TemplateTests : IDisposable
    {
        private readonly string folder = Directory.CreateTempSubdirectory("mt-template-").FullName;
        private readonly Persistence pers = new Persistence();

        private readonly string file;

        /// <summary>
        /// The constructor points the shared Persistence at work.ini. The file field keeps that
        /// path for Read even if a test later changes pers.Path.
        /// </summary>
        public TemplateTests() { pers.Path = file = Path.Combine(folder, "work.ini"); }

        public void Dispose() => Directory.Delete(folder, true);

        private static readonly string[] Ends = { "StartX", "StartY", "StartZ", "EndX", "EndY", "EndZ" };

        /// <summary>A vector written into its own section and restored from it.</summary>
        private Vector Vec(params double[] ends)
        {
            // Every vector gets a fresh section named after a new GUID, so vectors written into
            // the shared file do not overwrite each other.
            string section = "V" + Guid.NewGuid().ToString("N");
            pers.Section = section;
            for (int i = 0; i < 6; i++) pers.SaveDouble(Ends[i], ends[i]);
            var v = new Vector();
            v.Restore(pers, section);
            return v;
        }

        /// <summary>A value of the persistence file, by section and name.</summary>
        private double Read(string section, string name)
        {
            // The lines after the section header are scanned for the first one that begins
            // "name=". First throws if there is none, and parsing uses the invariant culture,
            // which matches the '.' decimals the file holds.
            var lines = File.ReadAllLines(file).SkipWhile(l => l != "[" + section + "]").Skip(1);
            string line = lines.First(l => l.StartsWith(name + "="));
            return double.Parse(line.Substring(name.Length + 1), CultureInfo.InvariantCulture);
        }

        private Facet FacetOf(Vector longVec, Vector shortVec)
        {
            var f = new Facet();
            f.SetTemplateVectors(longVec, shortVec);
            return f;
        }

        [Fact]
        public void FacetTemplateIsTheAverageOfSampledPairsAndOddSamplesAreRefused()
        {
            // The samples alternate long and short vectors. The averages are (40 + 40.2) / 2 =
            // 40.1 for the long end's X and (20 + 19.8) / 2 = 19.9 for the short end's Y.
            var samples = new List<Vector> {
                Vec(0, 0, 0, 40, 0, 0), Vec(0, 0, 0, 0, 20, 0),
                Vec(0, 0, 0, 40.2, 0, 0), Vec(0, 0, 0, 0, 19.8, 0) };
            var facet = new Facet();
            facet.SetTemplateVectorsFromSamples(samples, 0.5);
            Assert.Equal(CompletionCodes.OK, facet.ValidateTemplateVectors());
            facet.StoreTemplate(pers, "F");
            Assert.Equal(40.1, Read("F", "LongEndX"), 9);
            Assert.Equal(19.9, Read("F", "ShortEndY"), 9);
            // Three samples cannot form (long, short) pairs, so the call is refused with
            // OddNumberOfSamples.
            var e = Assert.Throws<MTException>(() => facet.SetTemplateVectorsFromSamples(samples.Take(3).ToList(), 0.5));
            Assert.Equal(CompletionCodes.OddNumberOfSamples, e.Code);
        }

        [Fact]
        public void StoredMarkerIsLoadedBackIntoTheTemplates()
        {
            var marker = new Marker();
            marker.AddTemplateFacet(FacetOf(Vec(0, 0, 0, 40, 0, 0), Vec(0, 0, 0, 0, 20, 0)), new Xform3D());
            marker.Name = "probe";
            pers.Path = Path.Combine(folder, "probe.mkr");
            marker.StoreTemplate(pers, "");
            // The collection is cleared so that index 0 can only be the marker loaded from
            // probe.mkr. The finally block clears it again for the other tests.
            MT.Markers.Clear();
            MT.Markers.LoadTemplates(folder);
            try {
                Marker loaded = MT.Markers[0];
                Assert.Single(MT.Markers);
                Assert.Equal(CompletionCodes.OK, loaded.ValidateTemplate());
                Assert.Equal(0, MT.Markers.IndexOf(loaded));
                Assert.Equal(new[] { 0 }, MT.Markers.Select(m => MT.Markers.IndexOf(m)));
                Assert.Equal(0, MT.Markers.IndexOf(MT.Markers.GetTemplateMarkers().Single()));
            } finally {
                MT.Markers.Clear();
            }
        }

        [Fact]
        public void IdentifiedFacetGivesThePoseOfItsMeasuredVectors()
        {
            // The long vector runs 40 along X and the short one runs 20 along Y, with starts away
            // from the origin, so the shift shows in the results.
            Vector longVec = Vec(2, 1, 0, 42, 1, 0), shortVec = Vec(5, 5, 0, 5, 25, 0);
            var marker = new Marker();
            marker.AddTemplateFacet(FacetOf(longVec, shortVec), new Xform3D());
            // A quarter turn about Z and a shift of (10, 20, 30).
            double[] known = { 0, -1, 0, 1, 0, 0, 0, 0, 1, 10, 20, 30, 1 };
            string[] keys = { "R11", "R12", "R13", "R21", "R22", "R23", "R31", "R32", "R33", "ShiftX", "ShiftY", "ShiftZ", "UnitScale" };
            pers.Section = "Known";
            for (int i = 0; i < keys.Length; i++) pers.SaveDouble(keys[i], known[i]);
            var move = new Xform3D();
            move.Restore(pers, "Known");
            Vector measuredLong = longVec.Clone(), measuredShort = shortVec.Clone();
            // Row-major, R maps (42, 1, 0) to (-1, 42, 0), and the shift then gives (9, 62, 30).
            // The same move is applied to the short vector.
            measuredLong.Xform(move);
            measuredShort.Xform(move);
            MT.Cameras.Detach();
            var camera = new Camera("stub", 1001);
            try {
                // The short vector is passed first, and Identify still matches the pair to the
                // template facet.
                Facet found = marker.Identify(camera, new[] { measuredShort, measuredLong }).Single();
                Assert.Single(marker.GetIdentifiedFacets(camera));
                Xform3D pose = found.GetFacet2CameraXf(camera);
                // The pose's rotation takes (1, 0, 0) to (0, 1, 0), the first column of the
                // quarter turn.
                Assert.Equal(new[] { 0.0, 1, 0 }, pose.RotateLocation(new[] { 1.0, 0, 0 }).Select(d => Math.Round(d, 9)));
                pose.Store(pers, "Pose");
                // Only the twelve rotation and shift values are compared; UnitScale is left out.
                for (int i = 0; i < 12; i++) Assert.Equal(known[i], Read("Pose", keys[i]), 9);
                found.GetIdentifiedVectors(out Vector seenLong, out Vector seenShort);
                seenLong.Store(pers, "SeenLong");
                Assert.Equal(62.0, Read("SeenLong", "EndY"), 9); // (42, 1, 0) turned and shifted
                marker.ResetIdentifiedFacets(camera);
                Assert.Empty(marker.GetIdentifiedFacets(camera));
                MT.Markers.TemplateMatchToleranceMM = 2;
                // With a 2 mm tolerance, a long vector ending at 43 is 3 mm off the template's 40,
                // so nothing is identified.
                Assert.Empty(marker.Identify(camera, new[] { Vec(0, 0, 0, 43, 0, 0), Vec(0, 0, 0, 0, 20, 0) }));
                Assert.Equal(CompletionCodes.ParameterOutOfRange,
                    Assert.Throws<MTException>(() => MT.Markers.TemplateMatchToleranceMM = -1).Code);
                MT.Markers.ProcessFrame(camera);
                Assert.Empty(MT.Markers.GetIdentifiedMarkers(camera));
            } finally {
                // The tolerance is set back to 15 and the cameras are detached even if an
                // assertion failed, so later tests are unaffected.
                MT.Markers.TemplateMatchToleranceMM = 15;
                MT.Cameras.Detach();
            }
        }

        [Fact]
        public void CloudTemplateOfXPointsIsStoredAndRestored()
        {
            var cloud = new Cloud();
            for (int i = 1; i <= 3; i++) cloud.AddTemplateXPoint(new XPoint { Index = i });
            cloud.Name = "dots";
            cloud.StoreTemplate(pers, "C");
            var back = new Cloud();
            back.RestoreTemplate(pers, "C");
            Assert.Equal(CompletionCodes.OK, back.ValidateTemplate());
            // A new XPoint with only Index 2 set removes the stored point with that index. The two
            // points left are not enough for a valid template.
            back.RemoveTemplateXPoint(new XPoint { Index = 2 });
            Assert.Equal(CompletionCodes.InsufficientSamples, back.ValidateTemplate());
            // A null camera is accepted here and in ProcessFrame, and no identified points or
            // clouds result.
            Assert.Empty(back.GetIdentifiedXPoints(null));
            MT.Clouds.Add(back);
            try {
                Assert.Equal(0, MT.Clouds.IndexOf(back));
                MT.Clouds.ProcessFrame(null);
                Assert.Empty(MT.Clouds.GetIdentifiedClouds(null));
            } finally {
                MT.Clouds.Clear();
            }
        }

        [Fact]
        public void ProcessedXPointsFrameFindsNothing()
        {
            // MT.XPoints is shared, so the jitter filter is switched off again at the end.
            // Sensitivity keeps the value 50.
            MT.XPoints.Sensitivity = 50;
            MT.XPoints.JitterFilterEnabled = true;
            Assert.True(MT.XPoints.JitterFilterEnabled);
            Assert.Equal(CompletionCodes.ParameterOutOfRange,
                Assert.Throws<MTException>(() => MT.XPoints.Sensitivity = -1).Code);
            MT.XPoints.ProcessFrame(null);
            Assert.Empty(MT.XPoints);
            Assert.Empty(MT.XPoints.GetdetectedXPoints(null));
            MT.XPoints.JitterFilterEnabled = false;
        }
    }
}
