/*
 * Describes one listing entry as returned by the mobile service's list APIs, with field names
 * fixed by the DataMember attributes so deserialization maps the service's keys onto the
 * properties. Most string getters replace null or empty with "" and the two logo getters with a
 * relative default image path, so readers never receive null. Because the defaults come from the
 * getters, copying one entry into another through its properties stores "" or the default path in
 * place of the missing value. Numeric and boolean members have no such handling and keep their
 * language defaults (0, 0.0, false) when a key is absent.
 */
using System.Runtime.Serialization;
using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
	/// <summary>
	/// The contract name and each DataMember name decide how the service's keys are matched to
	/// these members, so renaming a C# property is safe but changing a Name string stops that value
	/// from being filled.
	/// </summary>
	[DataContract(Name="homeappapi")]
	public class home_appliances
	{
		#region Properties

		/// <summary>
		/// Backing fields are left null until a setter runs, and the getters below turn that null
		/// into a display value.
		/// </summary>
		private string _content;
		
		private string _contentType;

		private string _contentProduct;
		
		private string _contentId;

		private string _contentName;

		private string _contentLogoImageURL;

		private string _contentDescription;

		private string _contentHours;

		private string _contentDeals;

		private string _contentFacts;

		private string _contentEmail;
		
		private string _contentAltEmail;

		private string _contentTelno;

		private string _contentTelno2;

		private string _contentFaxno;

		private string _contentLocation;

		private string _contentarea;

		private string _contentGMapIframe;

		private int _priorityNo;

		private string _contentwebsite;

		private string _contentImageURL;

		private bool _isverified;

		private bool _isclient;

		private bool _ismobclient;


		private string _appContentLogoImageURL;

		private string _adimage;

		private string _Advetimage_link;

		private double _loclat;

		private double _loclong;
		private int _mobpriorityno;
		

		#endregion

		
		/// <summary>
		/// ID has no backing field or default, so unlike the content strings it can be null.
		/// </summary>
		[DataMember(Name="id")]
		public string ID { get; set; }


		[DataMember(Name="content")]
		public string content
		{
			get
			{
				// null and "" both return "", so callers can concatenate or compare without a null
				// check.
				if(string.IsNullOrEmpty(_content))
				{
					return "";
				}
				else
				{
					return _content;
				}
			}
			set
			{
				_content = value;
			}
		}
		
		[DataMember(Name="contentType")]
		public string contentType
		{
			get
			{
				if(string.IsNullOrEmpty(_contentType))
				{
					return "";
				}
				else
				{
					return _contentType;
				}
			}
			set
			{
				_contentType = value;
			}
		}
		
		[DataMember(Name="contentProduct")]
		public string contentProduct
		{
			get
			{
				if(string.IsNullOrEmpty(_contentProduct))
				{
					return "";
				}
				else
				{
					return _contentProduct;
				}
			}
			set
			{
				_contentProduct = value;
			}
		}
		
		
		[DataMember(Name="contentId")]
		public string contentId
		{
			get
			{
				if(string.IsNullOrEmpty(_contentId))
				{
					return "";
				}
				else
				{
					return _contentId;
				}
			}
			set
			{
				_contentId = value;
			}
		}
		
		[DataMember(Name="contentName")]
		public string contentName
		{
			get
			{
				if(string.IsNullOrEmpty(_contentName))
				{
					return "";
				}
				else
				{
					return _contentName;
				}
			}
			set
			{
				_contentName = value;
			}
		}
		
		
		[DataMember(Name="contentLogoImageURL")]
		public string contentLogoImageURL
		{
			get
			{
				if(string.IsNullOrEmpty(_contentLogoImageURL))
				{
					// An empty detail logo falls back to this relative path; file 2 prefixes such
					// paths with a server URL, so the default has to stay relative.
					return "/images/appdetailviewicon.png";
				}
				else
				{
					return _contentLogoImageURL;
				}
			}
			set
			{
				_contentLogoImageURL = value;
			}
		}
		
		[DataMember(Name="contentDescription")]
		public string contentDescription
		{
			get
			{
				if(string.IsNullOrEmpty(_contentDescription))
				{
					return "";
				}
				else
				{
					return _contentDescription;
				}
			}
			set
			{
				_contentDescription = value;
			}
		}
		
		[DataMember(Name="contentHours")]
		public string contentHours
		{
			get
			{
				if(string.IsNullOrEmpty(_contentHours))
				{
					return "";
				}
				else
				{
					return _contentHours;
				}
			}
			set
			{
				_contentHours = value;
			}
		}
		
		[DataMember(Name="contentDeals")]
		public string contentDeals
		{
			get
			{
				if(string.IsNullOrEmpty(_contentDeals))
				{
					return "";
				}
				else
				{
					return _contentDeals;
				}
			}
			set
			{
				_contentDeals = value;
			}
		}
		
		[DataMember(Name="contentFacts")]
		public string contentFacts
		{
			get
			{
				if(string.IsNullOrEmpty(_contentFacts))
				{
					return "";
				}
				else
				{
					return _contentFacts;
				}
			}
			set
			{
				_contentFacts = value;
			}
		}
		
		[DataMember(Name="contentEmail")]
		public string contentEmail
		{
			get
			{
				if(string.IsNullOrEmpty(_contentEmail))
				{
					return "";
				}
				else
				{
					return _contentEmail;
				}
			}
			set
			{
				_contentEmail = value;
			}
		}
		
		[DataMember(Name="contentAltEmail")]
		public string contentAltEmail
		{
			get
			{
				if(string.IsNullOrEmpty(_contentAltEmail))
				{
					return "";
				}
				else
				{
					return _contentAltEmail;
				}
			}
			set
			{
				_contentAltEmail = value;
			}
		}
		
		[DataMember(Name="contentTelNo")]
		public string contentTelNo
		{
			get
			{
				if(string.IsNullOrEmpty(_contentTelno))
				{
					return "";
				}
				else
				{
					return _contentTelno;
				}
			}
			set
			{
				_contentTelno = value;
			}
		}

		[DataMember(Name="contentTelNo2")]
		public string contentTelNo2
		{
			get
			{
				if(string.IsNullOrEmpty(_contentTelno2))
				{
					return "";
				}
				else
				{
					return _contentTelno2;
				}
			}
			set
			{
				_contentTelno2 = value;
			}
		}
		
		
		[DataMember(Name="contentFaxNo")]
		public string contentFaxNo
		{
			get
			{
				if(string.IsNullOrEmpty(_contentFaxno))
				{
					return "";
				}
				else
				{
					return _contentFaxno;
				}
			}
			set
			{
				_contentFaxno = value;
			}
		}

		[DataMember(Name="contentLocation")]
		public string contentLocation
		{
			get
			{
				// Only null is tested here, but an empty value is returned as itself, so the
				// result still matches the other getters.
				if(_contentLocation == null)
				{
					return "";
				}
				else
				{
					return _contentLocation;
				}
			}
			set
			{
				_contentLocation = value;
			}
		}
		
		[DataMember(Name="contentArea")]
		public string contentArea
		{
			get
			{
				if(string.IsNullOrEmpty(_contentarea))
				{
					return "";
				}
				else
				{
					return _contentarea;
				}
			}
			set
			{
				_contentarea = value;
			}
		}

		[DataMember(Name="contentGMapIframe")]
		public string contentGMapIframe
		{
			get
			{
				if(string.IsNullOrEmpty(_contentGMapIframe))
				{
					return "";
				}
				else
				{
					return _contentGMapIframe;
				}
			}
			set
			{
				_contentGMapIframe = value;
			}
		}
		
		
		/// <summary>
		/// Without a value from the service this stays 0, which can't be told apart from an
		/// explicit priority of 0.
		/// </summary>
		[DataMember(Name="priorityNo")]
		public int priorityNo
		{
			get
			{
				return _priorityNo;
			}
			set
			{
				_priorityNo = value;
			}
		}

		[DataMember(Name="contentwebsite")]
		public string contentwebsite
		{
			get
			{
				if(string.IsNullOrEmpty(_contentwebsite))
				{
					return "";
				}
				else
				{
					return _contentwebsite;
				}
			}
			set
			{
				_contentwebsite = value;
			}
		}

		[DataMember(Name="contentImageURL")]
		public string contentImageURL
		{
			get
			{
				if(string.IsNullOrEmpty(_contentImageURL))
				{
					return "";
				}
				else
				{
					return _contentImageURL;
				}
			}
			set
			{
				_contentImageURL = value;
			}
		}
		
		/// <summary>
		/// The three flags default to false when the service omits them.
		/// </summary>
		[DataMember(Name="IsVerified")]
		public bool IsVerified
		{
			get
			{
				return _isverified;
			}
			set
			{
				_isverified = value;
			}
		}
		
		[DataMember(Name="IsClient")]
		public bool IsClient
		{
			get
			{
				return _isclient;
			}
			set
			{
				_isclient = value;
			}
		}
		
		
		[DataMember(Name="IsMobClient")]
		public bool IsMobClient
		{
			get
			{
				return _ismobclient;
			}
			set
			{
				_ismobclient = value;
			}
		}



		/// <summary>
		/// This is the list-row icon; the default differs from the detail logo at 189, and the list
		/// screen appends whatever this returns to its file server URL.
		/// </summary>
		[DataMember(Name = "appContentLogoImageURL")]
		public string appContentLogoImageURL {
			get {
				if (string.IsNullOrEmpty (_appContentLogoImageURL)) {
					return "/images/applisticon.png";
				} else {
					return _appContentLogoImageURL;
				}
			}
			set {
				_appContentLogoImageURL = value;
			}
		}
	
		/// <summary>
		/// The ad image and its link use the same "" fallback, so an entry without an ad reads as
		/// empty strings, not null.
		/// </summary>
		[DataMember(Name="adimage")]
		public string adimage
		{
			get
			{
				if(string.IsNullOrEmpty(_adimage))
				{
					return "";
				}
				else
				{
					return _adimage;
				}
			}
			set
			{
				_adimage = value;
			}
		}
		[DataMember(Name="Advetimage_link")]
		public string Advetimage_link
		{
			get
			{
				if(string.IsNullOrEmpty(_Advetimage_link))
				{
					return "";
				}
				else
				{
					return _Advetimage_link;
				}
			}
			set
			{
				_Advetimage_link = value;
			}
		}
		
		
		
		/// <summary>
		/// Latitude and longitude stay 0.0 if missing, and the list screen still passes them to its
		/// distance calculation.
		/// </summary>
		[DataMember(Name="loclat")]
		public double loclat
		{
			get
			{
				return _loclat;
			}
			set
			{
				_loclat = value;
			}
		}

		
		[DataMember(Name="loclong")]
		public double loclong
		{
			get
			{
				return _loclong;
			}
			set
			{
				_loclong = value;
			}
		}

		/// <summary>
		/// This is a second ordering value, independent of priorityNo and equally defaulting to 0.
		/// </summary>
		[DataMember(Name="Mob_priorityNo")]
		public int Mob_priorityNo
		{
			get
			{
				return _mobpriorityno;
			}
			set
			{
				_mobpriorityno = value;
			}
		}


	}
}
