/*
 * List-row property bag carrying dealsText where others carry a cuisine; name, id, icon and kms
 * are strings, contentNoKms an integer.
 */
namespace mitaVo
{
    public class allShoppingList
    {
        public string contentName { get; set; }
        public string contentID { get; set; }
        public string restIcon { get; set; }
        public string dealsText { get; set; }
        public string contentKms { get; set; }
        public int contentNoKms { get; set; }
    }
}
