/*
 * Defines the record shape for a general listing table that is exchanged through the Azure Mobile
 * Services client. Each text property keeps a private backing field. Its getter substitutes a
 * fallback when that field is null or empty: "" for most fields, and an image path for
 * contentimage and apprestimageurl. The serialization attributes sit on the private fields, not on
 * the properties, so data-contract-aware serializers read and write the raw stored values and
 * never pass through the getter fallbacks. Integer, double and boolean members start at their type
 * defaults of 0, 0.0 and false.
 */
using System.Net.Http;
using Newtonsoft.Json;
using Microsoft.WindowsAzure.MobileServices;
using System.Runtime.Serialization;

namespace mitaVo
{
	/// <summary>
	/// The type is marked DataContract, so Json.NET and DataContractSerializer serialize only the
	/// members tagged DataMember. Here those are Id and the private backing fields, not the public
	/// wrapper properties.
	/// </summary>
	[DataContract(Name = "generaltableapi")]
		public class General_TableS
		{
			/// <summary>
			/// Id is the only auto-property and has no fallback, so it stays null until the service
			/// or the caller assigns it.
			/// </summary>
			[DataMember(Name="Id")]
			public string Id{ get; set; }
			/// <summary>
			/// The tag is on the private field, so deserialization writes straight into it and
			/// serialization sends whatever was stored, null included. Only code that reads
			/// My_Main_Category sees the "" substitute.
			/// </summary>
			[DataMember(Name="My_Main_Category")]
			private string _My_Main_Category;
			public string My_Main_Category{
				get{ 
					// IsNullOrEmpty treats null and "" the same way, so both read back as "". Any
					// other value, including whitespace, is returned unchanged.
					if(string.IsNullOrEmpty(_My_Main_Category))
						return "";
					else
						return _My_Main_Category;
				}
				set{ _My_Main_Category = value; }
			}
			[DataMember(Name="subcategory")]
			private string _subcategory;
			public string subcategory{
				get{ 
					if(string.IsNullOrEmpty(_subcategory))
						return "";
					else
						return _subcategory;
				}
				set{ _subcategory = value; }
			}
			[DataMember(Name="subSubCategory")]
			private string _subSubCategory;
			public string subSubCategory{
				get{ 
					if(string.IsNullOrEmpty(_subSubCategory))
						return "";
					else
						return _subSubCategory;
				}
				set{ _subSubCategory = value; }
			}
			[DataMember(Name="company_Name")]
			private string _company_Name;
			public string company_Name{
				get{ 
					if(string.IsNullOrEmpty(_company_Name))
						return "";
					else
						return _company_Name;
				}
				set{ _company_Name = value; }
			}

		/// <summary>
		/// Unlike the other text fields, an unset or empty value here falls back to a bundled image
		/// path instead of "".
		/// </summary>
		[DataMember(Name="contentimage")]
		private string _contentimage;
		public string contentimage{
			get{ 
				// Example: after contentimage = "", the getter returns
				// "/images/appdetailviewicon.png", while the serialized _contentimage still
				// carries the empty string.
				if(string.IsNullOrEmpty(_contentimage))
					return "/images/appdetailviewicon.png";
				else
					return _contentimage;
			}
			set{ _contentimage = value; }
		}

