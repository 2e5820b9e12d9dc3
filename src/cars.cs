/*
 * Holds two record shapes for a car model. t_trn_bcn_car_models_json is the data contract that the
 * "autocarmodelapi" response is read into, and t_trn_bcn_car_models is the plain copy that
 * CarModelList keeps and CarModelDetails displays. Both carry the same fields with the same
 * getters, and CarModelList copies one into the other property by property. Each string property
 * except ID reads back a non-null value, so screens can use it without null checks.
 */
using System.Runtime.Serialization;
using System.Net.Http;
using System.Net.Mail;
using Microsoft.WindowsAzure.MobileServices;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.OS;
using Android.Text;
using Android.Graphics;
using Android.Provider;
using Android.Views.InputMethods;
using Android.Locations;
using Android.Graphics.Drawables;


namespace mitaVo
{
	/// <summary>
	/// The contract and member names must match the keys the API returns; a renamed key leaves its
	/// property at the default.
	/// </summary>
	[DataContract (Name = "autocarmodelapi")]
	public class t_trn_bcn_car_models_json
	{
		/// <summary>
		/// Backing fields start as "", and the getters also turn a null or empty value that was set
		/// into a default.
		/// </summary>
		private string _make = "";
		private string _model = "";
		private string _contentImageURL = "";
		private string _appcontentLogoImageURL = "";
		private string _Price = "";
		private string _Warranty = "";
		private string _Servicing = "";
		private string _Insurance = "";
		private string _Gifts = "";
		private string _contentemail = "";
		private string _EngineType = "";
		private string _Transmission = "";
		private string _Tyres = "";
  		
  		/// <summary>
  		/// ID has no backing field or default, so it can read back null.
  		/// </summary>
  		[DataMember (Name = "ID")] public string ID { get; set; }
  		/// <summary>
  		/// contentID is an int; CarModelDetails and CarModelList compare or pass it as a string.
  		/// </summary>
  		[DataMember (Name = "contentID")] public int contentID { get; set; }
  		[DataMember (Name = "make")] public string make { get { return string.IsNullOrEmpty(_make) ? "" : _make;} set { _make = value;} }
  		[DataMember (Name = "model")] public string model { get { return string.IsNullOrEmpty(_model) ? "" : _model;} set { _model = value;} }
  		/// <summary>
  		/// An empty image URL reads back as "/images/appdetailviewicon.png"; CarModelDetails keeps
  		/// only its file name.
  		/// </summary>
  		[DataMember (Name = "contentImageURL")] public string contentImageURL { get { return string.IsNullOrEmpty(_contentImageURL) ? "/images/appdetailviewicon.png" : _contentImageURL;} set { _contentImageURL = value;} }
  		/// <summary>
  		/// An empty logo URL reads back as "/images/applisticon.png"; CarModelList prepends
  		/// splashActivity.fileServerURL to it.
  		/// </summary>
  		[DataMember (Name = "appcontentLogoImageURL")] public string appcontentLogoImageURL { get { return string.IsNullOrEmpty(_appcontentLogoImageURL) ? "/images/applisticon.png" : _appcontentLogoImageURL;} set { _appcontentLogoImageURL = value;} }
  		[DataMember (Name = "Price")] public string Price { get { return string.IsNullOrEmpty(_Price) ? "" : _Price;} set { _Price = value;} }
  		[DataMember (Name = "Warranty")] public string Warranty { get { return string.IsNullOrEmpty(_Warranty) ? "" : _Warranty;} set { _Warranty = value;} }
  		[DataMember (Name = "Servicing")] public string Servicing { get { return string.IsNullOrEmpty(_Servicing) ? "" : _Servicing;} set { _Servicing = value;} }
  		[DataMember (Name = "Insurance")] public string Insurance { get { return string.IsNullOrEmpty(_Insurance) ? "" : _Insurance;} set { _Insurance = value;} }
  		[DataMember (Name = "Gifts")] public string Gifts { get { return string.IsNullOrEmpty(_Gifts) ? "" : _Gifts;} set { _Gifts = value;} }
  		/// <summary>
  		/// Empty means there is no enquiry address, and CarModelDetails then removes its booking
  		/// row.
  		/// </summary>
  		[DataMember (Name = "contentemail")] public string contentemail { get { return string.IsNullOrEmpty(_contentemail) ? "" : _contentemail;} set { _contentemail = value;} }
  		[DataMember (Name = "EngineType")] public string EngineType { get { return string.IsNullOrEmpty(_EngineType) ? "" : _EngineType;} set { _EngineType = value;} }
  		[DataMember (Name = "Transmission")] public string Transmission { get { return string.IsNullOrEmpty(_Transmission) ? "" : _Transmission;} set { _Transmission = value;} }
  		[DataMember (Name = "Tyres")] public string Tyres { get { return string.IsNullOrEmpty(_Tyres) ? "" : _Tyres;} set { _Tyres = value;} }
	}
	
