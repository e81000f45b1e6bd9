using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.Properties;
using NORSAVAN.AcceleratorShared.Properties;
#pragma warning disable 1591


namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
	public partial class AB_SecurityQuestionEntity
    {
	#region Overrides

      public override string ap_Title
      {
      	get {
      	if (string.IsNullOrEmpty(base.ap_Title)) {
      	System.Text.StringBuilder r = new System.Text.StringBuilder();
      	switch (base.ap_TitleMode) {
      		case AB_TitleMode.NewBrowser:
      		case AB_TitleMode.NewPopUp:
      		case AB_TitleMode.NewReferencingPage:
      		r.AppendFormat("{0}", Properties.MessageResource.TitleNew);
      		break;
      		case AB_TitleMode.DisplayReferencingPage:
      		r.AppendFormat("{0}", Properties.MessageResource.TitleDisplay);
      		break;
      		case AB_TitleMode.OpenBrowser:
      		r.AppendFormat("{0}", Properties.MessageResource.TitleOpen);
      		break;
      		case AB_TitleMode.Subbrowser:
      		r.AppendFormat("{0}", Properties.MessageResource.TitleSubbrowser);
      		break;
      		default:
      		r.AppendFormat("{0}", Properties.MessageResource.TitleOpen);
      		break;
      	}
      	if (!string.IsNullOrWhiteSpace(Question)) {
      		r.AppendFormat(" {0}", Question);
      		}
      	return r.ToString(); }
      	else return base.ap_Title;}
      	set { // Do not remove the set. The Title property may be changed by the generated code
      	base.ap_Title = value;}
      }

      public override string ap_MessageField
      {
      	get {
      	if (string.IsNullOrEmpty(base.ap_MessageField)) {
      		return "\"" + ap_Title + "\""; }
      	else return base.ap_MessageField;}
      	set { // Do not remove the set. The MessageField property may be changed by the generated code
      	base.ap_MessageField = value;}
      }

      public override string ap_UniqueName
      {
      	get {
      	if (string.IsNullOrEmpty(base.ap_UniqueName)) {
      		return "Security Question - "; }
      	else return base.ap_UniqueName;}
      	set { // Do not remove the set. The UniqueName property may be changed by the generated code
      	base.ap_UniqueName = value;}
      }
    #endregion
	}
}
#pragma warning restore 1591
