/*
 * Holds one restaurant record as a plain in-memory object with no behaviour beyond its accessors.
 * Each text property keeps its raw value in a private backing field and, when read, turns a null
 * or empty field into an empty string, so callers can bind or concatenate the result without null
 * checks. Two image properties, restImageURL and apprestImageURL, fall back to fixed image paths
 * instead of an empty string. The numeric and flag properties pass values through unchanged and
 * start at 0, 0.0 or false. No member reads another, so properties can be set in any order.
 */
namespace mitaVo
{
    /// <summary>
    /// Every setter accepts any value, null included, and validates nothing. Normalisation happens
    /// only on read, so the stored field and the value a caller sees can differ: for example, null
    /// is stored and "" is returned.
    /// </summary>
    public class T_MAS_RESTAURANTS
    {
        /// <summary>
        /// An auto-property with no fallback. Unlike the text properties below, it returns null
        /// until assigned, so code that treats every string here as non-null must check this one.
        /// </summary>
        public string ID { get; set; }


        /// <summary>
        /// Starts at 0. Nothing here checks that it is positive, unique or consistent with ID.
        /// </summary>
        public int restrID { get; set; }


        /// <summary>
        /// Holds the value exactly as assigned. A null stays null in the field and is hidden only
        /// by the getter.
        /// </summary>
        string _restrName;
        public string restrName
        {

            get
            {
                // IsNullOrEmpty covers both the unset case and an explicit "", so both read back
                // as "". A value made only of spaces, such as "  ", is neither null nor empty and
                // is returned as is, so a blank-looking name can still come through.
                if (string.IsNullOrEmpty(this._restrName))
                {
                    return "";
                }

                return this._restrName;
            }
            set
            {

                // No trimming or defaulting is done on write. The getter's check is therefore the
                // single place where an absent value is normalised, and it runs on every read.
                this._restrName = value;

            }


        }


        string _restCuisine;
        public string restCuisine
        {
            get
            {
                // Uses the same null-or-empty rule as restrName. The cuisine text is otherwise
                // returned untouched, with no case or spelling normalisation.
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


        /// <summary>
        /// Area, venue and location are three separate free-text fields. None is derived from
        /// another or from locLat and locLong.
        /// </summary>
        string _restArea;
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

        /// <summary>
        /// Backs restwebsite. The getter returns the text as stored, so no URL format or scheme is
        /// checked or added here.
        /// </summary>
        string _restwebsite;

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


        string _restVenue;
        public string restVenue
        {
            get
            {
                if (string.IsNullOrEmpty(this._restVenue))
                {
                    return "";
                }
                return this._restVenue;
            }

            set
            {

                this._restVenue = value;
            }

        }


        string _restLocation;
        public string restLocation
        {
            get
            {
                if (string.IsNullOrEmpty(this._restLocation))
                {
                    return "";
                }
                return this._restLocation;
            }
            set
            {

                this._restLocation = value;
            }

        }


        /// <summary>
        /// Description text of any length is kept whole; the class neither truncates nor escapes
        /// it.
        /// </summary>
        string _restDescription;
        public string restDescription
        {
            get
            {
                if (string.IsNullOrEmpty(this._restDescription))
                {
                    return "";
                }
                return this._restDescription;
            }
            set
            {
                this._restDescription = value;

            }

        }



        /// <summary>
        /// Fax and telephone numbers are held as strings, which keeps leading zeros, plus signs,
        /// spaces and extensions that a numeric type would drop. For example, "0123 456"
        /// round-trips with its leading zero and space intact.
        /// </summary>
        string _faxNo;
        public string Fax_no
        {
            get
            {
                if (string.IsNullOrEmpty(this._faxNo))
                {
                    return "";
                }
                return this._faxNo;
            }
            set
            {

                this._faxNo = value;
            }

        }


        string _telNo;
        public string Tel_no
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


        /// <summary>
        /// No address syntax is checked. A malformed value is stored and returned exactly as given;
        /// only null or "" is replaced.
        /// </summary>
        string _restEmail;
        public string restEmail
        {
            get
            {
                if (string.IsNullOrEmpty(this._restEmail))
                {
                    return "";
                }
                return this._restEmail;
            }
            set
            {

                this._restEmail = value;
            }

        }


        /// <summary>
        /// Opening hours are free text rather than a time type. A value such as "12:00-15:00" is
        /// kept verbatim and cannot be compared or sorted by time through this class.
        /// </summary>
        string _restHours;
        public string restHours
        {
            get
            {
                if (string.IsNullOrEmpty(this._restHours))
                {
                    return "";
                }
                return this._restHours;
            }

            set
            {

                this._restHours = value;

            }


        }

        /// <summary>
        /// Unlike most text properties, an unset or empty value reads not as "" but as the
        /// site-relative path /images/appdetailviewicon.png. Every read therefore yields a
        /// non-empty string, and a caller cannot tell from the result alone whether an image was
        /// ever set.
        /// </summary>
        string _restImageURL;
        public string restImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(this._restImageURL))
                {
                    // The default is returned rather than stored, so the field stays null or
                    // empty. Assigning "" later brings the default back on the next read.
                    return "/images/appdetailviewicon.png";
                }
                return this._restImageURL;
            }
            set
            {

                this._restImageURL = value;

            }

        }


