/*
 * Holds a method's reflection descriptor together with an argument array, set through the
 * constructor or through the properties afterward.
 */
using System.Reflection;

namespace OBMERA.Core.WPF.Base
{
    public   class AB_MethodSignatureHelper
   {
       public object[] ap_Parameters { set; get; }
       public MethodBase ap_MethodSignature { set; get; }

       public AB_MethodSignatureHelper(object[] Params, MethodBase MethodSignature)
       {
           this.ap_Parameters = Params;
           this.ap_MethodSignature = MethodSignature;
       }
       public AB_MethodSignatureHelper()
       {

       }
   }
}
