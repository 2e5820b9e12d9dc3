/*
 * Plain property bag with the same member names and types as RealEstate_json, but without
 * data-contract attributes or fallbacks, so unset strings read as null.
 */
namespace mitaVo
{
    public class RealEstate
    {
        public string id { get; set; }
        public int REOrder { get; set; }
        public string RELogo { get; set; }
        public string RETitle { get; set; }
        public string REDesc { get; set; }
        public string RETelephone { get; set; }
        public string RELocation { get; set; }
        public bool IsVerified { get; set; }
        public bool IsClient { get; set; }
        public string contentEmail { get; set; }
        public string contentAltEmail { get; set; }
        public string contentTelNo2 { get; set; }
        public string contentFaxNo { get; set; }
        public string contentWeb { get; set; }
        public string contentarea { get; set; }
        public string contentGMapIframe { get; set; }
        public string sideadImage { get; set; }
        public string adImage { get; set; }
        public string Advtimage_link { get; set; }
        public int priorityNo { get; set; }
        public string contentproSearch { get; set; }
        public string contentHours { get; set; }
        public bool IsMobClient { get; set; }
        public int Mob_PriorityNo { get; set; }
        public string appImgUrl { get; set; }
        /// <summary>
        /// loclat and loclong are doubles and stay 0 until set.
        /// </summary>
        public double loclat { get; set; }
        public double loclong { get; set; }
        public string postalcode { get; set; }
    }
}
