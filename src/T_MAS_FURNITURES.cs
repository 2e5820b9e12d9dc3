/*
 * Defines two record shapes with the same fields for one listing entry. T_MAS_FURNITURESS carries
 * DataContract and DataMember attributes whose names give the JSON keys read from the API
 * response. T_MAS_FURNITURES is the plain copy that FurnitureList fills property by property and
 * keeps in its cache. In both, getters turn null or empty strings into a default, usually "", so
 * callers can use text fields without null checks. Numeric and boolean fields have no such logic
 * and read 0 or false when unset. The classes must stay in step, because the copy loop in
 * FurnitureList assigns each property by name.
 */
using Microsoft.WindowsAzure.MobileServices;
using System.Runtime.Serialization;

namespace mitaVo
{
    /// <summary>
    /// To Handle Mobile services data throughout our main page
    /// T_MAS_FURNITURESS - deserialize
    /// T_MAS_FURNITURES - serialize
    /// </summary>

	#region T_MAS_FURNITURESS calls
	[DataContract(Name = "furnitureapi")]
	public class T_MAS_FURNITURESS
	{
		/// <summary>
		/// No fallback here: id stays null when the response omits it, and FurnitureList passes it
		/// on as a list row's id.
		/// </summary>
		[DataMember(Name = "id")]
		public string id { get; set; }

		private string _contentType;
		[DataMember(Name = "contentType")]
		public string contentType{
			// Getter rule used by most string fields: null and "" both read as "", and any other
			// value is returned unchanged. The setter stores the raw value, so the backing field
			// itself may still be null.
			get { return string.IsNullOrEmpty(this._contentType) ? "" : this._contentType; }
			set { this._contentType = value; }
		}

		/// <summary>
		/// An int, so a missing key reads 0; FurnitureList turns it into text for the list row and
		/// the detail intent.
		/// </summary>
		[DataMember(Name = "contentId")]
		public int contentId { get; set; }

		private string _contentName;
		[DataMember(Name = "contentName")]
		public string contentName{
			get { return string.IsNullOrEmpty(this._contentName) ? "" : this._contentName; }
			set { this._contentName = value; }
		}

		private string _contentLogoImageURL;
		[DataMember(Name = "contentLogoImageURL")]
		public string contentLogoImageURL{
			// Unlike most fields, an empty logo reads as a default image path rather than "", so
			// image code always gets a path to request.
			get { return string.IsNullOrEmpty(this._contentLogoImageURL) ? "/images/appdetailviewicon.png" : this._contentLogoImageURL; }
			set { this._contentLogoImageURL = value; }
		}

		private string _contentDescription;
		[DataMember(Name = "contentDescription")]
		public string contentDescription{
			get { return string.IsNullOrEmpty(this._contentDescription) ? "" : this._contentDescription; }
			set { this._contentDescription = value; }
		}

		private string _contentHours;
		[DataMember(Name = "contentHours")]
		public string contentHours{
			get { return string.IsNullOrEmpty(this._contentHours) ? "" : this._contentHours; }
			set { this._contentHours = value; }
		}

		private string _contentDeals;
		[DataMember(Name = "contentDeals")]
		public string contentDeals{
			get { return string.IsNullOrEmpty(this._contentDeals) ? "" : this._contentDeals; }
			set { this._contentDeals = value; }
		}

		private string _contentFacts;
		[DataMember(Name = "contentFacts")]
		public string contentFacts{
			get { return string.IsNullOrEmpty(this._contentFacts) ? "" : this._contentFacts; }
			set { this._contentFacts = value; }
		}

		private string _contentEmail;
		[DataMember(Name = "contentEmail")]
		public string contentEmail{
			get { return string.IsNullOrEmpty(this._contentEmail) ? "" : this._contentEmail; }
			set { this._contentEmail = value; }
		}

		private string _contentAltEmail;
		[DataMember(Name = "contentAltEmail")]
		public string contentAltEmail{
			get { return string.IsNullOrEmpty(this._contentAltEmail) ? "" : this._contentAltEmail; }
			set { this._contentAltEmail = value; }
		}