	/// <summary>
	/// Same fields and defaults without the data contract. A new field must be added to both
	/// classes and to the copy loop in CarModelList.getList.
	/// </summary>
	public class t_trn_bcn_car_models
	{
		private string _make = "";
		private string _model = "";
		private string _contentImageURL = "";
		private string _appcontentLogoImageURL = "";
		private string _Price = "";
		private string _Warranty = "";
		private string _Servicing = "";
		private string _Insurance = "";
		private string _Gifts = "";
		private string _contentemail = "";
		private string _EngineType = "";
		private string _Transmission = "";
		private string _Tyres = "";
  		
  		/// <summary>
  		/// Not normalized, unlike the string properties below.
  		/// </summary>
  		public string ID { get; set; }
  		public int contentID { get; set; }
  		public string make { get { return string.IsNullOrEmpty(_make) ? "" : _make;} set { _make = value;} }
  		public string model { get { return string.IsNullOrEmpty(_model) ? "" : _model;} set { _model = value;} }
  		/// <summary>
  		/// For example, a value set to null reads back "/images/appdetailviewicon.png", and a value
  		/// set to "" reads back the same.
  		/// </summary>
  		public string contentImageURL { get { return string.IsNullOrEmpty(_contentImageURL) ? "/images/appdetailviewicon.png" : _contentImageURL;} set { _contentImageURL = value;} }
  		public string appcontentLogoImageURL { get { return string.IsNullOrEmpty(_appcontentLogoImageURL) ? "/images/applisticon.png" : _appcontentLogoImageURL;} set { _appcontentLogoImageURL = value;} }
  		public string Price { get { return string.IsNullOrEmpty(_Price) ? "" : _Price;} set { _Price = value;} }
  		public string Warranty { get { return string.IsNullOrEmpty(_Warranty) ? "" : _Warranty;} set { _Warranty = value;} }
  		public string Servicing { get { return string.IsNullOrEmpty(_Servicing) ? "" : _Servicing;} set { _Servicing = value;} }
  		public string Insurance { get { return string.IsNullOrEmpty(_Insurance) ? "" : _Insurance;} set { _Insurance = value;} }
  		public string Gifts { get { return string.IsNullOrEmpty(_Gifts) ? "" : _Gifts;} set { _Gifts = value;} }
  		public string contentemail { get { return string.IsNullOrEmpty(_contentemail) ? "" : _contentemail;} set { _contentemail = value;} }
  		public string EngineType { get { return string.IsNullOrEmpty(_EngineType) ? "" : _EngineType;} set { _EngineType = value;} }
  		public string Transmission { get { return string.IsNullOrEmpty(_Transmission) ? "" : _Transmission;} set { _Transmission = value;} }
  		public string Tyres { get { return string.IsNullOrEmpty(_Tyres) ? "" : _Tyres;} set { _Tyres = value;} }
	}
}
