/*
 * Describes one nightlife venue record as it is exchanged through serialization: its names,
 * description, area and location, phone, fax and email contacts, opening and happy hours, web and
 * social links, image URLs, client and verification flags, a priority number and map coordinates.
 * Every property is a plain auto-property with no logic, so the values pass through unchanged.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace mitaVo
{
/// <summary>
/// Because the class carries DataContract, serializers that honour these attributes, Json.NET
/// included, map only members marked DataMember, each under the key given in Name; here every key
/// matches its property name.
/// </summary>
[DataContract(Name = "nightlifeapi")]
public class T_MAS_NIGHTLIFE
{
[DataMember(Name = "id")]
public string id { get; set; }

[DataMember(Name = "nlname")]
public string nlname { get; set; }

[DataMember(Name = "nldescription")]
public string nldescription { get; set; }

[DataMember(Name = "nlarea")]
public string nlarea { get; set; }

[DataMember(Name = "nllocation")]
public string nllocation { get; set; }

[DataMember(Name = "nlvenue")]
public string nlvenue { get; set; }

[DataMember(Name = "nlwebsitelogourl")]
public string nlwebsitelogourl { get; set; }

[DataMember(Name = "nltelno")]
public string nltelno { get; set; }

[DataMember(Name = "nltelno2")]
public string nltelno2 { get; set; }

[DataMember(Name = "nlfaxno")]
public string nlfaxno { get; set; }

[DataMember(Name = "nlemail")]
public string nlemail { get; set; }

[DataMember(Name = "nlaltemail")]
public string nlaltemail { get; set; }

[DataMember(Name = "nlopenhours")]
public string nlopenhours { get; set; }

[DataMember(Name = "nlwebsiteurl")]
public string nlwebsiteurl { get; set; }

[DataMember(Name = "nlfacebookurl")]
public string nlfacebookurl { get; set; }

[DataMember(Name = "nltwitterurl")]
public string nltwitterurl { get; set; }

[DataMember(Name = "nlinstagramurl")]
public string nlinstagramurl { get; set; }

/// <summary>
/// The flags are non-nullable, so a record that lacks one of these keys leaves it false.
/// </summary>
[DataMember(Name = "isclient")]
public bool isclient { get; set; }

[DataMember(Name = "ismobclient")]
public bool ismobclient { get; set; }

[DataMember(Name = "isverified")]
public bool isverified { get; set; }

[DataMember(Name = "nlwebbannerimgurl")]
public string nlwebbannerimgurl { get; set; }

[DataMember(Name = "nlwebsidebannerimgurl")]
public string nlwebsidebannerimgurl { get; set; }

[DataMember(Name = "nlwebbannerslinkurl")]
public string nlwebbannerslinkurl { get; set; }

/// <summary>
/// Kept as a double, so fractional priority values from the data are preserved.
/// </summary>
[DataMember(Name = "mobpriorityno")]
public double mobpriorityno { get; set; }

[DataMember(Name = "nlapplogourl")]
public string nlapplogourl { get; set; }

[DataMember(Name = "nlappheaderimgurl")]
public string nlappheaderimgurl { get; set; }

[DataMember(Name = "nlhappyhours")]
public string nlhappyhours { get; set; }

/// <summary>
/// A missing coordinate stays 0, so a venue without a location reads as 0,0 rather than as absent.
/// </summary>
[DataMember(Name = "loclat")]
public double loclat { get; set; }

[DataMember(Name = "loclong")]
public double loclong { get; set; }

[DataMember(Name = "nltype")]
public string nltype { get; set;}

/// <summary>
/// Unlike id, which is a string, nlid is numeric; the two keys are read independently of each
/// other.
/// </summary>
[DataMember(Name = "nlid")]
public decimal nlid { get; set; }
}
}