		private string _contentTelno;
		[DataMember(Name = "contentTelNo")]
		public string contentTelNo{
			get { return string.IsNullOrEmpty(this._contentTelno) ? "" : this._contentTelno; }
			set { this._contentTelno = value; }
		}

		private string _contentTelno2;
		[DataMember(Name = "contentTelNo2")]
		public string contentTelNo2{
			get { return string.IsNullOrEmpty(this._contentTelno2) ? "" : this._contentTelno2; }
			set { this._contentTelno2 = value; }
		}

		private string _contentFaxno;
		[DataMember(Name = "contentFaxNo")]
		public string contentFaxNo{
			get { return string.IsNullOrEmpty(this._contentFaxno) ? "" : this._contentFaxno; }
			set { this._contentFaxno = value; }
		}

		private string _contentLocation;
		[DataMember(Name = "contentLocation")]
		public string contentLocation{
			// Checks only for null, but an empty string is returned unchanged anyway, so the
			// result matches the other getters.
			get { return this._contentLocation == null ? "" : this._contentLocation; }
			set { this._contentLocation = value; }
		}

		private string _contentarea;
		[DataMember(Name = "contentArea")]
		public string contentArea{
			get { return string.IsNullOrEmpty(this._contentarea) ? "" : this._contentarea; }
			set { this._contentarea = value; }
		}

		private string _contentGMapIframe;
		[DataMember(Name = "contentGMapIframe")]
		public string contentGMapIframe{
			get { return string.IsNullOrEmpty(this._contentGMapIframe) ? "" : this._contentGMapIframe; }
			set { this._contentGMapIframe = value; }
		}

		/// <summary>
		/// Value fields such as this one have no fallback; a missing key leaves the default 0.
		/// </summary>
		private int _priorityNo;
		[DataMember(Name = "priorityNo")]
		public int priorityNo{
			get { return this._priorityNo; }
			set { this._priorityNo = value; }
		}

		private string _contentImageURL;
		[DataMember(Name = "contentImageURL")]
		public string contentImageURL{
			get { return string.IsNullOrEmpty(this._contentImageURL) ? "" : this._contentImageURL; }
			set { this._contentImageURL = value; }
		}

		/// <summary>
		/// Flags read false when the response lacks them.
		/// </summary>
		private bool _isverified;
		[DataMember(Name = "IsVerified")]
		public bool IsVerified{
			get { return this._isverified; }
			set { this._isverified = value; }
		}

		private bool _isclient;
		[DataMember(Name = "IsClient")]
		public bool IsClient{
			get { return this._isclient; }
			set { this._isclient = value; }
		}

		private string _sideadImage;
		[DataMember(Name = "sideadImage")]
		public string sideadImage{
			get { return string.IsNullOrEmpty(this._sideadImage) ? "" : this._sideadImage; }
			set { this._sideadImage = value; }
		}

		private string _adImage;
		[DataMember(Name = "adImage")]
		public string adImage{
			get { return string.IsNullOrEmpty(this._adImage) ? "" : this._adImage; }
			set { this._adImage = value; }
		}

		private string _AdvtImage_Link;
		[DataMember(Name = "AdvtImage_Link")]
		public string AdvtImage_Link{
			get { return string.IsNullOrEmpty(this._AdvtImage_Link) ? "" : this._AdvtImage_Link; }
			set { this._AdvtImage_Link = value; }
		}

		private string _contentWebsite;
		[DataMember(Name = "contentWebsite")]
		public string contentWebsite{
			get { return string.IsNullOrEmpty(this._contentWebsite) ? "" : this._contentWebsite; }
			set { this._contentWebsite = value; }
		}

		private string _groupId;
		[DataMember(Name = "groupId")]
		public string groupId{
			get { return string.IsNullOrEmpty(this._groupId) ? "" : this._groupId; }
			set { this._groupId = value; }
		}

