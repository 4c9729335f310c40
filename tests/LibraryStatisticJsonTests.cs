/*
 * Checks how both statistic types convert between their count lists and the JSON text properties.
 * Reading a text property serializes the list as it is at that moment. Setting a text property
 * parses it back into a new list. The tests also cover the edge cases: null or blank text gives
 * null lists, null lists give null text, empty lists give "[]", and malformed JSON throws from the
 * setter. Each test runs the same checks on EtlLibraryStatistic and ETLLibraryStatisticc.
 */
using GALREVAN.SLibrary.Entities;
using GALREVAN.SLibrary.Entities.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using Xunit;

namespace GALREVAN.SLibrary.Entities.Tests
{
    public class LibraryStatisticJsonTests
    {
        [Fact]
        public void EtlLibraryStatisticRoundTripsItsListsThroughJson()
        {
            var statistic = new EtlLibraryStatistic
            {
                ReaderCountObjs = new List<LibraryCount> { new LibraryCount { Key = "student", Label = "Students", Value = 3 } },
                BorrowedBooksCountObjs = new List<LibraryCount> { new LibraryCount { Key = "novel", Label = "Novels", Value = 4 } },
                BooksCountObjs = new List<LibraryCount> { new LibraryCount { Key = "atlas", Label = "Atlases", Value = 5 } }
            };
            // The entry is added after construction, so the expected two-item text proves the
            // getter serializes the list at read time.
            statistic.ReaderCountObjs.Add(new LibraryCount { Key = "teacher", Label = "Teachers", Value = 2 });

            // The expected JSON is compact, with no spaces, and lists the fields in the order Key,
            // Label, Value. Any change to the serializer settings or the member order breaks this
            // exact string match.
            Assert.Equal("[{\"Key\":\"student\",\"Label\":\"Students\",\"Value\":3},{\"Key\":\"teacher\",\"Label\":\"Teachers\",\"Value\":2}]", statistic.ReaderCount);
            // Building a fresh object from the texts alone shows the setters rebuild the lists in
            // order. Index 1 is the teacher entry added last.
            var loaded = new EtlLibraryStatistic { ReaderCount = statistic.ReaderCount, BorrowedBooksCount = statistic.BorrowedBooksCount, BooksCount = statistic.BooksCount };
            Assert.Equal(new[] { "student", "teacher" }, loaded.ReaderCountObjs.ConvertAll(c => c.Key));
            Assert.Equal("Teachers", loaded.ReaderCountObjs[1].Label);
            Assert.Equal(2, loaded.ReaderCountObjs[1].Value);
            Assert.Equal(4, Assert.Single(loaded.BorrowedBooksCountObjs).Value);
            Assert.Equal(5, Assert.Single(loaded.BooksCountObjs).Value);
        }

        [Fact]
        public void ETLLibraryStatisticcRoundTripsItsListsThroughJson()
        {
            // The same checks run with LibraryCountModel items, and the expected JSON text is the
            // same.
            var statistic = new ETLLibraryStatisticc
            {
                ReaderCountObjs = new List<LibraryCountModel> { new LibraryCountModel { Key = "student", Label = "Students", Value = 3 } },
                BorrowedBooksCountObjs = new List<LibraryCountModel> { new LibraryCountModel { Key = "novel", Label = "Novels", Value = 4 } },
                BooksCountObjs = new List<LibraryCountModel> { new LibraryCountModel { Key = "atlas", Label = "Atlases", Value = 5 } }
            };
            statistic.ReaderCountObjs.Add(new LibraryCountModel { Key = "teacher", Label = "Teachers", Value = 2 });

            Assert.Equal("[{\"Key\":\"student\",\"Label\":\"Students\",\"Value\":3},{\"Key\":\"teacher\",\"Label\":\"Teachers\",\"Value\":2}]", statistic.ReaderCount);
            var loaded = new ETLLibraryStatisticc { ReaderCount = statistic.ReaderCount, BorrowedBooksCount = statistic.BorrowedBooksCount, BooksCount = statistic.BooksCount };
            Assert.Equal(new[] { "student", "teacher" }, loaded.ReaderCountObjs.ConvertAll(c => c.Key));
            Assert.Equal("Teachers", loaded.ReaderCountObjs[1].Label);
            Assert.Equal(2, loaded.ReaderCountObjs[1].Value);
            Assert.Equal(4, Assert.Single(loaded.BorrowedBooksCountObjs).Value);
            Assert.Equal(5, Assert.Single(loaded.BooksCountObjs).Value);
        }

