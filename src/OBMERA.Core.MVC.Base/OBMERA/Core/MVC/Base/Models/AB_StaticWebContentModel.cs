/*
 * Turns a module's static web content into page HTML and into a view file on disk.
 * ap_StaticWebContent loads the content record on first read. Loading a found record also writes
 * its body to a versioned file, sets ap_PartialViewName and deletes older versions, so
 * ap_PartialViewName stays null until a read finds a record. am_ReplaceUrls rewrites app-relative
 * src and href links and a page-title tag. am_ReplaceRevolutionSliderCustomElement swaps each
 * obmera-revolutionslider element for a slider view rendered from module-tree data.
 */
using System.Web;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.MVC.Base.Infrastructure;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;

namespace OBMERA.Core.MVC.Base.Models
{
	public class AB_StaticWebContentModel
	{
		#region public properties

		public AB_ModuleEntity ap_ModuleEntity { get; private set; }

		private AB_StaticWebContentEntity _ap_StaticWebContent;
		public AB_StaticWebContentEntity ap_StaticWebContent
		{
			get
			{
				// A null result is not cached, so each read repeats the lookup while no record is
				// found.
				if (_ap_StaticWebContent == null)
					_ap_StaticWebContent = _LoadStaticWebContent();

				return _ap_StaticWebContent;
			}
		}

		/// <summary>
		/// Set only by _WriteContentViewToDisk during a successful load.
		/// </summary>
		public String ap_PartialViewName { get; private set; }

		#endregion

		#region ctor

		public AB_StaticWebContentModel(AB_ModuleEntity module)
		{
			ap_ModuleEntity = module;
		}

		#endregion

		#region convenience methods

		public MvcHtmlString am_HtmlBodyContent()
		{
			// Falls back to an empty string so am_ReplaceUrls never gets null. With no record, the
			// page title is null and the title tag is left as it is.
			var content = (this.ap_StaticWebContent?.HTMLBodyContent ?? "");

			return am_ReplaceUrls(content, ap_StaticWebContent?.PageTitle);
		}

