/*
 * Holds one month's library statistics as four integer counters and three count breakdowns. Each
 * breakdown exists twice: as a list of LibraryCountModel marked NotMapped, and as a JSON string
 * property that converts to and from that list with Newtonsoft.Json. The string has no storage of
 * its own. Setting it replaces the list, and reading it serializes the current list, so the two
 * forms always agree.
 */
using GALREVAN.Framework.Entities;
using GALREVAN.SLibrary.Entities.Model;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace GALREVAN.SLibrary.Entities

{
    #region ETLLibraryStatisticc  
    public class ETLLibraryStatisticc : BaseApplicationEntity
    {
        public int BorrowedForDay { set; get; }
        public int RegisterIndividual { set; get; }
        public int RegisterPendingBorrow { set; get; }
        public int BooksDueWithin7Days { set; get; }

        /// <summary>
        /// NotMapped keeps the list out of the mapped model, so only the ReaderCount string form
        /// below is mapped.
        /// </summary>
        [NotMapped]
        public List<LibraryCountModel> ReaderCountObjs { get; set; }

        public string ReaderCount
        {
            set
            {
                // Null, empty or whitespace input clears the list instead of reaching the
                // deserializer, so "  " leaves ReaderCountObjs null. Malformed JSON throws from
                // this setter.
                if (string.IsNullOrWhiteSpace(value))
                {
                    ReaderCountObjs = null;
                }
                else
                {
                    ReaderCountObjs = Newtonsoft.Json.JsonConvert.DeserializeObject<List<LibraryCountModel>>(value);
                }

            }
            get
            {
                // A null list reads back as null rather than the JSON text "null", so a cleared
                // value round-trips as null, while an empty list reads as "[]".
                if (ReaderCountObjs == null) return null;
                return Newtonsoft.Json.JsonConvert.SerializeObject(ReaderCountObjs);
            }
        }

        [NotMapped]
        public List<LibraryCountModel> BorrowedBooksCountObjs { get; set; }

        /// <summary>
        /// Follows the same null, whitespace and round-trip rules as ReaderCount, backed by
        /// BorrowedBooksCountObjs.
        /// </summary>
        public string BorrowedBooksCount
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    BorrowedBooksCountObjs = null;
                }
                else
                {
                    BorrowedBooksCountObjs = Newtonsoft.Json.JsonConvert.DeserializeObject<List<LibraryCountModel>>(value);
                }

            }
            get
            {
                if (BorrowedBooksCountObjs == null) return null;
                return Newtonsoft.Json.JsonConvert.SerializeObject(BorrowedBooksCountObjs);
            }
        }

        [NotMapped]
        public List<LibraryCountModel> BooksCountObjs { get; set; }

        /// <summary>
        /// Follows the same rules again, backed by BooksCountObjs.
        /// </summary>
        public string BooksCount
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    BooksCountObjs = null;
                }
                else
                {
                    BooksCountObjs = Newtonsoft.Json.JsonConvert.DeserializeObject<List<LibraryCountModel>>(value);
                }

            }
            get
            {
                if (BooksCountObjs == null) return null;
                return Newtonsoft.Json.JsonConvert.SerializeObject(BooksCountObjs);
            }
        }


        /// <summary>
        /// Month and Year accept any int because no range check is made here.
        /// </summary>
        public int Month { set; get; }
        public int Year { set; get; }



    }
    #endregion

}
