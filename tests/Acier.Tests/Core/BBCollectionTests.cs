/*
 * Checks four behaviours of the shared collection types. A sorted list orders entries with a
 * comparison delegate and keeps addition order among equal keys. Dictionary reads fall back to a
 * default for a missing key. ForEach writes back through a ref parameter. A list's Content
 * property swaps its items.
 */
using System.Collections.Generic;
using System.Linq;
using SharedBaseLib.Core;
using Xunit;

namespace Acier.Tests.Core
{
    public class BBCollectionTests
    {
        [Fact]
        public void SortedListKeepsKeyOrderAndAdditionOrderForEqualKeys()
        {
            // The comparison is plain float order: keys 2, 1, 2, 0.5 come out as 0.5, 1, 2, 2,
            // with "late" before "later" because it was added first.
            BBSortedList<float, string> jobs = new BBSortedList<float, string>((_a, _b) => _a.CompareTo(_b));
            jobs.Add(2f, "late");
            jobs.Add(1f, "first");
            jobs.Add(2f, "later");
            jobs.Add(0.5f, "earliest");

            Assert.Equal(new[] { "earliest", "first", "late", "later" }, jobs.Select(_e => _e.Value));
            Assert.Equal(0.5f, jobs.FirstEntry().Key);
            // Removing index 0 drops the 0.5 entry, so the first entry then has key 1 and value
            // "first".
            jobs.RemoveAt(0);
            Assert.Equal("first", jobs.FirstEntry().Value);
        }

        [Fact]
        public void DictionaryLookUpsOfAMissingKeyGiveTheDefault()
        {
            BBDictionary<string, string> names = new BBDictionary<string, string> { { "a", "Altair" } };

            Assert.Equal("Altair", names.Get("a", "none"));
            Assert.Equal("none", names.Get("b", "none"));
            // GetDefault gives default(string), which is null, for the missing "b", while Get
            // gives the fallback it was passed.
            Assert.Null(names.GetDefault("b"));
            Assert.False(names.TryGetRead("b", out _));
        }

        [Fact]
        public void DictionaryForEachStoresWhatTheActionWrites()
        {
            BBDictionary<int, int> counts = new BBDictionary<int, int> { { 1, 10 }, { 2, 20 } };

            // The action takes the value by ref, so the increment is expected to land in the
            // dictionary: 10 becomes 11 and 20 becomes 21.
            counts.ForEach((ref int _value) => _value++);

            Assert.Equal(11, counts[1]);
            Assert.Equal(21, counts[2]);
        }

        [Fact]
        public void ListContentReplacesTheItems()
        {
            BBList<int> list = new BBList<int> { 1, 2 };

            list.Content = new List<int> { 7 };

            Assert.Equal(new[] { 7 }, list);
            Assert.False(list.IsEmpty());
            // Setting Content to null leaves a list that IsEmpty reports as empty.
            list.Content = null;
            Assert.True(list.IsEmpty());
        }
    }
}