		public static string am_ReplaceRevolutionSliderCustomElement(string content, HtmlHelper html)
		{
			// parse <obmera-revolutionslider

			var parser = new AngleSharp.Html.Parser.HtmlParser();
			IHtmlDocument docment = parser.ParseDocument(content);

			// When no slider is found, the original string is returned untouched, so the document
			// is re-serialized only when there is something to replace.
			var rs = ((IParentNode)docment).QuerySelectorAll("obmera-revolutionslider");

			// if no slider => return
			if (!rs.Any())
				return content;
			else
			{
				// for each slider found
				foreach (var ho in rs)
				{
					// The slider model builds its slides at once from these two values; a missing
					// data-slide-content-field arrives as null and defaults to "Banner Carousel"
					// there.
					var TreeRoot = ho.GetAttribute("data-treeroot");
					var SlideContentField = ho.GetAttribute("data-slide-content-field");

					var sliderSpec = new AB_RevolutionSliderModel(TreeRoot, html, SlideContentField);
					// Id and classes are copied even when absent, which gives null.
					sliderSpec.SliderID = ho.GetAttribute("id");
					sliderSpec.ContainerClass = ho.GetAttribute("data-container-class");
					sliderSpec.SliderClass = ho.GetAttribute("data-slider-class");

					// The remaining settings are copied only when present, so the model's null
					// means not specified.
					if (ho.HasAttribute("data-slider-type"))
						sliderSpec.SliderType = ho.GetAttribute("data-slider-type");

					if (ho.HasAttribute("data-slider-layout"))
						sliderSpec.SliderLayout = ho.GetAttribute("data-slider-layout");

					if (ho.HasAttribute("data-gridwidth"))
						sliderSpec.GridWidth = ho.GetAttribute("data-gridwidth");

					if (ho.HasAttribute("data-gridheight"))
						sliderSpec.GridHeight = ho.GetAttribute("data-gridheight");

					// Boolean.Parse takes only true or false in any case; anything else throws
					// FormatException and aborts the whole replacement.
					if (ho.HasAttribute("data-autoheight"))
						sliderSpec.AutoHeight = Boolean.Parse(ho.GetAttribute("data-autoheight"));

					// Int32.Parse turns "300" into 300, but "300px" throws.
					if (ho.HasAttribute("data-minheight"))
						sliderSpec.MinHeight = Int32.Parse(ho.GetAttribute("data-minheight"));

					if (ho.HasAttribute("data-responsivelevels"))
						sliderSpec.ResponsiveLevels = ho.GetAttribute("data-responsivelevels");

					if (ho.HasAttribute("data-fullscreenoffsetcontainer"))
						sliderSpec.FullScreenOffsetContainer = ho.GetAttribute("data-fullscreenoffsetcontainer");

					if (ho.HasAttribute("data-fullscreenoffset"))
						sliderSpec.FullScreenOffset = ho.GetAttribute("data-fullscreenoffset");

					if (ho.HasAttribute("data-delay"))
						sliderSpec.Delay = Int32.Parse(ho.GetAttribute("data-delay"));

					if (ho.HasAttribute("data-wiatforinit"))
						sliderSpec.WaitForInit = Boolean.Parse(ho.GetAttribute("data-wiatforinit"));

					if (ho.HasAttribute("data-disableprogressbar"))
						sliderSpec.DisableProgressBar = Boolean.Parse(ho.GetAttribute("data-disableprogressbar"));

					if (ho.HasAttribute("data-startdelay"))
						sliderSpec.StartDelay = Int32.Parse(ho.GetAttribute("data-startdelay"));

					if (ho.HasAttribute("data-stopafterloops"))
						sliderSpec.StopAfterLoops = Int32.Parse(ho.GetAttribute("data-stopafterloops"));

					if (ho.HasAttribute("data-stopatslide"))
						sliderSpec.StopAtSlide = Int32.Parse(ho.GetAttribute("data-stopatslide"));

					if (ho.HasAttribute("data-viewport-enable"))
						sliderSpec.ViewPortEnable = Boolean.Parse(ho.GetAttribute("data-viewport-enable"));

					if (ho.HasAttribute("data-viewport-outof"))
						sliderSpec.ViewPortOutOf = ho.GetAttribute("data-viewport-outof");

					if (ho.HasAttribute("data-viewport-visiblearea"))
						sliderSpec.ViewPortVisibleArea = ho.GetAttribute("data-viewport-visiblearea");

					if (ho.HasAttribute("data-lazytype"))
						sliderSpec.LazyType = ho.GetAttribute("data-lazytype");

					if (ho.HasAttribute("data-spinner"))
						sliderSpec.Spinner = ho.GetAttribute("data-spinner");

					if (ho.HasAttribute("data-debugmode"))
						sliderSpec.DebugMode = Boolean.Parse(ho.GetAttribute("data-debugmode"));

					if (ho.HasAttribute("data-navigation"))
						sliderSpec.Navigation = ho.GetAttribute("data-navigation");

					// The slider view is rendered through the controller of the view that owns
					// this HtmlHelper.
					var c = html.ViewContext.Controller as Controller;
					var html2 = c.am_RenderView("~/Views/Shared/DisplayTemplates/AB_RevolutionSliderModel.cshtml", sliderSpec);

					// get the sub nodes and replace the old with it
					var newnodes = parser.ParseFragment(html2, docment.DocumentElement);
					// The fragment is parsed in the context of the document element, and the node
					// at index 1 replaces the custom element, so the rendered view must yield at
					// least two top-level nodes.
					ho.Replace(newnodes[1]);
				}

				// rewrite all the DOM as a new html string/file
				using (var sb = new StringWriter())
				{
					// Serializes the whole parsed document, including the html, head and body
					// elements the parser supplies.
					docment.ToHtml(sb, new AngleSharp.Html.HtmlMarkupFormatter());
					sb.Flush();
					return sb.ToString();
				}
			}
		}

		/// <summary>
		/// With the app at /site, ToAbsolute("~/") gives "/site/", so src="~/img/a.png" becomes
		/// src="/site/img/a.png". Only double-quoted src and href attributes are rewritten.
		/// </summary>
		public static MvcHtmlString am_ReplaceUrls(string content, String pageTitle = null)
		{
			var replaceRelativeUrlsWithMvcRoot = VirtualPathUtility.ToAbsolute("~/");
			content = content.Replace("src=\"~/", "src=\"" + replaceRelativeUrlsWithMvcRoot);
			content = content.Replace("href=\"~/", "href=\"" + replaceRelativeUrlsWithMvcRoot);
			// Runs after the ~/ rewrite, on the already rewritten content.
			content = AB_HtmlHelpers.am_SubstituteOBMERAUris(content);

			if (pageTitle != null)
			{
				// Only the exact text <obmera:pagetitle/> matches, with no space before the slash.
				content = content.Replace("<obmera:pagetitle/>", pageTitle);
			}

			return new MvcHtmlString(content);
		}

		#endregion

		#region private properties

		/// <summary>
		/// Resolved again from the current HttpContext on every read.
		/// </summary>
		protected AB_FrameworkHelper ap_FrameworkHelper { get { return HttpContext.Current.ApplicationInstance.ap_FrameworkHelper(); } }

		#endregion

		#region private methods

