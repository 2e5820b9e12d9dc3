/*
 * Defines two parallel shapes for hair and beauty listing records. T_MAS_HAIR_BEAUTYS is a data
 * contract with DataMember attributes; T_MAS_HAIR_BEAUTY is a plain class with the same properties
 * and no serialization attributes. In both, each text getter returns "" when its backing field is
 * null or empty. The exceptions are contentImageURL and AppContentImageURL, which fall back to
 * paths under /images. In the contract class the attributes sit on the public properties, so
 * serialization reads through those getters and writes the fallback values where nulls were
 * stored. The two classes share no state or code, but each DataMember name equals its property
 * name, so both shapes produce the same JSON keys.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using Microsoft.WindowsAzure.MobileServices;
using System.Runtime.Serialization;

namespace mitaVo
{
	/// <summary>
	/// Under DataContract only the DataMember-tagged properties are serialized, each under the Name
	/// given in its attribute. Untagged members, including the private backing fields, are left
	/// out. A field added without a DataMember attribute is silently dropped from the payload.
	/// </summary>
	[DataContract(Name = "hairnbeautyapi")]
	public class T_MAS_HAIR_BEAUTYS
	{
			/// <summary>
			/// id and contentID are plain auto-properties with no fallback, so they remain null
			/// until assigned. Serializing them in that state sends null rather than "".
			/// </summary>
			[DataMember(Name="id")]
			public string id{ get; set; }
			[DataMember(Name="contentID")]
			public string contentID{ get; set; }
			/// <summary>
			/// This backing field carries no attribute. The serializer reaches it only through the
			/// tagged property, using the getter on write and the setter on read.
			/// </summary>
			string _contentType;
			[DataMember(Name="contentType")]
			public string contentType{
				get{ 
					// A stored null and a stored "" both come back as "". Serializing an instance
					// whose contentType was never set therefore writes an empty string, not null.
					if(string.IsNullOrEmpty(_contentType))
						return "";
					else
						return _contentType;
				}
				// Deserialization goes through this setter, so an incoming null is stored as null
				// and only masked when the property is read.
				set{ _contentType = value; }
			}
			string _contentName;
			[DataMember(Name="contentName")]
			public string contentName{
				get{ 
					if(string.IsNullOrEmpty(_contentName))
						return "";
					else
						return _contentName;
				}
				set{ _contentName = value; }
			}
			string _contentDescription;
			[DataMember(Name="contentDescription")]
			public string contentDescription{
				get{ 
					if(string.IsNullOrEmpty(_contentDescription))
						return "";
					else
						return _contentDescription;
				}
				set{ _contentDescription = value; }
			}
			string _contentImageURL;
			[DataMember(Name="contentImageURL")]
			public string contentImageURL{
				get{ 
					// When the field is null or empty, both the getter and the serialized value
					// become "/images/appdetailviewicon.png". Example: a record loaded without
					// contentImageURL stores null, reads as that path, and sends the path back to
					// the service if the record is saved.
					if(string.IsNullOrEmpty(_contentImageURL))
						return "/images/appdetailviewicon.png";
					else
						return _contentImageURL;
				}
				set{ _contentImageURL = value; }
			}
			string _contentLogoImageURL;
			[DataMember(Name="contentLogoImageURL")]
			public string contentLogoImageURL{
				get{ 
					// Unlike contentImageURL, the logo image has no path fallback; a missing logo
					// reads and serializes as "".
					if(string.IsNullOrEmpty(_contentLogoImageURL))
						return "";
					else
						return _contentLogoImageURL;
				}
				set{ _contentLogoImageURL = value; }
			}
			string _contentHours;
			[DataMember(Name="contentHours")]
			public string contentHours{
				get{ 
					if(string.IsNullOrEmpty(_contentHours))
						return "";
					else
						return _contentHours;
				}
				set{ _contentHours = value; }
			}
			string _contentDeals;
			[DataMember(Name="contentDeals")]
			public string contentDeals{
				get{ 
					if(string.IsNullOrEmpty(_contentDeals))
						return "";
					else
						return _contentDeals;
				}
				set{ _contentDeals = value; }
			}
			string _contentEmail;
			[DataMember(Name="contentEmail")]
			public string contentEmail{
				get{ 
					if(string.IsNullOrEmpty(_contentEmail))
						return "";
					else
						return _contentEmail;
				}
				set{ _contentEmail = value; }
			}
			string _contentAltEmail;
			[DataMember(Name="contentAltEmail")]
			public string contentAltEmail{
				get{ 
					if(string.IsNullOrEmpty(_contentAltEmail))
						return "";
					else
						return _contentAltEmail;
				}
				set{ _contentAltEmail = value; }
			}
			string _contentTelno;
			[DataMember(Name="contentTelno")]
			public string contentTelno{
				get{ 
					if(string.IsNullOrEmpty(_contentTelno))
						return "";
					else
						return _contentTelno;
				}
				set{ _contentTelno = value; }
			}
			string _contentTelno2;
			[DataMember(Name="contentTelno2")]
			public string contentTelno2{
				get{ 
					if(string.IsNullOrEmpty(_contentTelno2))
						return "";
					else
						return _contentTelno2;
				}
				set{ _contentTelno2 = value; }
			}
			string _contentFaxno;
			[DataMember(Name="contentFaxno")]
			public string contentFaxno{
				get{ 
					if(string.IsNullOrEmpty(_contentFaxno))
						return "";
					else
						return _contentFaxno;
				}
				set{ _contentFaxno = value; }
			}
			string _contentLocation;
			[DataMember(Name="contentLocation")]
			public string contentLocation{
				get{ 
					if(string.IsNullOrEmpty(_contentLocation))
						return "";
					else
						return _contentLocation;
				}
				set{ _contentLocation = value; }
			}
			string _contentarea;
			[DataMember(Name="contentarea")]
			public string contentarea{
				get{ 
					if(string.IsNullOrEmpty(_contentarea))
						return "";
					else
						return _contentarea;
				}
				set{ _contentarea = value; }
			}
			string _contentGMapIframe;
			[DataMember(Name="contentGMapIframe")]
			public string contentGMapIframe{
				get{ 
					if(string.IsNullOrEmpty(_contentGMapIframe))
						return "";
					else
						return _contentGMapIframe;
				}
				set{ _contentGMapIframe = value; }
			}
			string _contentWebsite;
			[DataMember(Name="contentWebsite")]
			public string contentWebsite{
				get{ 
					if(string.IsNullOrEmpty(_contentWebsite))
						return "";
					else
						return _contentWebsite;
				}
				set{ _contentWebsite = value; }
			}
			string _bannerImage;
			[DataMember(Name="bannerImage")]
			public string bannerImage{
				get{ 
					if(string.IsNullOrEmpty(_bannerImage))
						return "";
					else
						return _bannerImage;
				}
				set{ _bannerImage = value; }
			}
			string _sideImage;
			[DataMember(Name="sideImage")]
			public string sideImage{
				get{ 
					if(string.IsNullOrEmpty(_sideImage))
						return "";
					else
						return _sideImage;
				}
				set{ _sideImage = value; }
			}
			string _bannerLinkURL;
			[DataMember(Name="bannerLinkURL")]
			public string bannerLinkURL{
				get{ 
					if(string.IsNullOrEmpty(_bannerLinkURL))
						return "";
					else
						return _bannerLinkURL;
				}
				set{ _bannerLinkURL = value; }
			}
			string _AppContentImageURL;
			[DataMember(Name="AppContentImageURL")]
			public string AppContentImageURL{
				get{ 
					// This is the second image fallback in the contract. A null or empty
					// AppContentImageURL reads and serializes as "/images/applisticon.png", while
					// appcontentlogoimageurl just below falls back only to "".
					if(string.IsNullOrEmpty(_AppContentImageURL))
						return "/images/applisticon.png";
					else
						return _AppContentImageURL;
				}
				set{ _AppContentImageURL = value; }
			}
			string _appcontentHours;
			[DataMember(Name="appcontentHours")]
			public string appcontentHours{
				get{ 
					if(string.IsNullOrEmpty(_appcontentHours))
						return "";
					else
						return _appcontentHours;
				}
				set{ _appcontentHours = value; }
			}
			string _appcontentlogoimageurl;
			[DataMember(Name="appcontentlogoimageurl")]
			public string appcontentlogoimageurl{
				get{ 
					if(string.IsNullOrEmpty(_appcontentlogoimageurl))
						return "";
					else
						return _appcontentlogoimageurl;
				}
				set{ _appcontentlogoimageurl = value; }
			}
			string _Type;
			/// <summary>
			/// Type is an ordinary string property with its own contract key, separate from
			/// contentType above. Each holds its own value and falls back to "" independently.
			/// </summary>
			[DataMember(Name="Type")]
			public string Type{
				get{ 
					if(string.IsNullOrEmpty(_Type))
						return "";
					else
						return _Type;
				}
				set{ _Type = value; }
			}
			/// <summary>
			/// The integer fields below start at 0 when no data sets them. Mob_PriorityNo and
			/// priority_no are separate values serialized under separate keys; neither is derived
			/// from the other.
			/// </summary>
			int _Mob_PriorityNo;
			[DataMember(Name="Mob_PriorityNo")]
			public int Mob_PriorityNo{
				get{ 
					if(_Mob_PriorityNo==null)
						return 0;
					else
						return _Mob_PriorityNo;
				}
				set{ _Mob_PriorityNo = value; }
			}
			int _priority_no;
			[DataMember(Name="priority_no")]
			public int priority_no{
				get{ 
					if(_priority_no==null)
						return 0;
					else
						return _priority_no;
				}
				set{ _priority_no = value; }
			}
			/// <summary>
			/// isMale, isFemale and isKids are independent booleans. No code here keeps them
			/// mutually exclusive, so any combination can be stored and sent, including all true or
			/// all false.
			/// </summary>
			bool _isMale;
			[DataMember(Name="isMale")]
			public bool isMale{
				get{ 
					if(_isMale==null)
						return false;
					else
						return _isMale;
				}
				set{ _isMale = value; }
			}
			bool _isFemale;
			[DataMember(Name="isFemale")]
			public bool isFemale{
				get{ 
					if(_isFemale==null)
						return false;
					else
						return _isFemale;
				}
				set{ _isFemale = value; }
			}
			bool _isKids;
			[DataMember(Name="isKids")]
			public bool isKids{
				get{ 
					if(_isKids==null)
						return false;
					else
						return _isKids;
				}
				set{ _isKids = value; }
			}
			/// <summary>
			/// The verification and client flags default to false on records that do not carry
			/// them.
			/// </summary>
			bool _IsVerified;
			[DataMember(Name="IsVerified")]
			public bool IsVerified{
				get{ 
					if(_IsVerified==null)
						return false;
					else
						return _IsVerified;
				}
				set{ _IsVerified = value; }
			}
			bool _IsClient;
			[DataMember(Name="IsClient")]
			public bool IsClient{
				get{ 
					if(_IsClient==null)
						return false;
					else
						return _IsClient;
				}
				set{ _IsClient = value; }
			}
			bool _isMobClient;
			/// <summary>
			/// The key here is isMobClient, starting in lower case, whereas the general table
			/// contract uses IsMobClient. JSON for the two record types does not share a name for
			/// this flag.
			/// </summary>
			[DataMember(Name="isMobClient")]
			public bool isMobClient{
				get{ 
					if(_isMobClient==null)
						return false;
					else
						return _isMobClient;
				}
				set{ _isMobClient = value; }
			}
			/// <summary>
			/// The coordinate fields default to 0.0. An unset latitude and longitude serialize as
			/// 0.0, 0.0, the same as a genuine point at those values.
			/// </summary>
			double _loclat;
			[DataMember(Name="loclat")]
			public double loclat{
				get{ 
					if(_loclat==null)
						return 0.0;
					else
						return _loclat ;
				}
				set{ _loclat = value; }
			}
			double _loclong;
			[DataMember(Name="loclong")]
			public double loclong{
				get{ 
					if(_loclong==null)
						return 0.0;
					else
						return _loclong;
				}
				set{ _loclong = value; }
			}
	}
	/// <summary>
	/// Has the same members and fallbacks as T_MAS_HAIR_BEAUTYS but no DataContract or DataMember
	/// attributes. Json.NET's default handling therefore includes every public property under its
	/// own name, which gives the same keys as the contract. Neither class converts to the other, so
	/// a change to one class's fallbacks does not carry over to the other.
	/// </summary>
	public class T_MAS_HAIR_BEAUTY
	{
		/// <summary>
		/// As in the contract class, id and contentID have no fallback and stay null until set.
		/// </summary>
		public string id{ get; set; }
		public string contentID{ get; set; }
		string _contentType;
		public string contentType{
			get{ 
				// Null and "" both read as "". A value that has been set to "" and one that was
				// never set are indistinguishable through this property.
				if(string.IsNullOrEmpty(_contentType))
					return "";
				else
					return _contentType;
			}
			set{ _contentType = value; }
		}
		string _contentName;
		public string contentName{
			get{ 
				if(string.IsNullOrEmpty(_contentName))
					return "";
				else
					return _contentName;
			}
			set{ _contentName = value; }
		}
		string _contentDescription;
		public string contentDescription{
			get{ 
				if(string.IsNullOrEmpty(_contentDescription))
					return "";
				else
					return _contentDescription;
			}
			set{ _contentDescription = value; }
		}
		string _contentImageURL;
		public string contentImageURL{
			get{ 
				// Returns the same detail image path as the contract class when the field is null
				// or empty. The path is repeated, not shared, so both copies must be kept in step
				// when editing.
				if(string.IsNullOrEmpty(_contentImageURL))
					return "/images/appdetailviewicon.png";
				else
					return _contentImageURL;
			}
			set{ _contentImageURL = value; }
		}
		string _contentLogoImageURL;
		public string contentLogoImageURL{
			get{ 
				if(string.IsNullOrEmpty(_contentLogoImageURL))
					return "";
				else
					return _contentLogoImageURL;
			}
			set{ _contentLogoImageURL = value; }
		}
		string _contentHours;
		public string contentHours{
			get{ 
				if(string.IsNullOrEmpty(_contentHours))
					return "";
				else
					return _contentHours;
			}
			set{ _contentHours = value; }
		}
		string _contentDeals;
		public string contentDeals{
			get{ 
				if(string.IsNullOrEmpty(_contentDeals))
					return "";
				else
					return _contentDeals;
			}
			set{ _contentDeals = value; }
		}
		string _contentEmail;
		public string contentEmail{
			get{ 
				if(string.IsNullOrEmpty(_contentEmail))
					return "";
				else
					return _contentEmail;
			}
			set{ _contentEmail = value; }
		}
		string _contentAltEmail;
		public string contentAltEmail{
			get{ 
				if(string.IsNullOrEmpty(_contentAltEmail))
					return "";
				else
					return _contentAltEmail;
			}
			set{ _contentAltEmail = value; }
		}
		string _contentTelno;
		public string contentTelno{
			get{ 
				if(string.IsNullOrEmpty(_contentTelno))
					return "";
				else
					return _contentTelno;
			}
			set{ _contentTelno = value; }
		}
		string _contentTelno2;
		public string contentTelno2{
			get{ 
				if(string.IsNullOrEmpty(_contentTelno2))
					return "";
				else
					return _contentTelno2;
			}
			set{ _contentTelno2 = value; }
		}
		string _contentFaxno;
		public string contentFaxno{
			get{ 
				if(string.IsNullOrEmpty(_contentFaxno))
					return "";
				else
					return _contentFaxno;
			}
			set{ _contentFaxno = value; }
		}
		string _contentLocation;
		public string contentLocation{
			get{ 
				if(string.IsNullOrEmpty(_contentLocation))
					return "";
				else
					return _contentLocation;
			}
			set{ _contentLocation = value; }
		}
		string _contentarea;
		public string contentarea{
			get{ 
				if(string.IsNullOrEmpty(_contentarea))
					return "";
				else
					return _contentarea;
			}
			set{ _contentarea = value; }
		}
		string _contentGMapIframe;
		public string contentGMapIframe{
			get{ 
				if(string.IsNullOrEmpty(_contentGMapIframe))
					return "";
				else
					return _contentGMapIframe;
			}
			set{ _contentGMapIframe = value; }
		}
		string _contentWebsite;
		public string contentWebsite{
			get{ 
				if(string.IsNullOrEmpty(_contentWebsite))
					return "";
				else
					return _contentWebsite;
			}
			set{ _contentWebsite = value; }
		}
		string _bannerImage;
		public string bannerImage{
			get{ 
				if(string.IsNullOrEmpty(_bannerImage))
					return "";
				else
					return _bannerImage;
			}
			set{ _bannerImage = value; }
		}
		string _sideImage;
		public string sideImage{
			get{ 
				if(string.IsNullOrEmpty(_sideImage))
					return "";
				else
					return _sideImage;
			}
			set{ _sideImage = value; }
		}
		string _bannerLinkURL;
		public string bannerLinkURL{
			get{ 
				if(string.IsNullOrEmpty(_bannerLinkURL))
					return "";
				else
					return _bannerLinkURL;
			}
			set{ _bannerLinkURL = value; }
		}
		string _AppContentImageURL;
		public string AppContentImageURL{
			get{ 
				// Falls back to "/images/applisticon.png" exactly as the contract version does;
				// this path is also duplicated between the two classes.
				if(string.IsNullOrEmpty(_AppContentImageURL))
					return "/images/applisticon.png";
				else
					return _AppContentImageURL;
			}
			set{ _AppContentImageURL = value; }
		}
		string _appcontentHours;
		public string appcontentHours{
			get{ 
				if(string.IsNullOrEmpty(_appcontentHours))
					return "";
				else
					return _appcontentHours;
			}
			set{ _appcontentHours = value; }
		}
		string _appcontentlogoimageurl;
		public string appcontentlogoimageurl{
			get{ 
				if(string.IsNullOrEmpty(_appcontentlogoimageurl))
					return "";
				else
					return _appcontentlogoimageurl;
			}
			set{ _appcontentlogoimageurl = value; }
		}
		string _Type;
		public string Type{
			get{ 
				if(string.IsNullOrEmpty(_Type))
					return "";
				else
					return _Type;
			}
			set{ _Type = value; }
		}
		/// <summary>
		/// Both priority integers read 0 until assigned, matching the contract class.
		/// </summary>
		int _Mob_PriorityNo;
		public int Mob_PriorityNo{
			get{ 
				if(_Mob_PriorityNo==null)
					return 0;
				else
					return _Mob_PriorityNo;
			}
			set{ _Mob_PriorityNo = value; }
		}
		int _priority_no;
		public int priority_no{
			get{ 
				if(_priority_no==null)
					return 0;
				else
					return _priority_no;
			}
			set{ _priority_no = value; }
		}
		/// <summary>
		/// The gender and age flags are independent here too; nothing enforces a single choice
		/// among them.
		/// </summary>
		bool _isMale;
		public bool isMale{
			get{ 
				if(_isMale==null)
					return false;
				else
					return _isMale;
			}
			set{ _isMale = value; }
		}
		bool _isFemale;
		public bool isFemale{
			get{ 
				if(_isFemale==null)
					return false;
				else
					return _isFemale;
			}
			set{ _isFemale = value; }
		}
		bool _isKids;
		public bool isKids{
			get{ 
				if(_isKids==null)
					return false;
				else
					return _isKids;
			}
			set{ _isKids = value; }
		}
		bool _IsVerified;
		public bool IsVerified{
			get{ 
				if(_IsVerified==null)
					return false;
				else
					return _IsVerified;
			}
			set{ _IsVerified = value; }
		}
		bool _IsClient;
		public bool IsClient{
			get{ 
				if(_IsClient==null)
					return false;
				else
					return _IsClient;
			}
			set{ _IsClient = value; }
		}
		bool _isMobClient;
		public bool isMobClient{
			get{ 
				if(_isMobClient==null)
					return false;
				else
					return _isMobClient;
			}
			set{ _isMobClient = value; }
		}
		/// <summary>
		/// Latitude and longitude default to 0.0, the same as in the contract class.
		/// </summary>
		double _loclat;
		public double loclat{
			get{ 
				if(_loclat==null)
					return 0.0;
				else
					return _loclat ;
			}
			set{ _loclat = value; }
		}
		double _loclong;
		public double loclong{
			get{ 
				if(_loclong==null)
					return 0.0;
				else
					return _loclong;
			}
			set{ _loclong = value; }
		}

	}
}
