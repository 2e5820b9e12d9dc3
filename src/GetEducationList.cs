/*
 * Holds the fields of one education listing as it is serialized under fixed member names, and
 * shows a list of listings in an Android list. Most string getters turn a null or empty stored
 * value into "", and the two logo and image URLs fall back to a fixed path instead. The adapter is
 * built from an activity and a list of educationContentList items. For each position it reuses or
 * inflates a row view, then fills in the name, area, distance text and a remote icon, and
 * alternates the row background.
 */
using System;
using Microsoft.WindowsAzure.MobileServices;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UrlImageViewHelper;

namespace mitaVo
{
	/// <summary>
	/// Only members marked DataMember are serialized, each under the Name given, so renaming a
	/// property does not change its serialized key but editing a Name does.
	/// </summary>
	[DataContract(Name = "educationapi")]
	public class Education
	{
		/// <summary>
		/// A new instance reads as "" for most strings, 0 for numbers and false for flags until the
		/// setters are called.
		/// </summary>
		public Education(){}

		[DataMember(Name = "id")]
		public string id { get; set; }

		[DataMember(Name = "cid")]
		public string cid { get; set; }

        /// <summary>
        /// Each string property stores exactly what it is given, null included. Its getter does the
        /// normalizing, so the field itself may still hold null while the property reports "".
        /// </summary>
        string _contentId;

		[DataMember (Name = "contentId")]
        public string contentId {
			// If the stored value is null or "", the getter returns "", so callers can concatenate
			// or bind it without a null check; for example, a missing contentId reads back as "".
			get {
                if (string.IsNullOrEmpty(_contentId))
                    return "";
                else
                    return _contentId;
			}
			set {
				_contentId = value;
			}
		}

		string _content;

		[DataMember (Name = "content")]
		public string content {
			get {
				if (string.IsNullOrEmpty(_content))
					return "";
				else
					return _content;
			}
			set {
				_content = value;
			}
		}

		string _contentType;
		[DataMember (Name = "contentType")]
		public string contentType {
			get {
				if (string.IsNullOrEmpty(_contentType))
					return "";
				else
					return _contentType;
			}
			set {
				_contentType = value;
			}
		}

		string _contentName;
		[DataMember (Name = "contentName")]
		public string contentName {
			get {
				if (string.IsNullOrEmpty(_contentName))
					return "";
				else
					return _contentName;
			}
			set {
				_contentName = value;
			}
		}

		string _contentLogoImageURL;
		[DataMember (Name = "contentLogoImageURL")]
		public string contentLogoImageURL {
			get {
				if (string.IsNullOrEmpty(_contentLogoImageURL))
					return "";
				else
					return _contentLogoImageURL;
			}
			set {
				_contentLogoImageURL = value;
			}
		}

		string _contentDescription;
		[DataMember (Name = "contentDescription")]
		public string contentDescription {
			get {
				if (string.IsNullOrEmpty(_contentDescription))
					return "";
				else
					return _contentDescription;
			}
			set {
				_contentDescription = value;
			}
		}

		string _contentHours;
		[DataMember (Name = "contentHours")]
		public string contentHours {
			get {
				if (string.IsNullOrEmpty(_contentHours))
					return "";
				else
					return _contentHours;
			}
			set {
				_contentHours = value;
			}
		}

		string _contentDeals;
		[DataMember (Name = "contentDeals")]
		public string contentDeals {
			get {
				if (string.IsNullOrEmpty(_contentDeals))
					return "";
				else
					return _contentDeals;
			}
			set {
				_contentDeals = value;
			}
		}

		string _contentFacts;
		[DataMember (Name = "contentFacts")]
		public string contentFacts {
			get {
				if (string.IsNullOrEmpty(_contentFacts))
					return "";
				else
					return _contentFacts;
			}
			set {
				_contentFacts = value;
			}
		}

		string _contentEmail;
		[DataMember (Name = "contentEmail")]
		public string contentEmail {
			get {
				if (string.IsNullOrEmpty(_contentEmail))
					return "";
				else
					return _contentEmail;
			}
			set {
				_contentEmail = value;
			}
		}

		string _contentAltEmail;
		[DataMember (Name = "contentAltEmail")]
		public string contentAltEmail {
			get {
				if (string.IsNullOrEmpty(_contentAltEmail))
					return "";
				else
					return _contentAltEmail;
			}
			set {
				_contentAltEmail = value;
			}
		}

