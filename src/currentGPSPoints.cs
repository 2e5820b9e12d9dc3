/*
 * Holds a current latitude and longitude as two public string fields.
 */
namespace mitaVo
{
    public class currentGPSPoints
    {

        public string curlat;
        public string curlong;
    }
}
