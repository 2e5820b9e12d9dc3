/*
 * Declares the data contract for one airline record exchanged through the data contract
 * serializers under the contract name bookyourflightapi, giving each serialized property an
 * explicit wire name. Serialization reads values through the getters, so null or empty text goes
 * out as "" and an empty logo goes out as a fixed image path rather than null. Deserialization
 * writes through the setters into private fields, which keep whatever arrives, including null.
 * Wire names are fixed by the Name arguments, so renaming a C# property leaves the format
 * unchanged, while editing a Name string changes what clients must send and expect.
 */
using System.Runtime.Serialization;


namespace mitaVo
{
    /// <summary>
    /// The Name here replaces the class name in the contract, so it is the name XML payloads and
    /// contract metadata use for this type. Changing it breaks peers that expect the old name.
    /// </summary>
    [DataContract(Name = "bookyourflightapi")]
    public class AirLinesS
    {

        /// <summary>
        /// No member sets Order, so the data contract serializers write members in alphabetical
        /// order of their wire names, not in declaration order. Moving properties around in this
        /// class does not change the output.
        /// </summary>
        [DataMember(Name = "id")]
        public string id { get; set; }

        /// <summary>
        /// id and AirLineorder are auto-properties without a fallback, so unlike the text
        /// properties below they are written as null when unset.
        /// </summary>
        [DataMember(Name = "AirLineorder")]
        public string AirLineorder { get; set; }


        private string _AirLineLogo;
        [DataMember(Name = "AirLineLogo")]
        public string AirLineLogo
        {
            get
            {
                // Because serialization reads through this getter, a record with no logo is sent
                // as "/images/appdetailviewicon.png". A receiver cannot tell that from a record
                // that really names that file.
                if (string.IsNullOrEmpty(_AirLineLogo))
                {
                    return "/images/appdetailviewicon.png";
                }
                return _AirLineLogo;
            }
            set
            {
                _AirLineLogo = value;
            }
        }

        private string _AirLineTitle;
        [DataMember(Name = "AirLineTitle")]
        public string AirLineTitle
        {
            get
            {
                // Only null and "" are replaced, so whitespace is sent as received: a title of "
                // " round-trips as "  ".
                if (string.IsNullOrEmpty(_AirLineTitle))
                {
                    return "";
                }
                return _AirLineTitle;
            }
            set
            {
                _AirLineTitle = value;
            }
        }

        private string _AirLineDesc;
        [DataMember(Name = "AirLineDesc")]
        public string AirLineDesc
        {
            get
            {
                if (string.IsNullOrEmpty(_AirLineDesc))
                {
                    return "";
                }
                return _AirLineDesc;
            }
            set
            {
                _AirLineDesc = value;
            }
        }

        private string _AirLineContact;
        [DataMember(Name = "AirLineContact")]
        public string AirLineContact
        {
            get
            {
                if (string.IsNullOrEmpty(_AirLineContact))
                {
                    return "";
                }
                return _AirLineContact;
            }
            set
            {
                _AirLineContact = value;
            }
        }

        private string _AirLineFullDesc;
        [DataMember(Name = "AirLineFullDesc")]
        public string AirLineFullDesc
        {
            get
            {
                if (string.IsNullOrEmpty(_AirLineFullDesc))
                {
                    return "";
                }
                return _AirLineFullDesc;
            }
            set
            {
                _AirLineFullDesc = value;
            }
        }

        private string _AirLineTel;
        [DataMember(Name = "AirLineTel")]
        public string AirLineTel
        {
            get
            {
                if (string.IsNullOrEmpty(_AirLineTel))
                {
                    return "";
                }
                return _AirLineTel;
            }
            set
            {
                _AirLineTel = value;
            }
        }


        private string _AirLineDeals;
        [DataMember(Name = "AirLineDeals")]
        public string AirLineDeals
        {
            get
            {
                if (string.IsNullOrEmpty(_AirLineDeals))
                {
                    return "";
                }
                return _AirLineDeals;
            }
            set
            {
                _AirLineDeals = value;
            }
        }

        private string _AirLineLocation;
        [DataMember(Name = "AirLineLocation")]
        public string AirLineLocation
        {
            get
            {
                if (string.IsNullOrEmpty(_AirLineLocation))
                {
                    return "";
                }
                return _AirLineLocation;
            }
            set
            {
                _AirLineLocation = value;
            }
        }


        /// <summary>
        /// Booleans and ints leave EmitDefaultValue at its default of true, so false and 0 are
        /// written explicitly rather than omitted.
        /// </summary>
        private bool _Isverified;
        [DataMember(Name = "Isverified")]
        public bool Isverified
        {
            get
            {
                return _Isverified;
            }
            set
            {
                _Isverified = value;
            }
        }

        private bool _Isclient;
        [DataMember(Name = "Isclient")]
        public bool Isclient
        {
            get
            {
                return _Isclient;
            }
            set
            {
                _Isclient = value;
            }
        }

