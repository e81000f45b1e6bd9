using System.Collections.Generic;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.MVC.CMS.Infrastructure;
using OBMERA.Core.MVC.CMS.Infrastructure.Extensions;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageViewModel;

namespace OBMERA.Core.MVC.CMS.Models.Messages
{
    public class AB_MessagesPagingModel : AB_PagingModel<MSG_MessageEntity>
    {
        public static AB_RefreshParamConverter Converter = new AB_RefreshParamConverter() {
            Encoder = s => s.am_ToBase64String(),
            Decoder = s => s.am_FromBase64String()
        };

        [AB_RefreshParam("rn", ConverterName = "Converter")]
        public string ap_InReferenceToName { get; set; }

        [AB_RefreshParam("rk", ConverterName = "Converter")]
        public string ap_InReferenceToKey { get; set; }

        [AB_RefreshParam("rt", ConverterName = "Converter")]
        public string ap_InReferenceToTitle { get; set; }

        [AB_RefreshParam("q")]
        public string ap_Filter { get; set; }

        public List<AB_IPropertyMetadata> ap_FilterFields { get; set; }
        public string ParentId { get; set; }
        public bool? NoMargin { get; set; }
        public string LabelFormat { get; set; }

        public void UpdateSearchResults(System.Action<AB_SelectInputArgs<MSG_MessageEntity>> updater = null)
        {
            UpdateSearchResults<MSG_MessageVM>(updater);
        }

        protected override MSG_MessageEntity am_CustomSearchEntity()
        {
            MSG_MessageEntity customEntity = base.am_CustomSearchEntity();
            customEntity.InReferenceToName = ap_InReferenceToName?.Trim();
            customEntity.InReferenceToKey = ap_InReferenceToKey?.Trim();
            return customEntity;
        }

        protected override AB_QueryWhereClause am_CustomWhereClause()
        {
            var clauses = new List<AB_QueryWhereClause>();

            var defaultQueryWhereClause = base.am_CustomWhereClause();
            if (defaultQueryWhereClause != null) clauses.Add(defaultQueryWhereClause);

            if (!string.IsNullOrWhiteSpace(ap_Filter) && ap_FilterFields != null && ap_FilterFields.Any())
            {
                var filterFieldClauses = new List<AB_QueryWhereClause>();

                foreach (var field in ap_FilterFields)
                {
                    filterFieldClauses.Add(new AB_QueryWhereClause(field, "LIKE", string.Format("%{0}%", ap_Filter), true));
                }

                clauses.Add(new AB_QueryWhereClause(filterFieldClauses, "OR"));
            }

            if (clauses.Any())
            {
                return new AB_QueryWhereClause(clauses, "AND");
            }
            else return null;
        }
    }
}
