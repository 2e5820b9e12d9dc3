/*
 * Plain data holder for one geofence area: its centre latitude and longitude, a whole-number
 * radius, area identifiers, notification title and text, and a deals category.
 */
using Newtonsoft.Json;
namespace mitaVo
{
    public class T_MAS_GEOFENCE_AREAS
    {
        public string id;
        public double loclat;
        public double loclong;
        public string areaID;
        public string areaName;
        public int radiusKMS;
        /// <summary>
        /// for notification purpose
        /// </summary>
        public string notifyTitle;
        public string notifyDesc;
        public string dealsCategory;

    }
}
