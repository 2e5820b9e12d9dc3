/*
 * Data contract for one hair-and-beauty menu row exchanged as JSON. Each property maps to the
 * member name given in its DataMember attribute. The two priority fields are integers; the price
 * and every other field are strings.
 */
namespace mitaVo
{
	using System.Runtime.Serialization;    
	[DataContractAttribute(Name="samplemenuapiairlinetravelrent")]
	public class T_MAS_HAIR_BEAUTY_MENU_json
	{
			[DataMemberAttribute(Name="ID")]
			public string ID {get;set;}
			[DataMemberAttribute(Name="contentID")]
			public string contentID {get;set;}
			[DataMemberAttribute(Name="content")]
			public string content {get;set;}
			[DataMemberAttribute(Name="Type")]
			public string Type {get;set;}
			[DataMemberAttribute(Name="services")]
			public string services {get;set;}
			[DataMemberAttribute(Name="servicePriority")]
			public int servicePriority {get;set;}
			[DataMemberAttribute(Name="serviceTitle")]
			public string serviceTitle {get;set;}
			[DataMemberAttribute(Name="ServicePrice")]
			public string ServicePrice {get;set;}
			[DataMemberAttribute(Name="serviceTitlepriority")]
			public int serviceTitlepriority {get;set;}
	}
}
