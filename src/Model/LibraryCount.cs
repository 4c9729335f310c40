/*
 * One entry in the count lists that EtlLibraryStatistic stores as JSON.
 */
using GALREVAN.Framework.Entities;

namespace GALREVAN.SLibrary.Entities.Model
{
    public class LibraryCount
    {
        public string Key { get; set; }
        public string Label { get; set; }
        public int Value { get; set; }
    }
}
