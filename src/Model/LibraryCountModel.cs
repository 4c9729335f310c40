/*
 * One count entry pairing a Key and Label string with an integer Value.
 */
namespace GALREVAN.SLibrary.Entities.Model
{
    public class LibraryCountModel
    {
        public string Key { set; get; }
        public string Label { set; get; }
        public int Value { set; get; }
    }
}