        private string _contentTelno;
        [DataMember(Name = "contentTelno")]
        public string contentTelno
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelno))
                {
                    return "";
                }
                return _contentTelno;
            }
            set
            {
                _contentTelno = value;
            }
        }

        private string _contentFaxNo;
        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFaxNo))
                {
                    return "";
                }
                return _contentFaxNo;
            }
            set
            {
                _contentFaxNo = value;
            }
        }

        private string _contentArea;
        [DataMember(Name = "contentArea")]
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
            set
            {
                _contentArea = value;
            }
        }

        /// <summary>
        /// The map string is serialized as plain text. The serializer escapes it for the output
        /// format, but nothing here checks its content.
        /// </summary>
        private string _contentGMapIFrame;
        [DataMember(Name = "contentGMapIFrame")]
        public string contentGMapIFrame
        {
            get
            {
                if (string.IsNullOrEmpty(_contentGMapIFrame))
                {
                    return "";
                }
                return _contentGMapIFrame;
            }
            set
            {
                _contentGMapIFrame = value;
            }
        }

        /// <summary>
        /// When a payload omits PriorityNo, nothing assigns it and it stays 0, which is the same as
        /// an explicit 0.
        /// </summary>
        private int _PriorityNo;
        [DataMember(Name = "PriorityNo")]
        public int PriorityNo
        {
            get
            {
                return _PriorityNo;
            }
            set
            {
                _PriorityNo = value;
            }
        }

        private string _Sideadimage;
        [DataMember(Name = "Sideadimage")]
        public string Sideadimage
        {
            get
            {
                if (string.IsNullOrEmpty(_Sideadimage))
                {
                    return "";
                }
                return _Sideadimage;
            }
            set
            {
                _Sideadimage = value;
            }
        }

        /// <summary>
        /// pkey's position in the output follows its wire name in alphabetical order, not this spot
        /// in the class. Like the other ints, it is written as 0 when unset.
        /// </summary>
        [DataMember(Name = "pkey")]
        public int pkey { get; set; }

        private string _Adimage;
        [DataMember(Name = "Adimage")]
        public string Adimage
        {
            get
            {
                if (string.IsNullOrEmpty(_Adimage))
                {
                    return "";
                }
                return _Adimage;
            }
            set
            {
                _Adimage = value;
            }
        }

        private string _AdvtImage_Link;
        [DataMember(Name = "AdvtImage_Link")]
        public string AdvtImage_Link
        {
            get
            {
                if (string.IsNullOrEmpty(_AdvtImage_Link))
                {
                    return "";
                }
                return _AdvtImage_Link;
            }
            set
            {
                _AdvtImage_Link = value;
            }
        }

        private string _contentEmail;
        [DataMember(Name = "contentEmail")]
        public string contentEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentEmail))
                {
                    return "";
                }
                return _contentEmail;
            }
            set
            {
                _contentEmail = value;
            }
        }

        private string _contentweb;
        [DataMember(Name = "contentweb")]
        public string contentweb
        {
            get
            {
                if (string.IsNullOrEmpty(_contentweb))
                {
                    return "";
                }
                return _contentweb;
            }
            set
            {
                _contentweb = value;
            }
        }

        private string _contentAltemail;
        [DataMember(Name = "contentAltemail")]
        public string contentAltemail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentAltemail))
                {
                    return "";
                }
                return _contentAltemail;
            }
            set
            {
                _contentAltemail = value;
            }
        }

        private string _contentHours;
        [DataMember(Name = "contentHours")]
        public string contentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_contentHours))
                {
                    return "";
                }
                return _contentHours;
            }
            set
            {
                _contentHours = value;
            }
        }


        /// <summary>
        /// Mob_priorityNo has its own field, separate from PriorityNo. Neither is derived from the
        /// other, so a client that needs both must send both.
        /// </summary>
        private int _Mob_priorityNo;
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo
        {
            get
            {
                return _Mob_priorityNo;
            }
            set
            {
                _Mob_priorityNo = value;
            }
        }

        private string _Mob_Airlinelogo;
        [DataMember(Name = "Mob_Airlinelogo")]
        public string Mob_Airlinelogo
        {
            get
            {
                if (string.IsNullOrEmpty(_Mob_Airlinelogo))
                {
                    // The mobile logo falls back to "/images/applisticon.png", a different path
                    // from AirLineLogo's fallback. Both logo members therefore always carry a
                    // non-empty value on the wire.
                    return "/images/applisticon.png";
                }
                return _Mob_Airlinelogo;
            }
            set
            {
                _Mob_Airlinelogo = value;
            }
        }

        private bool _IsMobClient;
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient
        {
            get
            {
                return _IsMobClient;
            }
            set
            {
                _IsMobClient = value;
            }
        }

        /// <summary>
        /// AitLineLocation is a separate member from AirLineLocation with its own wire name. A
        /// payload carrying only one leaves the other reading as "".
        /// </summary>
        private string _AitLineLocation;
        [DataMember(Name = "AitLineLocation")]
        public string AitLineLocation
        {
            get
            {
                if (string.IsNullOrEmpty(_AitLineLocation))
                {
                    return "";
                }
                return _AitLineLocation;
            }
            set
            {
                _AitLineLocation = value;
            }
        }

        /// <summary>
        /// Unset coordinates go out as 0, a real latitude, rather than being omitted.
        /// </summary>
        private double _loclat;
        /// <summary>
        /// The wire name "loclat" differs in case from the property locLat. Payload keys must match
        /// the Name string, so a JSON key "locLat" would not fill this member.
        /// </summary>
        [DataMember(Name = "loclat")]
        public double locLat
        {
            get
            {
                return _loclat;
            }
            set
            {
                _loclat = value;
            }
        }

        private double _loclong;
        /// <summary>
        /// The property is named loclong here, differing in case from the locLong property on the
        /// in-memory Airlines class, so code moving values between the classes must use each
        /// class's own spelling.
        /// </summary>
        [DataMember(Name = "loclong")]
        public double loclong
        {
            get
            {
                return _loclong;
            }
            set
            {
                _loclong = value;
            }
        }

    }
}
