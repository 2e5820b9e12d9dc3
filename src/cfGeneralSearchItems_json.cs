/*
 * Shape of one JSON row returned by the cfgeneralsearchapi call. The DataMember names map the
 * reply keys title and cnt onto these string properties.
 */
using Microsoft.WindowsAzure.MobileServices;
using System.Runtime.Serialization;


namespace mitaVo {
    [DataContract(Name = "cfgeneralsearchapi")]
    public class cfGeneralSearchItems_json {
        [DataMember(Name = "title")]
        public string title { get; set; }
        [DataMember(Name = "cnt")]
        public string cnt { get; set; }
    }
}
