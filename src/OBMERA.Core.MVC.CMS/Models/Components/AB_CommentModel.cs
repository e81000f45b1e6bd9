using System.Web.Mvc;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using ListingDataEntity = NORSAVAN.ListingDataEntity.ListingEntity;
using ListingVM = NORSAVAN.ListingViewModel.ListingVM;

namespace OBMERA.Core.MVC.CMS.Models.Components
{
    public class AB_CommentModel
    {
        public int id { get; set; }
        public string author { get; set; }
        public string text { get; set; }
    }
}
