/*
 * Base for framework view models, carrying messages and a return code.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using OBMERA.Core.NORSAVAN.DataController;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.Models
{
    public class AB_FrameworkModelBase
    {
        public List<AB_Message> ap_Messages { get; set; }

        public string ap_MessageString 
        {
            get 
            { 
                // Joins the message texts with "; ", so messages A and B give "A; B". A null or
                // empty list gives an empty string.
                if (ap_Messages != null && ap_Messages.Count > 0)
                    return string.Join("; ", ap_Messages.Select(msg => msg.Text).ToList());
                else 
                    return string.Empty; 
            }
        }

        public string ap_ReturnCode { get; set; }
    }        
}
