/*
 * Carries a paging entity key and a search method, both null until set.
 */
namespace OBMERA.Core.MVC.Base.Models
{
    public class AB_PagingInfo
    {
        public string ap_PagingEntityKey { get; set; }
        public string ap_SearchMethod { get; set; }

        public AB_PagingInfo()
        {
        }
    }
}
