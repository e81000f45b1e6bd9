namespace NORSAVAN.AcceleratorShared.Properties {
    using System.Reflection;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DescriptionResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DescriptionResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NORSAVAN.AcceleratorShared.Properties.DescriptionResource", typeof(DescriptionResource).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string ACCELERATORMAINTENANCE {
            get {
                return ResourceManager.GetString("ACCELERATORMAINTENANCE", resourceCulture);
            }
        }
        
        public static string ACCESSEVENTID {
            get {
                return ResourceManager.GetString("ACCESSEVENTID", resourceCulture);
            }
        }

        public static string ACTIVE {
            get {
                return ResourceManager.GetString("ACTIVE", resourceCulture);
            }
        }

        public static string ACTIVECHANGEDATE {
            get {
                return ResourceManager.GetString("ACTIVECHANGEDATE", resourceCulture);
            }
        }
        
        public static string ACTIVECHANGEDATE_1 {
            get {
                return ResourceManager.GetString("ACTIVECHANGEDATE_1", resourceCulture);
            }
        }

        public static string ACTIVECHANGEJOB {
            get {
                return ResourceManager.GetString("ACTIVECHANGEJOB", resourceCulture);
            }
        }
        
        public static string ACTIVECHANGEJOBNUMBER {
            get {
                return ResourceManager.GetString("ACTIVECHANGEJOBNUMBER", resourceCulture);
            }
        }

        public static string ACTIVECHANGESYSTEMUSER {
            get {
                return ResourceManager.GetString("ACTIVECHANGESYSTEMUSER", resourceCulture);
            }
        }
        
        public static string ACTIVECHANGETIME {
            get {
                return ResourceManager.GetString("ACTIVECHANGETIME", resourceCulture);
            }
        }
        
        public static string ACTIVECHANGEUSER {
            get {
                return ResourceManager.GetString("ACTIVECHANGEUSER", resourceCulture);
            }
        }
        
        public static string ACTIVEFLAG {
            get {
                return ResourceManager.GetString("ACTIVEFLAG", resourceCulture);
            }
        }

        public static string ACTIVITYDATE {
            get {
                return ResourceManager.GetString("ACTIVITYDATE", resourceCulture);
            }
        }
        
        public static string ACTIVITYDATE2 {
            get {
                return ResourceManager.GetString("ACTIVITYDATE2", resourceCulture);
            }
        }
        
        public static string ACTIVITYINTERVALSECONDS {
            get {
                return ResourceManager.GetString("ACTIVITYINTERVALSECONDS", resourceCulture);
            }
        }
        
        public static string ACTIVITYTIME {
            get {
                return ResourceManager.GetString("ACTIVITYTIME", resourceCulture);
            }
        }

        public static string ADAPTERCOMPONENTNAME {
            get {
                return ResourceManager.GetString("ADAPTERCOMPONENTNAME", resourceCulture);
            }
        }
        
        public static string ADAPTERDESCRIPTION {
            get {
                return ResourceManager.GetString("ADAPTERDESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADAPTERID {
            get {
                return ResourceManager.GetString("ADAPTERID", resourceCulture);
            }
        }
        
        public static string ADAPTERMACHINEIP {
            get {
                return ResourceManager.GetString("ADAPTERMACHINEIP", resourceCulture);
            }
        }
        
        public static string ADAPTERNAME {
            get {
                return ResourceManager.GetString("ADAPTERNAME", resourceCulture);
            }
        }
        
        public static string ADAPTERSERVERNAME {
            get {
                return ResourceManager.GetString("ADAPTERSERVERNAME", resourceCulture);
            }
        }
        
        public static string ADAPTERSERVERTYPE {
            get {
                return ResourceManager.GetString("ADAPTERSERVERTYPE", resourceCulture);
            }
        }

        public static string ADDATTACHMENT {
            get {
                return ResourceManager.GetString("ADDATTACHMENT", resourceCulture);
            }
        }

        public static string ADDCOPYMODULE {
            get {
                return ResourceManager.GetString("ADDCOPYMODULE", resourceCulture);
            }
        }
        
        public static string ADDEXISTINGMODULE {
            get {
                return ResourceManager.GetString("ADDEXISTINGMODULE", resourceCulture);
            }
        }

        public static string ADDITIONALINFO {
            get {
                return ResourceManager.GetString("ADDITIONALINFO", resourceCulture);
            }
        }
        
        public static string ADDMOVEMODULE {
            get {
                return ResourceManager.GetString("ADDMOVEMODULE", resourceCulture);
            }
        }
        
        public static string ADDNEWMODULE {
            get {
                return ResourceManager.GetString("ADDNEWMODULE", resourceCulture);
            }
        }
        
        public static string ADDPAGE {
            get {
                return ResourceManager.GetString("ADDPAGE", resourceCulture);
            }
        }
        
        public static string ADDRESS {
            get {
                return ResourceManager.GetString("ADDRESS", resourceCulture);
            }
        }

        public static string ADDRESSINFO {
            get {
                return ResourceManager.GetString("ADDRESSINFO", resourceCulture);
            }
        }
        
        public static string ADDRESSLINE1 {
            get {
                return ResourceManager.GetString("ADDRESSLINE1", resourceCulture);
            }
        }
        
        public static string ADDRESSLINE2 {
            get {
                return ResourceManager.GetString("ADDRESSLINE2", resourceCulture);
            }
        }

        public static string ADVANCEDQUERYID {
            get {
                return ResourceManager.GetString("ADVANCEDQUERYID", resourceCulture);
            }
        }
        
        public static string ALLOW {
            get {
                return ResourceManager.GetString("ALLOW", resourceCulture);
            }
        }

        public static string ALLOWFILTER {
            get {
                return ResourceManager.GetString("ALLOWFILTER", resourceCulture);
            }
        }

        public static string ALLOWPOSITIONTO {
            get {
                return ResourceManager.GetString("ALLOWPOSITIONTO", resourceCulture);
            }
        }

        public static string ALTERNATEMODULEDESCRIPTION {
            get {
                return ResourceManager.GetString("ALTERNATEMODULEDESCRIPTION", resourceCulture);
            }
        }

        public static string ALTERNATEMODULENAME {
            get {
                return ResourceManager.GetString("ALTERNATEMODULENAME", resourceCulture);
            }
        }

        public static string ALTSYMBOLFORCOMMANDBAR {
            get {
                return ResourceManager.GetString("ALTSYMBOLFORCOMMANDBAR", resourceCulture);
            }
        }
        
        public static string ANDOR {
            get {
                return ResourceManager.GetString("ANDOR", resourceCulture);
            }
        }
        
        public static string ANSWER {
            get {
                return ResourceManager.GetString("ANSWER", resourceCulture);
            }
        }

        public static string APPENDTOHIGHERLVLTOOLBARS {
            get {
                return ResourceManager.GetString("APPENDTOHIGHERLVLTOOLBARS", resourceCulture);
            }
        }
        
        public static string APPLICATION {
            get {
                return ResourceManager.GetString("APPLICATION", resourceCulture);
            }
        }
        
        public static string APPLICATIONDESCRIPTION {
            get {
                return ResourceManager.GetString("APPLICATIONDESCRIPTION", resourceCulture);
            }
        }
        
        public static string APPLICATIONNAME {
            get {
                return ResourceManager.GetString("APPLICATIONNAME", resourceCulture);
            }
        }
        
        public static string APPLICATIONNUMBER {
            get {
                return ResourceManager.GetString("APPLICATIONNUMBER", resourceCulture);
            }
        }
        
        public static string APPLICATIONNUMBER2 {
            get {
                return ResourceManager.GetString("APPLICATIONNUMBER2", resourceCulture);
            }
        }

        public static string ARCHIVE {
            get {
                return ResourceManager.GetString("ARCHIVE", resourceCulture);
            }
        }
        
        public static string ASCENDING {
            get {
                return ResourceManager.GetString("ASCENDING", resourceCulture);
            }
        }

        public static string ASSEMBLYNAME {
            get {
                return ResourceManager.GetString("ASSEMBLYNAME", resourceCulture);
            }
        }
        
        public static string ASSEMBLYNAME1 {
            get {
                return ResourceManager.GetString("ASSEMBLYNAME1", resourceCulture);
            }
        }
        
        public static string ASSEMBLYTAG {
            get {
                return ResourceManager.GetString("ASSEMBLYTAG", resourceCulture);
            }
        }
        
        public static string ASSEMBLYVERSION {
            get {
                return ResourceManager.GetString("ASSEMBLYVERSION", resourceCulture);
            }
        }
        
        public static string ASSEMBLYVERSION1 {
            get {
                return ResourceManager.GetString("ASSEMBLYVERSION1", resourceCulture);
            }
        }

        public static string ATTACHMENTCREATEDATE {
            get {
                return ResourceManager.GetString("ATTACHMENTCREATEDATE", resourceCulture);
            }
        }
        
        public static string ATTACHMENTID {
            get {
                return ResourceManager.GetString("ATTACHMENTID", resourceCulture);
            }
        }

        public static string ATTACHMENTLASTCHANGEDATE {
            get {
                return ResourceManager.GetString("ATTACHMENTLASTCHANGEDATE", resourceCulture);
            }
        }

        public static string ATTACHMENTMEDIATYPE {
            get {
                return ResourceManager.GetString("ATTACHMENTMEDIATYPE", resourceCulture);
            }
        }
        
        public static string ATTACHMENTPROP {
            get {
                return ResourceManager.GetString("ATTACHMENTPROP", resourceCulture);
            }
        }
        
        public static string ATTACHMENTSIZEBYTES {
            get {
                return ResourceManager.GetString("ATTACHMENTSIZEBYTES", resourceCulture);
            }
        }
        
        public static string ATTACHMENTSLABEL {
            get {
                return ResourceManager.GetString("ATTACHMENTSLABEL", resourceCulture);
            }
        }
        
        public static string ATTACHMENTTITLE {
            get {
                return ResourceManager.GetString("ATTACHMENTTITLE", resourceCulture);
            }
        }

        public static string ATTACHMENTTYPE {
            get {
                return ResourceManager.GetString("ATTACHMENTTYPE", resourceCulture);
            }
        }
        
        public static string ATTACHMENTURL {
            get {
                return ResourceManager.GetString("ATTACHMENTURL", resourceCulture);
            }
        }
        
        public static string AUDITSTAMPTABTEXT {
            get {
                return ResourceManager.GetString("AUDITSTAMPTABTEXT", resourceCulture);
            }
        }
        
        public static string AUDITSTAMPTABTEXT1 {
            get {
                return ResourceManager.GetString("AUDITSTAMPTABTEXT1", resourceCulture);
            }
        }
        
        public static string AUDITSTAMPTABTEXT2 {
            get {
                return ResourceManager.GetString("AUDITSTAMPTABTEXT2", resourceCulture);
            }
        }

        public static string AUTHORIZATIONID {
            get {
                return ResourceManager.GetString("AUTHORIZATIONID", resourceCulture);
            }
        }
        
        public static string AUTHORIZATIONSTATE {
            get {
                return ResourceManager.GetString("AUTHORIZATIONSTATE", resourceCulture);
            }
        }

        public static string AUTOLOADFLAG {
            get {
                return ResourceManager.GetString("AUTOLOADFLAG", resourceCulture);
            }
        }

        public static string AUTORESIZEIMAGE {
            get {
                return ResourceManager.GetString("AUTORESIZEIMAGE", resourceCulture);
            }
        }

        public static string AUXILARYSTORAGEPOOL {
            get {
                return ResourceManager.GetString("AUXILARYSTORAGEPOOL", resourceCulture);
            }
        }

        public static string BASIC {
            get {
                return ResourceManager.GetString("BASIC", resourceCulture);
            }
        }

        public static string BASIC1 {
            get {
                return ResourceManager.GetString("BASIC1", resourceCulture);
            }
        }

        public static string BATCHINTERFACEJOBSTATUS {
            get {
                return ResourceManager.GetString("BATCHINTERFACEJOBSTATUS", resourceCulture);
            }
        }
        
        public static string BITMAP {
            get {
                return ResourceManager.GetString("BITMAP", resourceCulture);
            }
        }
        
        public static string BODY {
            get {
                return ResourceManager.GetString("BODY", resourceCulture);
            }
        }
        
        public static string BOTH {
            get {
                return ResourceManager.GetString("BOTH", resourceCulture);
            }
        }
        
        public static string BUILDDIRECTION {
            get {
                return ResourceManager.GetString("BUILDDIRECTION", resourceCulture);
            }
        }

        public static string BUSCOMPONENTNAME {
            get {
                return ResourceManager.GetString("BUSCOMPONENTNAME", resourceCulture);
            }
        }
        
        public static string BUSDESCRIPTION {
            get {
                return ResourceManager.GetString("BUSDESCRIPTION", resourceCulture);
            }
        }
        
        public static string BUSID {
            get {
                return ResourceManager.GetString("BUSID", resourceCulture);
            }
        }
        
        public static string BUSINESSCONTROLLER {
            get {
                return ResourceManager.GetString("BUSINESSCONTROLLER", resourceCulture);
            }
        }
        
        public static string BUSINESSOBJECTNAME {
            get {
                return ResourceManager.GetString("BUSINESSOBJECTNAME", resourceCulture);
            }
        }
        
        public static string BUSNAME {
            get {
                return ResourceManager.GetString("BUSNAME", resourceCulture);
            }
        }
        
        public static string BUSOBJCONTROLLERDESCRIPTION {
            get {
                return ResourceManager.GetString("BUSOBJCONTROLLERDESCRIPTION", resourceCulture);
            }
        }
        
        public static string BUSOBJCONTROLLERNAME {
            get {
                return ResourceManager.GetString("BUSOBJCONTROLLERNAME", resourceCulture);
            }
        }
        
        public static string BUSOBJRECORDDESCRIPTION {
            get {
                return ResourceManager.GetString("BUSOBJRECORDDESCRIPTION", resourceCulture);
            }
        }
        
        public static string BUSOBJRECORDNAME {
            get {
                return ResourceManager.GetString("BUSOBJRECORDNAME", resourceCulture);
            }
        }

        public static string BUSTYPE {
            get {
                return ResourceManager.GetString("BUSTYPE", resourceCulture);
            }
        }
        
        public static string CANCEL {
            get {
                return ResourceManager.GetString("CANCEL", resourceCulture);
            }
        }

        public static string CATEGORYID {
            get {
                return ResourceManager.GetString("CATEGORYID", resourceCulture);
            }
        }

        public static string CHANNELTYPE {
            get {
                return ResourceManager.GetString("CHANNELTYPE", resourceCulture);
            }
        }

        public static string CHECK {
            get {
                return ResourceManager.GetString("CHECK", resourceCulture);
            }
        }

        public static string CHECKGROUP {
            get {
                return ResourceManager.GetString("CHECKGROUP", resourceCulture);
            }
        }

        public static string CHECKTRUEFALSE {
            get {
                return ResourceManager.GetString("CHECKTRUEFALSE", resourceCulture);
            }
        }

        public static string CHILDMODULEINFORMATION {
            get {
                return ResourceManager.GetString("CHILDMODULEINFORMATION", resourceCulture);
            }
        }

        public static string CITY {
            get {
                return ResourceManager.GetString("CITY", resourceCulture);
            }
        }

        public static string CLASSDESCRIPTION {
            get {
                return ResourceManager.GetString("CLASSDESCRIPTION", resourceCulture);
            }
        }
        
        public static string CLASSID {
            get {
                return ResourceManager.GetString("CLASSID", resourceCulture);
            }
        }
        
        public static string CLASSIFICATIONDESCRIPTION {
            get {
                return ResourceManager.GetString("CLASSIFICATIONDESCRIPTION", resourceCulture);
            }
        }

        public static string CLASSIFICATIONID {
            get {
                return ResourceManager.GetString("CLASSIFICATIONID", resourceCulture);
            }
        }
        
        public static string CLASSNAME {
            get {
                return ResourceManager.GetString("CLASSNAME", resourceCulture);
            }
        }
        
        public static string CLIENTTYPES {
            get {
                return ResourceManager.GetString("CLIENTTYPES", resourceCulture);
            }
        }
        
        public static string CODE {
            get {
                return ResourceManager.GetString("CODE", resourceCulture);
            }
        }
        
        public static string CODEFACTORYCONFIGURATION {
            get {
                return ResourceManager.GetString("CODEFACTORYCONFIGURATION", resourceCulture);
            }
        }
       
        public static string CODETYPE {
            get {
                return ResourceManager.GetString("CODETYPE", resourceCulture);
            }
        }
       
        public static string CODEUC {
            get {
                return ResourceManager.GetString("CODEUC", resourceCulture);
            }
        }

        public static string COLLECTION {
            get {
                return ResourceManager.GetString("COLLECTION", resourceCulture);
            }
        }
        
        public static string COLUMNWIDTH {
            get {
                return ResourceManager.GetString("COLUMNWIDTH", resourceCulture);
            }
        }

        public static string COMMAND {
            get {
                return ResourceManager.GetString("COMMAND", resourceCulture);
            }
        }
        
        public static string COMMANDBAR {
            get {
                return ResourceManager.GetString("COMMANDBAR", resourceCulture);
            }
        }
        
        public static string COMMANDBARCOMPONENT {
            get {
                return ResourceManager.GetString("COMMANDBARCOMPONENT", resourceCulture);
            }
        }

        public static string COMMANDBARDESCRIPTION {
            get {
                return ResourceManager.GetString("COMMANDBARDESCRIPTION", resourceCulture);
            }
        }

        public static string COMMANDBARLOCATION {
            get {
                return ResourceManager.GetString("COMMANDBARLOCATION", resourceCulture);
            }
        }

        public static string COMMANDBARNAME {
            get {
                return ResourceManager.GetString("COMMANDBARNAME", resourceCulture);
            }
        }
        
        public static string COMMANDBARNUMBER {
            get {
                return ResourceManager.GetString("COMMANDBARNUMBER", resourceCulture);
            }
        }
        
        public static string COMMANDBARREPLACEFLAG {
            get {
                return ResourceManager.GetString("COMMANDBARREPLACEFLAG", resourceCulture);
            }
        }
        
        public static string COMMANDBARTYPE {
            get {
                return ResourceManager.GetString("COMMANDBARTYPE", resourceCulture);
            }
        }

        public static string COMMANDDESCRIPTION {
            get {
                return ResourceManager.GetString("COMMANDDESCRIPTION", resourceCulture);
            }
        }
        
        public static string COMMANDEXTENSIONFLAG {
            get {
                return ResourceManager.GetString("COMMANDEXTENSIONFLAG", resourceCulture);
            }
        }

        public static string COMMANDID {
            get {
                return ResourceManager.GetString("COMMANDID", resourceCulture);
            }
        }
        
        public static string COMMANDNAME {
            get {
                return ResourceManager.GetString("COMMANDNAME", resourceCulture);
            }
        }
        
        public static string COMMANDSHORTCUT {
            get {
                return ResourceManager.GetString("COMMANDSHORTCUT", resourceCulture);
            }
        }

        public static string COMMUNICATIONSTYPE {
            get {
                return ResourceManager.GetString("COMMUNICATIONSTYPE", resourceCulture);
            }
        }

        public static string COMPANY {
            get {
                return ResourceManager.GetString("COMPANY", resourceCulture);
            }
        }
        
        public static string COMPAREUPPERCASE {
            get {
                return ResourceManager.GetString("COMPAREUPPERCASE", resourceCulture);
            }
        }

        public static string COMPLETIONDATE {
            get {
                return ResourceManager.GetString("COMPLETIONDATE", resourceCulture);
            }
        }
        
        public static string COMPLETIONPERCENTAGE {
            get {
                return ResourceManager.GetString("COMPLETIONPERCENTAGE", resourceCulture);
            }
        }

        public static string COMPONENT {
            get {
                return ResourceManager.GetString("COMPONENT", resourceCulture);
            }
        }

        public static string COMPONENTDESCRIPTION {
            get {
                return ResourceManager.GetString("COMPONENTDESCRIPTION", resourceCulture);
            }
        }
        
        public static string COMPONENTEXTENSIONNAME {
            get {
                return ResourceManager.GetString("COMPONENTEXTENSIONNAME", resourceCulture);
            }
        }
        
        public static string COMPONENTID {
            get {
                return ResourceManager.GetString("COMPONENTID", resourceCulture);
            }
        }
        
        public static string COMPONENTNAME {
            get {
                return ResourceManager.GetString("COMPONENTNAME", resourceCulture);
            }
        }
        
        public static string COMPONENTPROPERTY {
            get {
                return ResourceManager.GetString("COMPONENTPROPERTY", resourceCulture);
            }
        }
        
        public static string COMPONENTPROPERTYID {
            get {
                return ResourceManager.GetString("COMPONENTPROPERTYID", resourceCulture);
            }
        }
        
        public static string COMPONENTREFERENCENAME {
            get {
                return ResourceManager.GetString("COMPONENTREFERENCENAME", resourceCulture);
            }
        }
        
        public static string COMPONENTSETTINGID {
            get {
                return ResourceManager.GetString("COMPONENTSETTINGID", resourceCulture);
            }
        }

        public static string COMPONENTSETTINGSID {
            get {
                return ResourceManager.GetString("COMPONENTSETTINGSID", resourceCulture);
            }
        }
        
        public static string COMPONENTTYPE {
            get {
                return ResourceManager.GetString("COMPONENTTYPE", resourceCulture);
            }
        }
        
        public static string CONCURRENTLOGONS {
            get {
                return ResourceManager.GetString("CONCURRENTLOGONS", resourceCulture);
            }
        }

        public static string CONFIGURATIONDESCRIPTION {
            get {
                return ResourceManager.GetString("CONFIGURATIONDESCRIPTION", resourceCulture);
            }
        }

        public static string CONFIGURATIONID { 
            get {
                return ResourceManager.GetString("CONFIGURATIONID", resourceCulture);
            }
        }
        
        public static string CONFIGURATIONNAME { 
            get {
                return ResourceManager.GetString("CONFIGURATIONNAME", resourceCulture);
            }
        }
        
        public static string CONFIGURATIONVALUEID { 
            get {
                return ResourceManager.GetString("CONFIGURATIONVALUEID", resourceCulture);
            }
        }
        
        public static string ConfirmEmail { 
            get {
                return ResourceManager.GetString("ConfirmEmail", resourceCulture);
            }
        }
        
        public static string ConfirmPassword { 
            get {
                return ResourceManager.GetString("ConfirmPassword", resourceCulture);
            }
        }
        
        public static string ConfirmUserSecurityAnswer { 
            get {
                return ResourceManager.GetString("ConfirmUserSecurityAnswer", resourceCulture);
            }
        }

        public static string CONJUNCTION {
            get {
                return ResourceManager.GetString("CONJUNCTION", resourceCulture);
            }
        }

        public static string CONTACTEMAIL {
            get {
                return ResourceManager.GetString("CONTACTEMAIL", resourceCulture);
            }
        }
        
        public static string CONTACTINFORMATION {
            get {
                return ResourceManager.GetString("CONTACTINFORMATION", resourceCulture);
            }
        }
        
        public static string CONTACTNAME {
            get {
                return ResourceManager.GetString("CONTACTNAME", resourceCulture);
            }
        }
        
        public static string CONTACTPHONE {
            get {
                return ResourceManager.GetString("CONTACTPHONE", resourceCulture);
            }
        }
        
        public static string CONTENTWINDOWDESCRIPTION {
            get {
                return ResourceManager.GetString("CONTENTWINDOWDESCRIPTION", resourceCulture);
            }
        }

        public static string CONTENTWINDOWNAME {
            get {
                return ResourceManager.GetString("CONTENTWINDOWNAME", resourceCulture);
            }
        }
        
        public static string CONTENTWINDOWTYPE {
            get {
                return ResourceManager.GetString("CONTENTWINDOWTYPE", resourceCulture);
            }
        }
        
        public static string CONTROLLERDESCRIPTION {
            get {
                return ResourceManager.GetString("CONTROLLERDESCRIPTION", resourceCulture);
            }
        }

        public static string CONTROLLERNAME {
            get {
                return ResourceManager.GetString("CONTROLLERNAME", resourceCulture);
            }
        }
        
        public static string COPIESLEFTTOPRODUCE {
            get {
                return ResourceManager.GetString("COPIESLEFTTOPRODUCE", resourceCulture);
            }
        }

        public static string COPYCOLUMNS {
            get {
                return ResourceManager.GetString("COPYCOLUMNS", resourceCulture);
            }
        }
        
        public static string COPYCOMMANDBARREFERENCES {
            get {
                return ResourceManager.GetString("COPYCOMMANDBARREFERENCES", resourceCulture);
            }
        }
        
        public static string COPYCOMMANDBARS {
            get {
                return ResourceManager.GetString("COPYCOMMANDBARS", resourceCulture);
            }
        }
        
        public static string COPYINGCOMMANDBARS {
            get {
                return ResourceManager.GetString("COPYINGCOMMANDBARS", resourceCulture);
            }
        }
        
        public static string COPYMODULES {
            get {
                return ResourceManager.GetString("COPYMODULES", resourceCulture);
            }
        }
        
        public static string COPYUSER {
            get {
                return ResourceManager.GetString("COPYUSER", resourceCulture);
            }
        }

        public static string COUNTRY {
            get {
                return ResourceManager.GetString("COUNTRY", resourceCulture);
            }
        }
        
        public static string CPUSERIALNUMBERALLNUMERIC {
            get {
                return ResourceManager.GetString("CPUSERIALNUMBERALLNUMERIC", resourceCulture);
            }
        }
        
        public static string CPUTYPEAS400ORS38 {
            get {
                return ResourceManager.GetString("CPUTYPEAS400ORS38", resourceCulture);
            }
        }
        
        public static string CREATE {
            get {
                return ResourceManager.GetString("CREATE", resourceCulture);
            }
        }
        
        public static string CREATEANDREFERENCENEWCOMMANDBARSBASEDONCOPYFROM {
            get {
                return ResourceManager.GetString("CREATEANDREFERENCENEWCOMMANDBARSBASEDONCOPYFROM", resourceCulture);
            }
        }
        
        public static string CREATEDATE {
            get {
                return ResourceManager.GetString("CREATEDATE", resourceCulture);
            }
        }

        public static string CREATEDATE1 {
            get {
                return ResourceManager.GetString("CREATEDATE1", resourceCulture);
            }
        }
        
        public static string CREATEDATE2 {
            get {
                return ResourceManager.GetString("CREATEDATE2", resourceCulture);
            }
        }
        
        public static string CREATEDATE3 {
            get {
                return ResourceManager.GetString("CREATEDATE3", resourceCulture);
            }
        }
        
        public static string CREATEDATETIME {
            get {
                return ResourceManager.GetString("CREATEDATETIME", resourceCulture);
            }
        }
        
        public static string CREATEJOB {
            get {
                return ResourceManager.GetString("CREATEJOB", resourceCulture);
            }
        }

        public static string CREATEJOB1 {
            get {
                return ResourceManager.GetString("CREATEJOB1", resourceCulture);
            }
        }
        
        public static string CREATEJOBNUMBER {
            get {
                return ResourceManager.GetString("CREATEJOBNUMBER", resourceCulture);
            }
        }

        public static string CREATEJOBNUMBER1 {
            get {
                return ResourceManager.GetString("CREATEJOBNUMBER1", resourceCulture);
            }
        }

        public static string CREATESYSTEMUSER {
            get {
                return ResourceManager.GetString("CREATESYSTEMUSER", resourceCulture);
            }
        }
        
        public static string CREATESYSTEMUSER1 {
            get {
                return ResourceManager.GetString("CREATESYSTEMUSER1", resourceCulture);
            }
        }
        
        public static string CREATETIME {
            get {
                return ResourceManager.GetString("CREATETIME", resourceCulture);
            }
        }

        public static string CREATETIME1 {
            get {
                return ResourceManager.GetString("CREATETIME1", resourceCulture);
            }
        }
        
        public static string CREATETIMESTAMP {
            get {
                return ResourceManager.GetString("CREATETIMESTAMP", resourceCulture);
            }
        }
        
        public static string CREATEUSER {
            get {
                return ResourceManager.GetString("CREATEUSER", resourceCulture);
            }
        }

        public static string CREATEUSER1 {
            get {
                return ResourceManager.GetString("CREATEUSER1", resourceCulture);
            }
        }
        
        public static string CREATEUSER2 {
            get {
                return ResourceManager.GetString("CREATEUSER2", resourceCulture);
            }
        }
        
        public static string CSSNAME {
            get {
                return ResourceManager.GetString("CSSNAME", resourceCulture);
            }
        }
        
        public static string CSSPATH {
            get {
                return ResourceManager.GetString("CSSPATH", resourceCulture);
            }
        }

        public static string CULTURE1 {
            get {
                return ResourceManager.GetString("CULTURE1", resourceCulture);
            }
        }
        
        public static string CURRENTOS400ORCPFRELEASELEVEL {
            get {
                return ResourceManager.GetString("CURRENTOS400ORCPFRELEASELEVEL", resourceCulture);
            }
        }

        public static string DATABASEID {
            get {
                return ResourceManager.GetString("DATABASEID", resourceCulture);
            }
        }

        public static string DATABASETYPE {
            get {
                return ResourceManager.GetString("DATABASETYPE", resourceCulture);
            }
        }

        public static string DATABUILD {
            get {
                return ResourceManager.GetString("DATABUILD", resourceCulture);
            }
        }
        
        public static string DATAMAJORVERSION {
            get {
                return ResourceManager.GetString("DATAMAJORVERSION", resourceCulture);
            }
        }

        public static string DATAMINORVERSION {
            get {
                return ResourceManager.GetString("DATAMINORVERSION", resourceCulture);
            }
        }
        
        public static string DATAREVISION {
            get {
                return ResourceManager.GetString("DATAREVISION", resourceCulture);
            }
        }
        
        public static string DATEFILEWASOPENEDCREATED {
            get {
                return ResourceManager.GetString("DATEFILEWASOPENEDCREATED", resourceCulture);
            }
        }
        
        public static string DATEOFBIRTH {
            get {
                return ResourceManager.GetString("DATEOFBIRTH", resourceCulture);
            }
        }
        
        public static string DATEPWWASLASTCHANGED {
            get {
                return ResourceManager.GetString("DATEPWWASLASTCHANGED", resourceCulture);
            }
        }

        public static string DATETIMEINFO {
            get {
                return ResourceManager.GetString("DATETIMEINFO", resourceCulture);
            }
        }

        public static string DEFAULT {
            get {
                return ResourceManager.GetString("DEFAULT", resourceCulture);
            }
        }

        public static string DEFAULTATSTARTUP {
            get {
                return ResourceManager.GetString("DEFAULTATSTARTUP", resourceCulture);
            }
        }
        
        public static string DefaultCommandID {
            get {
                return ResourceManager.GetString("DefaultCommandID", resourceCulture);
            }
        }

        public static string DEFAULTDISPLAYSEQUENCE {
            get {
                return ResourceManager.GetString("DEFAULTDISPLAYSEQUENCE", resourceCulture);
            }
        }
        
        public static string DEFAULTFLAG {
            get {
                return ResourceManager.GetString("DEFAULTFLAG", resourceCulture);
            }
        }
        
        public static string DEFAULTLOGFLAG {
            get {
                return ResourceManager.GetString("DEFAULTLOGFLAG", resourceCulture);
            }
        }
        
        public static string DEFAULTMAXCOUNT {
            get {
                return ResourceManager.GetString("DEFAULTMAXCOUNT", resourceCulture);
            }
        }
        
        public static string DEFAULTOPTIONVALUEID {
            get {
                return ResourceManager.GetString("DEFAULTOPTIONVALUEID", resourceCulture);
            }
        }

        public static string DEFAULTVALUE {
            get {
                return ResourceManager.GetString("DEFAULTVALUE", resourceCulture);
            }
        }

        public static string DEFAULTVIEWFLAG {
            get {
                return ResourceManager.GetString("DEFAULTVIEWFLAG", resourceCulture);
            }
        }
        
        public static string DELETECHANGEDATE {
            get {
                return ResourceManager.GetString("DELETECHANGEDATE", resourceCulture);
            }
        }

        public static string DELETECHANGEJOB {
            get {
                return ResourceManager.GetString("DELETECHANGEJOB", resourceCulture);
            }
        }
        
        public static string DELETECHANGEJOBNUMBER {
            get {
                return ResourceManager.GetString("DELETECHANGEJOBNUMBER", resourceCulture);
            }
        }

        public static string DELETECHANGESYSTEMUSER {
            get {
                return ResourceManager.GetString("DELETECHANGESYSTEMUSER", resourceCulture);
            }
        }
        
        public static string DELETECHANGETIME {
            get {
                return ResourceManager.GetString("DELETECHANGETIME", resourceCulture);
            }
        }
        
        public static string DELETECHANGEUSER {
            get {
                return ResourceManager.GetString("DELETECHANGEUSER", resourceCulture);
            }
        }
        
        public static string DELETEDATE {
            get {
                return ResourceManager.GetString("DELETEDATE", resourceCulture);
            }
        }
        
        public static string DELETEDDATE {
            get {
                return ResourceManager.GetString("DELETEDDATE", resourceCulture);
            }
        }
        
        public static string DELETEDDATETIME {
            get {
                return ResourceManager.GetString("DELETEDDATETIME", resourceCulture);
            }
        }
        
        public static string DELETEDFLAG {
            get {
                return ResourceManager.GetString("DELETEDFLAG", resourceCulture);
            }
        }

        public static string DELETEDJOB {
            get {
                return ResourceManager.GetString("DELETEDJOB", resourceCulture);
            }
        }
        
        public static string DELETEDJOBNUMBER {
            get {
                return ResourceManager.GetString("DELETEDJOBNUMBER", resourceCulture);
            }
        }

        public static string DELETEDSYSTEMUSER {
            get {
                return ResourceManager.GetString("DELETEDSYSTEMUSER", resourceCulture);
            }
        }
        
        public static string DELETEDTIME {
            get {
                return ResourceManager.GetString("DELETEDTIME", resourceCulture);
            }
        }
        
        public static string DELETEDUSER {
            get {
                return ResourceManager.GetString("DELETEDUSER", resourceCulture);
            }
        }
        
        public static string DELETEFLAG {
            get {
                return ResourceManager.GetString("DELETEFLAG", resourceCulture);
            }
        }
        
        public static string DELETEJOB {
            get {
                return ResourceManager.GetString("DELETEJOB", resourceCulture);
            }
        }
        
        public static string DELETEJOBNUMBER {
            get {
                return ResourceManager.GetString("DELETEJOBNUMBER", resourceCulture);
            }
        }
        
        public static string DELETESYSTEMUSER {
            get {
                return ResourceManager.GetString("DELETESYSTEMUSER", resourceCulture);
            }
        }
        
        public static string DELETETIME {
            get {
                return ResourceManager.GetString("DELETETIME", resourceCulture);
            }
        }
        
        public static string DELETEUSER {
            get {
                return ResourceManager.GetString("DELETEUSER", resourceCulture);
            }
        }
        
        public static string DESCENDING {
            get {
                return ResourceManager.GetString("DESCENDING", resourceCulture);
            }
        }

        public static string DESCRIPTION {
            get {
                return ResourceManager.GetString("DESCRIPTION", resourceCulture);
            }
        }

        public static string DESCRIPTION1 {
            get {
                return ResourceManager.GetString("DESCRIPTION1", resourceCulture);
            }
        }

        public static string DESCRIPTION2 {
            get {
                return ResourceManager.GetString("DESCRIPTION2", resourceCulture);
            }
        }
        
        public static string DESCRIPTIONHINT {
            get {
                return ResourceManager.GetString("DESCRIPTIONHINT", resourceCulture);
            }
        }

        public static string DESCRIPTIONUC {
            get {
                return ResourceManager.GetString("DESCRIPTIONUC", resourceCulture);
            }
        }
        
        public static string DETAILDESCRIPTION {
            get {
                return ResourceManager.GetString("DETAILDESCRIPTION", resourceCulture);
            }
        }
        
        public static string DETAILERCONTROLLER {
            get {
                return ResourceManager.GetString("DETAILERCONTROLLER", resourceCulture);
            }
        }
        
        public static string DETAILERNAME {
            get {
                return ResourceManager.GetString("DETAILERNAME", resourceCulture);
            }
        }
        
        public static string DETAILHTML {
            get {
                return ResourceManager.GetString("DETAILHTML", resourceCulture);
            }
        }
        
        public static string DETAILID {
            get {
                return ResourceManager.GetString("DETAILID", resourceCulture);
            }
        }

        public static string DETAILPANELLABELPOSITION {
            get {
                return ResourceManager.GetString("DETAILPANELLABELPOSITION", resourceCulture);
            }
        }
        
        public static string DETAILTABTEXT {
            get {
                return ResourceManager.GetString("DETAILTABTEXT", resourceCulture);
            }
        }

        public static string DETAILTABTEXT1 {
            get {
                return ResourceManager.GetString("DETAILTABTEXT1", resourceCulture);
            }
        }

        public static string DETAILTABTEXT2 {
            get {
                return ResourceManager.GetString("DETAILTABTEXT2", resourceCulture);
            }
        }

        public static string DETAILTYPE {
            get {
                return ResourceManager.GetString("DETAILTYPE", resourceCulture);
            }
        }

        public static string DISPLAYPOSITION {
            get {
                return ResourceManager.GetString("DISPLAYPOSITION", resourceCulture);
            }
        }
        
        public static string DISPLAYRECORDSTATE {
            get {
                return ResourceManager.GetString("DISPLAYRECORDSTATE", resourceCulture);
            }
        }

        public static string DISPLAYSEQUENCE {
            get {
                return ResourceManager.GetString("DISPLAYSEQUENCE", resourceCulture);
            }
        }
        
        public static string DISPLAYSEQUENCE1 {
            get {
                return ResourceManager.GetString("DISPLAYSEQUENCE1", resourceCulture);
            }
        }
        
        public static string DISPLAYSEQUENCE2 {
            get {
                return ResourceManager.GetString("DISPLAYSEQUENCE2", resourceCulture);
            }
        }
        
        public static string Distinct_Q {
            get {
                return ResourceManager.GetString("Distinct_Q", resourceCulture);
            }
        }
        
        public static string DOUBLECLICKENTERCOMMAND {
            get {
                return ResourceManager.GetString("DOUBLECLICKENTERCOMMAND", resourceCulture);
            }
        }

        public static string DUEDATE {
            get {
                return ResourceManager.GetString("DUEDATE", resourceCulture);
            }
        }
        
        public static string DUETIME {
            get {
                return ResourceManager.GetString("DUETIME", resourceCulture);
            }
        }
        
        public static string DYNAMICLINKURL {
            get {
                return ResourceManager.GetString("DYNAMICLINKURL", resourceCulture);
            }
        }
        
        public static string EBSEARCHDESCRIPTION {
            get {
                return ResourceManager.GetString("EBSEARCHDESCRIPTION", resourceCulture);
            }
        }
        
        public static string EBSEARCHNAME {
            get {
                return ResourceManager.GetString("EBSEARCHNAME", resourceCulture);
            }
        }

        public static string EDITION {
            get {
                return ResourceManager.GetString("EDITION", resourceCulture);
            }
        }
        
        public static string ELEMENT {
            get {
                return ResourceManager.GetString("ELEMENT", resourceCulture);
            }
        }
        
        public static string ELEMENTTYPE {
            get {
                return ResourceManager.GetString("ELEMENTTYPE", resourceCulture);
            }
        }

        public static string EMAIL {
            get {
                return ResourceManager.GetString("EMAIL", resourceCulture);
            }
        }
        
        public static string EMAIL_FORMAT {
            get {
                return ResourceManager.GetString("EMAIL_FORMAT", resourceCulture);
            }
        }

        public static string EMAIL_MUST_MATCH {
            get {
                return ResourceManager.GetString("EMAIL_MUST_MATCH", resourceCulture);
            }
        }

        public static string EMAILUC {
            get {
                return ResourceManager.GetString("EMAILUC", resourceCulture);
            }
        }
        
        public static string ENABLECOMMANDBBARFOR {
            get {
                return ResourceManager.GetString("ENABLECOMMANDBBARFOR", resourceCulture);
            }
        }
        
        public static string ENABLEFOR {
            get {
                return ResourceManager.GetString("ENABLEFOR", resourceCulture);
            }
        }
        
        public static string ENABLEFORLANSAWEB {
            get {
                return ResourceManager.GetString("ENABLEFORLANSAWEB", resourceCulture);
            }
        }
        
        public static string ENABLEFORLANSAWINDOWS {
            get {
                return ResourceManager.GetString("ENABLEFORLANSAWINDOWS", resourceCulture);
            }
        }

        public static string ENABLEFORQUERY {
            get {
                return ResourceManager.GetString("ENABLEFORQUERY", resourceCulture);
            }
        }
        
        public static string ENABLEFORSILVERLIGHT {
            get {
                return ResourceManager.GetString("ENABLEFORSILVERLIGHT", resourceCulture);
            }
        }
        
        public static string ENABLEFORUNIVERSALINTERFACE {
            get {
                return ResourceManager.GetString("ENABLEFORUNIVERSALINTERFACE", resourceCulture);
            }
        }
        
        public static string ENABLEFORWEB {
            get {
                return ResourceManager.GetString("ENABLEFORWEB", resourceCulture);
            }
        }

        public static string ENABLEFORWEBREF {
            get {
                return ResourceManager.GetString("ENABLEFORWEBREF", resourceCulture);
            }
        }
        
        public static string ENABLEFORWINDOWS {
            get {
                return ResourceManager.GetString("ENABLEFORWINDOWS", resourceCulture);
            }
        }

        public static string ENABLEFORWPF {
            get {
                return ResourceManager.GetString("ENABLEFORWPF", resourceCulture);
            }
        }
        
        public static string ENDDATE {
            get {
                return ResourceManager.GetString("ENDDATE", resourceCulture);
            }
        }

        public static string ENDPOSITION {
            get {
                return ResourceManager.GetString("ENDPOSITION", resourceCulture);
            }
        }

        public static string ENTITIES {
            get {
                return ResourceManager.GetString("ENTITIES", resourceCulture);
            }
        }
        
        public static string ENTRYPOINT {
            get {
                return ResourceManager.GetString("ENTRYPOINT", resourceCulture);
            }
        }
        
        public static string ENVIRONMENTVARIABLENAME {
            get {
                return ResourceManager.GetString("ENVIRONMENTVARIABLENAME", resourceCulture);
            }
        }
        
        public static string ENVIRONMENTVARIABLEVALUE {
            get {
                return ResourceManager.GetString("ENVIRONMENTVARIABLEVALUE", resourceCulture);
            }
        }

        public static string ERROR {
            get {
                return ResourceManager.GetString("ERROR", resourceCulture);
            }
        }
        
        public static string ERRORLOGS {
            get {
                return ResourceManager.GetString("ERRORLOGS", resourceCulture);
            }
        }

        public static string EVENT {
            get {
                return ResourceManager.GetString("EVENT", resourceCulture);
            }
        }
        
        public static string EVENTCATEGORY {
            get {
                return ResourceManager.GetString("EVENTCATEGORY", resourceCulture);
            }
        }
        
        public static string EVENTCOST {
            get {
                return ResourceManager.GetString("EVENTCOST", resourceCulture);
            }
        }
        
        public static string EVENTDATE {
            get {
                return ResourceManager.GetString("EVENTDATE", resourceCulture);
            }
        }
        
        public static string EVENTID {
            get {
                return ResourceManager.GetString("EVENTID", resourceCulture);
            }
        }
        
        public static string EVENTLOGID {
            get {
                return ResourceManager.GetString("EVENTLOGID", resourceCulture);
            }
        }
        
        public static string EVENTTIME {
            get {
                return ResourceManager.GetString("EVENTTIME", resourceCulture);
            }
        }
        
        public static string EVENTTYPE {
            get {
                return ResourceManager.GetString("EVENTTYPE", resourceCulture);
            }
        }
        
        public static string EVENTVIEWERID {
            get {
                return ResourceManager.GetString("EVENTVIEWERID", resourceCulture);
            }
        }
        
        public static string EXCLUDEFLAG {
            get {
                return ResourceManager.GetString("EXCLUDEFLAG", resourceCulture);
            }
        }
        
        public static string EXPLORERASSEMBLYNAMECOLON {
            get {
                return ResourceManager.GetString("EXPLORERASSEMBLYNAMECOLON", resourceCulture);
            }
        }
        
        public static string EXPLORERBARCOMPONENT {
            get {
                return ResourceManager.GetString("EXPLORERBARCOMPONENT", resourceCulture);
            }
        }
        
        public static string EXPLORERBARITEMNAME {
            get {
                return ResourceManager.GetString("EXPLORERBARITEMNAME", resourceCulture);
            }
        }
        
        public static string EXPLORERCOMMANDID {
            get {
                return ResourceManager.GetString("EXPLORERCOMMANDID", resourceCulture);
            }
        }
        
        public static string EXPLORERCOMPONENT {
            get {
                return ResourceManager.GetString("EXPLORERCOMPONENT", resourceCulture);
            }
        }
        
        public static string EXPLORERCONTENTWINDOWCOMPONENT {
            get {
                return ResourceManager.GetString("EXPLORERCONTENTWINDOWCOMPONENT", resourceCulture);
            }
        }
        
        public static string EXPLORERCONTENTWINDOWITEMNAME {
            get {
                return ResourceManager.GetString("EXPLORERCONTENTWINDOWITEMNAME", resourceCulture);
            }
        }
        
        public static string EXPLORERDESCRIPTION {
            get {
                return ResourceManager.GetString("EXPLORERDESCRIPTION", resourceCulture);
            }
        }
        
        public static string EXPLORERITEMNAME {
            get {
                return ResourceManager.GetString("EXPLORERITEMNAME", resourceCulture);
            }
        }

        public static string EXTENDED {
            get {
                return ResourceManager.GetString("EXTENDED", resourceCulture);
            }
        }
        
        public static string EXTENDED1 {
            get {
                return ResourceManager.GetString("EXTENDED1", resourceCulture);
            }
        }
        
        public static string EXTENSION {
            get {
                return ResourceManager.GetString("EXTENSION", resourceCulture);
            }
        }
        
        public static string EXTERNALPASSWORD {
            get {
                return ResourceManager.GetString("EXTERNALPASSWORD", resourceCulture);
            }
        }
        
        public static string EXTRAHEADMARKUP {
            get {
                return ResourceManager.GetString("EXTRAHEADMARKUP", resourceCulture);
            }
        }

        public static string FAILOPERATION {
            get {
                return ResourceManager.GetString("FAILOPERATION", resourceCulture);
            }
        }
        
        public static string FALSEFLAG {
            get {
                return ResourceManager.GetString("FALSEFLAG", resourceCulture);
            }
        }
        
        public static string FALSEFLAG1 {
            get {
                return ResourceManager.GetString("FALSEFLAG1", resourceCulture);
            }
        }
        
        public static string FALSEFLAG2 {
            get {
                return ResourceManager.GetString("FALSEFLAG2", resourceCulture);
            }
        }
        
        public static string FAX {
            get {
                return ResourceManager.GetString("FAX", resourceCulture);
            }
        }
        
        public static string FEATUREDMEDIA {
            get {
                return ResourceManager.GetString("FEATUREDMEDIA", resourceCulture);
            }
        }

        public static string FEATUREDMEDIAID {
            get {
                return ResourceManager.GetString("FEATUREDMEDIAID", resourceCulture);
            }
        }
        
        public static string FIELDDESCRIPTION {
            get {
                return ResourceManager.GetString("FIELDDESCRIPTION", resourceCulture);
            }
        }
        
        public static string FIELDDESCRIPTIONUC {
            get {
                return ResourceManager.GetString("FIELDDESCRIPTIONUC", resourceCulture);
            }
        }

        public static string FIELDNAME {
            get {
                return ResourceManager.GetString("FIELDNAME", resourceCulture);
            }
        }
        
        public static string FIELDNAME1 {
            get {
                return ResourceManager.GetString("FIELDNAME1", resourceCulture);
            }
        }
        
        public static string FIELDUPDATEACCESSIDENTIFIER {
            get {
                return ResourceManager.GetString("FIELDUPDATEACCESSIDENTIFIER", resourceCulture);
            }
        }
        
        public static string FIELDUPDATEACCESSIDENTIFIER1 {
            get {
                return ResourceManager.GetString("FIELDUPDATEACCESSIDENTIFIER1", resourceCulture);
            }
        }

        public static string FILEHASAUTOGENERATEDFIELDASKEY {
            get {
                return ResourceManager.GetString("FILEHASAUTOGENERATEDFIELDASKEY", resourceCulture);
            }
        }
        
        public static string FILEHASSOFTDELETEFLAG {
            get {
                return ResourceManager.GetString("FILEHASSOFTDELETEFLAG", resourceCulture);
            }
        }

        public static string FILELIBRARY {
            get {
                return ResourceManager.GetString("FILELIBRARY", resourceCulture);
            }
        }

        public static string FILENAME {
            get {
                return ResourceManager.GetString("FILENAME", resourceCulture);
            }
        }
        
        public static string FILEOBJECTKEY {
            get {
                return ResourceManager.GetString("FILEOBJECTKEY", resourceCulture);
            }
        }
        
        public static string FILEOBJECTNAME {
            get {
                return ResourceManager.GetString("FILEOBJECTNAME", resourceCulture);
            }
        }
        
        public static string FILTERFUNCTIONDESCRIPTION {
            get {
                return ResourceManager.GetString("FILTERFUNCTIONDESCRIPTION", resourceCulture);
            }
        }
        
        public static string FILTERFUNCTIONNAME {
            get {
                return ResourceManager.GetString("FILTERFUNCTIONNAME", resourceCulture);
            }
        }
        
        public static string FILTERPROCESSDESCRIPTION {
            get {
                return ResourceManager.GetString("FILTERPROCESSDESCRIPTION", resourceCulture);
            }
        }
        
        public static string FILTERPROCESSNAME {
            get {
                return ResourceManager.GetString("FILTERPROCESSNAME", resourceCulture);
            }
        }

        public static string FIRSTNAME {
            get {
                return ResourceManager.GetString("FIRSTNAME", resourceCulture);
            }
        }
        
        public static string FLAGS {
            get {
                return ResourceManager.GetString("FLAGS", resourceCulture);
            }
        }
        
        public static string FOLDERID {
            get {
                return ResourceManager.GetString("FOLDERID", resourceCulture);
            }
        }
        
        public static string FOLDERNAME {
            get {
                return ResourceManager.GetString("FOLDERNAME", resourceCulture);
            }
        }
        
        public static string FOLDERNAMEUPPERCASE {
            get {
                return ResourceManager.GetString("FOLDERNAMEUPPERCASE", resourceCulture);
            }
        }

        public static string FOLDERTYPE {
            get {
                return ResourceManager.GetString("FOLDERTYPE", resourceCulture);
            }
        }

        public static string FORCETRANSACTIONLOGON {
            get {
                return ResourceManager.GetString("FORCETRANSACTIONLOGON", resourceCulture);
            }
        }
        
        public static string FORMTYPE {
            get {
                return ResourceManager.GetString("FORMTYPE", resourceCulture);
            }
        }

        public static string FRAMEWORKADDRESS {
            get {
                return ResourceManager.GetString("FRAMEWORKADDRESS", resourceCulture);
            }
        }
        
        public static string FRAMEWORKADDRESSHOST {
            get {
                return ResourceManager.GetString("FRAMEWORKADDRESSHOST", resourceCulture);
            }
        }
        
        public static string FRAMEWORKADDRESSSCHEME {
            get {
                return ResourceManager.GetString("FRAMEWORKADDRESSSCHEME", resourceCulture);
            }
        }
        
        public static string FRAMEWORKBINDINGSECURITYMODE {
            get {
                return ResourceManager.GetString("FRAMEWORKBINDINGSECURITYMODE", resourceCulture);
            }
        }
        
        public static string FRAMEWORKBINDINGTRANSPORTCLIENTCREDENTIALTYPE {
            get {
                return ResourceManager.GetString("FRAMEWORKBINDINGTRANSPORTCLIENTCREDENTIALTYPE", resourceCulture);
            }
        }

        public static string FRAMEWORKBINDINGTYPE {
            get {
                return ResourceManager.GetString("FRAMEWORKBINDINGTYPE", resourceCulture);
            }
        }
        
        public static string FRAMEWORKOBJECTKEY {
            get {
                return ResourceManager.GetString("FRAMEWORKOBJECTKEY", resourceCulture);
            }
        }
        
        public static string FRAMEWORKPASSWORD {
            get {
                return ResourceManager.GetString("FRAMEWORKPASSWORD", resourceCulture);
            }
        }
        
        public static string FRAMEWORKSAVEPASSWORD {
            get {
                return ResourceManager.GetString("FRAMEWORKSAVEPASSWORD", resourceCulture);
            }
        }
        
        public static string FRAMEWORKUSER {
            get {
                return ResourceManager.GetString("FRAMEWORKUSER", resourceCulture);
            }
        }

        public static string FROM {
            get {
                return ResourceManager.GetString("FROM", resourceCulture);
            }
        }
        
        public static string FROZEN_Q {
            get {
                return ResourceManager.GetString("FROZEN_Q", resourceCulture);
            }
        }
        
        public static string FULLCSS {
            get {
                return ResourceManager.GetString("FULLCSS", resourceCulture);
            }
        }

        public static string FULLIMAGE {
            get {
                return ResourceManager.GetString("FULLIMAGE", resourceCulture);
            }
        }
        
        public static string FULLNAME {
            get {
                return ResourceManager.GetString("FULLNAME", resourceCulture);
            }
        }
        
        public static string FULLSTORAGEURL {
            get {
                return ResourceManager.GetString("FULLSTORAGEURL", resourceCulture);
            }
        }

        public static string GENERATERDMLXOBJECTS {
            get {
                return ResourceManager.GetString("GENERATERDMLXOBJECTS", resourceCulture);
            }
        }
        
        public static string GIVEALLACCESSAUTHORITY {
            get {
                return ResourceManager.GetString("GIVEALLACCESSAUTHORITY", resourceCulture);
            }
        }
        
        public static string GROUPID {
            get {
                return ResourceManager.GetString("GROUPID", resourceCulture);
            }
        }
        
        public static string GROUPID2 {
            get {
                return ResourceManager.GetString("GROUPID2", resourceCulture);
            }
        }
        
        public static string GROUPPERMISSIONSTABTEXT {
            get {
                return ResourceManager.GetString("GROUPPERMISSIONSTABTEXT", resourceCulture);
            }
        }
        
        public static string GROUPTYPE {
            get {
                return ResourceManager.GetString("GROUPTYPE", resourceCulture);
            }
        }

        public static string GROUPUSERCLASSID {
            get {
                return ResourceManager.GetString("GROUPUSERCLASSID", resourceCulture);
            }
        }

        public static string GROUPUSERUSERGROUPID {
            get {
                return ResourceManager.GetString("GROUPUSERUSERGROUPID", resourceCulture);
            }
        }
        
        public static string GROUPUSERUSERID {
            get {
                return ResourceManager.GetString("GROUPUSERUSERID", resourceCulture);
            }
        }

        public static string HASATTACHMENTS {
            get {
                return ResourceManager.GetString("HASATTACHMENTS", resourceCulture);
            }
        }

        public static string HASHTYPE {
            get {
                return ResourceManager.GetString("HASHTYPE", resourceCulture);
            }
        }
        
        public static string HASREAD {
            get {
                return ResourceManager.GetString("HASREAD", resourceCulture);
            }
        }
        
        public static string HISTORYID {
            get {
                return ResourceManager.GetString("HISTORYID", resourceCulture);
            }
        }

        public static string HOTLISTID {
            get {
                return ResourceManager.GetString("HOTLISTID", resourceCulture);
            }
        }
        
        public static string HTMLBODYCONTENT {
            get {
                return ResourceManager.GetString("HTMLBODYCONTENT", resourceCulture);
            }
        }
        
        public static string HTTPREFERER {
            get {
                return ResourceManager.GetString("HTTPREFERER", resourceCulture);
            }
        }

        public static string ICON {
            get {
                return ResourceManager.GetString("ICON", resourceCulture);
            }
        }
        
        public static string IFASYSTEMISSELECTEDIMAGE {
            get {
                return ResourceManager.GetString("IFASYSTEMISSELECTEDIMAGE", resourceCulture);
            }
        }
        
        public static string IFASYSTEMSELECTEDCOMPONENT {
            get {
                return ResourceManager.GetString("IFASYSTEMSELECTEDCOMPONENT", resourceCulture);
            }
        }

        public static string IMAGE {
            get {
                return ResourceManager.GetString("IMAGE", resourceCulture);
            }
        }
        
        public static string IMAGECOMPONENTID {
            get {
                return ResourceManager.GetString("IMAGECOMPONENTID", resourceCulture);
            }
        }
        
        public static string IMAGECOMPONENTSYSTEMNUMBER {
            get {
                return ResourceManager.GetString("IMAGECOMPONENTSYSTEMNUMBER", resourceCulture);
            }
        }

        public static string IMAGEDESCRIPTION2 {
            get {
                return ResourceManager.GetString("IMAGEDESCRIPTION2", resourceCulture);
            }
        }
        
        public static string IMAGEGROUPID {
            get {
                return ResourceManager.GetString("IMAGEGROUPID", resourceCulture);
            }
        }
        
        public static string IMAGEID {
            get {
                return ResourceManager.GetString("IMAGEID", resourceCulture);
            }
        }

        public static string IMAGELIBRARYDESCRIPTION {
            get {
                return ResourceManager.GetString("IMAGELIBRARYDESCRIPTION", resourceCulture);
            }
        }
        
        public static string IMAGELIBRARYID {
            get {
                return ResourceManager.GetString("IMAGELIBRARYID", resourceCulture);
            }
        }
        
        public static string IMAGELIBRARYNAME {
            get {
                return ResourceManager.GetString("IMAGELIBRARYNAME", resourceCulture);
            }
        }
        
        public static string IMAGENAME {
            get {
                return ResourceManager.GetString("IMAGENAME", resourceCulture);
            }
        }
        
        public static string IMAGENAME2 {
            get {
                return ResourceManager.GetString("IMAGENAME2", resourceCulture);
            }
        }

        public static string IMAGEPATH {
            get {
                return ResourceManager.GetString("IMAGEPATH", resourceCulture);
            }
        }
        
        public static string IMAGETYPE {
            get {
                return ResourceManager.GetString("IMAGETYPE", resourceCulture);
            }
        }

        public static string INACTIVE {
            get {
                return ResourceManager.GetString("INACTIVE", resourceCulture);
            }
        }

        public static string INBOUNDDATE {
            get {
                return ResourceManager.GetString("INBOUNDDATE", resourceCulture);
            }
        }
        
        public static string INBOUNDTIME {
            get {
                return ResourceManager.GetString("INBOUNDTIME", resourceCulture);
            }
        }
        
        public static string INCLUDEEXCLUDE {
            get {
                return ResourceManager.GetString("INCLUDEEXCLUDE", resourceCulture);
            }
        }
        
        public static string INHERITCOLUMNFLAG {
            get {
                return ResourceManager.GetString("INHERITCOLUMNFLAG", resourceCulture);
            }
        }
        
        public static string INHERITCOLUMNS {
            get {
                return ResourceManager.GetString("INHERITCOLUMNS", resourceCulture);
            }
        }
        
        public static string INHERITFROMANOTHERVIEW {
            get {
                return ResourceManager.GetString("INHERITFROMANOTHERVIEW", resourceCulture);
            }
        }
        
        public static string INHERITSERVERFUNCTIONS {
            get {
                return ResourceManager.GetString("INHERITSERVERFUNCTIONS", resourceCulture);
            }
        }
        
        public static string INHERITVIEWCOLUMNS {
            get {
                return ResourceManager.GetString("INHERITVIEWCOLUMNS", resourceCulture);
            }
        }
        
        public static string INHERITVIEWFLAG {
            get {
                return ResourceManager.GetString("INHERITVIEWFLAG", resourceCulture);
            }
        }
        
        public static string INHERITVIEWNAME {
            get {
                return ResourceManager.GetString("INHERITVIEWNAME", resourceCulture);
            }
        }
        
        public static string INLCUDEEXCLUDE {
            get {
                return ResourceManager.GetString("INLCUDEEXCLUDE", resourceCulture);
            }
        }
        
        public static string INOUT {
            get {
                return ResourceManager.GetString("INOUT", resourceCulture);
            }
        }
        
        public static string INREFERENCETOKEY {
            get {
                return ResourceManager.GetString("INREFERENCETOKEY", resourceCulture);
            }
        }
        
        public static string INREFERENCETONAME {
            get {
                return ResourceManager.GetString("INREFERENCETONAME", resourceCulture);
            }
        }
        
        public static string INREFERENCETOTITLE {
            get {
                return ResourceManager.GetString("INREFERENCETOTITLE", resourceCulture);
            }
        }
        
        public static string INREPLYTO {
            get {
                return ResourceManager.GetString("INREPLYTO", resourceCulture);
            }
        }
        
        public static string INTERNETPRINTPROTOCOLJOBIDENTIFIER {
            get {
                return ResourceManager.GetString("INTERNETPRINTPROTOCOLJOBIDENTIFIER", resourceCulture);
            }
        }
        
        public static string INVALIDLOGINCOUNT {
            get {
                return ResourceManager.GetString("INVALIDLOGINCOUNT", resourceCulture);
            }
        }
        
        public static string IPADDRESS {
            get {
                return ResourceManager.GetString("IPADDRESS", resourceCulture);
            }
        }
        
        public static string ISDELETED {
            get {
                return ResourceManager.GetString("ISDELETED", resourceCulture);
            }
        }
        
        public static string ISERIESDATAQUEUES {
            get {
                return ResourceManager.GetString("ISERIESDATAQUEUES", resourceCulture);
            }
        }
        
        public static string ISEXCLUDED {
            get {
                return ResourceManager.GetString("ISEXCLUDED", resourceCulture);
            }
        }
        
        public static string ISPUBLISHED {
            get {
                return ResourceManager.GetString("ISPUBLISHED", resourceCulture);
            }
        }
        
        public static string ISPUBLISHEDCHANGEDATE {
            get {
                return ResourceManager.GetString("ISPUBLISHEDCHANGEDATE", resourceCulture);
            }
        }
        
        public static string ISPUBLISHEDCHANGEUSER {
            get {
                return ResourceManager.GetString("ISPUBLISHEDCHANGEUSER", resourceCulture);
            }
        }
        
        public static string ISREMINDER {
            get {
                return ResourceManager.GetString("ISREMINDER", resourceCulture);
            }
        }

        public static string JOBDATE {
            get {
                return ResourceManager.GetString("JOBDATE", resourceCulture);
            }
        }

        public static string JOBNAME {
            get {
                return ResourceManager.GetString("JOBNAME", resourceCulture);
            }
        }
        
        public static string JOBNUMBER {
            get {
                return ResourceManager.GetString("JOBNUMBER", resourceCulture);
            }
        }
        
        public static string JOBTIME {
            get {
                return ResourceManager.GetString("JOBTIME", resourceCulture);
            }
        }
        
        public static string JOBTITLE {
            get {
                return ResourceManager.GetString("JOBTITLE", resourceCulture);
            }
        }
        
        public static string JOBUSERID {
            get {
                return ResourceManager.GetString("JOBUSERID", resourceCulture);
            }
        }

        public static string LABEL {
            get {
                return ResourceManager.GetString("LABEL", resourceCulture);
            }
        }
        
        public static string LANSAPARTITION {
            get {
                return ResourceManager.GetString("LANSAPARTITION", resourceCulture);
            }
        }

        public static string LASTCHANGE {
            get {
                return ResourceManager.GetString("LASTCHANGE", resourceCulture);
            }
        }
        
        public static string LASTCHANGEDATE {
            get {
                return ResourceManager.GetString("LASTCHANGEDATE", resourceCulture);
            }
        }

        public static string LASTCHANGEDATE1 {
            get {
                return ResourceManager.GetString("LASTCHANGEDATE1", resourceCulture);
            }
        }
        
        public static string LASTCHANGEDATE2 {
            get {
                return ResourceManager.GetString("LASTCHANGEDATE2", resourceCulture);
            }
        }
        
        public static string LASTCHANGEDATETIME {
            get {
                return ResourceManager.GetString("LASTCHANGEDATETIME", resourceCulture);
            }
        }
        
        public static string LASTCHANGEDDATE {
            get {
                return ResourceManager.GetString("LASTCHANGEDDATE", resourceCulture);
            }
        }

        public static string LASTCHANGEDDATE1 {
            get {
                return ResourceManager.GetString("LASTCHANGEDDATE1", resourceCulture);
            }
        }
        
        public static string LASTCHANGEDJOB {
            get {
                return ResourceManager.GetString("LASTCHANGEDJOB", resourceCulture);
            }
        }
        
        public static string LASTCHANGEDJOB1 {
            get {
                return ResourceManager.GetString("LASTCHANGEDJOB1", resourceCulture);
            }
        }
        
        public static string LASTCHANGEDJOBNUMBER {
            get {
                return ResourceManager.GetString("LASTCHANGEDJOBNUMBER", resourceCulture);
            }
        }
        
        public static string LASTCHANGEDSYSTEMUSER {
            get {
                return ResourceManager.GetString("LASTCHANGEDSYSTEMUSER", resourceCulture);
            }
        }

        public static string LASTCHANGEDSYSTEMUSER1 {
            get {
                return ResourceManager.GetString("LASTCHANGEDSYSTEMUSER1", resourceCulture);
            }
        }
        
        public static string LASTCHANGEDTIME {
            get {
                return ResourceManager.GetString("LASTCHANGEDTIME", resourceCulture);
            }
        }
        
        public static string LASTCHANGEDTIME1 {
            get {
                return ResourceManager.GetString("LASTCHANGEDTIME1", resourceCulture);
            }
        }

        public static string LASTCHANGEDTIME2 {
            get {
                return ResourceManager.GetString("LASTCHANGEDTIME2", resourceCulture);
            }
        }
        
        public static string LASTCHANGEDUSER {
            get {
                return ResourceManager.GetString("LASTCHANGEDUSER", resourceCulture);
            }
        }
        
        public static string LASTCHANGEDUSER1 {
            get {
                return ResourceManager.GetString("LASTCHANGEDUSER1", resourceCulture);
            }
        }
        
        public static string LASTCHANGEJOB {
            get {
                return ResourceManager.GetString("LASTCHANGEJOB", resourceCulture);
            }
        }
        
        public static string LASTCHANGEJOBNUMBER {
            get {
                return ResourceManager.GetString("LASTCHANGEJOBNUMBER", resourceCulture);
            }
        }
        
        public static string LASTCHANGESYSTEMUSER {
            get {
                return ResourceManager.GetString("LASTCHANGESYSTEMUSER", resourceCulture);
            }
        }
        
        public static string LASTCHANGETIME {
            get {
                return ResourceManager.GetString("LASTCHANGETIME", resourceCulture);
            }
        }
        
        public static string LASTCHANGEUSER {
            get {
                return ResourceManager.GetString("LASTCHANGEUSER", resourceCulture);
            }
        }
        
        public static string LASTCHANGEUSER1 {
            get {
                return ResourceManager.GetString("LASTCHANGEUSER1", resourceCulture);
            }
        }
        
        public static string LASTCHNAGEDJOBNUMBER {
            get {
                return ResourceManager.GetString("LASTCHNAGEDJOBNUMBER", resourceCulture);
            }
        }
        
        public static string LASTCHNAGEDJOBNUMBER1 {
            get {
                return ResourceManager.GetString("LASTCHNAGEDJOBNUMBER1", resourceCulture);
            }
        }
        
        public static string LASTLOGIN {
            get {
                return ResourceManager.GetString("LASTLOGIN", resourceCulture);
            }
        }
        
        public static string LASTLOGINDATE {
            get {
                return ResourceManager.GetString("LASTLOGINDATE", resourceCulture);
            }
        }
        
        public static string LASTLOGINSYSTEMNUM {
            get {
                return ResourceManager.GetString("LASTLOGINSYSTEMNUM", resourceCulture);
            }
        }
        
        public static string LASTLOGINTIME {
            get {
                return ResourceManager.GetString("LASTLOGINTIME", resourceCulture);
            }
        }
        
        public static string LASTNAME {
            get {
                return ResourceManager.GetString("LASTNAME", resourceCulture);
            }
        }
        
        public static string LASTRUNDATETIME {
            get {
                return ResourceManager.GetString("LASTRUNDATETIME", resourceCulture);
            }
        }
        
        public static string LASTRUNUSER {
            get {
                return ResourceManager.GetString("LASTRUNUSER", resourceCulture);
            }
        }
        
        public static string LASTVISITEDTIME {
            get {
                return ResourceManager.GetString("LASTVISITEDTIME", resourceCulture);
            }
        }
        
        public static string LASTVISITIEDDATE {
            get {
                return ResourceManager.GetString("LASTVISITIEDDATE", resourceCulture);
            }
        }

        public static string LEVEL {
            get {
                return ResourceManager.GetString("LEVEL", resourceCulture);
            }
        }
        
        public static string LICENSEKEY {
            get {
                return ResourceManager.GetString("LICENSEKEY", resourceCulture);
            }
        }
        
        public static string LINKSOURCE {
            get {
                return ResourceManager.GetString("LINKSOURCE", resourceCulture);
            }
        }
        
        public static string LINKSOURCETYPE {
            get {
                return ResourceManager.GetString("LINKSOURCETYPE", resourceCulture);
            }
        }
        
        public static string LINKSOURCEURL {
            get {
                return ResourceManager.GetString("LINKSOURCEURL", resourceCulture);
            }
        }
        
        public static string LINKTITLE {
            get {
                return ResourceManager.GetString("LINKTITLE", resourceCulture);
            }
        }
        
        public static string LISTING {
            get {
                return ResourceManager.GetString("LISTING", resourceCulture);
            }
        }
        
        public static string LISTINGID {
            get {
                return ResourceManager.GetString("LISTINGID", resourceCulture);
            }
        }

        public static string LOCATION {
            get {
                return ResourceManager.GetString("LOCATION", resourceCulture);
            }
        }

        public static string LOCKDATE {
            get {
                return ResourceManager.GetString("LOCKDATE", resourceCulture);
            }
        }
        
        public static string LOCKDATE2 {
            get {
                return ResourceManager.GetString("LOCKDATE2", resourceCulture);
            }
        }
        
        public static string LOCKEDTOUSER {
            get {
                return ResourceManager.GetString("LOCKEDTOUSER", resourceCulture);
            }
        }
        
        public static string LOCKEDTOUSERNAME {
            get {
                return ResourceManager.GetString("LOCKEDTOUSERNAME", resourceCulture);
            }
        }
        
        public static string LOCKOUTMESSAGE {
            get {
                return ResourceManager.GetString("LOCKOUTMESSAGE", resourceCulture);
            }
        }
        
        public static string LOCKOUTTIME {
            get {
                return ResourceManager.GetString("LOCKOUTTIME", resourceCulture);
            }
        }
        
        public static string LOCKOUTWARNING {
            get {
                return ResourceManager.GetString("LOCKOUTWARNING", resourceCulture);
            }
        }
        
        public static string LOCKTIME {
            get {
                return ResourceManager.GetString("LOCKTIME", resourceCulture);
            }
        }
        
        public static string LOGGINGFORCEDBYMESSAGECODE {
            get {
                return ResourceManager.GetString("LOGGINGFORCEDBYMESSAGECODE", resourceCulture);
            }
        }
        
        public static string LOGMESSAGES {
            get {
                return ResourceManager.GetString("LOGMESSAGES", resourceCulture);
            }
        }

        public static string LOGONSYSTEMNAME {
            get {
                return ResourceManager.GetString("LOGONSYSTEMNAME", resourceCulture);
            }
        }

        public static string LOGONSYSTEMNAME1 {
            get {
                return ResourceManager.GetString("LOGONSYSTEMNAME1", resourceCulture);
            }
        }
        
        public static string LOGONTITLETEXT {
            get {
                return ResourceManager.GetString("LOGONTITLETEXT", resourceCulture);
            }
        }
        
        public static string LOGONTITLETEXT1 {
            get {
                return ResourceManager.GetString("LOGONTITLETEXT1", resourceCulture);
            }
        }
        
        public static string LOGONTITLETEXT2 {
            get {
                return ResourceManager.GetString("LOGONTITLETEXT2", resourceCulture);
            }
        }
        
        public static string LOGONUSERMACHINEDESC {
            get {
                return ResourceManager.GetString("LOGONUSERMACHINEDESC", resourceCulture);
            }
        }
        
        public static string LOGONUSERMACHINEID {
            get {
                return ResourceManager.GetString("LOGONUSERMACHINEID", resourceCulture);
            }
        }
        
        public static string LOGONUSERMACHINENAME {
            get {
                return ResourceManager.GetString("LOGONUSERMACHINENAME", resourceCulture);
            }
        }
        
        public static string LOGTRACE {
            get {
                return ResourceManager.GetString("LOGTRACE", resourceCulture);
            }
        }
        
        public static string LOGTRACEPOINTS {
            get {
                return ResourceManager.GetString("LOGTRACEPOINTS", resourceCulture);
            }
        }
        
        public static string LOGTRANSACTIONS {
            get {
                return ResourceManager.GetString("LOGTRANSACTIONS", resourceCulture);
            }
        }

        public static string MACHINEID {
            get {
                return ResourceManager.GetString("MACHINEID", resourceCulture);
            }
        }

        public static string MACHINEMODELNUMBER {
            get {
                return ResourceManager.GetString("MACHINEMODELNUMBER", resourceCulture);
            }
        }
        
        public static string MACHINESERIALNUMBER {
            get {
                return ResourceManager.GetString("MACHINESERIALNUMBER", resourceCulture);
            }
        }
        
        public static string MAINMODULE {
            get {
                return ResourceManager.GetString("MAINMODULE", resourceCulture);
            }
        }
        
        public static string MaximumRecordQuotaExceeded {
            get {
                return ResourceManager.GetString("MaximumRecordQuotaExceeded", resourceCulture);
            }
        }

        public static string MAXVALUE {
            get {
                return ResourceManager.GetString("MAXVALUE", resourceCulture);
            }
        }
        
        public static string MESSAGE {
            get {
                return ResourceManager.GetString("MESSAGE", resourceCulture);
            }
        }
        
        public static string MESSAGECODE {
            get {
                return ResourceManager.GetString("MESSAGECODE", resourceCulture);
            }
        }
        
        public static string MESSAGECODEALERT {
            get {
                return ResourceManager.GetString("MESSAGECODEALERT", resourceCulture);
            }
        }
        
        public static string MESSAGECODEALERTID {
            get {
                return ResourceManager.GetString("MESSAGECODEALERTID", resourceCulture);
            }
        }
        
        public static string MESSAGECODEID {
            get {
                return ResourceManager.GetString("MESSAGECODEID", resourceCulture);
            }
        }
        
        public static string MESSAGEDEPTH {
            get {
                return ResourceManager.GetString("MESSAGEDEPTH", resourceCulture);
            }
        }
        
        public static string MESSAGEID {
            get {
                return ResourceManager.GetString("MESSAGEID", resourceCulture);
            }
        }
        
        public static string MESSAGERECIPIENT {
            get {
                return ResourceManager.GetString("MESSAGERECIPIENT", resourceCulture);
            }
        }

        public static string MESSAGERECIPIENTFLAG_READ {
            get {
                return ResourceManager.GetString("MESSAGERECIPIENTFLAG_READ", resourceCulture);
            }
        }

        public static string MESSAGERECIPIENTFLAG_UNREAD {
            get {
                return ResourceManager.GetString("MESSAGERECIPIENTFLAG_UNREAD", resourceCulture);
            }
        }

        public static string MESSAGERECIPIENTLABEL {
            get {
                return ResourceManager.GetString("MESSAGERECIPIENTLABEL", resourceCulture);
            }
        }
        
        public static string MESSAGETYPE {
            get {
                return ResourceManager.GetString("MESSAGETYPE", resourceCulture);
            }
        }
        
        public static string METADESCRIPTION {
            get {
                return ResourceManager.GetString("METADESCRIPTION", resourceCulture);
            }
        }
        
        public static string METAKEYWORDS {
            get {
                return ResourceManager.GetString("METAKEYWORDS", resourceCulture);
            }
        }
        
        public static string METHODREQUEST {
            get {
                return ResourceManager.GetString("METHODREQUEST", resourceCulture);
            }
        }

        public static string MIDDLE {
            get {
                return ResourceManager.GetString("MIDDLE", resourceCulture);
            }
        }

        public static string MIDDLENAME {
            get {
                return ResourceManager.GetString("MIDDLENAME", resourceCulture);
            }
        }

        public static string MINVALUE {
            get {
                return ResourceManager.GetString("MINVALUE", resourceCulture);
            }
        }

        public static string MODULE {
            get {
                return ResourceManager.GetString("MODULE", resourceCulture);
            }
        }
        
        public static string MODULECHAIN {
            get {
                return ResourceManager.GetString("MODULECHAIN", resourceCulture);
            }
        }
        
        public static string MODULEDESCRIPTION {
            get {
                return ResourceManager.GetString("MODULEDESCRIPTION", resourceCulture);
            }
        }
        
        public static string MODULEEXPLOREREXTENSION {
            get {
                return ResourceManager.GetString("MODULEEXPLOREREXTENSION", resourceCulture);
            }
        }
        
        public static string MODULEEXPLORERINFO {
            get {
                return ResourceManager.GetString("MODULEEXPLORERINFO", resourceCulture);
            }
        }
        
        public static string MODULEEXPLORERNAME {
            get {
                return ResourceManager.GetString("MODULEEXPLORERNAME", resourceCulture);
            }
        }
        
        public static string MODULEEXTENSIONFIELDSCAROUSELMARKUPTABTEXT {
            get {
                return ResourceManager.GetString("MODULEEXTENSIONFIELDSCAROUSELMARKUPTABTEXT", resourceCulture);
            }
        }
        
        public static string MODULEEXTENSIONFIELDSDEFAULTTABTEXT {
            get {
                return ResourceManager.GetString("MODULEEXTENSIONFIELDSDEFAULTTABTEXT", resourceCulture);
            }
        }
        
        public static string MODULEEXTENSIONFIELDSEXTRAHEADMARKUPTABTEXT {
            get {
                return ResourceManager.GetString("MODULEEXTENSIONFIELDSEXTRAHEADMARKUPTABTEXT", resourceCulture);
            }
        }
        
        public static string MODULEEXTENSIONFIELDSHTMLBODYCONTENTTABTEXT {
            get {
                return ResourceManager.GetString("MODULEEXTENSIONFIELDSHTMLBODYCONTENTTABTEXT", resourceCulture);
            }
        }
        
        public static string MODULEEXTENSIONFIELDSSLIDECAROUSELMARKUPTABTEXT {
            get {
                return ResourceManager.GetString("MODULEEXTENSIONFIELDSSLIDECAROUSELMARKUPTABTEXT", resourceCulture);
            }
        }
        
        public static string MODULEID {
            get {
                return ResourceManager.GetString("MODULEID", resourceCulture);
            }
        }
        
        public static string MODULELOCATION {
            get {
                return ResourceManager.GetString("MODULELOCATION", resourceCulture);
            }
        }
        
        public static string MODULENAME {
            get {
                return ResourceManager.GetString("MODULENAME", resourceCulture);
            }
        }
        
        public static string MODULENO {
            get {
                return ResourceManager.GetString("MODULENO", resourceCulture);
            }
        }
        
        public static string MODULENUMBER {
            get {
                return ResourceManager.GetString("MODULENUMBER", resourceCulture);
            }
        }
        
        public static string MODULENUMBER1 {
            get {
                return ResourceManager.GetString("MODULENUMBER1", resourceCulture);
            }
        }
        
        public static string MODULENUMBER2 {
            get {
                return ResourceManager.GetString("MODULENUMBER2", resourceCulture);
            }
        }
        
        public static string MODULEPARAMETERS {
            get {
                return ResourceManager.GetString("MODULEPARAMETERS", resourceCulture);
            }
        }
        
        public static string MODULETYPE {
            get {
                return ResourceManager.GetString("MODULETYPE", resourceCulture);
            }
        }

        public static string MULTILINGUALEXTENSIONID {
            get {
                return ResourceManager.GetString("MULTILINGUALEXTENSIONID", resourceCulture);
            }
        }
        
        public static string MULTILINGUALEXTID {
            get {
                return ResourceManager.GetString("MULTILINGUALEXTID", resourceCulture);
            }
        }
        
        public static string MULTIPLEITEMSSELECTED {
            get {
                return ResourceManager.GetString("MULTIPLEITEMSSELECTED", resourceCulture);
            }
        }
        
        public static string MULTIPLEITEMSSELECTEDDEFAULT {
            get {
                return ResourceManager.GetString("MULTIPLEITEMSSELECTEDDEFAULT", resourceCulture);
            }
        }

        public static string NAME {
            get {
                return ResourceManager.GetString("NAME", resourceCulture);
            }
        }
        
        public static string NAME1 {
            get {
                return ResourceManager.GetString("NAME1", resourceCulture);
            }
        }

        public static string NAMELABEL {
            get {
                return ResourceManager.GetString("NAMELABEL", resourceCulture);
            }
        }
        
        public static string NAMESPACE {
            get {
                return ResourceManager.GetString("NAMESPACE", resourceCulture);
            }
        }

        public static string NAMESPACE1 {
            get {
                return ResourceManager.GetString("NAMESPACE1", resourceCulture);
            }
        }

        public static string NAMEUC {
            get {
                return ResourceManager.GetString("NAMEUC", resourceCulture);
            }
        }

        public static string NETASSEMBLYEXTENSION {
            get {
                return ResourceManager.GetString("NETASSEMBLYEXTENSION", resourceCulture);
            }
        }
        
        public static string NEWRECORDSTATE {
            get {
                return ResourceManager.GetString("NEWRECORDSTATE", resourceCulture);
            }
        }
        
        public static string NoAutority {
            get {
                return ResourceManager.GetString("NoAutority", resourceCulture);
            }
        }
        
        public static string NONE {
            get {
                return ResourceManager.GetString("NONE", resourceCulture);
            }
        }

        public static string NOPASSWORDENTERED {
            get {
                return ResourceManager.GetString("NOPASSWORDENTERED", resourceCulture);
            }
        }
        
        public static string NOTEALTSYMBOLINNAME {
            get {
                return ResourceManager.GetString("NOTEALTSYMBOLINNAME", resourceCulture);
            }
        }
        
        public static string NOTEEXTENSION {
            get {
                return ResourceManager.GetString("NOTEEXTENSION", resourceCulture);
            }
        }
        
        public static string NOTELINENUMBER {
            get {
                return ResourceManager.GetString("NOTELINENUMBER", resourceCulture);
            }
        }
        
        public static string NOTEROWNUMBER {
            get {
                return ResourceManager.GetString("NOTEROWNUMBER", resourceCulture);
            }
        }
        
        public static string NOTES {
            get {
                return ResourceManager.GetString("NOTES", resourceCulture);
            }
        }
        
        public static string NOTETHISISUSEDFORSUBBROWSERS {
            get {
                return ResourceManager.GetString("NOTETHISISUSEDFORSUBBROWSERS", resourceCulture);
            }
        }
        
        public static string NOTEUSEDASDISPLAYPOSITION {
            get {
                return ResourceManager.GetString("NOTEUSEDASDISPLAYPOSITION", resourceCulture);
            }
        }
        
        public static string NOTEUSEDFORSUBBROWSERS {
            get {
                return ResourceManager.GetString("NOTEUSEDFORSUBBROWSERS", resourceCulture);
            }
        }

        public static string NUMBERFIELDDESCRIPTION {
            get {
                return ResourceManager.GetString("NUMBERFIELDDESCRIPTION", resourceCulture);
            }
        }
        
        public static string NUMBERFIELDNAME {
            get {
                return ResourceManager.GetString("NUMBERFIELDNAME", resourceCulture);
            }
        }
        
        public static string NUMBERINCREMENTUNITVALUE {
            get {
                return ResourceManager.GetString("NUMBERINCREMENTUNITVALUE", resourceCulture);
            }
        }
        
        public static string NUMBERLASTUNITVALUE {
            get {
                return ResourceManager.GetString("NUMBERLASTUNITVALUE", resourceCulture);
            }
        }
        
        public static string NUMBERSUBFIELDNAME {
            get {
                return ResourceManager.GetString("NUMBERSUBFIELDNAME", resourceCulture);
            }
        }

        public static string OBJECTDESCRIPTION {
            get {
                return ResourceManager.GetString("OBJECTDESCRIPTION", resourceCulture);
            }
        }
        
        public static string OBJECTID {
            get {
                return ResourceManager.GetString("OBJECTID", resourceCulture);
            }
        }
        
        public static string OBJECTNAME {
            get {
                return ResourceManager.GetString("OBJECTNAME", resourceCulture);
            }
        }
        
        public static string OBJECTTYPE {
            get {
                return ResourceManager.GetString("OBJECTTYPE", resourceCulture);
            }
        }

        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public static string ONEITEMSELECTED {
            get {
                return ResourceManager.GetString("ONEITEMSELECTED", resourceCulture);
            }
        }

        public static string OPENLOGS {
            get {
                return ResourceManager.GetString("OPENLOGS", resourceCulture);
            }
        }
        
        public static string OPENRECORDSTATE {
            get {
                return ResourceManager.GetString("OPENRECORDSTATE", resourceCulture);
            }
        }
        
        public static string OPENREQUESTS {
            get {
                return ResourceManager.GetString("OPENREQUESTS", resourceCulture);
            }
        }

        public static string OPERATOR {
            get {
                return ResourceManager.GetString("OPERATOR", resourceCulture);
            }
        }

        public static string OPTIONDATATYPE {
            get {
                return ResourceManager.GetString("OPTIONDATATYPE", resourceCulture);
            }
        }

        public static string OPTIONDEFUALTOVERRIDEID {
            get {
                return ResourceManager.GetString("OPTIONDEFUALTOVERRIDEID", resourceCulture);
            }
        }
        
        public static string OPTIONDESCRIPTION {
            get {
                return ResourceManager.GetString("OPTIONDESCRIPTION", resourceCulture);
            }
        }
        
        public static string OPTIONGROUP {
            get {
                return ResourceManager.GetString("OPTIONGROUP", resourceCulture);
            }
        }

        public static string OPTIONGROUPDESCRIPTION {
            get {
                return ResourceManager.GetString("OPTIONGROUPDESCRIPTION", resourceCulture);
            }
        }
        
        public static string OPTIONGROUPID {
            get {
                return ResourceManager.GetString("OPTIONGROUPID", resourceCulture);
            }
        }
        
        public static string OPTIONGROUPNAME {
            get {
                return ResourceManager.GetString("OPTIONGROUPNAME", resourceCulture);
            }
        }
        
        public static string OPTIONGROUPPARENTID {
            get {
                return ResourceManager.GetString("OPTIONGROUPPARENTID", resourceCulture);
            }
        }
        
        public static string OPTIONID {
            get {
                return ResourceManager.GetString("OPTIONID", resourceCulture);
            }
        }

        public static string OPTIONLOCATION {
            get {
                return ResourceManager.GetString("OPTIONLOCATION", resourceCulture);
            }
        }
        
        public static string OPTIONNAME {
            get {
                return ResourceManager.GetString("OPTIONNAME", resourceCulture);
            }
        }
        
        public static string OPTIONNAMETAG {
            get {
                return ResourceManager.GetString("OPTIONNAMETAG", resourceCulture);
            }
        }
        
        public static string OPTIONNAMETAGUC {
            get {
                return ResourceManager.GetString("OPTIONNAMETAGUC", resourceCulture);
            }
        }
        
        public static string OPTIONSCOPE {
            get {
                return ResourceManager.GetString("OPTIONSCOPE", resourceCulture);
            }
        }

        public static string OPTIONTAB {
            get {
                return ResourceManager.GetString("OPTIONTAB", resourceCulture);
            }
        }
        
        public static string OPTIONTAG {
            get {
                return ResourceManager.GetString("OPTIONTAG", resourceCulture);
            }
        }
        
        public static string OPTIONTYPE {
            get {
                return ResourceManager.GetString("OPTIONTYPE", resourceCulture);
            }
        }
        
        public static string OPTIONVALUE {
            get {
                return ResourceManager.GetString("OPTIONVALUE", resourceCulture);
            }
        }
        
        public static string OPTIONVALUEDESCRIPTION {
            get {
                return ResourceManager.GetString("OPTIONVALUEDESCRIPTION", resourceCulture);
            }
        }
        
        public static string OPTIONVALUEID {
            get {
                return ResourceManager.GetString("OPTIONVALUEID", resourceCulture);
            }
        }

        public static string OPTIONVALUETYPE {
            get {
                return ResourceManager.GetString("OPTIONVALUETYPE", resourceCulture);
            }
        }

        public static string OPTIONVISUALIZATION {
            get {
                return ResourceManager.GetString("OPTIONVISUALIZATION", resourceCulture);
            }
        }
        
        public static string OUTBOUNDDATE {
            get {
                return ResourceManager.GetString("OUTBOUNDDATE", resourceCulture);
            }
        }
        
        public static string OUTBOUNDTIME {
            get {
                return ResourceManager.GetString("OUTBOUNDTIME", resourceCulture);
            }
        }

        public static string OUTPUTQUEUELIBRARYNAME {
            get {
                return ResourceManager.GetString("OUTPUTQUEUELIBRARYNAME", resourceCulture);
            }
        }
        
        public static string OUTPUTQUEUENAME {
            get {
                return ResourceManager.GetString("OUTPUTQUEUENAME", resourceCulture);
            }
        }

        public static string OVERRIDECAPTIONTYPE {
            get {
                return ResourceManager.GetString("OVERRIDECAPTIONTYPE", resourceCulture);
            }
        }

        public static string OVERRIDECOLUMNWIDTH {
            get {
                return ResourceManager.GetString("OVERRIDECOLUMNWIDTH", resourceCulture);
            }
        }
        
        public static string OVERRIDEFILENAME {
            get {
                return ResourceManager.GetString("OVERRIDEFILENAME", resourceCulture);
            }
        }
        
        public static string OWNER {
            get {
                return ResourceManager.GetString("OWNER", resourceCulture);
            }
        }
        
        public static string OWNERNAME {
            get {
                return ResourceManager.GetString("OWNERNAME", resourceCulture);
            }
        }
        
        public static string OWNERUSERID {
            get {
                return ResourceManager.GetString("OWNERUSERID", resourceCulture);
            }
        }

        public static string PAGETITLE {
            get {
                return ResourceManager.GetString("PAGETITLE", resourceCulture);
            }
        }

        public static string Parameters {
            get {
                return ResourceManager.GetString("Parameters", resourceCulture);
            }
        }

        public static string PARENTAUTHORIZATIONID {
            get {
                return ResourceManager.GetString("PARENTAUTHORIZATIONID", resourceCulture);
            }
        }
        
        public static string PARENTCOMPONENT {
            get {
                return ResourceManager.GetString("PARENTCOMPONENT", resourceCulture);
            }
        }

        public static string PARENTCOMPONENTINFORMATION {
            get {
                return ResourceManager.GetString("PARENTCOMPONENTINFORMATION", resourceCulture);
            }
        }
        
        public static string PARENTFOLDERID {
            get {
                return ResourceManager.GetString("PARENTFOLDERID", resourceCulture);
            }
        }
        
        public static string PARENTMODULENUMBER {
            get {
                return ResourceManager.GetString("PARENTMODULENUMBER", resourceCulture);
            }
        }
        
        public static string PARENTUSERID {
            get {
                return ResourceManager.GetString("PARENTUSERID", resourceCulture);
            }
        }
        
        public static string PARTITION {
            get {
                return ResourceManager.GetString("PARTITION", resourceCulture);
            }
        }

        public static string PARTITIONDESCRIPTION {
            get {
                return ResourceManager.GetString("PARTITIONDESCRIPTION", resourceCulture);
            }
        }
        
        public static string PASSOPERATION {
            get {
                return ResourceManager.GetString("PASSOPERATION", resourceCulture);
            }
        }
        
        public static string PASSWORD {
            get {
                return ResourceManager.GetString("PASSWORD", resourceCulture);
            }
        }

        public static string PASSWORD_MUST_MATCH {
            get {
                return ResourceManager.GetString("PASSWORD_MUST_MATCH", resourceCulture);
            }
        }

        public static string PasswordsDoNotMatch {
            get {
                return ResourceManager.GetString("PasswordsDoNotMatch", resourceCulture);
            }
        }

        public static string PATH {
            get {
                return ResourceManager.GetString("PATH", resourceCulture);
            }
        }
        
        public static string PERFORMREMOVE {
            get {
                return ResourceManager.GetString("PERFORMREMOVE", resourceCulture);
            }
        }

        public static string PERSONALINFORMATION {
            get {
                return ResourceManager.GetString("PERSONALINFORMATION", resourceCulture);
            }
        }

        public static string PHONE {
            get {
                return ResourceManager.GetString("PHONE", resourceCulture);
            }
        }
        
        public static string PHOTOGRAPHID {
            get {
                return ResourceManager.GetString("PHOTOGRAPHID", resourceCulture);
            }
        }
        
        public static string PHYSICALMACHINENAME {
            get {
                return ResourceManager.GetString("PHYSICALMACHINENAME", resourceCulture);
            }
        }

        public static string POSITIONTOFUNCTIONNAME {
            get {
                return ResourceManager.GetString("POSITIONTOFUNCTIONNAME", resourceCulture);
            }
        }
        
        public static string POSITIONTOPROCESSNAME {
            get {
                return ResourceManager.GetString("POSITIONTOPROCESSNAME", resourceCulture);
            }
        }
        
        public static string POSNTOFUNCTIONDESCRIPTION {
            get {
                return ResourceManager.GetString("POSNTOFUNCTIONDESCRIPTION", resourceCulture);
            }
        }
        
        public static string POSNTOPROCESSDESCRIPTION {
            get {
                return ResourceManager.GetString("POSNTOPROCESSDESCRIPTION", resourceCulture);
            }
        }
        
        public static string PRINTERDEVICETYPE {
            get {
                return ResourceManager.GetString("PRINTERDEVICETYPE", resourceCulture);
            }
        }
        
        public static string PRIORITY {
            get {
                return ResourceManager.GetString("PRIORITY", resourceCulture);
            }
        }

        public static string PROGRAMMINGLANGUAGE {
            get {
                return ResourceManager.GetString("PROGRAMMINGLANGUAGE", resourceCulture);
            }
        }

        public static string PROPERTIES {
            get {
                return ResourceManager.GetString("PROPERTIES", resourceCulture);
            }
        }
        
        public static string PROPERTIESFOR {
            get {
                return ResourceManager.GetString("PROPERTIESFOR", resourceCulture);
            }
        }
        
        public static string PROPERTYCODETABLE {
            get {
                return ResourceManager.GetString("PROPERTYCODETABLE", resourceCulture);
            }
        }
        
        public static string PROPERTYCODETABLEDESCRIPTION {
            get {
                return ResourceManager.GetString("PROPERTYCODETABLEDESCRIPTION", resourceCulture);
            }
        }
        
        public static string PROPERTYCODETABLEID {
            get {
                return ResourceManager.GetString("PROPERTYCODETABLEID", resourceCulture);
            }
        }
        
        public static string PROPERTYCODEVALUEID {
            get {
                return ResourceManager.GetString("PROPERTYCODEVALUEID", resourceCulture);
            }
        }

        public static string PROPERTYDESCRIPTION {
            get {
                return ResourceManager.GetString("PROPERTYDESCRIPTION", resourceCulture);
            }
        }
        
        public static string PROPERTYTABLE {
            get {
                return ResourceManager.GetString("PROPERTYTABLE", resourceCulture);
            }
        }
        
        public static string PROPERTYTYPE {
            get {
                return ResourceManager.GetString("PROPERTYTYPE", resourceCulture);
            }
        }
        
        public static string PROPERTYTYPEID {
            get {
                return ResourceManager.GetString("PROPERTYTYPEID", resourceCulture);
            }
        }

        public static string PROXYADDRESS {
            get {
                return ResourceManager.GetString("PROXYADDRESS", resourceCulture);
            }
        }
        
        public static string PROXYPASSWORD {
            get {
                return ResourceManager.GetString("PROXYPASSWORD", resourceCulture);
            }
        }

        public static string PROXYPORT {
            get {
                return ResourceManager.GetString("PROXYPORT", resourceCulture);
            }
        }
        
        public static string PROXYUSER {
            get {
                return ResourceManager.GetString("PROXYUSER", resourceCulture);
            }
        }
        
        public static string PUBLICKEYTOKEN {
            get {
                return ResourceManager.GetString("PUBLICKEYTOKEN", resourceCulture);
            }
        }
        
        public static string PUBLICKEYTOKEN1 {
            get {
                return ResourceManager.GetString("PUBLICKEYTOKEN1", resourceCulture);
            }
        }

        public static string QUERY {
            get {
                return ResourceManager.GetString("QUERY", resourceCulture);
            }
        }
        
        public static string QUERYACCESSTYPE {
            get {
                return ResourceManager.GetString("QUERYACCESSTYPE", resourceCulture);
            }
        }

        public static string QUERYCONDITIONID {
            get {
                return ResourceManager.GetString("QUERYCONDITIONID", resourceCulture);
            }
        }
        
        public static string QUERYCONDITIONS {
            get {
                return ResourceManager.GetString("QUERYCONDITIONS", resourceCulture);
            }
        }
        
        public static string QUERYFIELDID {
            get {
                return ResourceManager.GetString("QUERYFIELDID", resourceCulture);
            }
        }
        
        public static string QUERYGROUPID {
            get {
                return ResourceManager.GetString("QUERYGROUPID", resourceCulture);
            }
        }
        
        public static string QUERYGROUPS {
            get {
                return ResourceManager.GetString("QUERYGROUPS", resourceCulture);
            }
        }
        
        public static string QUERYID {
            get {
                return ResourceManager.GetString("QUERYID", resourceCulture);
            }
        }
        
        public static string QUERYVIEWFIELD {
            get {
                return ResourceManager.GetString("QUERYVIEWFIELD", resourceCulture);
            }
        }
        
        public static string QUERYVIEWFIELDS {
            get {
                return ResourceManager.GetString("QUERYVIEWFIELDS", resourceCulture);
            }
        }
        
        public static string QUESTION {
            get {
                return ResourceManager.GetString("QUESTION", resourceCulture);
            }
        }

        public static string RECEIVEDDATE {
            get {
                return ResourceManager.GetString("RECEIVEDDATE", resourceCulture);
            }
        }
        
        public static string RECIPIENTEMAIL {
            get {
                return ResourceManager.GetString("RECIPIENTEMAIL", resourceCulture);
            }
        }

        public static string RECIPIENTFIRSTNAME {
            get {
                return ResourceManager.GetString("RECIPIENTFIRSTNAME", resourceCulture);
            }
        }
        
        public static string RECIPIENTID {
            get {
                return ResourceManager.GetString("RECIPIENTID", resourceCulture);
            }
        }
        
        public static string RECIPIENTLASTNAME {
            get {
                return ResourceManager.GetString("RECIPIENTLASTNAME", resourceCulture);
            }
        }
        
        public static string RECIPIENTUSERNAME {
            get {
                return ResourceManager.GetString("RECIPIENTUSERNAME", resourceCulture);
            }
        }
        
        public static string RECORDAUTHGROUPDESCRIPTION {
            get {
                return ResourceManager.GetString("RECORDAUTHGROUPDESCRIPTION", resourceCulture);
            }
        }
        
        public static string RECORDAUTHGROUPNAME {
            get {
                return ResourceManager.GetString("RECORDAUTHGROUPNAME", resourceCulture);
            }
        }
        
        public static string RECORDAUTHORIZATIONGROUPDESCRIPTION {
            get {
                return ResourceManager.GetString("RECORDAUTHORIZATIONGROUPDESCRIPTION", resourceCulture);
            }
        }
        
        public static string RECORDAUTHORIZATIONGROUPID {
            get {
                return ResourceManager.GetString("RECORDAUTHORIZATIONGROUPID", resourceCulture);
            }
        }
        
        public static string RECORDAUTHORIZATIONGROUPNAME {
            get {
                return ResourceManager.GetString("RECORDAUTHORIZATIONGROUPNAME", resourceCulture);
            }
        }
        
        public static string RECORDAUTHORIZATIONID {
            get {
                return ResourceManager.GetString("RECORDAUTHORIZATIONID", resourceCulture);
            }
        }
        
        public static string RECORDGROUPID {
            get {
                return ResourceManager.GetString("RECORDGROUPID", resourceCulture);
            }
        }
        
        public static string RECORDLEVELSECURITYFIELDS {
            get {
                return ResourceManager.GetString("RECORDLEVELSECURITYFIELDS", resourceCulture);
            }
        }

        public static string RECORDSECURITYDESCRIPTION {
            get {
                return ResourceManager.GetString("RECORDSECURITYDESCRIPTION", resourceCulture);
            }
        }
        
        public static string RECORDSECURITYID {
            get {
                return ResourceManager.GetString("RECORDSECURITYID", resourceCulture);
            }
        }
        
        public static string RECORDSECURITYNAME {
            get {
                return ResourceManager.GetString("RECORDSECURITYNAME", resourceCulture);
            }
        }
        
        public static string RECYCLEBINDESCRIPTION {
            get {
                return ResourceManager.GetString("RECYCLEBINDESCRIPTION", resourceCulture);
            }
        }

        public static string RECYCLEBINNAME {
            get {
                return ResourceManager.GetString("RECYCLEBINNAME", resourceCulture);
            }
        }
        
        public static string REFERENCEDESCRIPTION {
            get {
                return ResourceManager.GetString("REFERENCEDESCRIPTION", resourceCulture);
            }
        }
        
        public static string REFERENCEEXTENSION {
            get {
                return ResourceManager.GetString("REFERENCEEXTENSION", resourceCulture);
            }
        }
        
        public static string REFERENCEID {
            get {
                return ResourceManager.GetString("REFERENCEID", resourceCulture);
            }
        }
        
        public static string REFERENCEID1 {
            get {
                return ResourceManager.GetString("REFERENCEID1", resourceCulture);
            }
        }
        
        public static string REFERENCEKEY {
            get {
                return ResourceManager.GetString("REFERENCEKEY", resourceCulture);
            }
        }
        
        public static string REFERENCEKEYINT {
            get {
                return ResourceManager.GetString("REFERENCEKEYINT", resourceCulture);
            }
        }

        public static string REFERENCEKEYINTEGER {
            get {
                return ResourceManager.GetString("REFERENCEKEYINTEGER", resourceCulture);
            }
        }
        
        public static string REFERENCEKEYSIGNED {
            get {
                return ResourceManager.GetString("REFERENCEKEYSIGNED", resourceCulture);
            }
        }
        
        public static string REFERENCEKEYSTRING {
            get {
                return ResourceManager.GetString("REFERENCEKEYSTRING", resourceCulture);
            }
        }
        
        public static string REFERENCEKEYTYPE {
            get {
                return ResourceManager.GetString("REFERENCEKEYTYPE", resourceCulture);
            }
        }

        public static string REFERENCENAME {
            get {
                return ResourceManager.GetString("REFERENCENAME", resourceCulture);
            }
        }
        
        public static string REFERENCENUMBER {
            get {
                return ResourceManager.GetString("REFERENCENUMBER", resourceCulture);
            }
        }
        
        public static string REFERENCETITLE {
            get {
                return ResourceManager.GetString("REFERENCETITLE", resourceCulture);
            }
        }
        
        public static string REFERENCETYPE {
            get {
                return ResourceManager.GetString("REFERENCETYPE", resourceCulture);
            }
        }
        
        public static string REFERENCETYPE1 {
            get {
                return ResourceManager.GetString("REFERENCETYPE1", resourceCulture);
            }
        }
        
        public static string REFERENCETYPEEXTENSION {
            get {
                return ResourceManager.GetString("REFERENCETYPEEXTENSION", resourceCulture);
            }
        }
        
        public static string RELATION {
            get {
                return ResourceManager.GetString("RELATION", resourceCulture);
            }
        }

        public static string RELATIVEFILEPATH {
            get {
                return ResourceManager.GetString("RELATIVEFILEPATH", resourceCulture);
            }
        }
        
        public static string RELATIVEURL {
            get {
                return ResourceManager.GetString("RELATIVEURL", resourceCulture);
            }
        }
        
        public static string REMARKDESCRIPTION {
            get {
                return ResourceManager.GetString("REMARKDESCRIPTION", resourceCulture);
            }
        }
        
        public static string REMARKID {
            get {
                return ResourceManager.GetString("REMARKID", resourceCulture);
            }
        }
        
        public static string REMARKNOTES {
            get {
                return ResourceManager.GetString("REMARKNOTES", resourceCulture);
            }
        }
        
        public static string REMARKTYPE {
            get {
                return ResourceManager.GetString("REMARKTYPE", resourceCulture);
            }
        }
        
        public static string REMARKTYPEID {
            get {
                return ResourceManager.GetString("REMARKTYPEID", resourceCulture);
            }
        }

        public static string REMARKTYPEUC {
            get {
                return ResourceManager.GetString("REMARKTYPEUC", resourceCulture);
            }
        }
        
        public static string REMINDERDATE {
            get {
                return ResourceManager.GetString("REMINDERDATE", resourceCulture);
            }
        }
        
        public static string REMINDERTIME {
            get {
                return ResourceManager.GetString("REMINDERTIME", resourceCulture);
            }
        }

        public static string REPLACEFLAG {
            get {
                return ResourceManager.GetString("REPLACEFLAG", resourceCulture);
            }
        }
        
        public static string REPLACEHIGHERLVLTOOLBARS {
            get {
                return ResourceManager.GetString("REPLACEHIGHERLVLTOOLBARS", resourceCulture);
            }
        }
        
        public static string RESERVED {
            get {
                return ResourceManager.GetString("RESERVED", resourceCulture);
            }
        }
        
        public static string RESONSECODE {
            get {
                return ResourceManager.GetString("RESONSECODE", resourceCulture);
            }
        }
        
        public static string RETRIEVALURL {
            get {
                return ResourceManager.GetString("RETRIEVALURL", resourceCulture);
            }
        }

        public static string RULEID {
            get {
                return ResourceManager.GetString("RULEID", resourceCulture);
            }
        }
        
        public static string RUNTRIGGERFLAGYN {
            get {
                return ResourceManager.GetString("RUNTRIGGERFLAGYN", resourceCulture);
            }
        }

        public static string SAVEFILE {
            get {
                return ResourceManager.GetString("SAVEFILE", resourceCulture);
            }
        }
        
        public static string SAVEPASSWORD {
            get {
                return ResourceManager.GetString("SAVEPASSWORD", resourceCulture);
            }
        }
        
        public static string SCOPE {
            get {
                return ResourceManager.GetString("SCOPE", resourceCulture);
            }
        }
        
        public static string SEARCHDEFAULT {
            get {
                return ResourceManager.GetString("SEARCHDEFAULT", resourceCulture);
            }
        }
        
        public static string SEARCHPANELLABELPOSITION {
            get {
                return ResourceManager.GetString("SEARCHPANELLABELPOSITION", resourceCulture);
            }
        }

        public static string SECURITYCHECK {
            get {
                return ResourceManager.GetString("SECURITYCHECK", resourceCulture);
            }
        }
        
        public static string SECURITYCHECKDEFAULT {
            get {
                return ResourceManager.GetString("SECURITYCHECKDEFAULT", resourceCulture);
            }
        }
        
        public static string SECURITYCHECKOVERRIDE {
            get {
                return ResourceManager.GetString("SECURITYCHECKOVERRIDE", resourceCulture);
            }
        }
        
        public static string SECURITYFIELDID {
            get {
                return ResourceManager.GetString("SECURITYFIELDID", resourceCulture);
            }
        }
        
        public static string SECURITYFUNCTIONDESCRIPTION {
            get {
                return ResourceManager.GetString("SECURITYFUNCTIONDESCRIPTION", resourceCulture);
            }
        }
        
        public static string SECURITYFUNCTIONNAME {
            get {
                return ResourceManager.GetString("SECURITYFUNCTIONNAME", resourceCulture);
            }
        }
        
        public static string SECURITYPROCESSDESCRIPTION {
            get {
                return ResourceManager.GetString("SECURITYPROCESSDESCRIPTION", resourceCulture);
            }
        }
        
        public static string SECURITYPROCESSNAME {
            get {
                return ResourceManager.GetString("SECURITYPROCESSNAME", resourceCulture);
            }
        }
        
        public static string SECURITYQUESTIONID {
            get {
                return ResourceManager.GetString("SECURITYQUESTIONID", resourceCulture);
            }
        }
        
        public static string SECURITYSETTINGDESC {
            get {
                return ResourceManager.GetString("SECURITYSETTINGDESC", resourceCulture);
            }
        }
        
        public static string SECURITYSETTINGID {
            get {
                return ResourceManager.GetString("SECURITYSETTINGID", resourceCulture);
            }
        }
        
        public static string SECURITYSETTINGNAME {
            get {
                return ResourceManager.GetString("SECURITYSETTINGNAME", resourceCulture);
            }
        }

        public static string SELECTIONFILTERFUNCTION {
            get {
                return ResourceManager.GetString("SELECTIONFILTERFUNCTION", resourceCulture);
            }
        }
        
        public static string SELECTIONFUNCTION {
            get {
                return ResourceManager.GetString("SELECTIONFUNCTION", resourceCulture);
            }
        }
        
        public static string SELECTMODULEPARENT {
            get {
                return ResourceManager.GetString("SELECTMODULEPARENT", resourceCulture);
            }
        }
        
        public static string SELECTMODULES {
            get {
                return ResourceManager.GetString("SELECTMODULES", resourceCulture);
            }
        }

        public static string SENDEREMAIL {
            get {
                return ResourceManager.GetString("SENDEREMAIL", resourceCulture);
            }
        }
        
        public static string SENDERFIRSTNAME {
            get {
                return ResourceManager.GetString("SENDERFIRSTNAME", resourceCulture);
            }
        }

        public static string SENDERLASTNAME {
            get {
                return ResourceManager.GetString("SENDERLASTNAME", resourceCulture);
            }
        }
        
        public static string SENDERUSERID {
            get {
                return ResourceManager.GetString("SENDERUSERID", resourceCulture);
            }
        }
        
        public static string SENDERUSERNAME {
            get {
                return ResourceManager.GetString("SENDERUSERNAME", resourceCulture);
            }
        }

        public static string SEQUENCE {
            get {
                return ResourceManager.GetString("SEQUENCE", resourceCulture);
            }
        }

        public static string SEQUENCE1 {
            get {
                return ResourceManager.GetString("SEQUENCE1", resourceCulture);
            }
        }
        
        public static string SEQUENCENUMBER {
            get {
                return ResourceManager.GetString("SEQUENCENUMBER", resourceCulture);
            }
        }

        public static string SEQUENCENUMBER2 {
            get {
                return ResourceManager.GetString("SEQUENCENUMBER2", resourceCulture);
            }
        }
        
        public static string SEQUENCEVIEWANDVIEWCOLUMNS {
            get {
                return ResourceManager.GetString("SEQUENCEVIEWANDVIEWCOLUMNS", resourceCulture);
            }
        }
        
        public static string SEQURITYQUESTIONID {
            get {
                return ResourceManager.GetString("SEQURITYQUESTIONID", resourceCulture);
            }
        }
        
        public static string SERVERTYPE {
            get {
                return ResourceManager.GetString("SERVERTYPE", resourceCulture);
            }
        }
        
        public static string SEVERITYLEVEL {
            get {
                return ResourceManager.GetString("SEVERITYLEVEL", resourceCulture);
            }
        }

        public static string SHOWAUDITTABINPREVIEWPANE {
            get {
                return ResourceManager.GetString("SHOWAUDITTABINPREVIEWPANE", resourceCulture);
            }
        }
        
        public static string SHOWCOMPONENT {
            get {
                return ResourceManager.GetString("SHOWCOMPONENT", resourceCulture);
            }
        }
        
        public static string SHOWDETAILTABINPREVIEWPANE {
            get {
                return ResourceManager.GetString("SHOWDETAILTABINPREVIEWPANE", resourceCulture);
            }
        }
        
        public static string SHOWFORAPP {
            get {
                return ResourceManager.GetString("SHOWFORAPP", resourceCulture);
            }
        }

        public static string SHOWGOOGLEMAP {
            get {
                return ResourceManager.GetString("SHOWGOOGLEMAP", resourceCulture);
            }
        }
        
        public static string SHOWIMAGE {
            get {
                return ResourceManager.GetString("SHOWIMAGE", resourceCulture);
            }
        }

        public static string SHOWINEXTENDEDVIEW {
            get {
                return ResourceManager.GetString("SHOWINEXTENDEDVIEW", resourceCulture);
            }
        }
        
        public static string SHOWINNAVIGATOR {
            get {
                return ResourceManager.GetString("SHOWINNAVIGATOR", resourceCulture);
            }
        }
        
        public static string SHOWONOPTIONDIALOG {
            get {
                return ResourceManager.GetString("SHOWONOPTIONDIALOG", resourceCulture);
            }
        }
        
        public static string SHOWTEXT {
            get {
                return ResourceManager.GetString("SHOWTEXT", resourceCulture);
            }
        }
        
        public static string SIGNOFFDATE {
            get {
                return ResourceManager.GetString("SIGNOFFDATE", resourceCulture);
            }
        }

        public static string SIGNOFFDATE2 {
            get {
                return ResourceManager.GetString("SIGNOFFDATE2", resourceCulture);
            }
        }
        
        public static string SIGNOFFTIME {
            get {
                return ResourceManager.GetString("SIGNOFFTIME", resourceCulture);
            }
        }
        
        public static string SIGNONDATE {
            get {
                return ResourceManager.GetString("SIGNONDATE", resourceCulture);
            }
        }
        
        public static string SIGNONDATE2 {
            get {
                return ResourceManager.GetString("SIGNONDATE2", resourceCulture);
            }
        }

        public static string SIGNONTIME {
            get {
                return ResourceManager.GetString("SIGNONTIME", resourceCulture);
            }
        }
        
        public static string SIZEOFSPOOLEDFILE {
            get {
                return ResourceManager.GetString("SIZEOFSPOOLEDFILE", resourceCulture);
            }
        }

        public static string SKINID {
            get {
                return ResourceManager.GetString("SKINID", resourceCulture);
            }
        }
        
        public static string SKINNAME {
            get {
                return ResourceManager.GetString("SKINNAME", resourceCulture);
            }
        }

        public static string SOFTDELETEFIELDNAME {
            get {
                return ResourceManager.GetString("SOFTDELETEFIELDNAME", resourceCulture);
            }
        }

        public static string SOFTDELETEFLAG {
            get {
                return ResourceManager.GetString("SOFTDELETEFLAG", resourceCulture);
            }
        }
        
        public static string SOFTDELETEVIEWNAME {
            get {
                return ResourceManager.GetString("SOFTDELETEVIEWNAME", resourceCulture);
            }
        }

        public static string SORT {
            get {
                return ResourceManager.GetString("SORT", resourceCulture);
            }
        }
        
        public static string SORTDIRECTION {
            get {
                return ResourceManager.GetString("SORTDIRECTION", resourceCulture);
            }
        }

        public static string SORTDIRECTION1 {
            get {
                return ResourceManager.GetString("SORTDIRECTION1", resourceCulture);
            }
        }

        public static string SORTPOSITION {
            get {
                return ResourceManager.GetString("SORTPOSITION", resourceCulture);
            }
        }

        public static string SORTPOSITION1 {
            get {
                return ResourceManager.GetString("SORTPOSITION1", resourceCulture);
            }
        }
        
        public static string SPOOLEDFILEDTEXT {
            get {
                return ResourceManager.GetString("SPOOLEDFILEDTEXT", resourceCulture);
            }
        }
        
        public static string SPOOLEDFILENAME {
            get {
                return ResourceManager.GetString("SPOOLEDFILENAME", resourceCulture);
            }
        }
        
        public static string SPOOLEDFILENUMBER {
            get {
                return ResourceManager.GetString("SPOOLEDFILENUMBER", resourceCulture);
            }
        }
        
        public static string SPOOLEDFILESCHEDULE {
            get {
                return ResourceManager.GetString("SPOOLEDFILESCHEDULE", resourceCulture);
            }
        }
        
        public static string SPOOLEDFILESIZEMULTIPLIER {
            get {
                return ResourceManager.GetString("SPOOLEDFILESIZEMULTIPLIER", resourceCulture);
            }
        }
        
        public static string SPOOLEDFILESTATUS {
            get {
                return ResourceManager.GetString("SPOOLEDFILESTATUS", resourceCulture);
            }
        }
        
        public static string SPOOLEDFILESYSTEMNAME {
            get {
                return ResourceManager.GetString("SPOOLEDFILESYSTEMNAME", resourceCulture);
            }
        }

        public static string STANDARDREMARKID {
            get {
                return ResourceManager.GetString("STANDARDREMARKID", resourceCulture);
            }
        }
        
        public static string STANDARDREMARKMESSAGE {
            get {
                return ResourceManager.GetString("STANDARDREMARKMESSAGE", resourceCulture);
            }
        }
        
        public static string STANDARDREMARKNOTES {
            get {
                return ResourceManager.GetString("STANDARDREMARKNOTES", resourceCulture);
            }
        }
        
        public static string STANDARDSUBJECT {
            get {
                return ResourceManager.GetString("STANDARDSUBJECT", resourceCulture);
            }
        }

        public static string STANDARDSUBJECTUC {
            get {
                return ResourceManager.GetString("STANDARDSUBJECTUC", resourceCulture);
            }
        }
        
        public static string STARTDATE {
            get {
                return ResourceManager.GetString("STARTDATE", resourceCulture);
            }
        }

        public static string STARTPOSITION {
            get {
                return ResourceManager.GetString("STARTPOSITION", resourceCulture);
            }
        }

        public static string STARTTIME {
            get {
                return ResourceManager.GetString("STARTTIME", resourceCulture);
            }
        }
        
        public static string STATE {
            get {
                return ResourceManager.GetString("STATE", resourceCulture);
            }
        }

        public static string STATICWEBCONTENT {
            get {
                return ResourceManager.GetString("STATICWEBCONTENT", resourceCulture);
            }
        }
        
        public static string STATUS {
            get {
                return ResourceManager.GetString("STATUS", resourceCulture);
            }
        }
        
        public static string STATUSCODE {
            get {
                return ResourceManager.GetString("STATUSCODE", resourceCulture);
            }
        }

        public static string STORAGEROOT {
            get {
                return ResourceManager.GetString("STORAGEROOT", resourceCulture);
            }
        }

        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        public static string String2 {
            get {
                return ResourceManager.GetString("String2", resourceCulture);
            }
        }
        
        public static string String3 {
            get {
                return ResourceManager.GetString("String3", resourceCulture);
            }
        }
        
        public static string String4 {
            get {
                return ResourceManager.GetString("String4", resourceCulture);
            }
        }

        public static string SUBBROWSERPARENT {
            get {
                return ResourceManager.GetString("SUBBROWSERPARENT", resourceCulture);
            }
        }

        public static string SUBJECT {
            get {
                return ResourceManager.GetString("SUBJECT", resourceCulture);
            }
        }
        
        public static string SUBJECTUC {
            get 
            {
                return ResourceManager.GetString("SUBJECTUC", resourceCulture);
            }
        }

        public static string SUBMENUCOMMANDBAR {
            get {
                return ResourceManager.GetString("SUBMENUCOMMANDBAR", resourceCulture);
            }
        }
        
        public static string SUBMENUCOMMANDBARDESCRIPTION {
            get {
                return ResourceManager.GetString("SUBMENUCOMMANDBARDESCRIPTION", resourceCulture);
            }
        }
        
        public static string SUBMENUCOMMANDBARNAME {
            get {
                return ResourceManager.GetString("SUBMENUCOMMANDBARNAME", resourceCulture);
            }
        }

        public static string SUBMENUPOPUPCOMMANDBARNUMBER {
            get {
                return ResourceManager.GetString("SUBMENUPOPUPCOMMANDBARNUMBER", resourceCulture);
            }
        }

        public static string SUBMODULE {
            get {
                return ResourceManager.GetString("SUBMODULE", resourceCulture);
            }
        }
        
        public static string SUMMARYHTML {
            get {
                return ResourceManager.GetString("SUMMARYHTML", resourceCulture);
            }
        }
        
        public static string SUMMARYID {
            get {
                return ResourceManager.GetString("SUMMARYID", resourceCulture);
            }
        }
        
        public static string SUPERSERVERCONNECTIONTYPE {
            get {
                return ResourceManager.GetString("SUPERSERVERCONNECTIONTYPE", resourceCulture);
            }
        }
        
        public static string SUPERSERVERSYMBOLICSERVERNAME {
            get {
                return ResourceManager.GetString("SUPERSERVERSYMBOLICSERVERNAME", resourceCulture);
            }
        }
        
        public static string SYSTEM {
            get {
                return ResourceManager.GetString("SYSTEM", resourceCulture);
            }
        }
        
        public static string SYSTEMDESCRIPTION {
            get {
                return ResourceManager.GetString("SYSTEMDESCRIPTION", resourceCulture);
            }
        }
        
        public static string SYSTEMEXTENSIONDATA {
            get {
                return ResourceManager.GetString("SYSTEMEXTENSIONDATA", resourceCulture);
            }
        }
        
        public static string SYSTEMFLAG {
            get {
                return ResourceManager.GetString("SYSTEMFLAG", resourceCulture);
            }
        }
        
        public static string SYSTEMICON {
            get {
                return ResourceManager.GetString("SYSTEMICON", resourceCulture);
            }
        }
        
        public static string SYSTEMID {
            get {
                return ResourceManager.GetString("SYSTEMID", resourceCulture);
            }
        }
        
        public static string SYSTEMLOCKOUT {
            get {
                return ResourceManager.GetString("SYSTEMLOCKOUT", resourceCulture);
            }
        }

        public static string SYSTEMMAINTAINEDINFO {
            get {
                return ResourceManager.GetString("SYSTEMMAINTAINEDINFO", resourceCulture);
            }
        }

        public static string SYSTEMMODULENUMBER {
            get {
                return ResourceManager.GetString("SYSTEMMODULENUMBER", resourceCulture);
            }
        }

        public static string SYSTEMNAME {
            get {
                return ResourceManager.GetString("SYSTEMNAME", resourceCulture);
            }
        }
        
        public static string SYSTEMNUMBER {
            get {
                return ResourceManager.GetString("SYSTEMNUMBER", resourceCulture);
            }
        }
        
        public static string SYSTEMNUMBER1 {
            get {
                return ResourceManager.GetString("SYSTEMNUMBER1", resourceCulture);
            }
        }
        
        public static string SYSTEMNUMBER2 {
            get {
                return ResourceManager.GetString("SYSTEMNUMBER2", resourceCulture);
            }
        }
        
        public static string SYSTEMSTATUS {
            get {
                return ResourceManager.GetString("SYSTEMSTATUS", resourceCulture);
            }
        }

        public static string TASKID {
            get {
                return ResourceManager.GetString("TASKID", resourceCulture);
            }
        }

        public static string TASKRECORDID {
            get {
                return ResourceManager.GetString("TASKRECORDID", resourceCulture);
            }
        }
        
        public static string TELEPHONEINFO {
            get {
                return ResourceManager.GetString("TELEPHONEINFO", resourceCulture);
            }
        }

        public static string TIMEEXECUTED {
            get {
                return ResourceManager.GetString("TIMEEXECUTED", resourceCulture);
            }
        }
        
        public static string TIMEFILEWASOPENEDCREATED {
            get {
                return ResourceManager.GetString("TIMEFILEWASOPENEDCREATED", resourceCulture);
            }
        }
        
        public static string TIMETOLIVE {
            get {
                return ResourceManager.GetString("TIMETOLIVE", resourceCulture);
            }
        }
        
        public static string TIMETOLIVEDEFAULT {
            get {
                return ResourceManager.GetString("TIMETOLIVEDEFAULT", resourceCulture);
            }
        }

        public static string TIMETOLIVEOVERRIDE {
            get {
                return ResourceManager.GetString("TIMETOLIVEOVERRIDE", resourceCulture);
            }
        }

        public static string TITLE {
            get {
                return ResourceManager.GetString("TITLE", resourceCulture);
            }
        }

        public static string TO {
            get {
                return ResourceManager.GetString("TO", resourceCulture);
            }
        }

        public static string TOOLTIP {
            get {
                return ResourceManager.GetString("TOOLTIP", resourceCulture);
            }
        }
        
        public static string TOTALPAGES {
            get {
                return ResourceManager.GetString("TOTALPAGES", resourceCulture);
            }
        }

        public static string TPINFERFACEID {
            get {
                return ResourceManager.GetString("TPINFERFACEID", resourceCulture);
            }
        }
        
        public static string TPINTERFACEADAPTERID {
            get {
                return ResourceManager.GetString("TPINTERFACEADAPTERID", resourceCulture);
            }
        }
        
        public static string TPINTERFACEADAPTERSID {
            get {
                return ResourceManager.GetString("TPINTERFACEADAPTERSID", resourceCulture);
            }
        }
        
        public static string TPINTERFACEDESCRIPTION {
            get {
                return ResourceManager.GetString("TPINTERFACEDESCRIPTION", resourceCulture);
            }
        }
        
        public static string TPINTERFACEID {
            get {
                return ResourceManager.GetString("TPINTERFACEID", resourceCulture);
            }
        }
        
        public static string TPINTERFACENAME {
            get {
                return ResourceManager.GetString("TPINTERFACENAME", resourceCulture);
            }
        }

        public static string TRACEGROUPNAME {
            get {
                return ResourceManager.GetString("TRACEGROUPNAME", resourceCulture);
            }
        }
        
        public static string TRACEMESSAGE {
            get {
                return ResourceManager.GetString("TRACEMESSAGE", resourceCulture);
            }
        }
        
        public static string TRACEPOINTID {
            get {
                return ResourceManager.GetString("TRACEPOINTID", resourceCulture);
            }
        }
        
        public static string TRACEPOINTNAME {
            get {
                return ResourceManager.GetString("TRACEPOINTNAME", resourceCulture);
            }
        }
        
        public static string TRADINGPARTNERDESCRIPTION {
            get {
                return ResourceManager.GetString("TRADINGPARTNERDESCRIPTION", resourceCulture);
            }
        }
        
        public static string TRADINGPARTNERID {
            get {
                return ResourceManager.GetString("TRADINGPARTNERID", resourceCulture);
            }
        }
        
        public static string TRADINGPARTNERNAME {
            get {
                return ResourceManager.GetString("TRADINGPARTNERNAME", resourceCulture);
            }
        }
        
        public static string TRANMESSAGELOGID {
            get {
                return ResourceManager.GetString("TRANMESSAGELOGID", resourceCulture);
            }
        }
        
        public static string TRANSACTIONLOGID {
            get {
                return ResourceManager.GetString("TRANSACTIONLOGID", resourceCulture);
            }
        }

        public static string TRANSTRACELOGID {
            get {
                return ResourceManager.GetString("TRANSTRACELOGID", resourceCulture);
            }
        }
        
        public static string TREEVIEWCLOSEDIMAGE {
            get {
                return ResourceManager.GetString("TREEVIEWCLOSEDIMAGE", resourceCulture);
            }
        }
        
        public static string TREEVIEWOPENIMAGE {
            get {
                return ResourceManager.GetString("TREEVIEWOPENIMAGE", resourceCulture);
            }
        }

        public static string TRUEFLAG {
            get {
                return ResourceManager.GetString("TRUEFLAG", resourceCulture);
            }
        }
        
        public static string TRUEFLAG1 {
            get {
                return ResourceManager.GetString("TRUEFLAG1", resourceCulture);
            }
        }
        
        public static string TRUEFLAG2 {
            get {
                return ResourceManager.GetString("TRUEFLAG2", resourceCulture);
            }
        }
        
        public static string TYPE {
            get {
                return ResourceManager.GetString("TYPE", resourceCulture);
            }
        }

        public static string TYPE1 {
            get {
                return ResourceManager.GetString("TYPE1", resourceCulture);
            }
        }
        
        public static string UNIQUEIDENTIFIERUSEDTOSELECTRECORDS {
            get {
                return ResourceManager.GetString("UNIQUEIDENTIFIERUSEDTOSELECTRECORDS", resourceCulture);
            }
        }
        
        public static string UNIQUEREFERENCENAME {
            get {
                return ResourceManager.GetString("UNIQUEREFERENCENAME", resourceCulture);
            }
        }

        public static string UPDATESEQUENCEDIALOG {
            get {
                return ResourceManager.GetString("UPDATESEQUENCEDIALOG", resourceCulture);
            }
        }

        public static string URLWEBPAGE {
            get {
                return ResourceManager.GetString("URLWEBPAGE", resourceCulture);
            }
        }
        
        public static string USEANCESTORCOLUMNWIDTH {
            get {
                return ResourceManager.GetString("USEANCESTORCOLUMNWIDTH", resourceCulture);
            }
        }
        
        public static string USEANCESTORDISPLAYPOSITION {
            get {
                return ResourceManager.GetString("USEANCESTORDISPLAYPOSITION", resourceCulture);
            }
        }
        
        public static string USEANCESTORSORT {
            get {
                return ResourceManager.GetString("USEANCESTORSORT", resourceCulture);
            }
        }
        
        public static string USEANCESTORWIDTHTYPE {
            get {
                return ResourceManager.GetString("USEANCESTORWIDTHTYPE", resourceCulture);
            }
        }
        
        public static string USEASDEFAULTVIEW {
            get {
                return ResourceManager.GetString("USEASDEFAULTVIEW", resourceCulture);
            }
        }
        
        public static string USEDEFAULTCOLUMNWIDTH {
            get {
                return ResourceManager.GetString("USEDEFAULTCOLUMNWIDTH", resourceCulture);
            }
        }
        
        public static string USEDEFAULTDESCRIPTION {
            get {
                return ResourceManager.GetString("USEDEFAULTDESCRIPTION", resourceCulture);
            }
        }
        
        public static string USEDEFAULTDISPLAYPOSITION {
            get {
                return ResourceManager.GetString("USEDEFAULTDISPLAYPOSITION", resourceCulture);
            }
        }

        public static string USEDEFAULTSORT {
            get {
                return ResourceManager.GetString("USEDEFAULTSORT", resourceCulture);
            }
        }
        
        public static string USEDEFAULTVISIBLESTATE {
            get {
                return ResourceManager.GetString("USEDEFAULTVISIBLESTATE", resourceCulture);
            }
        }
        
        public static string USEDEFAULTWIDTHTYPE {
            get {
                return ResourceManager.GetString("USEDEFAULTWIDTHTYPE", resourceCulture);
            }
        }
        
        public static string USEEXTERNALPASSWORD {
            get {
                return ResourceManager.GetString("USEEXTERNALPASSWORD", resourceCulture);
            }
        }
        
        public static string USEPROXYSERVER {
            get {
                return ResourceManager.GetString("USEPROXYSERVER", resourceCulture);
            }
        }

        public static string USER {
            get {
                return ResourceManager.GetString("USER", resourceCulture);
            }
        }


        public static string USER_SECURITY_ANSWER_MUST_MATCH {
            get {
                return ResourceManager.GetString("USER_SECURITY_ANSWER_MUST_MATCH", resourceCulture);
            }
        }

        public static string USER2 {
            get {
                return ResourceManager.GetString("USER2", resourceCulture);
            }
        }
        
        public static string USERANCESTORDESCRIPTION {
            get {
                return ResourceManager.GetString("USERANCESTORDESCRIPTION", resourceCulture);
            }
        }

        public static string USERDESCRIPTION {
            get {
                return ResourceManager.GetString("USERDESCRIPTION", resourceCulture);
            }
        }
        
        public static string USERFIRSTNAME {
            get {
                return ResourceManager.GetString("USERFIRSTNAME", resourceCulture);
            }
        }

        public static string USERGROUPDESCRIPTION {
            get {
                return ResourceManager.GetString("USERGROUPDESCRIPTION", resourceCulture);
            }
        }
        
        public static string USERGROUPID {
            get {
                return ResourceManager.GetString("USERGROUPID", resourceCulture);
            }
        }
        
        public static string USERGROUPNAME {
            get {
                return ResourceManager.GetString("USERGROUPNAME", resourceCulture);
            }
        }
        
        public static string USERGUID {
            get {
                return ResourceManager.GetString("USERGUID", resourceCulture);
            }
        }

        public static string USERID {
            get {
                return ResourceManager.GetString("USERID", resourceCulture);
            }
        }

        public static string USERID1 {
            get {
                return ResourceManager.GetString("USERID1", resourceCulture);
            }
        }

        public static string USERIDALLCAP {
            get {
                return ResourceManager.GetString("USERIDALLCAP", resourceCulture);
            }
        }
        
        public static string USERIDID {
            get {
                return ResourceManager.GetString("USERIDID", resourceCulture);
            }
        }

        public static string USERLASTNAME {
            get {
                return ResourceManager.GetString("USERLASTNAME", resourceCulture);
            }
        }
        
        public static string USERNAME {
            get {
                return ResourceManager.GetString("USERNAME", resourceCulture);
            }
        }

        public static string USEROPTIONID {
            get {
                return ResourceManager.GetString("USEROPTIONID", resourceCulture);
            }
        }
        
        public static string USERSECURITYANSWER {
            get {
                return ResourceManager.GetString("USERSECURITYANSWER", resourceCulture);
            }
        }
        
        public static string USERSECURITYQUESTION {
            get {
                return ResourceManager.GetString("USERSECURITYQUESTION", resourceCulture);
            }
        }
        
        public static string USERSECURITYQUESTIONID {
            get {
                return ResourceManager.GetString("USERSECURITYQUESTIONID", resourceCulture);
            }
        }
        
        public static string USERSPECIFICDATA {
            get {
                return ResourceManager.GetString("USERSPECIFICDATA", resourceCulture);
            }
        }
        
        public static string USERTYPE {
            get {
                return ResourceManager.GetString("USERTYPE", resourceCulture);
            }
        }

        public static string VALIDATIONFIELD {
            get {
                return ResourceManager.GetString("VALIDATIONFIELD", resourceCulture);
            }
        }

        public static string VALUE {
            get {
                return ResourceManager.GetString("VALUE", resourceCulture);
            }
        }

        public static string VALUE1 {
            get {
                return ResourceManager.GetString("VALUE1", resourceCulture);
            }
        }

        public static string VALUESAVELOCATION {
            get {
                return ResourceManager.GetString("VALUESAVELOCATION", resourceCulture);
            }
        }

        public static string VALUEUC {
            get {
                return ResourceManager.GetString("VALUEUC", resourceCulture);
            }
        }

        public static string VENUENAME {
            get {
                return ResourceManager.GetString("VENUENAME", resourceCulture);
            }
        }
        
        public static string VERSION {
            get {
                return ResourceManager.GetString("VERSION", resourceCulture);
            }
        }
        
        public static string VERSIONBUILD {
            get {
                return ResourceManager.GetString("VERSIONBUILD", resourceCulture);
            }
        }
        
        public static string VERSIONMAJOR {
            get {
                return ResourceManager.GetString("VERSIONMAJOR", resourceCulture);
            }
        }

        public static string VERSIONMINOR {
            get {
                return ResourceManager.GetString("VERSIONMINOR", resourceCulture);
            }
        }

        public static string VERSIONREVISION {
            get {
                return ResourceManager.GetString("VERSIONREVISION", resourceCulture);
            }
        }

        public static string VERSIONS {
            get {
                return ResourceManager.GetString("VERSIONS", resourceCulture);
            }
        }

        public static string VIEWDESCRIPTION {
            get {
                return ResourceManager.GetString("VIEWDESCRIPTION", resourceCulture);
            }
        }
        
        public static string VIEWNAME {
            get {
                return ResourceManager.GetString("VIEWNAME", resourceCulture);
            }
        }
        
        public static string VIEWUSED {
            get {
                return ResourceManager.GetString("VIEWUSED", resourceCulture);
            }
        }

        public static string VIRFULLCSS {
            get {
                return ResourceManager.GetString("VIRFULLCSS", resourceCulture);
            }
        }
        
        public static string VISIBLE {
            get {
                return ResourceManager.GetString("VISIBLE", resourceCulture);
            }
        }
        
        public static string VISUALSTYLECOMPONENTID {
            get {
                return ResourceManager.GetString("VISUALSTYLECOMPONENTID", resourceCulture);
            }
        }
        
        public static string VISUALSTYLELIBRARYDESCRIPTION {
            get {
                return ResourceManager.GetString("VISUALSTYLELIBRARYDESCRIPTION", resourceCulture);
            }
        }
        
        public static string VISUALSTYLELIBRARYID {
            get {
                return ResourceManager.GetString("VISUALSTYLELIBRARYID", resourceCulture);
            }
        }
        
        public static string VISUALSTYLELIBRARYNAME {
            get {
                return ResourceManager.GetString("VISUALSTYLELIBRARYNAME", resourceCulture);
            }
        }
        
        public static string VISUALSTYLEREFERENCE {
            get {
                return ResourceManager.GetString("VISUALSTYLEREFERENCE", resourceCulture);
            }
        }
        
        public static string VISUALSTYLESYSTEMNUMBER {
            get {
                return ResourceManager.GetString("VISUALSTYLESYSTEMNUMBER", resourceCulture);
            }
        }

        public static string WAMDETAILDESCRIPTION {
            get {
                return ResourceManager.GetString("WAMDETAILDESCRIPTION", resourceCulture);
            }
        }
        
        public static string WAMDETAILNAME {
            get {
                return ResourceManager.GetString("WAMDETAILNAME", resourceCulture);
            }
        }

        public static string WAMEXPLORERDESCRIPTION {
            get {
                return ResourceManager.GetString("WAMEXPLORERDESCRIPTION", resourceCulture);
            }
        }
        
        public static string WAMEXPLORERNAME {
            get {
                return ResourceManager.GetString("WAMEXPLORERNAME", resourceCulture);
            }
        }
        
        public static string WAMNAME {
            get {
                return ResourceManager.GetString("WAMNAME", resourceCulture);
            }
        }
        
        public static string WAMSESSIONNAME {
            get {
                return ResourceManager.GetString("WAMSESSIONNAME", resourceCulture);
            }
        }
        
        public static string WEBCONTENTID {
            get {
                return ResourceManager.GetString("WEBCONTENTID", resourceCulture);
            }
        }
        
        public static string WEBMARKUPEXTENSION {
            get {
                return ResourceManager.GetString("WEBMARKUPEXTENSION", resourceCulture);
            }
        }
        
        public static string WEBMARKUPTDINNERHTML {
            get {
                return ResourceManager.GetString("WEBMARKUPTDINNERHTML", resourceCulture);
            }
        }
        
        public static string WEBMARKUPTHCLASSNAMES {
            get {
                return ResourceManager.GetString("WEBMARKUPTHCLASSNAMES", resourceCulture);
            }
        }
        
        public static string WEBMARKUPTHDATAATTRIBUTES {
            get {
                return ResourceManager.GetString("WEBMARKUPTHDATAATTRIBUTES", resourceCulture);
            }
        }
        
        public static string WEBMARKUPTHINNERHTML {
            get {
                return ResourceManager.GetString("WEBMARKUPTHINNERHTML", resourceCulture);
            }
        }
        
        public static string WEBROUTINENAME {
            get {
                return ResourceManager.GetString("WEBROUTINENAME", resourceCulture);
            }
        }

        public static string WIDTH {
            get {
                return ResourceManager.GetString("WIDTH", resourceCulture);
            }
        }
        
        public static string WIDTHTYPE {
            get {
                return ResourceManager.GetString("WIDTHTYPE", resourceCulture);
            }
        }

        public static string WINDOWSCOMPONENTNAME {
            get {
                return ResourceManager.GetString("WINDOWSCOMPONENTNAME", resourceCulture);
            }
        }
        
        public static string Z0ITEMSSELECTEDDEFAULT {
            get {
                return ResourceManager.GetString("Z0ITEMSSELECTEDDEFAULT", resourceCulture);
            }
        }
        
        public static string Z1ITEMSELECTEDDEFAULT {
            get {
                return ResourceManager.GetString("Z1ITEMSELECTEDDEFAULT", resourceCulture);
            }
        }

        public static string ZEROITEMSSELECTED {
            get {
                return ResourceManager.GetString("ZEROITEMSSELECTED", resourceCulture);
            }
        }

        public static string ZEROVALUEFORUNLIMITEDCUNCURRENTLOGONS {
            get {
                return ResourceManager.GetString("ZEROVALUEFORUNLIMITEDCUNCURRENTLOGONS", resourceCulture);
            }
        }

        public static string ZIPCODE {
            get {
                return ResourceManager.GetString("ZIPCODE", resourceCulture);
            }
        }
    }
}
