/*
 * Holds one selected menu line with name, quantity and price as text; generalOrderOnline leaves
 * sno at 0.
 */
namespace mitaVo
{
    public class onlineOrderItems
    {
        public int sno;
        public string name;
        public string quantity;
        public string price;
    }
}