        /// <summary>
        /// The field name ends in a lower-case l while the property ends in an upper-case L, so a
        /// case-sensitive search for one will not find the other.
        /// </summary>
        string _restLogoImageURl;

        public string restLogoImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(this._restLogoImageURl))
                {
                    // No default logo path is substituted here, unlike restImageURL and
                    // apprestImageURL.
                    return "";

                }
                return this._restLogoImageURl;
            }
            set
            {

                this._restLogoImageURl = value;

            }

        }


        /// <summary>
        /// Deals and contacts are single strings. Any list structure inside them is not parsed
        /// here.
        /// </summary>
        string _restDeals;

        public string restDeals
        {
            get
            {
                if (string.IsNullOrEmpty(this._restDeals))
                {
                    return "";
                }
                return this._restDeals;
            }
            set
            {
                this._restDeals = value;
            }


        }



        string _restContacts;

        public string restContacts
        {
            get
            {
                if (string.IsNullOrEmpty(this._restContacts))
                {
                    return "";
                }
                return this._restContacts;
            }
            set
            {

                this._restContacts = value;
            }

        }

        /// <summary>
        /// A plain int with no range check. Negative values and the same number on several records
        /// are both accepted, and an unassigned record reads as 0.
        /// </summary>
        int _priorityNo;

        public int priorityNo
        {
            get
            {
                return this._priorityNo;

            }
            set
            {
                this._priorityNo = value;
            }

        }

        /// <summary>
        /// Kept independently of restEmail; setting one never changes or copies into the other.
        /// </summary>
        string _restAltEmail;

        public string restAltEmail
        {

            get
            {

                if (string.IsNullOrEmpty(this._restAltEmail))
                {
                    return "";
                }

                return this._restAltEmail;
            }

            set
            {
                this._restAltEmail = value;
            }

        }

        /// <summary>
        /// The value is returned as stored, with no HTML encoding or validation, so whatever markup
        /// it contains reaches the caller intact.
        /// </summary>
        string _restGmapIframe;

        public string restGMapIframe
        {
            get
            {
                if (string.IsNullOrEmpty(this._restGmapIframe))
                {
                    return "";
                }
                return this._restGmapIframe;
            }
            set
            {

                this._restGmapIframe = value;

            }

        }

        /// <summary>
        /// Defaults to false, so a record whose flag is never assigned reads as not verified.
        /// Declaring the setter before the getter has no effect.
        /// </summary>
        bool _isverified;

        public bool IsVerified
        {
            set
            {

                this._isverified = value;
            }
            get
            {
                return this._isverified;

            }

        }

        /// <summary>
        /// False until assigned, and independent of IsVerified and IsMobClient. The class does not
        /// keep these flags consistent with one another.
        /// </summary>
        bool _isclient;

        public bool IsClient
        {
            set
            {

                this._isclient = value;
            }

            get
            {
                return this._isclient;

            }

        }

        /// <summary>
        /// Banner image, side image and banner link are separate strings with no fallback paths, so
        /// each reads as "" when unset.
        /// </summary>
        string _bannerImage;
        public string bannerImage
        {
            get
            {
                if (string.IsNullOrEmpty(this._bannerImage))
                {
                    return "";
                }
                return this._bannerImage;
            }



            set
            {

                this._bannerImage = value;

            }



        }

        string _sideimage;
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



        string _bannerlinkurl;
        public string bannerLinkURL
        {
            get
            {
                if (string.IsNullOrEmpty(this._bannerlinkurl))
                {
                    return "";
                }
                return this._bannerlinkurl;
            }



            set
            {

                this._bannerlinkurl = value;

            }



        }



        /// <summary>
        /// Falls back to /images/applisticon.png, a different default path from the one
        /// restImageURL uses, so the two properties give different results when both are unset.
        /// </summary>
        string _apprestimageurl;

        public string apprestImageURL
        {

            get
            {
                if (string.IsNullOrEmpty(this._apprestimageurl))
                {
                    return "/images/applisticon.png";
                }
                return this._apprestimageurl;
            }

            set
            {
                this._apprestimageurl = value;
            }

        }


        bool _ismobclient;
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


        /// <summary>
        /// Stored apart from priorityNo; setting one leaves the other unchanged, and both start at
        /// 0.
        /// </summary>
        int _mobpriorityno;

        public int Mob_priorityNo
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
        /// Separate from restHours; neither falls back to the other when empty.
        /// </summary>
        string _apprestHours;
        public string apprestHours
        {


            get
            {
                if (string.IsNullOrEmpty(this._apprestHours))
                {
                    return "";
                }
                return this._apprestHours;
            }
            set
            {

                this._apprestHours = value;

            }

        }

        /// <summary>
        /// Reads as "" when unset, with no fallback path, unlike apprestImageURL.
        /// </summary>
        string _mobrestimageurl;
        public string mobRestImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(this._mobrestimageurl))
                {
                    return "";
                }
                return this._mobrestimageurl;
            }

            set
            {
                this._mobrestimageurl = value;
            }

        }


        /// <summary>
        /// A double with no range check. An unassigned coordinate reads as 0.0, which this class
        /// cannot tell apart from a genuine coordinate of 0.
        /// </summary>
        double _loclat;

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

        /// <summary>
        /// Behaves like locLat: stored as given, 0.0 until set, and not checked against the -180 to
        /// 180 range.
        /// </summary>
        double _loclong;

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
        /// A bool, whereas the amenity entries that follow, such as breakfast, Veg and Wine, are
        /// strings that read as "" when unset.
        /// </summary>
        bool _bar;

        public bool bar
        {
            get
            {
                return this._bar;
            }
            set
            {

                this._bar = value;
            }
        }


        /// <summary>
        /// Any text is accepted and kept as given; nothing here maps it to a yes or no value.
        /// </summary>
        string _breakfast;

        public string breakfast
        {
            get
            {
                if (string.IsNullOrEmpty(this._breakfast))
                {
                    return "";
                }

                return this._breakfast;

            }

            set
            {

                this._breakfast = value;
            }

        }



        /// <summary>
        /// Backs the property outsidedinning. The field and property are spelled differently, so
        /// search for each separately.
        /// </summary>
        string _outsidedining;

        public string outsidedinning
        {
            get
            {
                if (string.IsNullOrEmpty(this._outsidedining))
                {
                    return "";
                }

                return this._outsidedining;
            }
            set
            {
                this._outsidedining = value;
            }

        }




        string _veg;

        public string Veg
        {
            get
            {
                if (string.IsNullOrEmpty(this._veg))
                {
                    return "";
                }
                return this._veg;
            }


            set
            {
                this._veg = value;
            }

        }


        string _wine;
        public string Wine
        {
            get
            {
                if (string.IsNullOrEmpty(this._wine))
                {
                    return "";
                }
                return this._wine;
            }

            set
            {
                this._wine = value;
            }

        }

        /// <summary>
        /// Follows the same null-or-empty rule as the other amenity strings; its content is not
        /// interpreted here.
        /// </summary>
        string _bookessential;

        public string bookessential
        {
            get
            {
                if (string.IsNullOrEmpty(this._bookessential))
                {
                    return "";
                }

                return this._bookessential;

            }

            set
            {
                this._bookessential = value;
            }

        }

        string _latehrs;

        public string Latehrs
        {
            get
            {
                if (string.IsNullOrEmpty(this._latehrs))
                {
                    return "";
                }
                return this._latehrs;
            }

            set
            {
                this._latehrs = value;
            }

        }


        string _sundayopen;
        public string SundayOpen
        {
            get
            {
                if (string.IsNullOrEmpty(this._sundayopen))
                {
                    return "";
                }
                return this._sundayopen;
            }

            set
            {
                this._sundayopen = value;
            }

        }

        string _theaterava;

        public string TheatreAva
        {
            get
            {
                if (string.IsNullOrEmpty(this._theaterava))
                {
                    return "";
                }
                return this._theaterava;
            }

            set
            {

                this._theaterava = value;
            }



        }

        string _pridinava;
        public string PriDinAVa
        {
            get
            {
                if (string.IsNullOrEmpty(this._pridinava))
                {
                    return "";
                }
                return this._pridinava;
            }

            set
            {
                this._pridinava = value;
            }

        }



        string _acava;

        public string ACAva
        {
            get
            {
                if (string.IsNullOrEmpty(this._acava))
                {
                    return "";
                }
                return this._acava;
            }

            set
            {
                this._acava = value;
            }

        }


        string _underava;
        public string UnderAVa
        {
            get
            {
                if (string.IsNullOrEmpty(this._underava))
                {
                    return "";
                }
                return this._underava;
            }

            set
            {
                this._underava = value;
            }

        }

        /// <summary>
        /// Defaults to false and is independent of every other member.
        /// </summary>
        bool _interestview;
        public bool interestview
        {

            get
            {
                return this._interestview;
            }
            set
            {
                this._interestview = value;

            }

        }

        /// <summary>
        /// Stored as text, so a value such as "25.50" is neither parsed nor checked. An unset price
        /// reads as "", not 0, so any numeric use needs its own parsing.
        /// </summary>
        string _price;

        public string price
        {
            get
            {
                if (string.IsNullOrEmpty(this._price))
                {
                    return "";
                }
                return this._price;
            }
            set
            {
                this._price = value;
            }

        }



    }
}
