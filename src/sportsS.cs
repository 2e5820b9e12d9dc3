/*
 * Carries the same listing fields as a data contract named "sportsapi", so
 * DataContractSerializer-style serializers can write and read it. Each property opts in through a
 * DataMember name, and only marked members take part, so the private backing fields never appear
 * on the wire. Serialization reads through the getters, which means unset strings go out as "" or
 * as the default icon paths rather than null. Deserialization writes through the setters, and
 * members missing from the payload leave their fields null or zero, which the getters then cover
 * again.
 */
namespace mitaVo 
{
	/// <summary>
	/// The contract name "sportsapi" is what appears on the wire, not the class name, so renaming
	/// the class leaves the payload unchanged while editing this string changes it.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name = "sportsapi")]
    public class sportsS
	{
        /// <summary>
        /// DataContractSerializer builds instances without calling this constructor or running
        /// field initializers, so code placed here would not run when an object is read from data.
        /// </summary>
        public sportsS()
		{
            
		}

		/// <summary>
		/// id has no getter fallback, so an unset id is written as null. No DataMember sets Order,
		/// so DataContractSerializer writes members alphabetically by wire name rather than in the
		/// order they appear here.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name = "id")]
		public string id { get; set; }
		private string _content;

		/// <summary>
		/// Pattern for the string members below: the getter maps null or empty to "", so a round
		/// trip turns a missing or null value into "", and clients never receive null for these
		/// members.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name = "content")]
		public string content { get { return string.IsNullOrEmpty(this._content) ? "" : this._content; } set { _content = value; } }
		private string _contentType;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentType")]
		public string contentType { get { return string.IsNullOrEmpty(this._contentType) ? "" : this._contentType; } set { _contentType = value; } }

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentID")]
		public int contentID { get; set; }
		private string _contentName;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentName")]
		public string contentName { get { return string.IsNullOrEmpty(this._contentName) ? "" : this._contentName; } set { _contentName = value; } }
		private string _contentLogoImageURL;

		/// <summary>
		/// Because the getter substitutes "/images/appdetailviewicon.png", that path is serialized
		/// for an unset logo, and a client cannot tell it apart from a stored value.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentLogoImageURL")]
		public string contentLogoImageURL { get { return string.IsNullOrEmpty(this._contentLogoImageURL) ? "/images/appdetailviewicon.png" : this._contentLogoImageURL; } set { _contentLogoImageURL = value; } }
		private string _contentDescription;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentDescription")]
		public string contentDescription { get { return string.IsNullOrEmpty(this._contentDescription) ? "" : this._contentDescription; } set { _contentDescription = value; } }
		private string _contentHours;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentHours")]
		public string contentHours { get { return string.IsNullOrEmpty(this._contentHours) ? "" : this._contentHours; } set { _contentHours = value; } }
		private string _contentDeals;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentDeals")]
		public string contentDeals { get { return string.IsNullOrEmpty(this._contentDeals) ? "" : this._contentDeals; } set { _contentDeals = value; } }
		private string _contentEmail;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentEmail")]
		public string contentEmail { get { return string.IsNullOrEmpty(this._contentEmail) ? "" : this._contentEmail; } set { _contentEmail = value; } }
		private string _contentAltEmail;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentAltEmail")]
		public string contentAltEmail { get { return string.IsNullOrEmpty(this._contentAltEmail) ? "" : this._contentAltEmail; } set { _contentAltEmail = value; } }
		private string _contentTelno;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentTelNo")]
		public string contentTelNo { get { return string.IsNullOrEmpty(this._contentTelno) ? "" : this._contentTelno; } set { _contentTelno = value; } }
		private string _contentTelno2;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentTelNo2")]
		public string contentTelNo2 { get { return string.IsNullOrEmpty(this._contentTelno2) ? "" : this._contentTelno2; } set { _contentTelno2 = value; } }
		private string _contentFaxno;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentFaxNo")]
		public string contentFaxNo { get { return string.IsNullOrEmpty(this._contentFaxno) ? "" : this._contentFaxno; } set { _contentFaxno = value; } }
		private string _contentwebsite;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentwebsite")]
		public string contentwebsite { get { return string.IsNullOrEmpty(this._contentwebsite) ? "" : this._contentwebsite; } set { _contentwebsite = value; } }
		private string _contentLocation;

