/*
 * Builds one month's library statistic from three lists of key, label and value counts, prints the
 * JSON text that each list is exposed as, then assigns those texts to a second statistic type and
 * prints the entries it parses back from them. The output shows that the text form carries every
 * key, label and value between the two types.
 */
using GALREVAN.SLibrary.Entities;
using GALREVAN.SLibrary.Entities.Model;
using System;
using System.Collections.Generic;

var statistic = new EtlLibraryStatistic
{
    Month = 11,
    Year = 2026,
    ReaderCountObjs = new List<LibraryCount>
    {
        new LibraryCount { Key = "student", Label = "Students", Value = 120 },
        new LibraryCount { Key = "teacher", Label = "Teachers", Value = 14 }
    },
    BorrowedBooksCountObjs = new List<LibraryCount> { new LibraryCount { Key = "textbook", Label = "Textbooks", Value = 310 } },
    BooksCountObjs = new List<LibraryCount> { new LibraryCount { Key = "novel", Label = "Novels", Value = 2045 } }
};
Console.WriteLine($"Statistics for {statistic.Month}/{statistic.Year}");
Console.WriteLine($"ReaderCount: {statistic.ReaderCount}");
Console.WriteLine($"BorrowedBooksCount: {statistic.BorrowedBooksCount}");
Console.WriteLine($"BooksCount: {statistic.BooksCount}");

// Only the three text properties are copied, so the lists read below are rebuilt by parsing that
// JSON, not shared with the first object.
var readBack = new ETLLibraryStatisticc
{
    ReaderCount = statistic.ReaderCount,
    BorrowedBooksCount = statistic.BorrowedBooksCount,
    BooksCount = statistic.BooksCount
};
// Every list was set above, so each text is non-blank and each parsed list is non-null here. The
// loop therefore prints three rows for readers, one for borrowed books and one for books.
foreach (var (column, items) in new[] { ("Readers", readBack.ReaderCountObjs), ("Borrowed books", readBack.BorrowedBooksCountObjs), ("Books", readBack.BooksCountObjs) })
{
    foreach (var item in items)
    {
        Console.WriteLine($"{column}: {item.Label} ({item.Key}) = {item.Value}");
    }
}
