/*
 * Shows a scrolling list of deals for the category passed in the launching Intent. OnCreate shows
 * a progress dialog, checks connectivity and calls getList, which posts the category and the
 * current location to the dealsapi custom API, copies each returned row into a t_mas_deals and
 * then calls displayList. displayList sizes and loads the ad banner, then inflates one listlayout
 * row per deal, or a single placeholder row when none came back, and hides the dialog. Tapping a
 * row first posts its id to dealsupdateapi and only then opens either a video or the deal detail
 * screen. Each lifecycle override forwards to a freshly created resumeService.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Newtonsoft.Json;
using System.Linq;
using Microsoft.WindowsAzure.MobileServices;
using Android.Graphics.Drawables;
using UrlImageViewHelper;

namespace mitaVo
{
	using System;
	using System.Collections.Generic;
	using System.Net.Http;

	using Android.App;
	using Android.Content;
	using Android.Runtime;
	using Android.Util;
	using Android.Webkit;
	using Android.Widget;
	using Android.OS;
	using Android.Content.PM;
	using Android.Graphics;

	using Microsoft.WindowsAzure.MobileServices;

	using Newtonsoft.Json.Linq;

	/// <summary>
	/// Locked to portrait, so the width and height read in displayList always describe the portrait
	/// screen.
	/// </summary>
	[Activity (Label = "Deals", ScreenOrientation=ScreenOrientation.Portrait)]			
	public class dealsview : Activity
	{
		/// <summary>
		/// company is overwritten for every row in displayList, so after the loop it holds the
		/// company of the last deal; id is never assigned here.
		/// </summary>
		string company,id;
		/// <summary>
		/// cID comes from the "contentID" extra. It is sent to the API as the category and also
		/// picks the ad space: only "todaydeals" maps to TODAYDEAL.
		/// </summary>
		string cID,cName;
		ProgressDialog _progDialog;
		/// <summary>
		/// Static, so it is shared by every instance of this activity. Each completed getList
		/// replaces it with that call's list.
		/// </summary>
		public static List<t_mas_deals> staticDealsList;
		List<t_mas_deals> dealsList;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			CurrentPlatform.Init();
			new actionBarHandler(this);
			// Create your application here
			SetContentView(Resource.Layout.localeview);
			// Indeterminate dialog that stays up until displayList finishes or a network call
			// fails; both paths call Hide on it.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle,activitySpinner._loadingText, true);

			cID=Intent.GetStringExtra("contentID");
			cName=Intent.GetStringExtra("contentName");

			// A new resumeService is built in every lifecycle callback, so this class keeps no
			// instance of it between calls.
			var serviceCheck=new resumeService(this);
			serviceCheck.onCreate();


			var checker=new checkInternet();
			// Without connectivity getList is never called, so dealsList stays null and
			// displayList is not reached; only the message is shown.
			if (checker.isInetPerfect(this,"connectivity"))
			{
				getList();
			}
			else
			{
				_progDialog.Hide();
				checker.showMsgInternet(this);
			}
		}

		protected override void OnPause()
		{
			base.OnPause();

			var serviceCheck=new resumeService(this);
			serviceCheck.onPause();
		}

		protected override void OnStop()
		{
			base.OnStop();

			var serviceCheck=new resumeService(this);
			serviceCheck.onStop();
		}

		protected override void OnResume() {
			base.OnResume();

			var serviceCheck=new resumeService(this);
			serviceCheck.onResume();
		}

		public override void OnBackPressed()
		{
			// The base call finishes this activity first. A new screen is then started explicitly,
			// so Back goes to a section home rather than to whatever was below in the stack.
			base.OnBackPressed();
			var serviceCheck=new resumeService(this);
			serviceCheck.onBack();
			// The target depends on the static nightLifeList.isfrom. "Night Life" passes "Night
			// Life" as sectionType, "Spa" passes "Spa and Fitness", and any other value, including
			// null, opens Dealshome.
			if (nightLifeList.isfrom=="Night Life")
			{
				Intent intent=new Intent();
				intent.SetClass (this, typeof(commonHome));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra("sectionType", "Night Life");
				StartActivity (intent);
			}
			else if (nightLifeList.isfrom=="Spa")
			{
				Intent intent=new Intent();
				intent.SetClass (this, typeof(commonHome));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra("sectionType", "Spa and Fitness");
				StartActivity (intent);
			}
			else
			{
				StartActivity (typeof(Dealshome));
			}
		}

		async void getList()
		{
			// The API gets three string parameters: the category id plus the latitude and
			// longitude held in main's static fields, each converted to text.
			Dictionary<string,string> methodParameters=new Dictionary<string, string>{{"category",this.cID},{"curLat",Convert.ToString(main._currentLatitude)},{"curLong",Convert.ToString(main._currentLongitude)}};
			IEnumerable<t_mas_deals_json> result;
			try
			{
				// If the call throws, the error is logged, the dialog is hidden and the method
				// returns. dealsList and staticDealsList keep their earlier values and no rows are
				// drawn.
				result=await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_deals_json>>("dealsapi", System.Net.Http.HttpMethod.Post, methodParameters);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
				_progDialog.Hide();
				return;
			}
			dealsList=new List<t_mas_deals>();
			// Any exception while copying is swallowed. Rows added before it stay in dealsList,
			// and the method still goes on to publish and display that partial list.
			try
			{
				// Each field of the JSON row is copied one by one into a t_mas_deals, so a field
				// added to both types must also be added here to reach the list.
				for (int count=0;count<result.Count();count++)
				{
					t_mas_deals dealsClass=new t_mas_deals();
					dealsClass.id=result.ElementAt(count).id;
					dealsClass.prior=result.ElementAt(count).prior;
					dealsClass.email=result.ElementAt(count).email;
					dealsClass.category=result.ElementAt(count).category;
					dealsClass.category_name=result.ElementAt(count).category_name;
					dealsClass.product_no=result.ElementAt(count).product_no;
					dealsClass.product_name=result.ElementAt(count).product_name;
					dealsClass.company_name=result.ElementAt(count).company_name;
					dealsClass.maxqty=result.ElementAt(count).maxqty;
					dealsClass.actual_price=result.ElementAt(count).actual_price;
					dealsClass.discount_offered=result.ElementAt(count).discount_offered;
					dealsClass.discounted_price=result.ElementAt(count).discounted_price;
					dealsClass.start_date=result.ElementAt(count).start_date;
					dealsClass.end_date=result.ElementAt(count).end_date;
					dealsClass.image=result.ElementAt(count).image;
					dealsClass.description=result.ElementAt(count).description;
					dealsClass.posted_on=result.ElementAt(count).posted_on;
					dealsClass.flag=result.ElementAt(count).flag;
					dealsClass.comments=result.ElementAt(count).comments;
					dealsClass.coupon_type=result.ElementAt(count).coupon_type;
					dealsClass.status=result.ElementAt(count).status;
					dealsClass.isNotified=result.ElementAt(count).isNotified;
					dealsClass.notifiedOn=result.ElementAt(count).notifiedOn;
					dealsClass.notifyID=result.ElementAt(count).notifyID;
					dealsClass.moreInfo=result.ElementAt(count).moreInfo;
					dealsClass.sentForAndroid=result.ElementAt(count).sentForAndroid;
					dealsClass.sentForIphone=result.ElementAt(count).sentForIphone;
					dealsClass.iosNoSeen=result.ElementAt(count).iosNoSeen;
					dealsClass.androidNoSeen=result.ElementAt(count).androidNoSeen;
					dealsClass.isVideo=result.ElementAt(count).isVideo;
					dealsClass.youtubeID=result.ElementAt(count).youtubeID;
					dealsClass.locLat=result.ElementAt(count).locLat;
					dealsClass.locLong=result.ElementAt(count).locLong;
					dealsClass.isOrderByDistance=result.ElementAt(count).isOrderByDistance;
					dealsClass.orderPriorityNo=result.ElementAt(count).orderPriorityNo;
					dealsClass.videoURL=result.ElementAt(count).videoURL;
					dealsClass.imgLinkURL=result.ElementAt(count).imgLinkURL;
					dealsClass.moreInfoURL=result.ElementAt(count).moreInfoURL;
					dealsClass.moreInfoEmail=result.ElementAt(count).moreInfoEmail;
					dealsClass.moreInfoURLButtonText=result.ElementAt(count).moreInfoURLButtonText;
					dealsClass.moreInfoEmailButtonText=result.ElementAt(count).moreInfoEmailButtonText;

					dealsList.Add(dealsClass);
				}
			}
			catch 
			{	
			}
			// The list is published only after copying, so readers of staticDealsList never see it
			// while it is still being filled.
			staticDealsList=dealsList;
			displayList();
		}
		void displayList()
		{
			string adspaceName;
			// Any category other than "todaydeals" shares the OTHERDEALS ad space.
			if(cID=="todaydeals")
			{adspaceName="TODAYDEAL";}
			else
			{adspaceName="OTHERDEALS";}
			bool isTab=false;
			WebView adbannerWebView=FindViewById<WebView>(Resource.Id.deals_banner_webview);
			Android.Util.DisplayMetrics metrics =Resources.DisplayMetrics;
			int _width = metrics.WidthPixels;
			int _height = metrics.HeightPixels;
			float density=Resources.DisplayMetrics.Density;
			// Banner height is 90 dp converted to pixels and rounded: at density 2.0 it is
			// 90*2.0+0.5 = 180.5, which truncates to 180.
			adbannerWebView.LayoutParameters.Height=((int) (90 * density+0.5f));
			// Low density with a screen of at least 700x950 pixels counts as a tablet. The height
			// is then a fixed 160 raw pixels, not scaled by density.
			if(density<1.5 && _width>=700 && _height>=950)
			{
				isTab=true;
				adbannerWebView.LayoutParameters.Height=160;
			}
			var webViewHelper = new adBannerHandler();
			// The banner link is requested for the ad space first, and then the tablet or phone
			// banner is shown in the same WebView.
			webViewHelper.getAdbannerlink(adspaceName);
			string bannerLink = adBannerHandler.bannerLinkURL;
			if(isTab)
			{
				webViewHelper.showTabAdBanner(this, adbannerWebView, adspaceName);
			}
			else
			{
				webViewHelper.showAdBanner(this, adbannerWebView, adspaceName);
			}

			// With no deals, one placeholder row is inflated and shown with the "nodeals" image,
			// using the same sizing rules as a real row.
			if(dealsList.Count()==0)
			{
				Android.Widget.LinearLayout list_container=FindViewById<Android.Widget.LinearLayout>(Resource.Id.listContainer);
				Android.Views.View listItems=LayoutInflater.Inflate(Resource.Layout.listlayout,null);
				ImageView deals_background=listItems.FindViewById <ImageView>(Resource.Id.deals_background);
				ImageView deals_background_title=listItems.FindViewById <ImageView>(Resource.Id.deals_background_title);
				TextView deals_item=listItems.FindViewById <TextView>(Resource.Id.deals_item);
				TextView deals_item_pic=FindViewById <TextView>(Resource.Id.deals_item);
				deals_item.Text=" ";
				deals_background.SetUrlDrawable(splashActivity.fileServerURL+"/images/Deals/nodeals.png");
				deals_background.LayoutParameters.Width=LinearLayout.LayoutParams.FillParent;
				deals_background.LayoutParameters.Height=250;
				deals_background.SetScaleType(ImageView.ScaleType.FitXy);
				deals_background_title.LayoutParameters.Width=LinearLayout.LayoutParams.FillParent;
				deals_background_title.LayoutParameters.Height=250;
				deals_background_title.SetScaleType(ImageView.ScaleType.FitXy);
				list_container.AddView(listItems);
				TextView listItem_Category=listItems.FindViewById <TextView>(Resource.Id.listItem_category);
				// Widths are rounded down to whole hundreds by integer division, and height keeps
				// a 0.571 ratio. For 1080 px: 1080/100*100 = 1000, height 571, and text width
				// 1080/100*97 = 970.
				if(_width>500)
				{
					deals_background.LayoutParameters.Width=_width/100*100;
					int temp=(int)(0.571*(_width/100*100));
					deals_background.LayoutParameters.Height=temp;
					deals_background.SetScaleType(ImageView.ScaleType.FitXy);
					deals_background_title.LayoutParameters.Width=_width/100*100;
					deals_background_title.LayoutParameters.Height=(int)(0.571*(_width/100*100));
					deals_background_title.SetScaleType(ImageView.ScaleType.FitXy);
					// On a low-density wide screen, where the scaled image is at least 700x400,
					// text is pushed down by large top padding and uses larger text styles.
					if(density<1.5 && deals_background_title.LayoutParameters.Width>=700 && deals_background_title.LayoutParameters.Height>=400)
					{
						deals_item.LayoutParameters.Width=_width/100*97;
						deals_item.SetPadding(0,205,0,0);
						deals_item.SetTextAppearance(this,Android.Resource.Style.TextAppearanceLarge);
						listItem_Category.SetPadding(55,240,0,0);
						listItem_Category.SetTextAppearance(this,Android.Resource.Style.TextAppearanceMedium);
					}
					else
					{
						deals_item.LayoutParameters.Width=_width/100*97;
						deals_item.SetPadding(0,15,0,0);
						listItem_Category.SetPadding(0,10,-5,0);
					}
				}
				else
				{
					// Integer division happens before scaling. For a height of 800 at density 1.5,
					// 800/100*160 = 1280, times 1.5 plus 0.5 gives 1920.
					listItem_Category.Layout((int)(_height/100*160*density+0.5f),(int)(_height/100*140*density+0.5f),0,0);
					deals_item.LayoutParameters.Width=_width/100*110;
					int temp=250;
					deals_item.SetPadding(0,-5,0,0);
					listItem_Category.SetPadding(-15,-10,15,-5);
				}
			}
			else
			{
				Android.Widget.LinearLayout list_container=FindViewById<Android.Widget.LinearLayout>(Resource.Id.listContainer);
				string imageURL="",fileName="";
				// Each deal gets its own inflated row, added to listContainer in the order the API
				// returned.
				foreach(t_mas_deals item in dealsList)
				{
					Android.Views.View listItems=LayoutInflater.Inflate(Resource.Layout.listlayout,null);
					ImageView deals_background=listItems.FindViewById <ImageView>(Resource.Id.deals_background);
					ImageView deals_background_title=listItems.FindViewById <ImageView>(Resource.Id.deals_background_title);
					TextView deals_item=listItems.FindViewById <TextView>(Resource.Id.deals_item);
					TextView deals_item_pic=FindViewById (Resource.Id.deals_item) as TextView ;
					TextView listItem_Category=listItems.FindViewById <TextView>(Resource.Id.listItem_category);
					// The deal id, video id and video flag are stored as text in the row's own
					// views. The click handler reads them back from there rather than from item.
					TextView listItem_ID=listItems.FindViewById <TextView>(Resource.Id.listItem_ID);
					string moreInfoLink=item.moreInfo;
					string commName=item.company_name;
					listItem_ID.Text=Convert.ToString(item.id);
					TextView txtVideoID=listItems.FindViewById <TextView>(Resource.Id.VideoID);
					txtVideoID.Text=item.youtubeID;
					TextView txtIsVideo=listItems.FindViewById <TextView>(Resource.Id.IsVideoID);
					txtIsVideo.Text=Convert.ToString(item.isVideo);

					deals_background.LayoutParameters.Width=LinearLayout.LayoutParams.FillParent;
				    deals_background.LayoutParameters.Height=250;
					deals_background.SetScaleType(ImageView.ScaleType.FitXy);
					deals_background_title.LayoutParameters.Width=LinearLayout.LayoutParams.FillParent;
					deals_background_title.LayoutParameters.Height=250;
					deals_background_title.SetScaleType(ImageView.ScaleType.FitXy);

					// isVideo was written with Convert.ToString, giving "True" or "False", which
					// Convert.ToBoolean parses back.
					if(Convert.ToBoolean(txtIsVideo.Text))
					{
						// For video deals the thumbnail comes from the video site, keyed by the
						// video id. Other deals load their image file from the app's file server.
						fileName=txtVideoID.Text;
						imageURL="http://img.youtube.com/vi/"+fileName+"/hqdefault.jpg";
					}
					else
					{
						fileName=item.image;
						imageURL=splashActivity.fileServerURL+"/images/Deals/"+fileName;
					}
					// Only an empty string takes this branch: no image URL is loaded, and the
					// category text is cleared. A null fileName goes to the else branch.
					if(fileName=="")
					{
						global::Android.Graphics.Drawables.Drawable theDrawable =Android.Graphics.Drawables.Drawable.CreateFromPath(splashActivity.fileServerURL+"/images/Deals/nodeals.jpg");
						deals_item.SetBackgroundDrawable(theDrawable);
						listItem_Category.Text="";
					}
					else
					{
						deals_background.SetUrlDrawable(imageURL);
					}
					if(_width>500)
					{
						deals_background.LayoutParameters.Width=_width/100*100;
						int temp=(int)(0.571*(_width/100*100));
						deals_background.LayoutParameters.Height=temp;
						deals_background.SetScaleType(ImageView.ScaleType.FitXy);
						deals_background_title.LayoutParameters.Width=_width/100*100;
						deals_background_title.LayoutParameters.Height=(int)(0.571*(_width/100*100));
						deals_background_title.SetScaleType(ImageView.ScaleType.FitXy);
						if(density<1.5 && deals_background_title.LayoutParameters.Width>=700 && deals_background_title.LayoutParameters.Height>=400)
						{
							deals_item.LayoutParameters.Width=_width/100*97;
							deals_item.SetPadding(0,205,0,0);
							deals_item.SetTextAppearance(this,Android.Resource.Style.TextAppearanceLarge);
							listItem_Category.SetPadding(55,240,0,0);
							listItem_Category.SetTextAppearance(this,Android.Resource.Style.TextAppearanceMedium);
						}
						else
						{
							deals_item.LayoutParameters.Width=_width/100*97;
							deals_item.SetPadding(0,15,0,0);
							listItem_Category.SetPadding(0,10,-5,0);
						}
					}
					else
					{
						listItem_Category.Layout((int)(_height/100*160*density+0.5f),(int)(_height/100*140*density+0.5f),0,0);
						deals_item.LayoutParameters.Width=_width/100*110;
						int temp=250;
						deals_item.SetPadding(0,-5,0,0);
						listItem_Category.SetPadding(-15,-10,15,-5);
					}
					deals_item.SetText(item.description, TextView.BufferType.Normal);
					company=item.company_name;
				    // The handler captures txtIsVideo, txtVideoID and listItem_ID, which are
				    // declared inside the loop, so each row keeps its own views.
				    listItems.Click+=delegate(object sender, EventArgs o)
					{
						if(Convert.ToBoolean(txtIsVideo.Text))
						{
							activateVideoDeal(txtVideoID.Text,listItem_ID.Text);
						}
						else
						{
							activateNormalDeal(listItem_ID.Text);
						}
					};
					// The row is added before the scale types are set again. The final FitXy calls
					// repeat the values already set above.
					list_container.AddView(listItems);
					deals_background.SetScaleType(ImageView.ScaleType.FitXy);
					deals_background_title.SetScaleType(ImageView.ScaleType.FitXy);
				}
			}
			// Hidden here for both the empty and the filled case, once every row has been added.
			_progDialog.Hide();
		}

		async void activateVideoDeal(string videoURL,string id)
		{
			// A new dialog replaces the field's reference, so later Hide calls act on this one.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle,activitySpinner._loadingText, true);
			Dictionary<string,string> methodParameters=new Dictionary<string, string>{{"idNo",id},{"deviceType","android"}};
			JToken results;
			try
			{
				// The tap is recorded with the deal id and "android" as the device type. If this
				// call fails, the video is not opened.
				results =await splashActivity.MobileService.InvokeApiAsync("dealsupdateapi", System.Net.Http.HttpMethod.Post, methodParameters);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
				_progDialog.Hide();
				return;
			}
			Android.Net.Uri url;
			Intent intent;
			// videoURL actually holds a video id, which becomes the v query value. The ACTION_VIEW
			// intent lets the system pick the handling app.
			url = Android.Net.Uri.Parse("http://www.youtube.com/watch?v=" + videoURL);
			intent = new Intent(Intent.ActionView, url);
			(this as Context).StartActivity(intent);
			_progDialog.Hide();
		}

		async void activateNormalDeal(string id)
		{
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle,activitySpinner._loadingText, true);
			Dictionary<string,string> methodParameters=new Dictionary<string, string>{{"idNo",id},{"deviceType","android"}};
			JToken results;
			try
			{
				// The tap is recorded the same way as for video deals, and a failure here also
				// stops navigation.
				results =await splashActivity.MobileService.InvokeApiAsync("dealsupdateapi", System.Net.Http.HttpMethod.Post, methodParameters);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
				_progDialog.Hide();
				return;
			}
			Intent intent=new Intent();
			// dealsdetailview receives the deal id as the "dealsID" extra, taken from the row's
			// hidden id text.
			intent.SetClass (this, typeof(dealsdetailview));
			intent.AddFlags (ActivityFlags.NewTask);
			intent.PutExtra("dealsID",id);
			(this as Context).StartActivity(intent);
			_progDialog.Hide();
		}
	}
}
