/*
 * Holds one listing entry as settable properties: id, name, areas and icon strings, plus distance
 * as text and as an int.
 */
namespace mitaVo
{
    public class insuranceContentList
    {
        public string insCntID { get; set; }
        public string insCntName { get; set; }
        public string insAreas { get; set; }
        public string insIcon { get; set; }
        public string contentKms { get; set; }
        public int contentNoKms { get; set; }
    }
}
