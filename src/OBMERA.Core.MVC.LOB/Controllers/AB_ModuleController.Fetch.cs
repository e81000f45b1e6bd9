using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.LOB.Models;

namespace OBMERA.Core.MVC.LOB.Controllers
{
  public abstract partial class AB_ModuleController<Tentity, TviewModel, TdataMaps>
  {
    /// <summary>
    /// Fetches the record that the search entity's keys name; the fetched record becomes the model's entity.
    /// </summary>
    [NonAction]
    protected virtual AB_FetchReturnArgs am_Fetch(AB_ModuleDetailModel moduleModel, Tentity searchEntity)
    {
      var fetchArgs = ap_ViewModel.am_Fetch(new AB_FetchInputArgs<Tentity>(searchEntity, true, moduleModel.ap_ModuleNumber, moduleModel.ap_ApplicationNumber));

      moduleModel.am_AddReturnCodeAndMessages(fetchArgs.ap_ReturnCode, fetchArgs.ap_Messages);

      if (fetchArgs.ap_IsSuccess && fetchArgs.ap_OutputEntity != null)
        moduleModel.ap_Entity = fetchArgs.ap_OutputEntity;

      return fetchArgs;
    }

    /// <summary>
    /// The record a page of the search starts from: the entity of the (decoded) unique key, or null for the first page.
    /// </summary>
    [NonAction]
    protected virtual Tentity am_SetPagingEntity(string uniqueKey)
    {
      if (String.IsNullOrWhiteSpace(uniqueKey)) return null;

      var pageEntity = new Tentity() { ap_UniqueKey = uniqueKey };

      pageEntity.am_ParseUniqueKeyIntoProperties();

      return pageEntity;
    }

    /// <summary>
    /// Puts the parent's keys ("Property:Value,Property:Value") into the search entity, so that a sub-browser lists the
    /// parent's records only.
    /// </summary>
    [NonAction]
    protected virtual Tentity am_PopulateEntitywithParentKeys(string parentKeys, Tentity searchEntity)
    {
      if (searchEntity == null) searchEntity = new Tentity();
      if (String.IsNullOrWhiteSpace(parentKeys)) return searchEntity;

      foreach (var pair in parentKeys.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
      {
        int colon = pair.IndexOf(':');
        if (colon <= 0) continue;

        PropertyInfo property = typeof(Tentity).GetProperty(pair.Substring(0, colon).Trim());
        if (property == null || !property.CanWrite) continue;

        string value = pair.Substring(colon + 1);
        Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        property.SetValue(searchEntity, String.IsNullOrEmpty(value) && type != typeof(string)
                                          ? null
                                          : TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value), null);
      }

      return searchEntity;
    }
  }
}