		string _contentTelno;
		[DataMember (Name = "contentTelNo")]
		public string contentTelNo {
			get {
				if (string.IsNullOrEmpty(_contentTelno))
					return "";
				else
					return _contentTelno;
			}
			set {
				_contentTelno = value;
			}
		}

		string _contentTelno2;
		[DataMember (Name = "contentTelNo2")]
		public string contentTelNo2 {
			get {
				if (string.IsNullOrEmpty(_contentTelno2))
					return "";
				else
					return _contentTelno2;
			}
			set {
				_contentTelno2 = value;
			}
		}

		string _contentFaxno;
		[DataMember (Name = "contentFaxNo")]
		public string contentFaxNo {
			get {
				if (string.IsNullOrEmpty(_contentFaxno))
					return "";
				else
					return _contentFaxno;
			}
			set {
				_contentFaxno = value;
			}
		}

		string _contentLocation;
		[DataMember (Name = "contentLocation")]
		public string contentLocation {
			get {
					// This getter tests only for null, unlike its neighbours, but the result is
					// the same: a stored "" is returned as itself, which is also "".
					if (this._contentLocation == null)
						return "";
					else
						return _contentLocation;
			}
			set {
				_contentLocation = value;
			}
		}

		string _contentarea;
		[DataMember (Name = "contentArea")]
		public string contentArea {
			get {
				if (string.IsNullOrEmpty(_contentarea))
					return "";
				else 
					return _contentarea;
			}
			set {
				_contentarea = value;
			}
		}

		string _contentGMapIframe;
		[DataMember(Name = "contentGMapIframe")]
		public string contentGMapIframe {
			get {
				if (string.IsNullOrEmpty (_contentGMapIframe))
					return "";
				else
					return _contentGMapIframe;
			}
			set {
				_contentGMapIframe = value;
			}
		}

		string _contentwebsite;
		[DataMember (Name = "contentwebsite")]
		public string contentwebsite {
			get {
				if (string.IsNullOrEmpty(_contentwebsite))
					return "";
				else
					return _contentwebsite;
			}
			set {
				_contentwebsite = value;
			}
		}

		/// <summary>
		/// A missing priorityNo reads as 0, which cannot be told apart from an explicit 0.
		/// </summary>
		int _priorityNo;
		[DataMember (Name = "priorityNo")]
		public int priorityNo {
			get{
				return _priorityNo;
			}
			set{
				_priorityNo = value;
			}
		}

		string _contentImageURL;

		[DataMember (Name = "contentImageURL")]
		public string contentImageURL {
			// When no image URL is set, this returns a site-relative path rather than "", so
			// callers always get something to load. A stored "" also yields the fallback path.
			get {
				if (string.IsNullOrEmpty (_contentImageURL))
					return "/images/appdetailviewicon.png";
				else
					return _contentImageURL;
			}
			set {
				_contentImageURL = value;
			}
		}

		/// <summary>
		/// The flags are plain bools with no normalizing and are false when absent.
		/// </summary>
		bool _isverified;
		[DataMember(Name= "IsVerified")]
		public bool IsVerified {
			get {
				return _isverified;
			}

			set {
				_isverified = value;
			}
		}

		bool _isclient;
		[DataMember(Name= "IsClient")]
		public bool IsClient {
			get {
				return _isclient;
			}

			set {
				_isclient = value;
			}
		}

		bool _ismobclient;
		[DataMember(Name= "IsMobClient")]
		public bool IsMobClient {
			get {
				return _ismobclient;
			}

			set {
				_ismobclient = value;
			}
		}

	

		/// <summary>
		/// This is separate from priorityNo and is serialized under its own key, so the two
		/// orderings can differ.
		/// </summary>
		int _mobpriorityno;
		[DataMember (Name = "Mob_priorityNo")]
		public int Mob_priorityNo {
			get{
				return _mobpriorityno;
			}
			set{
				_mobpriorityno = value;
			}
		}

		string _appContentLogoImageURL;

		[DataMember (Name = "appContentLogoImageURL")]
		public string appContentLogoImageURL {
			// This falls back to a different relative path than contentImageURL, so a listing with
			// neither URL gets two different default images.
			get {
				if (string.IsNullOrEmpty (_appContentLogoImageURL))
					return "/images/applisticon.png";
				else
					return _appContentLogoImageURL;
			}
			set {
				_appContentLogoImageURL = value;
			}
		}

		/// <summary>
		/// The coordinates are stored as doubles with no validation, and a missing value reads as
		/// 0.
		/// </summary>
		double _loclat;
		[DataMember (Name = "locLat")]
		public double locLat {
			get{
				return _loclat;
			}
			set{
				_loclat = value;
			}
		}