		private bool _ismobclient;
		[DataMember(Name = "IsMobClient")]
		public bool IsMobClient{
			get { return this._ismobclient; }
			set { this._ismobclient = value; }
		}

		private int _Mob_PriorityNo;
		[DataMember(Name = "Mob_PriorityNo")]
		public int Mob_PriorityNo{
			get { return this._Mob_PriorityNo; }
			set { this._Mob_PriorityNo = value; }
		}

		/// <summary>
		/// Coordinates read 0.0 when absent; FurnitureList passes locLat and locLong to
		/// calculateDistance for each row.
		/// </summary>
		private double _loclat;
		[DataMember(Name = "locLat")]
		public double locLat{
			get { return this._loclat; }
			set { this._loclat = value; }
		}

		private double _loclong;
		[DataMember(Name = "locLong")]
		public double locLong{
			get { return this._loclong; }
			set { this._loclong = value; }
		}

		private string _appContentLogoImageURL;
		[DataMember(Name = "appContentLogoImageURL")]
		public string appContentLogoImageURL{
			// List-row icon fallback. FurnitureList prefixes this value with the file server
			// address, so the fallback path is joined to that address too.
			get { return string.IsNullOrEmpty(this._appContentLogoImageURL) ? "/images/applisticon.png" : this._appContentLogoImageURL; }
			set { this._appContentLogoImageURL = value; }
		}
	}

	/// <summary>
	/// Twin of T_MAS_FURNITURESS without serialization attributes. getList builds one per response
	/// row, and FurnitureList's static cache keeps them across pages. The getters repeat the same
	/// fallbacks, so a copied value reads the same here as in the source record.
	/// </summary>
	public class T_MAS_FURNITURES
	{
		/// <summary>
		/// Copied as is from the response, so it may be null; it becomes the list row id and the
		/// "contentID" intent extra.
		/// </summary>
		public string id { get; set; }

		private string _contentType;
		public string contentType{
			// Copying through the source getter already turns null into "", so this fallback only
			// matters for records filled another way.
			get { return string.IsNullOrEmpty(this._contentType) ? "" : this._contentType; }
			set { this._contentType = value; }
		}

		public int contentId { get; set; }

		private string _contentName;
		public string contentName{
			get { return string.IsNullOrEmpty(this._contentName) ? "" : this._contentName; }
			set { this._contentName = value; }
		}

		private string _contentLogoImageURL;
		public string contentLogoImageURL{
			// The source getter has already swapped an empty value for the detail icon path, so a
			// copied record stores that path in its backing field.
			get { return string.IsNullOrEmpty(this._contentLogoImageURL) ? "/images/appdetailviewicon.png" : this._contentLogoImageURL; }
			set { this._contentLogoImageURL = value; }
		}

		private string _contentDescription;
		public string contentDescription{
			get { return string.IsNullOrEmpty(this._contentDescription) ? "" : this._contentDescription; }
			set { this._contentDescription = value; }
		}

		private string _contentHours;
		public string contentHours{
			get { return string.IsNullOrEmpty(this._contentHours) ? "" : this._contentHours; }
			set { this._contentHours = value; }
		}

		private string _contentDeals;
		public string contentDeals{
			get { return string.IsNullOrEmpty(this._contentDeals) ? "" : this._contentDeals; }
			set { this._contentDeals = value; }
		}

		private string _contentFacts;
		public string contentFacts{
			get { return string.IsNullOrEmpty(this._contentFacts) ? "" : this._contentFacts; }
			set { this._contentFacts = value; }
		}

		private string _contentEmail;
		public string contentEmail{
			get { return string.IsNullOrEmpty(this._contentEmail) ? "" : this._contentEmail; }
			set { this._contentEmail = value; }
		}

		private string _contentAltEmail;
		public string contentAltEmail{
			get { return string.IsNullOrEmpty(this._contentAltEmail) ? "" : this._contentAltEmail; }
			set { this._contentAltEmail = value; }
		}

		private string _contentTelno;
		public string contentTelNo{
			get { return string.IsNullOrEmpty(this._contentTelno) ? "" : this._contentTelno; }
			set { this._contentTelno = value; }
		}

