/*
 * Shows a portrait screen listing the exhibitions for a month chosen by the launching intent.
 * OnCreate reads the intent extras and shows a progress dialog. If the connectivity check passes,
 * it calls getAllList, which posts "mm" and "mn" to the "exhibitionapi" custom API and keeps the
 * full records in the static _azureList. getAllList then chains to getList, which posts the same
 * parameters to "exhibitionlistapi" and keeps four fields per row in _showsList. displayList
 * builds one tappable row per short record, or a placeholder image when the full list is empty,
 * and each lifecycle override forwards its event to a new resumeService.
 */
namespace mitaVo
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net.Http;

	using Android.App;
	using Android.Content;
	using Android.OS;
	using Android.Runtime;
	using Android.Views;
	using Android.Graphics;
	using Android.Widget;
	using Android.Text;
	using Android.Util;

	using Microsoft.WindowsAzure.MobileServices;
	using UrlImageViewHelper;

	/// <summary>
	/// Registered as an Android activity and locked to portrait, so displayList sizes its images
	/// from the portrait screen width.
	/// </summary>
	[Activity(Label = "Dubai Exhibition", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class dubaiExhibitionEventsAll : Activity
	{
		/// <summary>
		/// mm and mn come from the launching intent and are sent, with quotes doubled, as the "mm"
		/// and "mn" parameters of both API calls; tmonth holds the "txtMonth" extra.
		/// </summary>
		public string mm, mn, tmonth;
		/// <summary>
		/// Shown in OnCreate and hidden in four places: no connection, either API call throwing, or
		/// the end of displayList.
		/// </summary>
		ProgressDialog _progDialog;
		/// <summary>
		/// Rebuilt twice: getAllList fills it with full records, then getList replaces it with a
		/// new list of short records, which is the one displayList iterates.
		/// </summary>
		List<Dubai_Exhibition> _showsList;
		/// <summary>
		/// Static, so it outlives this activity instance; it keeps the full records from the first
		/// call and is only checked for being empty in displayList.
		/// </summary>
		public static List<Dubai_Exhibition> _azureList;

		protected override void OnCreate(Android.OS.Bundle bundle)
		{
			base.OnCreate(bundle);
			// Create your application here
			CurrentPlatform.Init();
			new actionBarHandler(this);
			// Must run before displayList, which looks up linListEvent1 and imgNoEvent in this
			// layout.
			SetContentView(Resource.Layout.MonthlyEventTemplate);

			// Both extras must be present, because getAllList and getList call Replace on mm and
			// mn.
			mm = Intent.GetStringExtra("mm");
			mn = Intent.GetStringExtra("mn");
			tmonth = Intent.GetStringExtra("txtMonth");
			// The final true makes the dialog indeterminate; it stays up until the load chain
			// hides it.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

			new resumeService(this).onCreate();

			var alert = new checkInternet();
			// The lists are fetched only when this check passes; otherwise the dialog is hidden,
			// the message is shown and the screen stays empty.
			if (alert.isInetPerfect(this, ConnectivityService))
			{
				getAllList();
			}
			else
			{
				_progDialog.Hide();
				alert.showMsgInternet(this);
			}
		}

		/// <summary>
		/// async void, so OnCreate returns at the first await and the rest of the chain, getList
		/// and then displayList, runs later as each response arrives.
		/// </summary>
		private async void getAllList()
		{
			Dictionary<string, string> paramet = new Dictionary<string, string>();
			// Doubles every single quote, so a value a'b is sent as a''b, the form SQL string
			// literals use for a quote.
			paramet.Add("mm", mm.Replace("'", "''"));
			paramet.Add("mn", mn.Replace("'", "''"));

			IEnumerable<Dubai_Exhibition_json> parsedData;
			try
			{
				// Posts to the "exhibitionapi" custom API with paramet as the call's parameters
				// and deserializes the reply into Dubai_Exhibition_json objects.
				parsedData = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<Dubai_Exhibition_json>>("exhibitionapi", System.Net.Http.HttpMethod.Post, paramet);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
				_progDialog.Hide();
				return;
			}

			_showsList = new List<Dubai_Exhibition>();

			// A failure on any element logs and breaks, so records after it are dropped while the
			// ones already copied are kept.
			for (int i = 0; i < parsedData.Count(); i++)
			{
				try
				{
					Dubai_Exhibition exhibition = new Dubai_Exhibition();
					// Field-by-field copy; both classes declare the same property names and types,
					// so each line maps one JSON field to the matching display field.
					exhibition.id = parsedData.ElementAt(i).id;
					exhibition.ContentId = parsedData.ElementAt(i).ContentId;
					exhibition.ContentName = parsedData.ElementAt(i).ContentName;
					exhibition.ContentVenue = parsedData.ElementAt(i).ContentVenue;
					exhibition.contentArea = parsedData.ElementAt(i).contentArea;
					exhibition.contentLocation = parsedData.ElementAt(i).contentLocation;
					exhibition.contentShortDesc = parsedData.ElementAt(i).contentShortDesc;
					exhibition.ContentDescription = parsedData.ElementAt(i).ContentDescription;
					exhibition.ContentStart_Date = parsedData.ElementAt(i).ContentStart_Date;
					exhibition.ContentEnd_Date = parsedData.ElementAt(i).ContentEnd_Date;
					exhibition.contentMonth = parsedData.ElementAt(i).contentMonth;
					exhibition.ContentTime = parsedData.ElementAt(i).ContentTime;
					exhibition.ContentType = parsedData.ElementAt(i).ContentType;
					exhibition.ContentCategory = parsedData.ElementAt(i).ContentCategory;
					exhibition.ContentEntry = parsedData.ElementAt(i).ContentEntry;
					exhibition.ContentContact = parsedData.ElementAt(i).ContentContact;
					exhibition.contentTelNo = parsedData.ElementAt(i).contentTelNo;
					exhibition.contentFaxNo = parsedData.ElementAt(i).contentFaxNo;
					exhibition.contact_email = parsedData.ElementAt(i).contact_email;
					exhibition.contact_alt_email = parsedData.ElementAt(i).contact_alt_email;
					exhibition.gmapIframe = parsedData.ElementAt(i).gmapIframe;
					exhibition.ContentWebsite = parsedData.ElementAt(i).ContentWebsite;
					exhibition.contentLogoImageURL = parsedData.ElementAt(i).contentLogoImageURL;
					exhibition.ContentImageUrl = parsedData.ElementAt(i).ContentImageUrl;
					exhibition.menu = parsedData.ElementAt(i).menu;
					exhibition.deals = parsedData.ElementAt(i).deals;
					exhibition.Flag = parsedData.ElementAt(i).Flag;
					exhibition.isVerified = parsedData.ElementAt(i).isVerified;
					exhibition.isClient = parsedData.ElementAt(i).isClient;
					exhibition.Venue = parsedData.ElementAt(i).Venue;
					exhibition.Duration = parsedData.ElementAt(i).Duration;
					exhibition.Audience = parsedData.ElementAt(i).Audience;
					exhibition.Admission = parsedData.ElementAt(i).Admission;
					exhibition.showDate = parsedData.ElementAt(i).showDate;
					exhibition.OrganizerName = parsedData.ElementAt(i).OrganizerName;
					exhibition.locLat = parsedData.ElementAt(i).locLat;
					exhibition.loclong = parsedData.ElementAt(i).loclong;
					exhibition.contentbookingurl = parsedData.ElementAt(i).contentbookingurl;
					exhibition.contenttraileriframe = parsedData.ElementAt(i).contenttraileriframe;
					exhibition.contentrating = parsedData.ElementAt(i).contentrating;
					exhibition.contentreviewrating = parsedData.ElementAt(i).contentreviewrating;
					exhibition.bookingURL = parsedData.ElementAt(i).bookingURL;

					_showsList.Add(exhibition);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.ToString());
					break;
				}
			}
			// Holds the reference to this list; getList later assigns a new list to _showsList, so
			// _azureList keeps the full records.
			_azureList = _showsList;
			// Runs only after the first call succeeded; since getList is async void it is not
			// awaited and getAllList ends here.
			getList();
		}

		/// <summary>
		/// Fetches the short form of the same month's exhibitions and replaces _showsList with rows
		/// that carry only what displayList uses.
		/// </summary>
		private async void getList()
		{
			Dictionary<string, string> paramet = new Dictionary<string, string>();
			paramet.Add("mm", mm.Replace("'", "''"));
			paramet.Add("mn", mn.Replace("'", "''"));

			IEnumerable<Dubai_Exhibition_small_json> parsedData;
			try
			{
				// Same parameters as getAllList, sent to the "exhibitionlistapi" custom API and
				// read into Dubai_Exhibition_small_json.
				parsedData = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<Dubai_Exhibition_small_json>>("exhibitionlistapi", System.Net.Http.HttpMethod.Post, paramet);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
				_progDialog.Hide();
				return;
			}

			// A fresh list, so the earlier full list stays reachable through _azureList.
			_showsList = new List<Dubai_Exhibition>();

			for (int i = 0; i < parsedData.Count(); i++)
			{
				try
				{
					// Only id, ContentName, ContentImageUrl and ContentStart_Date are set; the
					// other properties keep their defaults, which displayList never reads.
					Dubai_Exhibition exhibition = new Dubai_Exhibition();
					exhibition.id = parsedData.ElementAt(i).id;
					exhibition.ContentName = parsedData.ElementAt(i).ContentName;
					exhibition.ContentImageUrl = parsedData.ElementAt(i).ContentImageUrl;
					exhibition.ContentStart_Date = parsedData.ElementAt(i).ContentStart_Date;

					_showsList.Add(exhibition);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.ToString());
					break;
				}
			}
			displayList();
		}

		/// <summary>
		/// Runs once per load after both calls; it adds rows to linListEvent1 and hides the
		/// progress dialog at the end, whether or not any row was added.
		/// </summary>
		private void displayList()
		{
			LinearLayout ll = FindViewById<LinearLayout>(Resource.Id.linListEvent1);
			ImageView imgNoEvent = FindViewById<ImageView>(Resource.Id.imgNoEvent);

			// Width, height and density in pixels drive the image sizes and the large-screen
			// branch below.
			DisplayMetrics dm = Resources.DisplayMetrics;
			int width = dm.WidthPixels;
			int height = dm.HeightPixels;
			float density = Resources.DisplayMetrics.Density;

			string imgurl = "";
			// Emptiness is judged from the full list while rows come from _showsList; if the full
			// list has records but the short list is empty, neither the placeholder nor any row is
			// shown.
			if (_azureList.Count() == 0)
			{
				imgNoEvent.SetUrlDrawable(splashActivity.fileServerURL + "/images/exhibition/COMING_SOON_LOGO.png");
				imgNoEvent.LayoutParameters.Width = width;
				// width / 100 is integer division before scaling; for width 1080 that gives 10 *
				// 66.45 = 664.5, which Convert.ToInt32 rounds to the even 664.
				imgNoEvent.LayoutParameters.Height = Convert.ToInt32((width / 100) * 66.45);
				imgNoEvent.SetScaleType(ImageView.ScaleType.FitXy);
			}
			else
			{
				// One inflated row per short record, in the order the list API returned them.
				foreach (var show in _showsList)
				{
					// Inflated without a parent; it is attached to ll only at the end of this
					// iteration.
					View p = LayoutInflater.Inflate(Resource.Layout.ListFreeExhibition, null);
					ImageView logoImg = p.FindViewById<ImageView>(Resource.Id.imgFreeExhibition);
					TextView txtShow = p.FindViewById<TextView>(Resource.Id.txtFreeExhibitionDesc);
					TextView txtShowDate = p.FindViewById<TextView>(Resource.Id.txtFreeExhibitionDate);
					TextView txtEvntID = p.FindViewById<TextView>(Resource.Id.EventFreeExhibitionID);
					// The row text is the month name from "MMMM" followed by the start date as
					// dd/MM/yyyy in brackets; both use the current culture.
					String start_Date = show.ContentStart_Date.ToString("dd/MM/yyyy");
					txtShowDate.Text = show.ContentStart_Date.ToString("MMMM") + " (" + start_Date + ")";
					// Each iteration declares its own txtEvntID, so the click handler below
					// captures this row's view and reads this row's id.
					txtEvntID.Text = show.id;

					// Width-based height as for the placeholder; the branch further down then adds
					// a cap or replaces this height.
					logoImg.LayoutParameters.Width = width;
					logoImg.LayoutParameters.Height = Convert.ToInt32(((width / 100) * 66.45));
					logoImg.SetScaleType(ImageView.ScaleType.FitXy);

					imgurl = show.ContentImageUrl;
					// Only an exactly empty string selects the default icon; a null value takes
					// the else branch, where string concatenation treats it as empty.
					if (imgurl == "")
					{
						logoImg.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
					}
					else
					{
						logoImg.SetUrlDrawable(splashActivity.fileServerURL + "/images/exhibition/" + imgurl);
					}

					//Validation for Asus Zen Fonepad and Samsung Galaxy Tab2 10.1
					if ((density < 1.5) && (width >= 700) && (height >= 950))
					{
						// Screens with density below 1.5 and at least 700 by 950 pixels get a
						// fixed 400 px height replacing the width-based value; for example 800 by
						// 1280 at density 1.0 qualifies.
						logoImg.LayoutParameters.Height = 400;
						logoImg.SetScaleType(ImageView.ScaleType.CenterCrop);
					}
					else
					{
						// Other screens keep the width-based height with a 200 px maximum; both
						// branches switch to CenterCrop, overriding the FitXy set above.
						logoImg.SetMaxHeight(200);
						logoImg.SetScaleType(ImageView.ScaleType.CenterCrop);
					}

					txtShow.SetText(show.ContentName, Android.Widget.TextView.BufferType.Normal);
					// On tap, a loadingAsyncClass is started with "Loading..", then
					// dubaiExhibitionEventsView is opened with this row's id as the "eventID"
					// extra and the NewTask flag.
					p.Click += delegate
					{
						Intent planDetail = new Intent();
						new loadingAsyncClass(this, "Loading..").Execute();

						planDetail.SetClass(this, typeof(dubaiExhibitionEventsView));
						planDetail.AddFlags(ActivityFlags.NewTask);
						planDetail.PutExtra("eventID", txtEvntID.Text);
						StartActivity(planDetail);
					};
					ll.AddView(p);
				}
			}
			_progDialog.Hide();
		}

		/// <summary>
		/// Each lifecycle override calls the base method first, then creates a new resumeService
		/// for this activity and calls its matching method.
		/// </summary>
		public override void OnBackPressed()
		{
			base.OnBackPressed();
			new resumeService(this).onBack();
		}

		protected override void OnResume()
		{
			base.OnResume();
			new resumeService(this).onResume();
		}

		protected override void OnPause()
		{
			base.OnPause();
			new resumeService(this).onPause();
		}

		protected override void OnStop()
		{
			base.OnStop();
			new resumeService(this).onStop();
		}
	}

	/// <summary>
	/// Display model shared by both calls: getAllList fills every property, getList only id, name,
	/// image URL and start date.
	/// </summary>
	public class Dubai_Exhibition
	{
		public string id { get; set; }
		public int ContentId { get; set; }
		public string ContentName { get; set; }
		public string ContentVenue { get; set; }
		public string contentArea { get; set; }
		public string contentLocation { get; set; }
		public string contentShortDesc { get; set; }
		public string ContentDescription { get; set; }
		public DateTime ContentStart_Date { get; set; }
		public DateTime ContentEnd_Date { get; set; }
		public string contentMonth { get; set; }
		public string ContentTime { get; set; }
		public string ContentType { get; set; }
		public string ContentCategory { get; set; }
		public string ContentEntry { get; set; }
		public string ContentContact { get; set; }
		public string contentTelNo { get; set; }
		public string contentFaxNo { get; set; }
		public string contact_email { get; set; }
		public string contact_alt_email { get; set; }
		public string gmapIframe { get; set; }
		public string ContentWebsite { get; set; }
		public string contentLogoImageURL { get; set; }
		public string ContentImageUrl { get; set; }
		public string menu { get; set; }
		public string deals { get; set; }
		public string Flag { get; set; }
		public bool isVerified { get; set; }
		public bool isClient { get; set; }
		public string Venue { get; set; }
		public string Duration { get; set; }
		public string Audience { get; set; }
		public string Admission { get; set; }
		public string showDate { get; set; }
		public string OrganizerName { get; set; }
		public double locLat { get; set; }
		public double loclong { get; set; }
		public string contentbookingurl { get; set; }
		public string contenttraileriframe { get; set; }
		public string contentrating { get; set; }
		public string contentreviewrating { get; set; }
		public string bookingURL { get; set; }
	}

	/// <summary>
	/// The DataMember names give the JSON keys each property is read from; they match the property
	/// names exactly, including case, so a renamed property still reads the same key.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name = "exhibitionapi")]
	public class Dubai_Exhibition_json
	{
		[System.Runtime.Serialization.DataMember(Name = "id")]
		public string id { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentId")]
		public int ContentId { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentName")]
		public string ContentName { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentVenue")]
		public string ContentVenue { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "contentArea")]
		public string contentArea { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "contentLocation")]
		public string contentLocation { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "contentShortDesc")]
		public string contentShortDesc { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentDescription")]
		public string ContentDescription { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentStart_Date")]
		public DateTime ContentStart_Date { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentEnd_Date")]
		public DateTime ContentEnd_Date { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "contentMonth")]
		public string contentMonth { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentTime")]
		public string ContentTime { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentType")]
		public string ContentType { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentCategory")]
		public string ContentCategory { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentEntry")]
		public string ContentEntry { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentContact")]
		public string ContentContact { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "contentTelNo")]
		public string contentTelNo { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "contentFaxNo")]
		public string contentFaxNo { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "contact_email")]
		public string contact_email { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "contact_alt_email")]
		public string contact_alt_email { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "gmapIframe")]
		public string gmapIframe { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentWebsite")]
		public string ContentWebsite { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "contentLogoImageURL")]
		public string contentLogoImageURL { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentImageUrl")]
		public string ContentImageUrl { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "menu")]
		public string menu { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "deals")]
		public string deals { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "Flag")]
		public string Flag { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "isVerified")]
		public bool isVerified { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "isClient")]
		public bool isClient { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "Venue")]
		public string Venue { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "Duration")]
		public string Duration { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "Audience")]
		public string Audience { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "Admission")]
		public string Admission { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "showDate")]
		public string showDate { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "OrganizerName")]
		public string OrganizerName { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "locLat")]
		public double locLat { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "loclong")]
		public double loclong { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "contentbookingurl")]
		public string contentbookingurl { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "contenttraileriframe")]
		public string contenttraileriframe { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "contentrating")]
		public string contentrating { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "contentreviewrating")]
		public string contentreviewrating { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "bookingURL")]
		public string bookingURL { get; set; }
	}

	/// <summary>
	/// Short contract for the list call, with just the four fields displayList needs for each row.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name = "exhibitionlistapi")]
	public class Dubai_Exhibition_small_json
	{
		[System.Runtime.Serialization.DataMember(Name = "id")]
		public string id { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentName")]
		public string ContentName { get; set; }
		[System.Runtime.Serialization.DataMember(Name = "ContentImageUrl")]
		public string ContentImageUrl { get; set; }
		/// <summary>
		/// Read as a DateTime, which displayList formats into the month name and dd/MM/yyyy for
		/// each row.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "ContentStart_Date")]
		public DateTime ContentStart_Date { get; set; }
	}
}
