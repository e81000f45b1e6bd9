using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.Base;
using System.Reflection;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;

namespace OBMERA.Core.MVC.Base.Models
{
	public class AB_RevolutionSliderModel
	{
		public String ContainerClass { get; set; } //<obmera-revolutionslider data-container-class
		public String SliderClass { get; set; } //<obmera-revolutionslider data-slider-class
		public String SliderID { get; set; }//<obmera-revolutionslider id
		public List<AB_RevolutionSlideEntity> Slides { get; set; }
		public String SliderType { get; set; } //data-slider-type
		public String SliderLayout { get; set; }//data-slider-layout
		public Int32? Delay { get; set; } //data-delay
		public String GridWidth { get; set; } //data-gridwidth
		public String GridHeight { get; set; }//data-gridheight
		public Boolean? AutoHeight { get; set; }//data-autoheight
		public Int32? MinHeight { get; set; }//data-minheight
		public String ResponsiveLevels { get; set; }//data-responsivelevels
		public String FullScreenOffsetContainer { get; set; }//data-fullscreenoffsetcontainer
		public String FullScreenOffset { get; set; }//data-fullscreenoffset
		public Boolean? WaitForInit { get; set; }//data-wiatforinit
		public Boolean? DisableProgressBar { get; set; }//data-disableprogressbar
		public Int32? StartDelay { get; set; }//data-startdelay
		public Int32? StopAfterLoops { get; set; }//data-stopafterloops
		public Int32? StopAtSlide { get; set; }//data-stopatslide
		public Boolean? ViewPortEnable { get; set; }//data-viewport-enable
		public String ViewPortOutOf { get; set; }//data-viewport-outof
		public String ViewPortVisibleArea { get; set; }//data-viewport-visiblearea
		public String LazyType { get; set; }//data-lazytype
		public String Spinner { get; set; }//data-spinner
		public Boolean? DebugMode { get; set; }//data-debugmode
		public String Navigation { get; set; }//data-navigation

        public AB_RevolutionSliderModel(string webpagesTreeRoot, HtmlHelper html, string slideContentField)
		{
			this.Slides = new List<AB_RevolutionSlideEntity>();

			// default => banner carousel (backwards compatible)
			if (String.IsNullOrWhiteSpace(slideContentField))
				slideContentField = "Banner Carousel";

			var n = new AB_NavigatorModuleTree(webpagesTreeRoot);
			foreach (var m in n.RootModules.OrderBy((m) => m.DisplaySequence))
			{
				// don't show anything that isn't visible
				if (!AB_BootstrapHtmlHelpers.am_WebsitePageIsVisible(html, m))
					continue;

				// get the markup tag from the module entity or its ExplorerComponentAttribute.
				String markup;

				switch (slideContentField)
				{
					// for backwards compatibility
					case "Banner Carousel":
						markup = m.ap_ExplorerComponentAttributes.MVCCarouselSlideMarkup;
						break;

                    case "Slider Carousel":
                        markup = m.ap_ExplorerComponentAttributes.MVCSliderCarouselSlideMarkup;                        
                        break;

					// if its an ExplorerComponentAttribute
					default:
						var mp = m.ap_ExplorerComponentAttributes.GetType().GetProperty(slideContentField);
						if (mp != null)
						{
							markup = mp.GetValue(m.ap_ExplorerComponentAttributes, null) as String;
							break;
						}

						// if its a module entity
						var p = m.GetType().GetProperty(slideContentField);
						if (p != null)
						{
							markup = p.GetValue(m, null) as String;
							break;
						}

						// unknown field
						markup = "<li>Error: data-slide-content-field='" + slideContentField + "' is not recognized</li>";
						break;
				}

				// make sure it has been provided and informs us on screen if it hasn't
				if (String.IsNullOrWhiteSpace(markup))
					markup = "<li>Error: module field '" + slideContentField + "' is empty</li>";

				// do the right url replacements
				var content = AB_StaticWebContentModel.am_ReplaceUrls(markup, m.ap_Title);

				// store the slide
				var slide = new AB_RevolutionSlideEntity
				{
					Markup = content
				};
				this.Slides.Add(slide);
			}
		}
	}
}
