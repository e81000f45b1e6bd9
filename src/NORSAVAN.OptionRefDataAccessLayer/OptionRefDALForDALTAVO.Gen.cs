/*
 * Supplies the option reference data access class that uses the DALTAVO base, and fills the base's
 * settings from fixed values. The static constructor merges the option reference maps once for the
 * whole type. The am_SetParentProperties override then gives each instance the shared container,
 * the XML record element name and the service agent interface name.
 */
using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionRefDataMaps;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.OptionRefDataAccessLayer
{
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class OptionRefDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<AB_OptionRefEntity>, IOptionRefDALServiceContract
	{
		protected static AB_DataMapContainer _DataMapContainer;
		protected static OptionRefMaps _OptionRefMaps = new OptionRefMaps();

	    private static void RG_StaticInitialize()
		{
			// The merge runs only once, from the static constructor, so the container already
			// exists before any instance copies it; the second argument is passed as null.
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_OptionRefMaps, null);
		}

		private void RG_SetParentProperties()
		{
			ap_XmlEntityString = "OptionReferenceRecord";
			ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            // Every instance points at this same static container, so changes to its contents
            // affect all instances.
            ap_DataMapContainer = _DataMapContainer;
		}

		static OptionRefDALForDALTAVO()
		{
			RG_StaticInitialize();
		}

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

	} // End of [OptionRefDALForDALTAVO] class definition
} // End of namespace
