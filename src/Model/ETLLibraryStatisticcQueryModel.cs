/*
 * Holds only a month and a year, with no validation of either value.
 */
using System.Text.Json.Serialization;

namespace GALREVAN.SLibrary.Entities.Model
{
    #region ETLLibraryStatisticcQueryModel  
    public class ETLLibraryStatisticcQueryModel
    {
        public int Month { set; get; }
        public int Year { set; get; }



    }
    #endregion
}
