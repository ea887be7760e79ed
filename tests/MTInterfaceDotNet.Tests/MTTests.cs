/*
 * Tests the library-wide MT functions: a failed call raises an MTException that carries
 * MT.LastError and MT.LastErrorString, the clock resets, a light coolness value is looked up, and
 * the log file records only failures made while logging is on. They also cover the Collection of
 * Item values: adding, indexing, enumerating, removing, copying and clearing. Parallel test runs
 * are turned off for the whole assembly so that tests sharing the library state run one at a time.
 */
using System.Collections.Generic;
using MTInterfaceDotNet;
using Xunit;

// The stand-in keeps one device state per process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MTInterfaceDotNet.Tests
{
    public class MTTests
    {
        [Fact]
        public void FailingCallThrowsWithLastError()
        {
            var coll = new Collection();
            // A new Collection is empty, so index 3 is out of range. The message equals
            // LastErrorString because MTException.CreateException builds the exception from the
            // last error.
            var e = Assert.Throws<MTException>(() => coll.RemoveAt(3));
            Assert.Equal(CompletionCodes.InvalidIndex, e.Code);
            Assert.Equal((int)CompletionCodes.InvalidIndex, MT.LastError);
            Assert.Equal(MT.LastErrorString, e.Message);
            Assert.Contains("index", e.Message);
        }

        [Fact]
        public void ResetTimeRestartsTheClock()
        {
            // The sleep makes at least 0.02 s pass on the clock before the check, and the reading
            // taken right after ResetTime must fall below that.
            System.Threading.Thread.Sleep(20);
            Assert.True(MT.TimeSecs >= 0.02);
            MT.ResetTime();
            double t = MT.TimeSecs;
            Assert.InRange(t, 0.0, 0.02);
            Assert.Equal(0.16, MT.GetLightCoolnessValue(LightType.SoftWhiteCFL_2700K));

            // Deleting the log first means only this test's lines are counted; File.Delete does
            // not throw if the file is absent. Logging is on only for the RemoveAt(3) failure, so
            // the log holds exactly one line, starting with the InvalidIndex code followed by the
            // message.
            System.IO.File.Delete("EngineIO.log");
            MT.MicronTrackerLogFile = true;
            Assert.Throws<MTException>(() => new Collection().RemoveAt(3));
            MT.MicronTrackerLogFile = false;
            Assert.Throws<MTException>(() => new Collection().RemoveAt(4));
            var line = Assert.Single(System.IO.File.ReadAllLines("EngineIO.log"));
            Assert.StartsWith((int)CompletionCodes.InvalidIndex + " index", line);
        }

        [Fact]
        public void CollectionAddsReadsRemovesAndClears()
        {
            var coll = new Collection();
            coll.Add(new Item(7, 1.5));
            coll.Add(new Item(8, 2.5));
            coll.Add(new Item(9, 3.5));
            Assert.Equal(3, coll.Count);
            // Items compare by value here, so a newly built Item(8, 2.5) equals the stored one.
            Assert.Equal(new Item(8, 2.5), coll[1]);
            Assert.Equal(9, coll.ItemInt(2));
            Assert.Equal(1.5, coll.ItemDouble(0));
            var seen = new List<Item>();
            foreach (Item item in coll) seen.Add(item);
            Assert.Equal(new[] { new Item(7, 1.5), new Item(8, 2.5), new Item(9, 3.5) }, seen);
            // Removing the middle item moves Item(9, 3.5) from index 2 down to index 1. A second
            // Remove of the same value returns false instead of throwing.
            Assert.True(coll.Remove(new Item(8, 2.5)));
            Assert.Equal(new Item(9, 3.5), coll[1]);
            Assert.Equal(1, coll.IndexOf(new Item(9, 3.5)));
            Assert.DoesNotContain(new Item(8, 2.5), coll);
            Assert.False(coll.Remove(new Item(8, 2.5)));
            var copy = new Item[3];
            // Only the two remaining items are copied, into copy[1] and copy[2].
            coll.CopyTo(copy, 1);
            Assert.Equal(new Item(7, 1.5), copy[1]);
            coll.Clear();
            Assert.Empty(coll);
        }
    }
}