		private AB_StaticWebContentEntity _LoadStaticWebContent()
		{
			// Only AB_StaticWebContentAttributes carry a content ID; any other attribute type
			// gives null here, and so no content.
			var explorerComponentAttributes = ap_ModuleEntity.ap_ExplorerComponentAttributes as OBMERA.Core.NORSAVAN.Base.ModuleExtensions.AB_StaticWebContentAttributes;
			var webContentID = explorerComponentAttributes?.WebContentID;

			// if not content just return null which ends up just showing title only.
			if (!webContentID.HasValue)
				return null;

			//get the entity
			var rs = ap_FrameworkHelper.ap_ViewModel.am_SelectStaticWebContentService(
						new OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
								.AB_SelectStaticWebContentInputArgs(
									webContentID.Value,
									true,
									1));

			// if not found, make an empty just return null which ends up just showing title only.
			if (rs == null || rs.ap_ReturnCode != OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes.OK.ToString() || rs.ap_RecordSet.Count == 0)
			{
				// A null result, a non-OK return code or an empty record set all yield no content.
				return null;
			}
			else if (rs.ap_RecordSet.Count > 0)
			{
				// The first record is used, and it is written to disk before it is returned.
				var staticWebContent = rs.ap_RecordSet[0];

				_WriteContentViewToDisk(staticWebContent);

				return staticWebContent;
			}
			else
				return null;
		}

		/// <summary>
		/// Names the view "{WebContentID}.v{Version}", with a null version taken as 0; for example,
		/// ID 12 at version 7 gives "12.v7".
		/// </summary>
		private void _WriteContentViewToDisk(AB_StaticWebContentEntity entity)
		{
			// cat name
			ap_PartialViewName = String.Format("{0}.v{1}", entity.WebContentID, entity.Version ?? 0);

			// make directory
			var controllerRouteData = HttpContext.Current.Request.RequestContext.RouteData.Values["controller"];

			// The mapped path comes from CacheFormat filled with the view name and the current
			// route's controller value, and it is used as a file path.
			var viewDirectoryFullName = HttpContext.Current.Server.MapPath(
				String.Format(AB_StaticContentRazorEngine.CacheFormat, ap_PartialViewName, controllerRouteData));

			if (System.IO.File.Exists(viewDirectoryFullName))
				return; // if it already exists, don't try and rewrite it.  Race condition.

			// CreateDirectory also creates missing parent folders and does nothing if the folder
			// already exists.
			var di = Directory.CreateDirectory(Path.GetDirectoryName(viewDirectoryFullName));

			if (!di.Exists)
				throw new ApplicationException("Can't create " + di);

			// make sure AB_HtmlHelpers are available
			var content = entity.HTMLBodyContent;
            // Prepends the helpers namespace so the stored body can call AB_HtmlHelpers as a Razor
            // view.
            if (!content.Contains("@using OBMERA.Core.MVC.Base.Infrastructure.Helpers"))
            {
				content = "@using OBMERA.Core.MVC.Base.Infrastructure.Helpers\n" + content;
            }

			//write file
			var tempFileName = viewDirectoryFullName + "." + Guid.NewGuid().ToString("N") + ".tmp";
			// The body is written to a temporary file with a GUID in its name, so concurrent
			// writers never share one temporary file.
			File.WriteAllText(tempFileName, content, Encoding.UTF8);
			try
			{
				// Move throws IOException when the target already exists, for example after
				// another request wrote it first.
				File.Move(tempFileName, viewDirectoryFullName);
			}
			catch (IOException)
			{
				// The temporary file is removed, and the error is rethrown only if the target
				// still does not exist.
				File.Delete(tempFileName);
				if (!File.Exists(viewDirectoryFullName))
					throw;
			}

			// clean out old versions
			_ClearOldVersions(di, (entity.Version ?? 0) - 3);
		}

		/// <summary>
		/// Deletes files whose number is below maxVersion, where maxVersion is the current version
		/// minus 3. At version 7, maxVersion is 4: "12.v3.cshtml" is deleted, while v4 through v7
		/// are kept. The search pattern is the part of the name before its last ".v", plus
		/// ".v*.cshtml", so it finds only files ending in .cshtml.
		/// </summary>
		private void _ClearOldVersions(DirectoryInfo folder, Int32 maxVersion) {
			// each old file
			foreach (var fi in folder.GetFiles(ap_PartialViewName.Substring(0, ap_PartialViewName.LastIndexOf(".v")) + ".v*.cshtml"))
			{
				// does it line up?
				int currentCount;
				// Takes the digits after the first ".v" in the file name; names without such
				// digits are skipped.
				var match = Regex.Match(fi.Name, @"\.v([0-9]+)");
				if (!match.Success || !int.TryParse(match.Groups[1].Value, out currentCount))
				{
					continue;
				}

				if (currentCount >= maxVersion)
				{
					continue;
				}

				// try and delete it
				try
				{
					// Delete failures are ignored, so a locked file stays and is tried again on
					// the next write.
					File.Delete(fi.FullName);
				}
				catch (Exception)
				{
					// we just won't delete it.
				}

			}

		}

		#endregion
	}
}