        [Fact]
        public void BlankTextGivesNullLists()
        {
            // Initializer assignments run in order, so each empty list is set first and then
            // replaced by its text setter. Empty, whitespace-only and null text all yield null. If
            // the text were assigned first, the later list assignment would win and the asserts
            // would fail.
            var statistic = new EtlLibraryStatistic
            {
                ReaderCountObjs = new List<LibraryCount>(), ReaderCount = "",
                BorrowedBooksCountObjs = new List<LibraryCount>(), BorrowedBooksCount = " ",
                BooksCountObjs = new List<LibraryCount>(), BooksCount = null
            };
            Assert.Null(statistic.ReaderCountObjs);
            Assert.Null(statistic.BorrowedBooksCountObjs);
            Assert.Null(statistic.BooksCountObjs);

            var other = new ETLLibraryStatisticc
            {
                ReaderCountObjs = new List<LibraryCountModel>(), ReaderCount = "",
                BorrowedBooksCountObjs = new List<LibraryCountModel>(), BorrowedBooksCount = " \t",
                BooksCountObjs = new List<LibraryCountModel>(), BooksCount = null
            };
            Assert.Null(other.ReaderCountObjs);
            Assert.Null(other.BorrowedBooksCountObjs);
            Assert.Null(other.BooksCountObjs);
        }

        [Fact]
        public void NullListsGiveNullTextAndEmptyListsGiveEmptyArrays()
        {
            // An object with no lists assigned gives null text, not "[]".
            var none = new EtlLibraryStatistic();
            Assert.Null(none.ReaderCount);
            Assert.Null(none.BorrowedBooksCount);
            Assert.Null(none.BooksCount);
            // An empty but non-null list serializes to "[]", which keeps "no data" apart from
            // "zero entries".
            var empty = new EtlLibraryStatistic { ReaderCountObjs = new List<LibraryCount>(), BorrowedBooksCountObjs = new List<LibraryCount>(), BooksCountObjs = new List<LibraryCount>() };
            Assert.Equal("[]", empty.ReaderCount);
            Assert.Equal("[]", empty.BorrowedBooksCount);
            Assert.Equal("[]", empty.BooksCount);

            var otherNone = new ETLLibraryStatisticc();
            Assert.Null(otherNone.ReaderCount);
            Assert.Null(otherNone.BorrowedBooksCount);
            Assert.Null(otherNone.BooksCount);
            var otherEmpty = new ETLLibraryStatisticc { ReaderCountObjs = new List<LibraryCountModel>(), BorrowedBooksCountObjs = new List<LibraryCountModel>(), BooksCountObjs = new List<LibraryCountModel>() };
            Assert.Equal("[]", otherEmpty.ReaderCount);
            Assert.Equal("[]", otherEmpty.BorrowedBooksCount);
            Assert.Equal("[]", otherEmpty.BooksCount);
        }

        [Fact]
        public void MalformedJsonThrowsFromTheSetters()
        {
            var statistic = new EtlLibraryStatistic();
            // ThrowsAny accepts any subclass of JsonException. The three inputs are truncated
            // JSON, text that is not JSON, and an object where an array is expected. Each one
            // fails inside the setter itself.
            Assert.ThrowsAny<JsonException>(() => statistic.ReaderCount = "[{\"Key\":");
            Assert.ThrowsAny<JsonException>(() => statistic.BorrowedBooksCount = "not json");
            Assert.ThrowsAny<JsonException>(() => statistic.BooksCount = "{\"Key\":\"a\"}");

            var other = new ETLLibraryStatisticc();
            Assert.ThrowsAny<JsonException>(() => other.ReaderCount = "[{\"Key\":");
            Assert.ThrowsAny<JsonException>(() => other.BorrowedBooksCount = "not json");
            Assert.ThrowsAny<JsonException>(() => other.BooksCount = "{\"Key\":\"a\"}");
        }
    }
}
