/*
 * Shapes the JSON held in WebMarkupExtension: four markup strings as JSON properties, plus an
 * isEmpty check (excluded by JsonIgnore) that is true when all four are null, empty or whitespace.
 */
using Newtonsoft.Json;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity {
	partial class AB_ViewColumnEntity
	{
		private class WebMarkupExtensionJson {
			[JsonIgnore]
			public bool isEmpty {
				get {
					return string.IsNullOrWhiteSpace(WebMarkupTHClassNames) &&
						string.IsNullOrWhiteSpace(WebMarkupTHDataAttributes) &&
						string.IsNullOrWhiteSpace(WebMarkupTHInnerHTML) &&
						string.IsNullOrWhiteSpace(WebMarkupTDInnerHTML);
				}
			}
			public string WebMarkupTHClassNames { get; set; }
			public string WebMarkupTHDataAttributes { get; set; }
			public string WebMarkupTHInnerHTML { get; set; }
			public string WebMarkupTDInnerHTML { get; set; }
		}
	}
}