		[DataMember(Name="flag")]
		private string _flag;
		public string flag{
			get{ 
				if(string.IsNullOrEmpty(_flag))
					return "";
				else
					return _flag;
			}
			set{ _flag = value; }
		}
		[DataMember(Name="contentTelNo")]
		private string _contentTelNo;
		public string contentTelNo{
			get{ 
				if(string.IsNullOrEmpty(_contentTelNo))
					return "";
				else
					return _contentTelNo;
			}
			set{ _contentTelNo = value; }
		}
		[DataMember(Name="contentTelNo2")]
		private string _contentTelNo2;
		public string contentTelNo2{
			get{ 
				if(string.IsNullOrEmpty(_contentTelNo2))
					return "";
				else
					return _contentTelNo2;
			}
			set{ _contentTelNo2 = value; }
		}
		[DataMember(Name="contentFaxNo")]
		private string _contentFaxNo;
		public string contentFaxNo{
			get{ 
				if(string.IsNullOrEmpty(_contentFaxNo))
					return "";
				else
					return _contentFaxNo;
			}
			set{ _contentFaxNo = value; }
		}
		[DataMember(Name="contentArea")]
		private string _contentArea;
		public string contentArea{
			get{ 
				if(string.IsNullOrEmpty(_contentArea))
					return "";
				else
					return _contentArea;
			}
			set{ _contentArea = value; }
		}
		[DataMember(Name="contentLocation")]
		private string _contentLocation;
		public string contentLocation{
			get{ 
				if(string.IsNullOrEmpty(_contentLocation))
					return "";
				else
					return _contentLocation;
			}
			set{ _contentLocation = value; }
		}
		[DataMember(Name="contentEmail")]
		private string _contentEmail;
		public string contentEmail{
			get{ 
				if(string.IsNullOrEmpty(_contentEmail))
					return "";
				else
					return _contentEmail;
			}
			set{ _contentEmail = value; }
		}
		[DataMember(Name="contentWeb")]
		private string _contentWeb;
		public string contentWeb{
			get{ 
				if(string.IsNullOrEmpty(_contentWeb))
					return "";
				else
					return _contentWeb;
			}
			set{ _contentWeb = value; }
		}
		[DataMember(Name="contentDescription")]
		private string _contentDescription;
		public string contentDescription{
			get{ 
				if(string.IsNullOrEmpty(_contentDescription))
					return "";
				else
					return _contentDescription;
			}
			set{ _contentDescription = value; }
		}
		[DataMember(Name="contentHours")]
		private string _contentHours;
		public string contentHours{
			get{ 
				if(string.IsNullOrEmpty(_contentHours))
					return "";
				else
					return _contentHours;
			}
			set{ _contentHours = value; }
		}
		[DataMember(Name="contentDeals")]
		private string _contentDeals;
		public string contentDeals{
			get{ 
				if(string.IsNullOrEmpty(_contentDeals))
					return "";
				else
					return _contentDeals;
			}
			set{ _contentDeals = value; }
		}
		[DataMember(Name="contentGMapIframe")]
		private string _contentGMapIframe;
		public string contentGMapIframe{
			get{ 
				if(string.IsNullOrEmpty(_contentGMapIframe))
					return "";
				else
					return _contentGMapIframe;
			}
			set{ _contentGMapIframe = value; }
		}
		[DataMember(Name="priority1")]
		private string _priority1;
		public string priority1{
			get{ 
				if(string.IsNullOrEmpty(_priority1))
					return "";
				else
					return _priority1;
			}
			set{ _priority1 = value; }
		}
		[DataMember(Name="more_pdf")]
		private string _more_pdf;
		public string more_pdf{
			get{ 
				if(string.IsNullOrEmpty(_more_pdf))
					return "";
				else
					return _more_pdf;
			}
			set{ _more_pdf = value; }
		}
		[DataMember(Name="more_img")]
		private string _more_img;
		public string more_img{
			get{ 
				if(string.IsNullOrEmpty(_more_img))
					return "";
				else
					return _more_img;
			}
			set{ _more_img = value; }
		}
		/// <summary>
		/// These flags are value-type fields, so an instance that was never populated reads false.
		/// </summary>
		[DataMember(Name="IsVerified")]
		private bool _IsVerified;
		public bool IsVerified{
			get{ 
				if(_IsVerified==null)
					return false;
				else
					return _IsVerified;
			}
			set{ _IsVerified = value; }
		}
		[DataMember(Name="IsClient")]
		private bool _IsClient;
		public bool IsClient{
			get{ 
				if(_IsClient==null)
					return false;
				else
					return _IsClient;
			}
			set{ _IsClient = value; }
		}
		[DataMember(Name="IsMobClient")]
		private bool _IsMobClient;
		public bool IsMobClient{
			get{ 
				if(_IsMobClient==null)
					return false;
				else
					return _IsMobClient;
			}
			set{ _IsMobClient = value; }
		}
		/// <summary>
		/// Mob_PriorityNo is 0 on any record whose data does not supply it. That makes an unset
		/// priority look the same as an explicit 0.
		/// </summary>
		[DataMember(Name="Mob_PriorityNo")]
		private int _Mob_PriorityNo;
		public int Mob_PriorityNo{
			get{ 
				if(_Mob_PriorityNo==null)
					return 0;
				else
					return _Mob_PriorityNo;
			}
			set{ _Mob_PriorityNo = value; }
		}
		[DataMember(Name="adimage")]
		private string _adimage;
		public string adimage{
			get{ 
				if(string.IsNullOrEmpty(_adimage))
					return "";
				else
					return _adimage;
			}
			set{ _adimage = value; }
		}
		[DataMember(Name="AdvtImage_Link")]
		private string _AdvtImage_Link;
		public string AdvtImage_Link{
			get{ 
				if(string.IsNullOrEmpty(_AdvtImage_Link))
					return "";
				else
					return _AdvtImage_Link;
			}
			set{ _AdvtImage_Link = value; }
		}
		[DataMember(Name="contentWebsite")]
		private string _contentWebsite;
		public string contentWebsite{
			get{ 
				if(string.IsNullOrEmpty(_contentWebsite))
					return "";
				else
					return _contentWebsite;
			}
			set{ _contentWebsite = value; }
		}
		/// <summary>
		/// This is the second field with an image fallback. A null or empty value reads as
		/// "/images/applisticon.png", a different path from the one contentimage uses.
		/// </summary>
		[DataMember(Name="apprestimageurl")]
		private string _apprestimageurl;
		public string apprestimageurl{
			get{ 
				if(string.IsNullOrEmpty(_apprestimageurl))
					return "/images/applisticon.png";
				else
					return _apprestimageurl;
			}
			set{ _apprestimageurl = value; }
		}
		/// <summary>
		/// The coordinates are doubles that default to 0.0. An unset location therefore reads as
		/// 0.0, 0.0 and cannot be told apart from a real point at those values.
		/// </summary>
		[DataMember(Name="loclat")]
		private double _loclat;
		public double loclat{
			get{ 
				if(_loclat==null)
					return 0.0;
				else
					return _loclat ;
			}
			set{ _loclat = value; }
		}
		[DataMember(Name="loclong")]
		private double _loclong;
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
