using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ValidationAttributes;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers
{
    public static class AB_UrlHelpers
    {
        #region Forwarded Properties & Methods

        private static AB_ILogger _Logger      { get { return System.Web.HttpContext.Current.ApplicationInstance.ap_Logger(); } }

        private static AB_FrameworkHelper fh   { get { return System.Web.HttpContext.Current.ApplicationInstance.ap_FrameworkHelper(); } }

        #endregion

        #region Module URL helpers

        public static string am_ModuleAction(this UrlHelper   url, 
                                             string           actionName, 
                                             AB_ModuleEntity  module,
                                             object           routeValues = null)
        {
            if (AB_MvcApplication.am_ModuleControllerExists(module.Namespace, true))
            {
                var rv = (routeValues == null) 
                            ? new RouteValueDictionary() 
                            : new RouteValueDictionary(routeValues);
                rv["modulenum"] = module.ModuleNumber;
                return url.Action(actionName, module.Namespace, rv);
            }
            else
            {
                return "#";
            }
        }

        public static string am_ModuleRouteUrl(this UrlHelper url, int moduleNumber, object routeValues = null)
        {
            string moduleUrl = null;

            var rv = new RouteValueDictionary(routeValues);

            try
            {
                rv.Add("modulenum", moduleNumber);
                moduleUrl = url.Action("Index", "Main", rv);
            }
            catch (Exception ex)
            {
                _Logger.am_WriteLog(typeof(AB_UrlHelpers).Namespace, AB_LogLevel.Warning, "am_ModuleRouteUrl", String.Format("Module #'{0}' has no route: {1}", moduleNumber, ex.Message));
                moduleUrl = "#";
            }
            return moduleUrl;
        }

        #endregion

        #region Media Library helpers

        public static string am_MediaFile(this UrlHelper urlHelper, string filename)
        {
            // each module serves as a distinct media library; try and return a media library file reference, in this order:
            // 1. url for file in any media library in the system
            // 2. just the filename (meaning it's probably in \media\ folder)
            var mlibModuleNumbers = am_FindMediaLibraryModuleNumber();

            if (mlibModuleNumbers.Any())
            {
                foreach (var mlibModuleNumber in mlibModuleNumbers)
                {
                    var url = urlHelper.am_SubstituteOBMERAUri(string.Format("obmera:module:{0}/{1}", mlibModuleNumber, filename));
                    if (!url.StartsWith("obmera:")) return url;
                }
            }
            // Not in any media library? let client or default substitution act on it
            return filename;
        }

        private static List<int> am_FindMediaLibraryModuleNumber()
        {
            var mlibModules = fh.ap_ViewModel.am_SelectMediaLibraryModules();
            return mlibModules.Select(me => me.ModuleNumber).ToList();
        }

        // http://extra.shoprunner.com/2012/switching-to-schemaless-protocol-urls-and-how-you-can-too-2/
        public static string am_SubstituteOBMERAUri(this UrlHelper url, string obmeraUri)
        {
            // supported: 
            //             obmera:object:file  (media library/attachment for source object)
            //             obmera:module:123/disclaimer.htm (media library in specific module)
            //             obmera:disclaimer.htm (media library/attachment for current source module)
            //             obmera:mylib/page1/page3/disclaimer.htm (media library in current prefix + path)
            //             obmera:{domain}/mylib/page1/page3/disclaimer.htm (media library in resolved domain)
            // an unrecognized Uri will be sent to the browser unchanged

            bool useSchemalessUrls;
            bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["AB_StorageServer.UseSchemalessUrls"], out useSchemalessUrls);

            if (obmeraUri.LastIndexOf('/') < 0) return obmeraUri; // no path part to resolve
            var baseUrl  = obmeraUri.Substring(0, obmeraUri.LastIndexOf('/'));
            var filename = HttpUtility.UrlDecode(obmeraUri.Substring(obmeraUri.LastIndexOf('/') + 1));

            var cacheKey = "AB_StorageServer:" + baseUrl + (useSchemalessUrls ? ":schemaless" : "");
            // do we have this set of source urls in cache?
            var cacheObject = HttpContext.Current.Cache[cacheKey] as AttachmentEntityCache;
            if (cacheObject == null)
            {
                cacheObject = _GetMediaLibraryAttachments(cacheKey, baseUrl, useSchemalessUrls);
            }
            if (cacheObject == null) return obmeraUri; // error

            var attachmentEntity = cacheObject.Items.FirstOrDefault(ent => ent.LinkSourceURL == baseUrl && (ent.AttachmentTitle == filename || ent.FileName == filename));
            if (attachmentEntity != null)
                return attachmentEntity.RetrievalURL;
            else
            {
                if (cacheObject.Created.HasValue && (DateTime.Now - cacheObject.Created.Value) > new TimeSpan(0, 1, 0))
                {
                    // last refresh was more than 1 minute ago (to avoid hammering db too often); do a refresh
                    // whether or not we get a successful refresh, we'll try resolving using last cached list from above
                    cacheObject = _GetMediaLibraryAttachments(cacheKey, baseUrl, useSchemalessUrls) ?? cacheObject;
                    attachmentEntity = cacheObject.Items.FirstOrDefault(ent => ent.LinkSourceURL == baseUrl && (ent.AttachmentTitle == filename || ent.FileName == filename));
                    if (attachmentEntity != null)
                        return attachmentEntity.RetrievalURL;

                }

                // must return original uri (not resolved to an attachment like a file in some media library)
                // because maybe it'll be handled by some other module in the value chain before it reaches the browser
                return obmeraUri; // not found!
            }
        }

        [Serializable]
        public sealed class AttachmentEntityCacheItem
        {
            // subset of OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity;
            // kept as a subset to reduce RAM usage in server
            public string LinkSourceURL { get; private set; }
            public string AttachmentTitle { get; private set; }
            public string FileName { get; private set; }
            public string AttachmentURL { get; private set; }
            public string RelativeURL { get; private set; }
            public string RetrievalURL { get; private set; }

            public AttachmentEntityCacheItem(AB_AttachmentEntity entity)
            {
                LinkSourceURL = entity.LinkSourceURL;
                AttachmentTitle = entity.AttachmentTitle;
                FileName = entity.FileName;
                AttachmentURL = entity.AttachmentURL;
                RelativeURL = entity.RelativeURL;
                RetrievalURL = entity.RetrievalURL;
            }
        }

        private static AttachmentEntityCache _GetMediaLibraryAttachments(string cacheKey, string baseUrl, bool? useSchemalessUrls)
        {
            var result = fh.ap_ViewModel.am_GetDocumentsForLinkSourceURLs(new AB_GetDocumentsForLinkSourceURLsInputArgs(new List<string> { baseUrl }, useSchemalessUrls));
            if (result.ap_ReturnCode == AB_ReturnCodes.OK.ToString() && result.ap_RecordCount > 0)
            {
                var attachmentEntityCache = new AttachmentEntityCache(result.ap_OutputRecords as ObservableCollection<AB_AttachmentEntity>);
                // insert to cache with a sliding expiration
                HttpContext.Current.Cache.Insert(cacheKey, 
                                                 attachmentEntityCache, 
                                                 null, // no cache dependencies 
                                                 System.Web.Caching.Cache.NoAbsoluteExpiration,
                                                 new TimeSpan(0, 30, 0));
                return attachmentEntityCache;
            }
            else return null;
        }

        [Serializable]
        public sealed class AttachmentEntityCache
        {
            public List<AttachmentEntityCacheItem> Items { get; private set; }
            public DateTime? Created { get; private set; }

            public AttachmentEntityCache(IList<AB_AttachmentEntity> attachments)
            {
                Items = attachments == null ? new List<AttachmentEntityCacheItem>() : attachments.Select(ent => new AttachmentEntityCacheItem(ent)).ToList();
                Created = DateTime.Now;
            }

        }

        #endregion

        #region Absolute URL rendering

        //http://stackoverflow.com/questions/1977721/how-do-you-make-an-absolute-url-for-an-asp-net-mvc-action
        public static string am_AbsoluteAction(this UrlHelper url, string actionName, string controllerName, object routeValues)
        {
            return url.Action(actionName, controllerName, routeValues, url.RequestContext.HttpContext.Request.Url.Scheme);
        }

        public static string am_AbsoluteContent(this UrlHelper url, string path)
        {
            Uri uri = new Uri(path, UriKind.RelativeOrAbsolute);
            if (!uri.IsAbsoluteUri)
            {
                Uri request = url.RequestContext.HttpContext.Request.Url;
                var builder = new UriBuilder(request.Scheme, request.Host, request.Port);
                builder.Path = System.Web.VirtualPathUtility.ToAbsolute(path);
                uri = builder.Uri;
            }
            return uri.ToString();
        }


        #endregion
    }
}
