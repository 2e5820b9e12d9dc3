/*
 * Works out distances and place names relative to the device position held in the static
 * main._currentLatitude and main._currentLongitude. A destination is set in the constructor or by
 * the two-argument intDistance, and strDistance, intDistance and availMap then read it. getAddress
 * ignores the destination and reverse-geocodes the current position instead. Every method treats a
 * coordinate of exactly 0 as not yet known.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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

namespace mitaVo
{
	public class calculateDistance
	{
		double toLatitude = 0;
		double toLongitude = 0;
		/// <summary>
		/// Scratch buffer for Location.DistanceBetween, recreated on each call; only element 0, the
		/// distance in meters, is read.
		/// </summary>
		float[] distanceFromHere;
		public calculateDistance(double _toLatitude,double _toLongitude)
		{
			this.toLatitude = _toLatitude;
			this.toLongitude = _toLongitude;
		}
		public string strDistance()
		{
		
			distanceFromHere = new float[2];	
			if((this.toLatitude == 0) || (this.toLongitude == 0) || (main._currentLatitude == 0) || (main._currentLongitude == 0))
			{
				return "";
			}
			else
			{
			Android.Locations.Location.DistanceBetween(main._currentLatitude, main._currentLongitude, this.toLatitude, this.toLongitude, distanceFromHere);
			// Meters become kilometers rounded up: 1500 m gives 1.5, shown as "2 km", and 200 m
			// shows as "1 km".
			return Math.Ceiling((distanceFromHere[0]*1)/1000).ToString() + " km";
			}
		}
		public int intDistance()
		{
		
			distanceFromHere = new float[2];	
			if((this.toLatitude == 0) || (this.toLongitude == 0) || (main._currentLatitude == 0) || (main._currentLongitude == 0))
			{
				// 1111 is the result whenever either end's position is missing, so callers get an
				// int in every case.
				return 1111;
			}
			else
			{
			Android.Locations.Location.DistanceBetween(main._currentLatitude, main._currentLongitude, this.toLatitude, this.toLongitude, distanceFromHere);
			return Convert.ToInt16(Math.Ceiling((distanceFromHere[0]*1)/1000));
			}
		}
		public int intDistance(double _toLatitude,double _toLongitude)
		{
			// Overwrites the stored destination, so later strDistance and availMap calls use these
			// coordinates too.
			this.toLatitude = _toLatitude;
			this.toLongitude = _toLongitude;
		
			distanceFromHere = new float[2];	
			if((this.toLatitude == 0) || (this.toLongitude == 0) || (main._currentLatitude == 0) || (main._currentLongitude == 0))
			{
				return 1111;
			}
			else
			{
			Android.Locations.Location.DistanceBetween(main._currentLatitude, main._currentLongitude, this.toLatitude, this.toLongitude, distanceFromHere);
			return Convert.ToInt16(Math.Ceiling((distanceFromHere[0]*1)/1000));
			}
		}
		public string getAddress(Android.Content.Context context, string returnType)
		{
		
			Android.Locations.Geocoder geocoder;
			geocoder = new Android.Locations.Geocoder(context, Java.Util.Locale.Default);
			
			try
			{
				if((main._currentLatitude == 0) || (main._currentLongitude == 0))
				{
					return "Not Available";
				}
				
				// Asks for at most one result. An empty list makes addressList[0] throw, and that
				// ends in the catch returning "Not Available", as a geocoder failure does.
				IList<Android.Locations.Address> addressList = geocoder.GetFromLocation(main._currentLatitude, main._currentLongitude, 1);
				var address =  addressList[0];
				var addressLine0 = address.GetAddressLine(0);
			
				// returnType selects the field: "country" gives CountryName, "city" gives
				// Locality, and anything else gives "Not Available".
				if(returnType == "country")
				{
					if(string.IsNullOrEmpty(address.CountryName))
					{
						return "No Country";
					}
					else
					{
						return address.CountryName;
					}
				}
				else if(returnType == "city")
				{
					if(string.IsNullOrEmpty(address.Locality))
					{
						return "No City";
					}
					else
					{
						return address.Locality;
					}
				}
				else
				{
					return "Not Available";
				}
			}
			catch
			{
				return "Not Available";
			}
		}
		public bool availMap()
		{
			// Checks only the destination, not whether the current position is known.
			if((this.toLatitude == 0) || (this.toLongitude == 0))
			{
				return false;
			}
			else
			{
				return true;
			}
		}
	}
}
