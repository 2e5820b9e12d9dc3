/*
 * Holds seven string properties for one car entry with get and set accessors. Price and year are
 * also stored as text, so any numeric use needs parsing by whoever reads them.
 */
using Android.App;
using Android.Support.V4.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Android.Content.Res;
using Android.Webkit;
using Newtonsoft.Json;
using SQLite;



namespace mitaVo
{
	public class autoCarList{
		public string AutoMake {get; set;}
		public string AutoModelType {get; set;}
		public string AutoPrice {get; set;}
		public string AutoYear {get; set;}
		public string AutoID {get; set;}
		public string AutoImage {get; set;}
		public string SponserImage {get; set;}
		
	}
}
