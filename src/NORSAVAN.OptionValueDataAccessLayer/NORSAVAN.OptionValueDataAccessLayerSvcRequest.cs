using System.ServiceModel;
using System.ServiceModel.Activation;

namespace NORSAVAN.OptionValueDataAccessLayer
{
    /// <summary>The Option Value Manager Service</summary>
    /// <seealso cref="NORSAVAN.OptionValueDataAccessLayer.IOptionValueDALServiceContract" />
    public partial class OptionValueDALForDALTAVO 
    {
    }
}
