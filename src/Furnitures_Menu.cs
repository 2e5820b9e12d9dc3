/*
 * Defines two twelve-field records for furniture menu entries and a list adapter for display rows.
 * The record types match position by position in value types. The JSON-bound record maps each
 * property to a fixed key. The adapter keeps the activity and list it is given and inflates or
 * reuses a row for each position. It fills each row's text fields and icon from a furcontentList
 * entry and alternates the row background by position.
 */
using System;
using System.Collections.Generic;
using Microsoft.WindowsAzure.MobileServices;
using System.Runtime.Serialization;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using UrlImageViewHelper;

namespace mitaVo
{
    /// <summary>
    /// Carries the same twelve values as T_MAS_FURNITURES_MENU_JSON under different property names,
    /// with no serialization attributes, so its names are used as they stand.
    /// </summary>
    public class T_MAS_FURNITURES_MENU
    {
        public string ID { get; set; }
        public int contentid { get; set; }
        public string contentType { get; set; }
        public string serviceTitle { get; set; }
        public string serviceName { get; set; }
        /// <summary>
        /// Price is text, not a number, so it is stored as received without parsing.
        /// </summary>
        public string servicePrice { get; set; }
        public int priority { get; set; }
        public string serviceDesc { get; set; }
        public string serviceSecDesc { get; set; }
        public string serviceType { get; set; }
        public int serviceTypePriority { get; set; }
        public int serviceitempriority { get; set; }
    }

    /// <summary>
    /// The DataMember names fix the serialized keys, so renaming a property here leaves the
    /// expected JSON keys unchanged.
    /// </summary>
    [DataContract(Name = "generalservicesapi")]
    public class T_MAS_FURNITURES_MENU_JSON
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }
        [DataMember(Name = "restrID")]
        public int restrID { get; set; }
        [DataMember(Name = "contype")]
        public string contype { get; set; }
        [DataMember(Name = "menuTitle")]
        public string menuTitle { get; set; }
        [DataMember(Name = "menuName")]
        public string menuName { get; set; }
        [DataMember(Name = "menuPrice")]
        public string menuPrice { get; set; }
        [DataMember(Name = "priority")]
        public int priority { get; set; }
        [DataMember(Name = "menuDesc")]
        public string menuDesc { get; set; }
        [DataMember(Name = "menuSecDesc")]
        public string menuSecDesc { get; set; }
        [DataMember(Name = "menuType")]
        public string menuType { get; set; }
        [DataMember(Name = "menuTypePriority")]
        public int menuTypePriority { get; set; }
        [DataMember(Name = "menuItemPriority")]
        public int menuItemPriority { get; set; }
    }

    /// <summary>
    /// Binds furcontentList entries to rows built from the diningcontentitem layout.
    /// </summary>
    public class Furniture_default : BaseAdapter
    {
        Activity context;
        List<furcontentList> items;

        public Furniture_default(Activity context, List<furcontentList> items)
        {
            this.context = context;
            this.items = items;
        }

        public override int Count
        {
            get
            {
                // The list is held by reference from the constructor, so items added to it later
                // are counted here.
                return items.Count;
            }
        }

        /// <summary>
        /// Returns the position converted to a Java object, not the entry; callers wanting the
        /// entry use GetItemAtPosition.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            View view = convertView;
            // Recycled rows keep their old content until the steps below overwrite it.
            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.diningcontentitem, null);

            // set title
            view.FindViewById<TextView>(Resource.Id.contentName).SetText(item.contentName, TextView.BufferType.Normal);

            // set details
            view.FindViewById<TextView>(Resource.Id.cuisines).SetText(item.cuisineName, TextView.BufferType.Normal);
            // set icon
            var _iconView = view.FindViewById<ImageView>(Resource.Id.restIcon);
            // Caps the icon at 60 pixels each way before its image is set.
            _iconView.SetMaxHeight(60);
            _iconView.SetMaxWidth(60);

            _iconView.SetUrlDrawable(item.restIcon);

            view.FindViewById<TextView>(Resource.Id.searchedKms).SetText(item.contentKms, TextView.BufferType.Normal);
            RelativeLayout bglayout = view.FindViewById<RelativeLayout>(Resource.Id.diningBGrelativelayout);
            // Odd positions get white and even ones grey, so position 0 is grey and position 1 is
            // white. Both branches set a color so a recycled row never keeps the previous one.
            if (position % 2 != 0)
            {
                bglayout.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffff"));
            }
            else
            {
                bglayout.SetBackgroundColor(Android.Graphics.Color.ParseColor("#D6D6D6"));
            }
            return view;
        }

        /// <summary>
        /// Indexes the list directly, so a position outside 0 to Count minus 1 throws.
        /// </summary>
        public furcontentList GetItemAtPosition(int position)
        {
            return items[position];
        }

    }
}