		/// <summary>
		/// Checks only for null, but the serialized result matches the other members: null is
		/// written as "", and "" stays "".
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentLocation")]
		public string contentLocation { get {  return this._contentLocation == null ? "" : this._contentLocation; } set { _contentLocation = value; } }
		private string _contentarea;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentArea")]
		public string contentArea { get {  return string.IsNullOrEmpty(this._contentarea) ? "" : this._contentarea; } set { _contentarea = value; } }
		private string _contentGMapIframe;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentGMapIframe")]
		public string contentGMapIframe { get { return string.IsNullOrEmpty(this._contentGMapIframe) ? "" : this._contentGMapIframe;  } set { _contentGMapIframe = value; } }
		private int _priorityNo;

		/// <summary>
		/// Plain int with no fallback, so an unset value is serialized as 0 and cannot be told
		/// apart from an explicit 0.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name = "priorityNo")]
		public int priorityNo { get {  return this._priorityNo; } set { _priorityNo = value; } }
		private string _contentImageURL;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentImageURL")]
		public string contentImageURL { get {  return string.IsNullOrEmpty(this._contentImageURL) ? "" : this._contentImageURL; } set { _contentImageURL = value; } }
		private string _contentReserveNotice;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentReserveNotice")]
		public string contentReserveNotice { get { return string.IsNullOrEmpty(this._contentReserveNotice) ? "" : this._contentReserveNotice; } set { _contentReserveNotice = value; } }
		private string _contentPersonalAdvtImgURL;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "contentPersonalAdvtImgURL")]
		public string contentPersonalAdvtImgURL { get { return string.IsNullOrEmpty(this._contentPersonalAdvtImgURL) ? "" : this._contentPersonalAdvtImgURL; } set { _contentPersonalAdvtImgURL = value; } }
		private bool _IsVerified;

		/// <summary>
		/// Bools serialize as false when unset, so after a round trip a missing member looks the
		/// same as an explicit false.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name = "IsVerified")]
		public bool IsVerified { get { return this._IsVerified;} set { _IsVerified = value; } }
		private bool _IsClient;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "IsClient")]
		public bool IsClient { get {  return this._IsClient; } set { _IsClient = value; } }
		private string _bannerImage;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "bannerImage")]
		public string bannerImage { get { return string.IsNullOrEmpty(this._bannerImage) ? "" : this._bannerImage; } set { _bannerImage = value; } }
		private string _sideadImage;

		/// <summary>
		/// The wire name is "sideImage" while the property is sideadImage, so a payload must use
		/// "sideImage" for this value to bind, and renaming the property does not change what is
		/// written.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name = "sideImage")]
		public string sideadImage { get {  return string.IsNullOrEmpty(this._sideadImage) ? "" : this._sideadImage; } set { _sideadImage = value; } }
		private string _bannerLinkURL;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "bannerLinkURL")]
		public string bannerLinkURL { get { return string.IsNullOrEmpty(this._bannerLinkURL) ? "" : this._bannerLinkURL; } set { _bannerLinkURL = value; } }

		private bool _ismobclient ;
		[System.Runtime.Serialization.DataMemberAttribute(Name = "IsMobClient")]
		public bool IsMobClient { get {  return this._ismobclient; } set { _ismobclient = value; } }

		private int _Mob_priorityNo;

		/// <summary>
		/// The wire name "Mob_priorityNo" follows this property's spelling, with a lower-case p,
		/// while sports spells it Mob_PriorityNo; DataContractSerializer matches member names
		/// case-sensitively, so a payload keyed "Mob_PriorityNo" would leave this value at 0.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name = "Mob_priorityNo")]
		public int Mob_priorityNo { get {  return this._Mob_priorityNo; } set { _Mob_priorityNo = value; } }
		private string _postalcode;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "postalcode")]
		public string postalcode { get { return string.IsNullOrEmpty(this._postalcode) ? "" : this._postalcode; } set { _postalcode = value; } }

		private double _loclat ;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "locLat")]
		public double locLat { get {  return this._loclat; } set { _loclat = value; } }
		/// <summary>
		/// The explicit 0 equals the default and is skipped on deserialization anyway; locLat and
		/// locLong serialize as 0 when never set, which reads like a real 0,0 position.
		/// </summary>
		private double _loclong = 0 ;

		[System.Runtime.Serialization.DataMemberAttribute(Name = "locLong")]
		public double locLong { get {  return this._loclong; } set { _loclong = value; } }
		private string _mobileLogo;

		/// <summary>
		/// An unset or empty mobile logo is serialized as "/images/applisticon.png", which differs
		/// from the contentLogoImageURL fallback.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name = "mobileLogo")]
		public string mobileLogo { get { return string.IsNullOrEmpty(this._mobileLogo) ? "/images/applisticon.png" : this._mobileLogo; } set { _mobileLogo = value; } }



       

    }
}
