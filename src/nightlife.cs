/*
 * Holds display data for a nightlife venue and binds a list of venue entries to an Android list
 * view. The nightlife class wraps private fields in properties whose getters replace missing text
 * with an empty string and missing image URLs with default image paths, so callers can bind them
 * without null checks. The nightLifeBarsList adapter keeps a list of entries, reports its count
 * and builds each row view on request. Each row gets the entry's name, area, icon and distance
 * text, with alternating row colours.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Java.Lang;
using Android.Locations;
using UrlImageViewHelper;


namespace mitaVo
{
    /// <summary>
    /// Plain view model: setters store values as given, and normalisation happens only on read.
    /// </summary>
    public class nightlife
    {
    private string _Logo;

    private string _Title;

    private string _desc;

    private string _contact;

    private string _restCuisine;

    private string _hours;

    private string _HappyHrs;

    private string _restwebsite;

    private string _deals;

    private string _Location;

    private string _restArea;

    private string _contentfaxno;

    private string _telNo;

    private string _shopemail;

    private string _shopaltemail;

    private string _shopGmapframe;

    private bool _isverified;

    private bool _isclient;

    /// <summary>
    /// Stored as text, unlike Mob_priorityno, which is an int.
    /// </summary>
    private string _priorityNo;

    private string _sideimage;

    private bool _ismobclient;

    private int _mobpriorityno;

    private string _mobrestimageurl;

    private string _restimageurl;

    private double _loclat;

    private double _loclong;

    /// <summary>
    /// ID and restrId are auto-properties, so neither gets a default beyond null and 0.
    /// </summary>
    public string ID { get; set; }

    public int restrId { get; set; }

    /// <summary>
    /// Returns the detail-view icon path whenever no logo is set. For example, a null or "" logo
    /// yields "/images/appdetailviewicon.png", and "x.png" is returned unchanged.
    /// </summary>
    public string restLogoImageURL
    {
        get
        {
            if (string.IsNullOrEmpty(this._Logo))
            {
                return "/images/appdetailviewicon.png";
            }
            return this._Logo;
        }
        set
        {
            this._Logo = value;
        }
    }

    /// <summary>
    /// Same pattern as the text properties below: null or "" both read back as "", so a stored null
    /// is never exposed.
    /// </summary>
    public string restrName
    {
        get
        {
            if (string.IsNullOrEmpty(this._Title))
            {
                return "";
            }
            return this._Title;
        }
        set
        {
            this._Title = value;
        }
    }

    public string restDescription
    {
        get
        {
            if (string.IsNullOrEmpty(this._desc))
            {
                return "";
            }
            return this._desc;
        }
        set
        {
            this._desc = value;
        }
    }

    public string restContacts
    {
        get
        {
            if (string.IsNullOrEmpty(this._contact))
            {
                return "";
            }
            return this._contact;
        }
        set
        {
             this._contact = value;
        }
    }

    public string restCuisine
    {
        get
        {
            if (string.IsNullOrEmpty(this._restCuisine))
            {
                return "";
            }
            return this._restCuisine;
        }
        set
        {
             this._restCuisine = value;
        }
    }
    public string restHours
    {
        get
        {
            if (string.IsNullOrEmpty(this._hours))
            {
                return "";
            }
            return this._hours;
        }
        set
        {
             this._hours = value;
        }
    }

    public string HappyHrs
    {
        get
        {
            if (string.IsNullOrEmpty(this._HappyHrs))
            {
                return "";
            }
            return this._HappyHrs;
        }
        set
        {
             this._HappyHrs = value;
        }
    }

    public string restwebsite
    {
        get
        {
            if (string.IsNullOrEmpty(this._restwebsite))
            {
                return "";
            }
            return this._restwebsite;
        }
        set
        {
             this._restwebsite = value;
        }
    }

    public string restDeals
    {
        get
        {
            if (string.IsNullOrEmpty(this._deals))
            {
                return "";
            }
            return this._deals;
        }
        set
        {
             this._deals = value;
        }
    }

    public string restLocation
    {
        get
        {
            if (string.IsNullOrEmpty(this._Location))
            {
                return "";
            }
            return this._Location;
        }
        set
        {
             this._Location = value;
        }
    }

    public string restArea
    {
        get
        {
            if (string.IsNullOrEmpty(this._restArea))
            {
                return "";
            }
            return this._restArea;
        }
        set
        {
             this._restArea = value;
        }
    }

    public string Fax_No
    {
        get
        {
            if (string.IsNullOrEmpty(this._contentfaxno))
            {
                return "";
            }
            return this._contentfaxno;
        }
        set
        {
             this._contentfaxno = value;
        }
    }
         
    public string Tel_No
    {
        get
        {
            if (string.IsNullOrEmpty(this._telNo))
            {
                return "";
            }
            return this._telNo;
        }
        set
        {
             this._telNo = value;
        }
    }

    public string restEmail
    {
        get
        {
            if (string.IsNullOrEmpty(this._shopemail))
            {
                return "";
            }
            return this._shopemail;
        }
        set
        {
             this._shopemail = value;
        }
    }

    public string restAltEmail
    {
        get
        {
            if (string.IsNullOrEmpty(this._shopaltemail))
            {
                return "";
            }
            return this._shopaltemail;
        }
        set
        {
             this._shopaltemail = value;
        }
    }

    public string restGMapIframe
    {
        get
        {
            if (string.IsNullOrEmpty(this._shopGmapframe))
            {
                return "";
            }
            return this._shopGmapframe;
        }
        set
        {
             this._shopGmapframe = value;
        }
    }

    public bool IsVerified
    {
        get
        {
            return this._isverified;
        }
        set
        {
             this._isverified = value;
        }
    }

    

    public bool IsClient
    {
        get
        {
            return this._isclient;
        }
        set
        {
             this._isclient = value;
        }
    }

    /// <summary>
    /// Checks only for null, so an empty string set here is returned as is. The result matches the
    /// other getters, since both cases end as "".
    /// </summary>
    public string priorityNo
    {
        get
        {
            if (this._priorityNo == null)
            {
                return "";
            }
            return this._priorityNo;
        }
        set
        {
             this._priorityNo = value;
        }
    }

    public string sideImage
    {
        get
        {
            if (string.IsNullOrEmpty(this._sideimage))
            {
                return "";
            }
            return this._sideimage;
        }
        set
        {
             this._sideimage = value;
        }
    }
        
    /// <summary>
    /// Flags and numbers have no fallback; unset values read as false or 0.
    /// </summary>
    public bool IsMobClient
    {
        get
        {
            return this._ismobclient;
        }
        set
        {
             this._ismobclient = value;
        }
    }
        
    public int Mob_priorityno
    {
        get
        {
            return this._mobpriorityno;
        }
        set
        {
             this._mobpriorityno = value;
        }
    }

    /// <summary>
    /// Both list-image getters fall back to the same list icon path when empty, so the two can
    /// return identical defaults.
    /// </summary>
    public string appRestImageurl
    {
        get
        {
            if (string.IsNullOrEmpty(this._mobrestimageurl))
            {
                return "/images/applisticon.png";
            }
            return this._mobrestimageurl;
        }
        set
        {
             this._mobrestimageurl = value;
        }
    }

    public string restImageurl
    {
        get
        {
            if (string.IsNullOrEmpty(this._restimageurl))
            {
                return "/images/applisticon.png";
            }
            return this._restimageurl;
        }
        set
        {
             this._restimageurl = value;
        }
    }

        /// <summary>
        /// Coordinates default to 0 when never set.
        /// </summary>
        public double locLat
        {
            get
            {
                return this._loclat;
            }
            set
            {
                this._loclat = value;
            }
        }

        public double locLong
        {
            get
            {
                return this._loclong;
            }
        set
            {
                this._loclong = value;
            }
        }
        /// <summary>
        /// The banner properties are auto-properties with no empty-string fallback, so they can
        /// return null.
        /// </summary>
        public string bannerImage { get; set; }
        public string bannerLinkURL { get; set; }           
    }
    /// <summary>
    /// Adapter for a ListView. It returns row views built from the nightLifeContentList entries it
    /// was given.
    /// </summary>
    class nightLifeBarsList : BaseAdapter
    {
        private Activity nlContext;
        /// <summary>
        /// Stored by reference, not copied, so later changes the caller makes to the list affect
        /// Count and the rows shown.
        /// </summary>
        private List<nightLifeContentList> nlItems;

        public nightLifeBarsList(Activity nlContext, List<nightLifeContentList> nlItems)
        {
            this.nlContext = nlContext;
            this.nlItems = nlItems;
        }
        /// <summary>
        /// Reads the list on every call, so the list must not be null.
        /// </summary>
        public override int Count
        {
            get { return this.nlItems.Count; }
        }

        /// <summary>
        /// Returns the position itself, boxed as a Java object, not the entry; use
        /// GetItemAtPosition to get the entry.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        /// <summary>
        /// Row ids are positions, so an id is not stable if entries are inserted or removed.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Builds or refills the row for the entry at position. The list indexer throws if position
        /// is outside the list.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = nlItems[position];
            View view = convertView;
            // Inflates a new row only when there is no recycled view to reuse. A reused view still
            // has every field overwritten below, so no value from its previous entry remains.
            if (view == null)
            {
                view = this.nlContext.LayoutInflater.Inflate(Resource.Layout.nightLifeList, null);
            }
            view.FindViewById<TextView>(Resource.Id.txtContentName).SetText(item.nlCntName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.txtNightLifeArea).SetText(item.nlAreas, TextView.BufferType.Normal);
            ImageView imageView = view.FindViewById<ImageView>(Resource.Id.imgviewIcon);
            // Caps the icon at 60 by 60 pixels before loading the image from the entry's URL.
            imageView.SetMaxHeight(60);
            imageView.SetMaxWidth(60);
            // Loads the icon from the entry's URL through the UrlImageViewHelper extension rather
            // than setting a bitmap directly.
            imageView.SetUrlDrawable(item.nlIcon);
            view.FindViewById<TextView>(Resource.Id.txtContentKms).SetText(item.contentKms, TextView.BufferType.Normal);
            var loLay = view.FindViewById<RelativeLayout>(Resource.Id.relativeLayoutGList1);
            // Alternates row colours by index: position 0 is grey (#D6D6D6), 1 is white, 2 is grey
            // again. The colour is set on both branches, so a recycled row never keeps the wrong
            // shade.
            if ((position % 2) != 0)
            {
                loLay.SetBackgroundColor(Color.ParseColor("#ffffff"));
            }
            else
            {
                loLay.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            }
            return view;
        }

        /// <summary>
        /// Gives direct access to the entry behind a row, which GetItem does not provide.
        /// </summary>
        public nightLifeContentList GetItemAtPosition(int position)
        {
            return nlItems[position];
        }
    }


}
