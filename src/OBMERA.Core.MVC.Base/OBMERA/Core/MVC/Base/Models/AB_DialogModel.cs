using System;
using System.Runtime.Serialization;

namespace OBMERA.Core.MVC.Base.Models
{
    [DataContract]
    public class AB_DialogModel
    {
        [DataMember]
        public string ap_Title { get; set; }
        [DataMember]
        public string ap_Message { get; set; }
        [DataMember]
        public string ap_Body { get; set; }
        [DataMember]
        public string ap_Action { get; set; } // $.post:json response to this action
        [DataMember]
        public string ap_Buttons { get; set; } // localized OK CANCEL, semi-colon delimited String
    }

}
