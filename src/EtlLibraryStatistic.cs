/*
 * Keeps one entity of library activity figures for a month and year, with three lists of counts
 * stored as JSON text. Each list sits in a NotMapped object property, and its paired string
 * property serializes that list with Json.NET on read and rebuilds it on write. Any code that
 * persists or loads the entity works through the string form. Reading the string and setting the
 * list share the same backing list, so a change made through one shows up in the other.
 */
using Newtonsoft.Json;
using GALREVAN.Framework.Entities;
using GALREVAN.SLibrary.Entities.Model;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.SLibrary.Entities
{
    /// <summary>
    /// Lưu trữ thông tin thống kê hoạt động của thư viện qua các ngày trong tháng
    /// </summary>
    public class EtlLibraryStatistic : BaseApplicationEntity
    {
        /// <summary>
        /// Số sách mượn trong ngày 
        /// </summary>
        public int BorrowedForDay { get; set; }

        public int RegisterIndividual { get; set; }
        public int RegisterPendingBorrow { get; set; }

        /// <summary>
        /// Số sách sắp đến hạn trả trong vòng 7 ngày tiếp theo
        /// </summary>
        public int BooksDueWithin7Days { get; set; }

        #region Number of readers

        /// <summary>
        /// NotMapped keeps the list itself out of the mapping, so ReaderCount is the only form that
        /// gets stored.
        /// </summary>
        [NotMapped]
        public List<LibraryCount> ReaderCountObjs { get; set; }
        /// <summary>
        /// JSON:<see cref="ReaderCountObjs"/>
        /// </summary>
        public string ReaderCount
        {
            get
            {
                // A null list reads back as null, not "[]". An empty list still serializes to
                // "[]", so "no list" and "empty list" stay distinct when stored.
                if (ReaderCountObjs != null)
                {
                    return JsonConvert.SerializeObject(ReaderCountObjs);
                }
                return null;
            }
            set
            {
                // Null, empty or whitespace-only text clears the list instead of being parsed.
                // Malformed JSON is not caught here and throws from the deserializer.
                if (string.IsNullOrWhiteSpace(value))
                {
                    ReaderCountObjs = null;
                }
                else
                {
                    // Deserializing builds a new list that replaces the old one, so references
                    // held to the earlier list stop matching the string.
                    ReaderCountObjs = JsonConvert.DeserializeObject<List<LibraryCount>>(value);
                }
            }
        }

        #endregion

        #region Number of loans

        /// <summary>
        /// Same round trip as ReaderCount: a null list gives null, and blank text gives a null
        /// list.
        /// </summary>
        [NotMapped]
        public List<LibraryCount> BorrowedBooksCountObjs { get; set; }
        /// <summary>
        /// JSON:<see cref="BorrowedBooksCountObjs"/>
        /// </summary>
        public string BorrowedBooksCount
        {
            get
            {
                if (BorrowedBooksCountObjs != null)
                {
                    return JsonConvert.SerializeObject(BorrowedBooksCountObjs);
                }
                return null;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    BorrowedBooksCountObjs = null;
                }
                else
                {
                    BorrowedBooksCountObjs = JsonConvert.DeserializeObject<List<LibraryCount>>(value);
                }
            }
        }

        #endregion

        #region Number of volumes of books

        /// <summary>
        /// Same JSON round trip again, for the third count list, which BooksCount stores.
        /// </summary>
        [NotMapped]
        public List<LibraryCount> BooksCountObjs { get; set; }
        /// <summary>
        /// JSON:<see cref="BooksCountObjs"/>
        /// </summary>
        public string BooksCount
        {
            get
            {
                if (BooksCountObjs != null)
                {
                    return JsonConvert.SerializeObject(BooksCountObjs);
                }
                return null;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    BooksCountObjs = null;
                }
                else
                {
                    BooksCountObjs = JsonConvert.DeserializeObject<List<LibraryCount>>(value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Tháng thống kê
        /// </summary>
        public int Month { get; set; }
        /// <summary>
        /// Năm thống kê
        /// </summary>
        public int Year { get; set; }
    }
}
