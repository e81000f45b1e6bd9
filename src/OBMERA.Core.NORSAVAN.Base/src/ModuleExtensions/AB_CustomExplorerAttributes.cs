/*
 * Fallback settings for unrecognised explorer components, naming the MVC controller and its method
 * that handle the request.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base.ModuleExtensions
{
    public class AB_CustomExplorerAttributes : AB_ModuleExplorerBaseAttribues
    {
        /// <summary>
        /// Plain auto-properties: unlike the inherited ones, setting them raises no
        /// PropertyChanged.
        /// </summary>
        [Display(Name = "MVC Controller Name", Description = "Name of MVC Controller that handles requests for this module")]
        [DataMember]
        public string Controller { get; set; }

        [Display(Name = "MVC Method Name", Description = "Name of the method within MVC Controller that handles the request")]
        [DataMember]
        public string Method { get; set; }
    }
}
