/*
 * Holds one bank record as a property bag with no behaviour of its own. Most text properties keep
 * the raw assigned value in a private field and substitute an empty string when it is null or
 * empty, so callers can display or concatenate them without null checks. Two image properties fall
 * back to fixed relative image paths instead, one for a detail view and one for a list view. The
 * setters store values as given; any substitution happens only when a value is read, and id,
 * bankId and bannerImageURL skip it entirely.
 */
using System;
using Microsoft.WindowsAzure.MobileServices;
using Java.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace mitaVo
{
    /// <summary>
    /// Every member is an independent get/set pair, so properties can be assigned in any order and
    /// no property reads another.
    /// </summary>
    public class T_MAS_BANKS
    {
		
    /// <summary>
    /// id and bankId are auto-properties with no fallback, so they read back null until assigned,
    /// unlike the normalized text properties below.
    /// </summary>
    public string id { get; set; }
    public string bankId { get; set; }
    /// <summary>
    /// The backing field keeps exactly what was assigned, null or "" included; only the getter
    /// replaces it, so reading never writes back.
    /// </summary>
    private string _bankName;
    public string bankName
    {
        get
        {
            // IsNullOrEmpty treats null and "" alike, so a never-set bankName and one set to ""
            // both read as "". Whitespace such as "  " is not empty and is returned unchanged.
            if (string.IsNullOrEmpty(_bankName))
            {
                return "";
            }
            return _bankName;
        }
        set { _bankName = value; }
    }
    private string _Type;
    public string Type
    {
        get
        {
            if (string.IsNullOrEmpty(_Type))
            {
                return "";
            }
            return _Type;
        }
        set { _Type = value; }
    }
    private string _bankDescription;
    public string bankDescription
    {
        get
        {
            if (string.IsNullOrEmpty(_bankDescription))
            {
                return "";
            }
            return _bankDescription;
        }
        set { _bankDescription = value; }
    }
    private string _bankImageURL;
    public string bankImageURL
    {
        get
        {
            // Unlike the other text properties, an unset or empty value yields a placeholder path:
            // assigning null or "" makes the getter return "/images/appdetailviewicon.png". A
            // caller reading the property therefore cannot tell the placeholder from a stored path
            // that happens to be the same.
            if (string.IsNullOrEmpty(_bankImageURL))
            {
                return "/images/appdetailviewicon.png";
            }
            return _bankImageURL;
        }
        set { _bankImageURL = value; }
    }
    private string _bankLogoImageURL;
    public string bankLogoImageURL
    {
        get
        {
            if (string.IsNullOrEmpty(_bankLogoImageURL))
            {
                return "";
            }
            return _bankLogoImageURL;
        }
        set { _bankLogoImageURL = value; }
    }
    private string _bankHours;
    public string bankHours
    {
        get
        {
            if (string.IsNullOrEmpty(_bankHours))
            {
                return "";
            }
            return _bankHours;
        }
        set { _bankHours = value; }
    }
    private string _bankDeals;
    public string bankDeals
    {
        get
        {
            if (string.IsNullOrEmpty(_bankDeals))
            {
                return "";
            }
            return _bankDeals;
        }
        set { _bankDeals = value; }
    }
    private string _bankEmail;
    public string bankEmail
    {
        get
        {
            if (string.IsNullOrEmpty(_bankEmail))
            {
                return "";
            }
            return _bankEmail;
        }
        set { _bankEmail = value; }
    }
    private string _bankLocation;
    public string bankLocation
    {
        get
        {
            if (string.IsNullOrEmpty(_bankLocation))
            {
                return "";
            }
            return _bankLocation;
        }
        set { _bankLocation = value; }
    }
    /// <summary>
    /// Contacts, web, area and alternate email follow the same rule as bankName: the stored string
    /// comes back untouched, and null or "" becomes "".
    /// </summary>
    private string _bankcontacts;
    public string bankcontacts
    {
        get
        {
            if (string.IsNullOrEmpty(_bankcontacts))
            {
                return "";
            }
            return _bankcontacts;
        }
        set { _bankcontacts = value; }
    }
    private string _bankweb;
    public string bankweb
    {
        get
        {
            if (string.IsNullOrEmpty(_bankweb))
            {
                return "";
            }
            return _bankweb;
        }
        set { _bankweb = value; }
    }
    private string _bankArea;
    public string bankArea
    {
        get
        {
            if (string.IsNullOrEmpty(_bankArea))
            {
                return "";
            }
            return _bankArea;
        }
        set { _bankArea = value; }
    }
    private string _bankAltEmail;
    public string bankAltEmail
    {
        get
        {
            if (string.IsNullOrEmpty(_bankAltEmail))
            {
                return "";
            }
            return _bankAltEmail;
        }
        set { _bankAltEmail = value; }
    }
    /// <summary>
    /// The stored value is returned exactly as assigned; the getter does not parse, trim or alter
    /// its content.
    /// </summary>
    private string _bankGMapIframe;
    public string bankGMapIframe
    {
        get
        {
            if (string.IsNullOrEmpty(_bankGMapIframe))
            {
                return "";
            }
            return _bankGMapIframe;
        }
        set { _bankGMapIframe = value; }
    }
    /// <summary>
    /// An int field starts at 0 by language default, so the getter returns 0 for a record whose
    /// priority was never set and the assigned number otherwise.
    /// </summary>
    private int _priority_no;
    public int priority_no
    {
        get
        {
            if (_priority_no == null)
            {
                return 0;
            }
            return _priority_no;
        }
        set { _priority_no = value; }
    }
    /// <summary>
    /// Bool fields start false by language default, so IsVerified and IsClient read false until
    /// explicitly set true.
    /// </summary>
    private bool _IsVerified;
    public bool IsVerified
    {
        get
        {
            if (_IsVerified == null)
            {
                return false;
            }
            return _IsVerified;
        }
        set { _IsVerified = value; }
    }
    private bool _IsClient;
    public bool IsClient
    {
        get
        {
            if (_IsClient == null)
            {
                return false;
            }
            return _IsClient;
        }
        set { _IsClient = value; }
    }
    /// <summary>
    /// The phone and fax numbers are kept as text, so leading zeros, plus signs and separators
    /// survive exactly as assigned; null or "" reads as "".
    /// </summary>
    private string _Tel_no;
    public string Tel_no
    {
        get
        {
            if (string.IsNullOrEmpty(_Tel_no))
            {
                return "";
            }
            return _Tel_no;
        }
        set { _Tel_no = value; }
    }
    private string _Tel_no2;
    public string Tel_no2
    {
        get
        {
            if (string.IsNullOrEmpty(_Tel_no2))
            {
                return "";
            }
            return _Tel_no2;
        }
        set { _Tel_no2 = value; }
    }
    private string _Fax_no;
    public string Fax_no
    {
        get
        {
            if (string.IsNullOrEmpty(_Fax_no))
            {
                return "";
            }
            return _Fax_no;
        }
        set { _Fax_no = value; }
    }
    private string _Bank;
    public string Bank
    {
        get
        {
            if (string.IsNullOrEmpty(_Bank))
            {
                return "";
            }
            return _Bank;
        }
        set { _Bank = value; }
    }
    /// <summary>
    /// This fallback, "/images/applisticon.png", is a different placeholder from the one
    /// bankImageURL uses, so list and detail views can show different default images for the same
    /// record.
    /// </summary>
    private string _Mob_BankImageURL;
    public string Mob_BankImageURL
    {
        get
        {
            if (string.IsNullOrEmpty(_Mob_BankImageURL))
            {
                return "/images/applisticon.png";
            }
            return _Mob_BankImageURL;
        }
        set { _Mob_BankImageURL = value; }
    }
    /// <summary>
    /// Like IsClient, this flag reads false until set. It is a separate field, so setting IsClient
    /// does not change IsMobClient.
    /// </summary>
    private bool _IsMobClient;
    public bool IsMobClient
    {
        get
        {
            if (_IsMobClient == null)
            {
                return false;
            }
            return _IsMobClient;
        }
        set { _IsMobClient = value; }
    }
    /// <summary>
    /// As with priority_no, an unset value reads as 0, and the two priority numbers are stored and
    /// read independently.
    /// </summary>
    private int _Mob_priorityNo;
    public int Mob_priorityNo
    {
        get
        {
            if (_Mob_priorityNo == null)
            {
                return 0;
            }
            return _Mob_priorityNo;
        }
        set { _Mob_priorityNo = value; }
    }
    private string _bankfees;
    public string bankfees
    {
        get
        {
            if (string.IsNullOrEmpty(_bankfees))
            {
                return "";
            }
            return _bankfees;
        }
        set { _bankfees = value; }
    }
    private string _bankfaq;
    public string bankfaq
    {
        get
        {
            if (string.IsNullOrEmpty(_bankfaq))
            {
                return "";
            }
            return _bankfaq;
        }
        set { _bankfaq = value; }
    }
    /// <summary>
    /// The getter treats this as one plain string and returns it unchanged, or "" when null or
    /// empty; it does not split it into separate items.
    /// </summary>
    private string _Mob_BankImageList;
    public string Mob_BankImageList
    {
        get
        {
            if (string.IsNullOrEmpty(_Mob_BankImageList))
            {
                return "";
            }
            return _Mob_BankImageList;
        }
        set { _Mob_BankImageList = value; }
    }
    private string _contentArea;
    public string contentArea
    {
        get
        {
            if (string.IsNullOrEmpty(_contentArea))
            {
                return "";
            }
            return _contentArea;
        }
        set { _contentArea = value; }
    }
    /// <summary>
    /// A double field starts at 0 by language default, so an unset latitude and longitude read as 0
    /// and 0, the same as a stored position at exactly 0.0.
    /// </summary>
    private double _loclat;
    public double loclat
    {
        get
        {
            if (_loclat == null)
            {
                return 0;
            }
            return _loclat;
        }
        set { _loclat = value; }
    }
    private double _loclong;
    public double loclong
    {
        get
        {
            if (_loclong == null)
            {
                return 0;
            }
            return _loclong;
        }
        set { _loclong = value; }
    }
    /// <summary>
    /// The postal code is text, so formatting such as leading zeros or spaces is kept as assigned.
    /// </summary>
    private string _postalcode;
    public string postalcode
    {
        get
        {
            if (string.IsNullOrEmpty(_postalcode))
            {
                return "";
            }
            return _postalcode;
        }
        set { _postalcode = value; }
    }

	/// <summary>
	/// The banner link gets the same "" substitution as the other text properties.
	/// </summary>
	private string _bannerlinkURL;
    public string bannerlinkURL
    {
        get
        {
            if (string.IsNullOrEmpty(_bannerlinkURL))
            {
                return "";
            }
            return _bannerlinkURL;
        }
        set { _bannerlinkURL = value; }
    }
	/// <summary>
	/// bannerImageURL is a plain auto-property, so unlike bannerlinkURL it returns null when unset,
	/// and callers must handle null themselves.
	/// </summary>
	public string bannerImageURL { get; set; }
	
    }
}