		double _loclong;
		[DataMember (Name = "loclong")]
		public double loclong {
			get{
				return _loclong;
			}
			set{
				_loclong = value;
			}
		}

		string _postalcode;
		[DataMember (Name = "postalcode")]
		public string postalcode {
			get {
				if (string.IsNullOrEmpty (_postalcode))
					return "";
				else
					return _postalcode;
			}
			set {
				_postalcode = value;
			}
		}

		string _bannerImage;
		[DataMember(Name="bannerImage")]
		public string bannerImage {
			get {
				if (string.IsNullOrEmpty (_bannerImage))
					return "";
				else
					return _bannerImage;
			}
			set {
				_bannerImage = value;
			}
		}

		string _bannerLinkURL;
		[DataMember(Name="bannerLinkURL")]
		public string bannerLinkURL {
			get {
				if (string.IsNullOrEmpty (_bannerLinkURL))
					return "";
				else
					return _bannerLinkURL;
			}
			set {
				_bannerLinkURL = value;
			}
		}
	}

	/// <summary>
	/// Adapts a list of educationContentList items to list rows. It keeps references to both
	/// constructor arguments, so later changes to the same list show up through Count and GetView.
	/// </summary>
	class educationInstituteList : BaseAdapter {

		Activity eduContext;
		List<educationContentList> eduItems;
		public educationInstituteList (Activity eduContext, List<educationContentList> eduItems) : base ()
		{
			this.eduContext = eduContext;
			this.eduItems = eduItems;
		}

		/// <summary>
		/// The count comes directly from the list, so a null list passed to the constructor fails
		/// here.
		/// </summary>
		public override int Count {
			get { return eduItems.Count; }
		}

		/// <summary>
		/// This returns the position itself, boxed as a Java object, not the listing. Callers that
		/// need the item use GetItemAtPosition.
		/// </summary>
		public override Java.Lang.Object GetItem(int position)
		{
			return position;
		} 

		/// <summary>
		/// Ids equal positions, so an id names a row slot rather than a particular listing, and it
		/// changes if the list is reordered.
		/// </summary>
		public override long GetItemId (int position)
		{
			return position;
		}
		/// <summary>
		/// Builds or refreshes the row for one position. A position outside the list throws from
		/// the indexer.
		/// </summary>
		public override Android.Views.View GetView (int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			educationContentList eduItm = eduItems[position];
			View eduview = convertView;
			// A recycled convertView is reused as is. A row is inflated only when there is nothing
			// to reuse, and it is inflated with no parent.
			if (eduview == null) {
				eduview = eduContext.LayoutInflater.Inflate(Resource.Layout.customgrouprowview, null);
			}
			// Every text and image field is set on each call, so a recycled row never keeps values
			// from the listing it showed before.
			eduview.FindViewById<TextView>(Resource.Id.groupitemtitle).SetText(eduItm.eduCntName, TextView.BufferType.Normal);
			eduview.FindViewById<TextView> (Resource.Id.groupitemareatitle).SetText (eduItm.eduAreas, TextView.BufferType.Normal);
			var groupImageView = eduview.FindViewById<ImageView> (Resource.Id.groupitemicon);
			groupImageView.SetMaxHeight (60);
            groupImageView.SetMaxWidth (60);
            // The icon is fetched from the eduIcon URL by the UrlImageViewHelper extension rather
            // than read from local resources.
            groupImageView.SetUrlDrawable(eduItm.eduIcon);
			eduview.FindViewById<TextView> (Resource.Id.groupitemtitlekm).SetText (eduItm.contentKms, TextView.BufferType.Normal);

			RelativeLayout groupListItem = eduview.FindViewById<RelativeLayout> (Resource.Id.groupitemrowlayout);
			// The background is set in both branches because rows are recycled, so skipping one
			// branch would leave the previous color. Position 0 gets grey (#D6D6D6), position 1
			// gets white, and so on.
			if (position % 2 != 0) {
				groupListItem.SetBackgroundColor (Color.ParseColor ("#ffffff"));
			}
			else {
				groupListItem.SetBackgroundColor (Color.ParseColor ("#D6D6D6"));
			}
			return eduview;
		}

		/// <summary>
		/// Returns the actual listing at a position, which GetItem does not. It throws for
		/// out-of-range positions just as GetView does.
		/// </summary>
		public educationContentList GetItemAtPosition(int position)
		{
			return eduItems[position];
		}
	}
}