		private string _contentTelno2;
		public string contentTelNo2{
			get { return string.IsNullOrEmpty(this._contentTelno2) ? "" : this._contentTelno2; }
			set { this._contentTelno2 = value; }
		}

		private string _contentFaxno;
		public string contentFaxNo{
			get { return string.IsNullOrEmpty(this._contentFaxno) ? "" : this._contentFaxno; }
			set { this._contentFaxno = value; }
		}

		private string _contentLocation;
		public string contentLocation{
			// Same null-only check as the source class; the output equals that of the
			// IsNullOrEmpty getters.
			get { return this._contentLocation == null ? "" : this._contentLocation; }
			set { this._contentLocation = value; }
		}

		private string _contentarea;
		/// <summary>
		/// displayList shows this value in the row's second text slot.
		/// </summary>
		public string contentArea{
			get { return string.IsNullOrEmpty(this._contentarea) ? "" : this._contentarea; }
			set { this._contentarea = value; }
		}

		private string _contentGMapIframe;
		public string contentGMapIframe{
			get { return string.IsNullOrEmpty(this._contentGMapIframe) ? "" : this._contentGMapIframe; }
			set { this._contentGMapIframe = value; }
		}

		private int _priorityNo;
		public int priorityNo{
			get { return this._priorityNo; }
			set { this._priorityNo = value; }
		}

		private string _contentImageURL;
		public string contentImageURL{
			get { return string.IsNullOrEmpty(this._contentImageURL) ? "" : this._contentImageURL; }
			set { this._contentImageURL = value; }
		}

		private bool _isverified;
		public bool IsVerified{
			get { return this._isverified; }
			set { this._isverified = value; }
		}

		private bool _isclient;
		public bool IsClient{
			get { return this._isclient; }
			set { this._isclient = value; }
		}

		private string _sideadImage;
		public string sideadImage{
			get { return string.IsNullOrEmpty(this._sideadImage) ? "" : this._sideadImage; }
			set { this._sideadImage = value; }
		}

		private string _adImage;
		public string adImage{
			get { return string.IsNullOrEmpty(this._adImage) ? "" : this._adImage; }
			set { this._adImage = value; }
		}

		private string _AdvtImage_Link;
		public string AdvtImage_Link{
			get { return string.IsNullOrEmpty(this._AdvtImage_Link) ? "" : this._AdvtImage_Link; }
			set { this._AdvtImage_Link = value; }
		}

		private string _contentWebsite;
		public string contentWebsite{
			get { return string.IsNullOrEmpty(this._contentWebsite) ? "" : this._contentWebsite; }
			set { this._contentWebsite = value; }
		}

		private string _groupId;
		public string groupId{
			get { return string.IsNullOrEmpty(this._groupId) ? "" : this._groupId; }
			set { this._groupId = value; }
		}

		private bool _ismobclient;
		public bool IsMobClient{
			get { return this._ismobclient; }
			set { this._ismobclient = value; }
		}

		/// <summary>
		/// Plain int with no fallback, defaulting to 0 like priorityNo.
		/// </summary>
		private int _Mob_PriorityNo;
		public int Mob_PriorityNo{
			get { return this._Mob_PriorityNo; }
			set { this._Mob_PriorityNo = value; }
		}

		/// <summary>
		/// Copied from the response without change; 0.0 means the source had no value.
		/// </summary>
		private double _loclat;
		public double locLat{
			get { return this._loclat; }
			set { this._loclat = value; }
		}

		private double _loclong;
		public double locLong{
			get { return this._loclong; }
			set { this._loclong = value; }
		}

		private string _appContentLogoImageURL;
		public string appContentLogoImageURL{
			// The fallback path appended to the server address in displayList when the record has
			// no list icon of its own.
			get { return string.IsNullOrEmpty(this._appContentLogoImageURL) ? "/images/applisticon.png" : this._appContentLogoImageURL; }
			set { this._appContentLogoImageURL = value; }
		}
	}
	#endregion

}
