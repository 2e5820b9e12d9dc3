/*
 * Plain holder for one search result: a title and its count, both held as text.
 */
namespace mitaVo
{
    public class cfGeneralSearchItems
    {
        public string title { get; set; }
        public string cnt { get; set; }
    }
}
