/*
 * Hosts a pooled session control inside a WPF module explorer and drives it from an XML parameter
 * string. On Loaded it reads configuration for an optional static method to call by reflection,
 * takes the explorer entity's Path as the XML, obtains a control through am_GetDrabeVikRef, hooks
 * its events and shows it in a WindowsFormsHost, or shows a navigating or error label in the
 * template's "Content" presenter instead. am_ProcessXML parses the XML and reads
 * FOLLOWPARENTENTITY from the root. It then pushes the parent keys into the session and dispatches
 * the SENDKEY, MACRO, PLAYTRANSACTION, SETVALUE and COMMAND child elements to their handlers.
 * Parent selection changes replay the XML, session events refresh the function-key toolbars and
 * message console, and closing or disposal marks the control "AVAILABLE" again.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.Properties;
using OBMERA.Core.WPF.Drabevik;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Threading;
using System.Xml.Linq;

namespace OBMERA.Core.WPF.Base
{
	/// <summary>
	/// Subclasses can override session initialization, hosting, function-key loading, command
	/// handling and the session-reference handler. am_AddCommandBars is an empty hook that runs
	/// before the toolbars are built.
	/// </summary>
	public class AB_DrabeVikExplorer : AB_ModuleExplorerBase
	{
		/// <summary>
		/// Signature of ae_AfterCreateNLKRef, which is raised as the last step of
		/// am_InitializeSession.
		/// </summary>
		public delegate void ad_AfterCreateNLKRef();

		/// <summary>
		/// Signature of ae_BeforeCreateNLKRef, which is raised in am_GetDrabeVikRef just before a
		/// control is requested from the model.
		/// </summary>
		public delegate void ad_BeforeCreateNLKRef();

		private readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();

		/// <summary>
		/// The session control this explorer currently holds. It is null until am_GetDrabeVikRef
		/// succeeds and again after release, closing or disposal. Handlers that dereference it rely
		/// on it being set.
		/// </summary>
		protected AB_DrabevikOCXControl ap_DrabevikReference;

		/// <summary>
		/// XML text that am_ProcessXML parses. It is set from the explorer entity's Path on Loaded,
		/// or by am_ExecuteCommand when that is given non-blank text.
		/// </summary>
		private string _NLKParametersString;

		private bool _NLKAttachCenter;

		/// <summary>
		/// Applied to the control's ap_Hidetoolbars when a control is acquired; Loaded later
		/// overwrites the control's value with -1 when the session is enabled.
		/// </summary>
		private int _NLKHideToolbars;

		/// <summary>
		/// Read from FOLLOWPARENTENTITY in am_ProcessXML. When true, processing needs parent keys,
		/// transactions receive key inputs, and parent selection changes replay the XML. If the
		/// attribute is missing or not a boolean, the previous value is kept.
		/// </summary>
		private bool _followParentEntity;

		/// <summary>
		/// Filled from the model's default browser height and width only while zero, so a nonzero
		/// value is never replaced.
		/// </summary>
		private int _DrabevikHeight;

		private int _DrabevikWidth;

		/// <summary>
		/// Command bars fetched by the most recent am_LoadFunctionKeys.
		/// </summary>
		private ObservableCollection<AB_CommandBarEntity> CmdBars;

		/// <summary>
		/// Taken from the browser in the initialization arguments; it may be null, so each use
		/// checks it first.
		/// </summary>
		private readonly AB_MessageConsole _MessageConsole;

		private Window _currentWindow;

		/// <summary>
		/// Search parent keys from the previous selection change, compared against _ParentKeys to
		/// detect a new entity.
		/// </summary>
		private List<AB_KeyValueHolder> _previousKeys;

		/// <summary>
		/// Separate tray that receives the command bars when the explorer's role is Main.
		/// </summary>
		private AB_ToolBarTray _ModuleToolBarTray = new AB_ToolBarTray();

		/// <summary>
		/// Debounces resizing: SizeChanged hides the host and starts the timer, and Tick stops it,
		/// shows the host and resizes it.
		/// </summary>
		private readonly DispatcherTimer _resizeTimer = new DispatcherTimer();

		private bool _Disposed = false;

		protected WindowsFormsHost ap_SessionContent;

		protected ContentPresenter ap_ToolBarTray;

		/// <summary>
		/// Latest search parent keys; _SetParentKeys writes them into the session variables.
		/// </summary>
		private List<AB_KeyValueHolder> _ParentKeys;

		/// <summary>
		/// The control's ap_ReferenceCount at acquisition, used to recognise this explorer's
		/// session in ae_SessionReferenceChanged.
		/// </summary>
		private int _OCXKey;

		/// <summary>
		/// Both labels are created on first use and reused afterwards.
		/// </summary>
		private Label _Label_showNavigatingMessage;

		private Label _Label_showDrabevikErrorMessage;

		/// <summary>
		/// Presenter named "Content" in the template, found on Loaded; it holds either the host or
		/// one of the labels.
		/// </summary>
		protected ContentPresenter ap_drabevikContentPresenter;

		/// <summary>
		/// Set when a toolbar command sends a keystroke, so the next navigation-started event does
		/// not swap in the navigating label; that event clears it.
		/// </summary>
		private bool _IgnoreNavigationMessage;

		/// <summary>
		/// Window that was active when a control was requested; it is activated again after the
		/// host is loaded.
		/// </summary>
		private Window _parentWindow;

		public AB_DrabevikOCXControl ap_DrabeVikReference => ap_DrabevikReference;

		public bool ap_NLKAttachCenter
		{
			get
			{
				return _NLKAttachCenter;
			}
			set
			{
				_NLKAttachCenter = value;
			}
		}

		public int ap_NLKHideToolbars
		{
			get
			{
				return _NLKHideToolbars;
			}
			set
			{
				_NLKHideToolbars = value;
			}
		}

		/// <summary>
		/// The next three values are configuration entries read on Loaded that name the assembly,
		/// type and method to find by reflection.
		/// </summary>
		private string _AssemblyToUseOnNLReceived
		{
			get;
			set;
		}

		private string _TypeToUseOnNLReceived
		{
			get;
			set;
		}

		private string _MethodNameToUseOnNLReceived
		{
			get;
			set;
		}

		/// <summary>
		/// Invoked with a null target, so it must be static, and with the control as its single
		/// argument whenever the last screen is received or refreshed. Loaded fills it from
		/// configuration, and callers can also set it directly.
		/// </summary>
		public MethodInfo CustomMacroToCallOnNLReceived
		{
			get;
			set;
		}

		/// <summary>
		/// Passing null arguments means no message console is attached.
		/// </summary>
		public AB_DrabeVikExplorer()
			: this((AB_VisualComponentInitializationArgs)null)
		{
		}

		/// <summary>
		/// Applies the style resource and hides the Excel export button. The message console is
		/// taken only when the arguments, the browser and the console are all present.
		/// </summary>
		public AB_DrabeVikExplorer(AB_VisualComponentInitializationArgs InitializationArgs)
			: base(InitializationArgs)
		{
			SetResourceReference(FrameworkElement.StyleProperty, "AB_DrabevikExplorerStyle");
			base.ap_ButtonExportToExcelVisibility = Visibility.Collapsed;
			if (InitializationArgs != null && InitializationArgs.ap_Browser != null && InitializationArgs.ap_Browser.ap_MessageConsole != null)
			{
				_MessageConsole = InitializationArgs.ap_Browser.ap_MessageConsole;
			}
			Loaded += AB_DrabeVikExplorer_Loaded;
			Unloaded += OnUnloaded;
		}

		/// <summary>
		/// Registers the visibility handler and limits the content type to a header bar.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			IsVisibleChanged += AB_DrabeVikExplorer_IsVisibleChanged;
			ap_ContentType = AB_ContentType.HeaderBarOnly;
		}

		/// <summary>
		/// Asks the model for a controller. When one is returned, labels it with the location and
		/// module description (the title later compared in am_GetDrabeVikRef), marks it "INUSE",
		/// applies the toolbar setting and records its reference count as _OCXKey.
		/// </summary>
		public void ap_GetAvailableOCXRef(out AB_DrabevikOCXControl OCXReference, bool attachcenter, int hidetoolbars)
		{
			OCXReference = AB_SystemController.ap_DrabeVikModel.am_GetOCXController(null, true);
			if (OCXReference != null)
			{
				OCXReference.ap_Location = "Reusable Part";
				OCXReference.ap_Location = ap_ModExpLocation.ToString();
				OCXReference.ap_LocationTitle = base.ap_ModuleEntity.ModuleDescription;
				// Example: with both sizes still zero, the model's defaults are copied in and then
				// kept on later calls.
				if (_DrabevikHeight == 0)
				{
					_DrabevikHeight = AB_SystemController.ap_DrabeVikModel.ap_BrowserDftHeight;
				}
				if (_DrabevikWidth == 0)
				{
					_DrabevikWidth = AB_SystemController.ap_DrabeVikModel.ap_BrowserDftWidth;
				}
				OCXReference.ap_ActiveXStatus = "INUSE";
				OCXReference.ap_Hidetoolbars = hidetoolbars;
				OCXReference.ap_AllowUserToSendKeys = true;
				_OCXKey = OCXReference.ap_ReferenceCount;
			}
		}

		/// <summary>
		/// A blank argument keeps the previous XML, so am_ExecuteCommand("") replays the last
		/// parameters.
		/// </summary>
		public void am_ExecuteCommand(string parameters)
		{
			if (!string.IsNullOrWhiteSpace(parameters))
			{
				_NLKParametersString = parameters;
			}
			am_ProcessXML();
		}

		/// <summary>
		/// Requests a new control only when none is held or the held one's title no longer matches
		/// this module's description. The session is initialized only when the model reports the
		/// feature enabled.
		/// </summary>
		public void am_GetDrabeVikRef()
		{
			_GetParentWindow();
			if (ap_DrabevikReference == null || ap_DrabevikReference.ap_LocationTitle != base.ap_ModuleEntity.ModuleDescription)
			{
				if (this.ae_BeforeCreateNLKRef != null)
				{
					this.ae_BeforeCreateNLKRef();
				}
				ap_GetAvailableOCXRef(out ap_DrabevikReference, _NLKAttachCenter, _NLKHideToolbars);
				if (ap_DrabevikReference != null && AB_SystemController.ap_DrabeVikModel.ap_DrabevikEnabled)
				{
					am_InitializeSession();
				}
			}
		}

		/// <summary>
		/// Takes the first active window; if none is active, the previous value is left unchanged.
		/// </summary>
		private void _GetParentWindow()
		{
			foreach (Window window in Application.Current.Windows)
			{
				if (window.IsActive)
				{
					_parentWindow = window;
					break;
				}
			}
		}

		/// <summary>
		/// Events are hooked before the XML is processed so that events raised while processing
		/// reach the handlers. This also runs when the model hands over a replacement control.
		/// </summary>
		protected virtual void am_InitializeSession()
		{
			_HookUpEvents();
			if (!string.IsNullOrEmpty(_NLKParametersString))
			{
				am_ProcessXML();
			}
			ap_DrabevikReference.ap_LoadFuncKeysOnChg = true;
			ap_DrabevikReference.ap_AutoProcessFKClick = true;
			if (this.ae_AfterCreateNLKRef != null)
			{
				this.ae_AfterCreateNLKRef();
			}
		}

		/// <summary>
		/// The release handler and the model's reference-changed handler are removed before being
		/// added, so repeated calls keep only one subscription each. The other subscriptions are
		/// plain additions that _UnHookEvents pairs with removals.
		/// </summary>
		private void _HookUpEvents()
		{
			if (ap_DrabevikReference != null)
			{
				_resizeTimer.Tick += _resizeTimer_Elapsed;
				ap_DrabevikReference.ae_ReleaseSession -= ae_Release_Session;
				ap_DrabevikReference.ae_ReleaseSession += ae_Release_Session;
				ap_DrabevikReference.ae_LastFunctionKeyChanged += ap_DrabevikReference_LastFunctionKeyChanged;
				ap_DrabevikReference.ae_DrabevikNavigationStarted += ap_DrabevikReference_ae_DrabevikNavigationStarted;
				ap_DrabevikReference.ae_DrabevikNavigationEnded += ap_DrabevikReference_ae_DrabevikNavigationEnded;
				ap_DrabevikReference.ae_DrabevikNavigationSeriesEnded += ap_DrabevikReference_ae_DrabevikNavigationSeriesEnded;
				ap_DrabevikReference.ae_Received += ap_DrabevikReference_ae_Received;
				ap_DrabevikReference.ae_LastScreenReceived += ap_DrabevikReference_ae_LastScreenReceived;
				ap_DrabevikReference.ae_Refreshed += ap_DrabevikReference_ae_Refreshed;
				ap_DrabevikReference.ae_LastScreenRefreshed += ap_DrabevikReference_ae_LastScreenRefreshed;
				ap_DrabevikReference.ae_FunctionKeyChanged += ap_DrabevikReference_ae_FunctionKeyChanged;
				SizeChanged += AB_DrabeVikExplorerSizeChanged;
				((AB_ToolBarTray)(object)base.ap_CommandBarHost).ae_CommandClicked += ToolBarTray_ae_CommandClicked;
				_ModuleToolBarTray.ae_CommandClicked += ToolBarTray_ae_CommandClicked;
				AB_SystemController.ap_DrabeVikModel.ae_SessionReferenceChanged -= am_DrabeVikModel_ae_SessionReferenceChanged;
				AB_SystemController.ap_DrabeVikModel.ae_SessionReferenceChanged += am_DrabeVikModel_ae_SessionReferenceChanged;
				// 5,000,000 ticks of 100 ns each gives a 0.5 second interval.
				_resizeTimer.Interval = new TimeSpan(5000000L);
			}
		}

		/// <summary>
		/// Leaves the release handler and the model's reference-changed handler subscribed;
		/// ae_Release_Session and Dispose remove those two.
		/// </summary>
		private void _UnHookEvents()
		{
			if (ap_DrabevikReference != null)
			{
				if (_resizeTimer != null)
				{
					_resizeTimer.Tick -= _resizeTimer_Elapsed;
				}
				ap_DrabevikReference.ae_LastFunctionKeyChanged -= ap_DrabevikReference_LastFunctionKeyChanged;
				ap_DrabevikReference.ae_DrabevikNavigationStarted -= ap_DrabevikReference_ae_DrabevikNavigationStarted;
				ap_DrabevikReference.ae_DrabevikNavigationEnded -= ap_DrabevikReference_ae_DrabevikNavigationEnded;
				ap_DrabevikReference.ae_DrabevikNavigationSeriesEnded -= ap_DrabevikReference_ae_DrabevikNavigationSeriesEnded;
				ap_DrabevikReference.ae_Received -= ap_DrabevikReference_ae_Received;
				ap_DrabevikReference.ae_LastScreenReceived -= ap_DrabevikReference_ae_LastScreenReceived;
				ap_DrabevikReference.ae_Refreshed -= ap_DrabevikReference_ae_Refreshed;
				ap_DrabevikReference.ae_LastScreenRefreshed -= ap_DrabevikReference_ae_LastScreenRefreshed;
				ap_DrabevikReference.ae_FunctionKeyChanged -= ap_DrabevikReference_ae_FunctionKeyChanged;
				SizeChanged -= AB_DrabeVikExplorerSizeChanged;
				if (base.ap_CommandBarHost != null)
				{
					((AB_ToolBarTray)(object)base.ap_CommandBarHost).ae_CommandClicked -= ToolBarTray_ae_CommandClicked;
				}
				if (_ModuleToolBarTray != null)
				{
					_ModuleToolBarTray.ae_CommandClicked -= ToolBarTray_ae_CommandClicked;
				}
			}
		}

		/// <summary>
		/// On first use, creates a host with NaN sizes so it sizes automatically. Otherwise it puts
		/// the existing host back in place of any label, sizes it explicitly, reattaches the
		/// control and shows it.
		/// </summary>
		protected virtual void am_Drabevik_LoadInHost()
		{
			if (ap_drabevikContentPresenter.Content == null)
			{
				ap_SessionContent = new WindowsFormsHost
				{
					Child = ap_DrabevikReference,
					VerticalAlignment = VerticalAlignment.Stretch,
					HorizontalAlignment = HorizontalAlignment.Stretch,
					Height = double.NaN,
					Width = double.NaN
				};
				ap_drabevikContentPresenter.Content = ap_SessionContent;
			}
			else
			{
				if (ap_SessionContent == null)
				{
					ap_SessionContent = new WindowsFormsHost();
				}
				ap_drabevikContentPresenter.Content = ap_SessionContent;
				// Sizing happens before the control is attached to the host.
				_ResizeContent();
				ap_SessionContent.Child = ap_DrabevikReference;
				ap_SessionContent.Visibility = Visibility.Visible;
			}
			if (_parentWindow != null)
			{
				_parentWindow.Activate();
			}
		}

		/// <summary>
		/// Example: ActualHeight 600 with an offset of 80 gives a host of 520 by the full width; a
		/// negative difference is clamped to 0.
		/// </summary>
		private void _ResizeContent()
		{
			if (ap_SessionContent != null)
			{
				double num = base.ActualHeight - _GetOffsetHeight();
				if (num < 0.0)
				{
					num = 0.0;
				}
				ap_SessionContent.Height = num;
				ap_SessionContent.Width = base.ActualWidth;
			}
		}

		/// <summary>
		/// Sums the header border height, the toolbar tray height and the presenter's top and
		/// bottom margins. Example: 30 + 40 + 5 + 5 = 80. UpdateLayout runs first so the tray's
		/// ActualHeight is current.
		/// </summary>
		private double _GetOffsetHeight()
		{
			double num = 0.0;
			Border border = base.Template.FindName("HeaderBorder", this) as Border;
			ContentPresenter contentPresenter = base.Template.FindName("toolBarTray", this) as ContentPresenter;
			contentPresenter?.UpdateLayout();
			if (border != null)
			{
				num = border.ActualHeight;
			}
			if (contentPresenter != null && contentPresenter.Content != null && contentPresenter.Content is AB_ToolBarTray aB_ToolBarTray)
			{
				num += aB_ToolBarTray.ActualHeight;
				num += contentPresenter.Margin.Bottom + contentPresenter.Margin.Top;
			}
			if (num < 0.0)
			{
				num = 0.0;
			}
			return num;
		}

		/// <summary>
		/// Replaces the host with the label and sizes the label like the host: the control's height
		/// minus the offset, by the full width.
		/// </summary>
		private void _showNavigatingMessage()
		{
			if (_Label_showNavigatingMessage == null)
			{
				_Label_showNavigatingMessage = new Label
				{
					Content = DescriptionResource.DrabevikNavigation,
					HorizontalContentAlignment = HorizontalAlignment.Center,
					VerticalContentAlignment = VerticalAlignment.Center,
					VerticalAlignment = VerticalAlignment.Center,
					HorizontalAlignment = HorizontalAlignment.Center,
					Focusable = false
				};
			}
			ap_drabevikContentPresenter.Content = _Label_showNavigatingMessage;
			double num = base.ActualHeight - _GetOffsetHeight();
			if (num < 0.0)
			{
				num = 0.0;
			}
			_Label_showNavigatingMessage.Height = num;
			_Label_showNavigatingMessage.Width = base.ActualWidth;
			AB_SystemController.am_UpdateUiImmediately();
		}

		/// <summary>
		/// The text comes from the control's error message, or from the session-disabled resource
		/// when no control is held. Content is reassigned on every call because the label is
		/// reused.
		/// </summary>
		private void _showDrabevikErrorMessage()
		{
			string text;
			text = ((ap_DrabevikReference == null) ? DescriptionResource.DrabevikSessionDisabled : ap_DrabevikReference.ap_DrabevikErrorMessage);
			if (_Label_showDrabevikErrorMessage == null)
			{
				_Label_showDrabevikErrorMessage = new Label
				{
					Content = text,
					HorizontalContentAlignment = HorizontalAlignment.Center,
					VerticalContentAlignment = VerticalAlignment.Center,
					VerticalAlignment = VerticalAlignment.Center,
					HorizontalAlignment = HorizontalAlignment.Center,
					Focusable = false
				};
			}
			_Label_showDrabevikErrorMessage.Content = text;
			ap_drabevikContentPresenter.Content = _Label_showDrabevikErrorMessage;
			double num = base.ActualHeight - _GetOffsetHeight();
			if (num < 0.0)
			{
				num = 0.0;
			}
			_Label_showDrabevikErrorMessage.Height = num;
			_Label_showDrabevikErrorMessage.Width = base.ActualWidth;
			AB_SystemController.am_UpdateUiImmediately();
		}

		/// <summary>
		/// Clears the console, then adds the control's screen messages as a single message.
		/// Exceptions are logged and not rethrown.
		/// </summary>
		private void _GetMessages()
		{
			try
			{
				if (_MessageConsole != null)
				{
					_MessageConsole.am_ClearMessages();
				}
				if (ap_DrabevikReference != null && !string.IsNullOrEmpty(ap_DrabevikReference.ap_ScreenMessages))
				{
					if (_MessageConsole != null)
					{
						_MessageConsole.am_AddMessage(new AB_Message(ap_DrabevikReference.ap_ScreenMessages), false);
					}
				}
			}
			catch (Exception ex)
			{
				logger.am_WriteLog(base.ap_ModuleEntity.ModuleName, AB_LogLevel.Error, "AB_DrabeVikExplorer._GetMessages()", ex.Message);
			}
		}

		/// <summary>
		/// Returns false when the text does not parse (null text included) or when following the
		/// parent entity without any parent keys; otherwise returns true. Elements are handled in
		/// document order, and unknown element names are ignored.
		/// </summary>
		public virtual bool am_ProcessXML()
		{
			if (this.ae_BeforeProcessXML != null)
			{
				// Raised at the start of every call, even one that later returns false.
				this.ae_BeforeProcessXML(this, EventArgs.Empty);
			}
			string text = _NLKParametersString;
			XDocument xDocument;
			try
			{
				xDocument = XDocument.Parse(text);
			}
			catch
			{
				return false;
			}
			try
			{
				// A missing attribute or non-boolean text throws here; the error is logged and the
				// earlier value is kept.
				_followParentEntity = bool.Parse(xDocument.Root.Attribute("FOLLOWPARENTENTITY").Value);
			}
			catch (Exception ex)
			{
				logger.am_WriteLog(base.ap_ModuleEntity.ModuleName, AB_LogLevel.Error, "AB_DrabeVikDetail.am_ProcessXML()", ex.Message);
			}
			List<XElement> list = xDocument.Root.Elements().ToList();
			// Example: FOLLOWPARENTENTITY="true" before any parent selection returns false and
			// sends nothing; am_OnParentSelectedEntityChanged replays it once keys arrive.
			if ((_ParentKeys == null || _ParentKeys.Count == 0) && _followParentEntity)
			{
				return false;
			}
			// Keys are written before any element runs, so macros and transactions start from a
			// session that already holds them.
			_SetParentKeys();
			foreach (XElement item in list)
			{
				string localName = item.Name.LocalName;
				if (!(localName == "SENDKEY"))
				{
					if (localName == "MACRO")
					{
						_HandleMacro(item);
					}
					else if (localName == "PLAYTRANSACTION")
					{
						_HandlePlayTransaction(item);
					}
					else if (localName == "SETVALUE")
					{
						_HandleSetValue(item);
					}
					else if (localName == "COMMAND")
					{
						_HandleCommand(item);
					}
				}
				else
				{
					_HandleSendKey(item);
				}
			}
			return true;
		}

		/// <summary>
		/// Reads VARIABLENAME and VALUE; if either attribute is missing, the exception propagates
		/// out of am_ProcessXML.
		/// </summary>
		private void _HandleSetValue(XElement setValueElement)
		{
			new Action(delegate
			{
				string variableName = setValueElement.Attribute("VARIABLENAME").Value;
				string value = setValueElement.Attribute("VALUE").Value;
				ap_DrabevikReference.am_SetValue(variableName, value, true);
			}).Invoke();
		}

		/// <summary>
		/// Writes the command name into both varCommand and txtMenuOption, then presses Enter.
		/// </summary>
		private void _HandleCommand(XElement commandElement)
		{
			string value = commandElement.Attribute("COMMANDNAME").Value;
			ap_DrabevikReference.am_SetValue("varCommand", value, true);
			ap_DrabevikReference.am_SetValue("txtMenuOption", value, true);
			ap_DrabevikReference.am_SendKey("Enter");
		}

		private void _HandleMacro(XElement macroElement)
		{
			string value = macroElement.Attribute("MACRONAME").Value;
			ap_DrabevikReference.am_RunMacro(value, true);
		}

		/// <summary>
		/// Enables user key sending before sending the KEY value.
		/// </summary>
		private void _HandleSendKey(XElement sendKeyElement)
		{
			string value = sendKeyElement.Attribute("KEY").Value;
			ap_DrabevikReference.ap_AllowUserToSendKeys = true;
			ap_DrabevikReference.am_SendKey(value);
		}

		/// <summary>
		/// When following the parent, resets the session and passes the keys named in the
		/// comma-separated INPUTS list, matched case-insensitively without trimming spaces.
		/// Example: INPUTS="custno,ord" with keys CustNo=42, Ord=null and Region=EU gives
		/// "CustNo=42,Ord=".
		/// </summary>
		private void _HandlePlayTransaction(XElement transactionElement)
		{
			string value = transactionElement.Attribute("TRANSACTIONNAME").Value;
			if (_followParentEntity)
			{
				ap_DrabevikReference.am_ResetSession();
				StringBuilder stringBuilder = new StringBuilder();
				if (transactionElement.Attribute("INPUTS") != null)
				{
					string input = transactionElement.Attribute("INPUTS").Value.ToUpper();
					string[] inputs = input.Split(',');
					// Iterates the base class's ap_SearchParentKeys, not _ParentKeys.
					foreach (AB_KeyValueHolder item in ap_SearchParentKeys)
					{
						int num = inputs.Where((string input2) => input2 == item.ap_KeyName.ToUpper()).Any() ? 1 : (-1);
						if (num > 0)
						{
							string value2 = ((item.ap_KeyValue == null) ? string.Empty : item.ap_KeyValue.ToString());
							stringBuilder.AppendFormat("{0}={1},", item.ap_KeyName, value2);
						}
					}
				}
				string text = stringBuilder.ToString();
				if (text.Contains(","))
				{
					// Drops the trailing comma; when no key matched, the text stays empty.
					text = text.Remove(text.LastIndexOf(','), 1);
				}
				ap_DrabevikReference.am_PlayTransaction(value, true, text, true, true);
			}
			else
			{
				// Without parent following, there is no reset and the inputs are empty.
				ap_DrabevikReference.am_PlayTransaction(value, true, "", true, true);
			}
		}

		/// <summary>
		/// Both null counts as the same entity, and previous null with current set counts as
		/// different. Otherwise values are compared by index as strings, and any exception, such as
		/// a null value or a shorter previous list, counts as different. Example: [1,2] against
		/// [1,3] gives false; current [1] against previous [1,2] gives true.
		/// </summary>
		private bool _IsPreviousEntitySameAsCurrent()
		{
			bool result;
			if (_previousKeys == null && _ParentKeys == null)
			{
				result = true;
			}
			else if (_previousKeys == null && _ParentKeys != null)
			{
				result = false;
			}
			else
			{
				try
				{
					result = !_ParentKeys.Where((AB_KeyValueHolder t, int i) => _previousKeys[i].ap_KeyValue.ToString() != t.ap_KeyValue.ToString()).Any();
				}
				catch (Exception)
				{
					result = false;
				}
			}
			return result;
		}

		private void _SetParentKeys()
		{
			// Element 0 of the command-line arguments is the program, so a length of 2 means
			// exactly one argument, "DRABEVIKDEBUG"; the log file goes in the working directory.
			if (Environment.GetCommandLineArgs().Length == 2 && Environment.GetCommandLineArgs()[1] == "DRABEVIKDEBUG")
			{
				System.IO.File.AppendAllText("drabeviklog.txt", string.Format("{0}   Setting Parent Keys ---{1}", DateTime.Now.ToString(), Environment.NewLine));
			}
			if (_ParentKeys != null)
			{
				foreach (AB_KeyValueHolder key in _ParentKeys)
				{
					// Each key is written to the session variable of the same name, with null
					// values sent as empty text.
					string value = ((key.ap_KeyValue == null) ? string.Empty : key.ap_KeyValue.ToString());
					ap_DrabevikReference.am_SetValue(key.ap_KeyName, value, true);
				}
				if (Environment.GetCommandLineArgs().Length == 2 && Environment.GetCommandLineArgs()[1] == "DRABEVIKDEBUG")
				{
					System.IO.File.AppendAllText("drabeviklog.txt", string.Format("{0}   END Setting Parent Keys END{1}", DateTime.Now.ToString(), Environment.NewLine));
				}
			}
		}

		/// <summary>
		/// Fetches the command bars, passes them to the hook and to the host's dynamic toolbars,
		/// then places them in the header tray according to role and model flags: Explorer uses the
		/// base host, and Main uses _ModuleToolBarTray. ap_InitializationArgs is dereferenced, so
		/// the explorer must have been built with arguments.
		/// </summary>
		protected virtual void am_LoadFunctionKeys()
		{
			if (ap_DrabevikReference == null)
			{
				return;
			}
			if (base.ap_CommandBarHost != null)
			{
				CmdBars = ap_DrabevikReference.am_GetCommandBars();
				am_AddCommandBars(CmdBars);
				base.ap_CommandBarHost.am_AddDynamicToolbars(CmdBars);
				ap_ToolBarTray = base.Template.FindName("toolBarTray", this) as ContentPresenter;
				if (base.ap_InitializationArgs.ap_ComponentRole == AB_ComponentRole.Explorer && AB_SystemController.ap_DrabeVikModel.ap_ShowDrabeVikToolbarInSubModuleToolbarTray)
				{
					((AB_ToolBarTray)(object)base.ap_CommandBarHost).am_LoadCommandBars(CmdBars, "DrabeVikModExp", false, null);
					if (ap_ToolBarTray != null)
					{
						ap_ToolBarTray.Content = base.ap_CommandBarHost;
					}
				}
				if (base.ap_InitializationArgs.ap_ComponentRole == AB_ComponentRole.Main && AB_SystemController.ap_DrabeVikModel.ap_ShowDrabeVikToolbarInMainModuleToolbarTray)
				{
					_ModuleToolBarTray.am_LoadCommandBars(CmdBars, "DrabeVikModExp", false, null);
					if (ap_ToolBarTray != null)
					{
						ap_ToolBarTray.Content = _ModuleToolBarTray;
					}
				}
			}
		}

		protected virtual void am_AddCommandBars(ObservableCollection<AB_CommandBarEntity> cmdbars)
		{
		}

		/// <summary>
		/// Commands without a keystroke do nothing here. For the others, the flag is set so the
		/// navigation the keystroke triggers does not replace the host with the navigating label.
		/// </summary>
		protected virtual void am_DrabevikProcessCommand(AB_CommandBarElementEntity CommandBarElement, RoutedEventArgs e, string CommandID)
		{
			if (CommandBarElement.Command.KeyStroke != null)
			{
				_IgnoreNavigationMessage = true;
				ap_DrabevikReference.am_SendKey(CommandBarElement.Command.KeyStroke);
			}
		}

		/// <summary>
		/// Hands the control back to the pool marked "AVAILABLE" and drops this explorer's
		/// reference to it.
		/// </summary>
		public override void am_ParentDetailClosing()
		{
			base.am_ParentDetailClosing();
			if (ap_DrabevikReference != null)
			{
				_UnHookEvents();
				ap_DrabevikReference.ap_ActiveXStatus = "AVAILABLE";
				ap_DrabevikReference = null;
			}
		}

		public event ad_BeforeCreateNLKRef ae_BeforeCreateNLKRef;

		public event ad_AfterCreateNLKRef ae_AfterCreateNLKRef;

		public event EventHandler<EventArgs> ae_BeforeProcessXML;

		/// <summary>
		/// The flag records that the host and control survived an earlier unload, which unhooked
		/// the events; in that case the events and toolbars are restored. A reflection failure,
		/// such as an unknown type, is logged and leaves CustomMacroToCallOnNLReceived unchanged.
		/// </summary>
		private void AB_DrabeVikExplorer_Loaded(object sender, RoutedEventArgs e)
		{
			ap_drabevikContentPresenter = base.Template.FindName("Content", this) as ContentPresenter;
			bool flag = false;
			if (ap_SessionContent != null && ap_DrabevikReference != null)
			{
				flag = true;
			}
			_currentWindow = (from window in Application.Current.Windows.Cast<Window>()
			where window.IsActive
			select window).FirstOrDefault();
			try
			{
				_AssemblyToUseOnNLReceived = AB_DataPropertyController.am_GetConfigurationValue("AssemblyToUseOnNLReceived");
				_TypeToUseOnNLReceived = AB_DataPropertyController.am_GetConfigurationValue("TypeToUseOnNLReceived");
				_MethodNameToUseOnNLReceived = AB_DataPropertyController.am_GetConfigurationValue("MethodNameToUseOnNLReceived");
				if (!string.IsNullOrWhiteSpace(_AssemblyToUseOnNLReceived))
				{
					Assembly assembly = Assembly.Load(_AssemblyToUseOnNLReceived);
					Type type = assembly.GetType(_TypeToUseOnNLReceived);
					CustomMacroToCallOnNLReceived = type.GetMethod(_MethodNameToUseOnNLReceived);
				}
			}
			catch (Exception ex)
			{
				logger.am_WriteLog(base.ap_ModuleEntity.ModuleName, AB_LogLevel.Error, "AB_DrabeVikExplorer.AB_DrabeVikExplorer_Loaded()", ex.Message);
			}
			if (base.ap_ModuleExplorerEntity != null)
			{
				_NLKParametersString = base.ap_ModuleExplorerEntity.Path;
			}
			am_GetDrabeVikRef();
			// No control with the model disabled shows the error label; no control with the model
			// enabled shows nothing. An enabled control is hosted when it shows screen navigation,
			// and a disabled one is hosted in that case too, otherwise the error label is shown.
			if (ap_DrabevikReference == null)
			{
				if (!AB_SystemController.ap_DrabeVikModel.ap_DrabevikEnabled)
				{
					_showDrabevikErrorMessage();
				}
			}
			else if (ap_DrabevikReference.ap_DrabevikEnabled)
			{
				ap_DrabevikReference.ap_Hidetoolbars = -1;
				if (flag)
				{
					_HookUpEvents();
					am_LoadFunctionKeys();
					ap_SessionContent.Visibility = Visibility.Visible;
				}
				if (ap_DrabevikReference.ap_ShowScreenNavigation)
				{
					am_Drabevik_LoadInHost();
				}
			}
			else if (ap_DrabevikReference.ap_ShowScreenNavigation)
			{
				am_Drabevik_LoadInHost();
			}
			else
			{
				_showDrabevikErrorMessage();
			}
		}

		/// <summary>
		/// Only unhooks the events and closes the popup; the control and host are kept so a later
		/// Loaded can reattach them.
		/// </summary>
		private void OnUnloaded(object sender, RoutedEventArgs routedEventArgs)
		{
			_UnHookEvents();
			if (ap_DrabevikReference != null)
			{
				ap_DrabevikReference.am_ClosePopup();
			}
		}

		/// <summary>
		/// Deactivation is never cancelled, whatever the base class decided.
		/// </summary>
		public override void am_BeforeModuleDeactivated(AB_BeforeModuleChangedEventArgs Args)
		{
			base.am_BeforeModuleDeactivated(Args);
			Args.ap_Cancel = false;
		}

		/// <summary>
		/// The host is hidden and resized here; am_Drabevik_LoadInHost, the resize timer or a
		/// reload makes it visible again.
		/// </summary>
		public override void am_OnModuleActivated(AB_ModuleChangedEventArgs Args)
		{
			base.am_OnModuleActivated(Args);
			if (ap_SessionContent != null)
			{
				ap_SessionContent.Visibility = Visibility.Hidden;
				_ResizeContent();
			}
		}

		/// <summary>
		/// Loads the host if the presenter is empty and navigation is shown. Shows the navigating
		/// label when navigation is hidden, unless a toolbar keystroke caused it. The flag is
		/// cleared on every call.
		/// </summary>
		private void ap_DrabevikReference_ae_DrabevikNavigationStarted(AB_DrabevikOCXControl OCXReference, AB_DrabevikOCXControl.AB_ScriptType scriptType, string scriptName)
		{
			if (ap_drabevikContentPresenter.Content == null && OCXReference.ap_ShowScreenNavigation)
			{
				am_Drabevik_LoadInHost();
			}
			if (!OCXReference.ap_ShowScreenNavigation && !_IgnoreNavigationMessage)
			{
				_showNavigatingMessage();
			}
			_IgnoreNavigationMessage = false;
		}

		private void ap_DrabevikReference_ae_DrabevikNavigationEnded(AB_DrabevikOCXControl OCXReference, AB_DrabevikOCXControl.AB_ScriptType scriptType, string scriptName)
		{
		}

		/// <summary>
		/// Reloads the function keys and puts the host back in place of the navigating label.
		/// </summary>
		private void ap_DrabevikReference_ae_DrabevikNavigationSeriesEnded(object sender, EventArgs e)
		{
			am_LoadFunctionKeys();
			am_Drabevik_LoadInHost();
		}

		/// <summary>
		/// Raised by the control; removes every subscription, including the two that _UnHookEvents
		/// leaves, and drops the reference without marking it "AVAILABLE". The reference is cleared
		/// even when unhooking throws.
		/// </summary>
		private void ae_Release_Session()
		{
			try
			{
				_UnHookEvents();
				ap_DrabevikReference.ae_ReleaseSession -= ae_Release_Session;
				AB_SystemController.ap_DrabeVikModel.ae_SessionReferenceChanged -= am_DrabeVikModel_ae_SessionReferenceChanged;
			}
			catch (Exception ex)
			{
				logger.am_WriteLog(base.ap_ModuleEntity.ModuleName, AB_LogLevel.Error, "AB_DrabeVikExplorer.ae_Release_Session()", ex.Message);
			}
			ap_DrabevikReference = null;
		}

		/// <summary>
		/// Skipped while navigating; the series-ended handler reloads the keys afterwards.
		/// </summary>
		private void ap_DrabevikReference_ae_FunctionKeyChanged(object sender, EventArgs e)
		{
			if (!ap_DrabevikReference.ap_IsNavigating)
			{
				am_LoadFunctionKeys();
			}
		}

		private void ap_DrabevikReference_LastFunctionKeyChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Clears the console whenever the explorer becomes hidden.
		/// </summary>
		private void AB_DrabeVikExplorer_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (!(bool)e.NewValue && _MessageConsole != null)
			{
				_MessageConsole.am_ClearMessages();
			}
		}

		private void ToolBarTray_ae_CommandClicked(AB_CommandBarElementEntity CommandBarElement, RoutedEventArgs e, string CommandID)
		{
			am_DrabevikProcessCommand(CommandBarElement, e, CommandID);
		}

		/// <summary>
		/// Calls the configured static method with the control when the last screen arrives; the
		/// refreshed handler below does the same.
		/// </summary>
		private void ap_DrabevikReference_ae_LastScreenReceived(object sender, EventArgs e)
		{
			if (CustomMacroToCallOnNLReceived != null)
			{
				CustomMacroToCallOnNLReceived.Invoke(null, new object[1]
				{
					ap_DrabevikReference
				});
			}
		}

		private void ap_DrabevikReference_ae_LastScreenRefreshed(object sender, EventArgs e)
		{
			if (CustomMacroToCallOnNLReceived != null)
			{
				CustomMacroToCallOnNLReceived.Invoke(null, new object[1]
				{
					ap_DrabevikReference
				});
			}
		}

		/// <summary>
		/// Received and refreshed screens both refresh the message console.
		/// </summary>
		private void ap_DrabevikReference_ae_Refreshed(object sender, EventArgs e)
		{
			_GetMessages();
		}

		private void ap_DrabevikReference_ae_Received(object sender, EventArgs e)
		{
			_GetMessages();
		}

		/// <summary>
		/// Only a notification carrying this explorer's _OCXKey is applied; the new control is
		/// adopted and fully reinitialized, including an XML replay.
		/// </summary>
		protected virtual void am_DrabeVikModel_ae_SessionReferenceChanged(int ocxKey, AB_DrabevikOCXControl ocxReference)
		{
			if (ocxKey == _OCXKey)
			{
				ap_DrabevikReference = ocxReference;
				am_InitializeSession();
			}
		}

		/// <summary>
		/// Replays the XML only when the keys changed, a control is held and parent following is
		/// on. _previousKeys is updated afterwards, so each comparison is against the prior call.
		/// </summary>
		protected override void am_OnParentSelectedEntityChanged(List<AB_KeyValueHolder> parentKeys, List<AB_KeyValueHolder> searchParentKeys)
		{
			base.am_OnParentSelectedEntityChanged(parentKeys, searchParentKeys);
			_ParentKeys = searchParentKeys;
			if (!_IsPreviousEntitySameAsCurrent() && ap_DrabevikReference != null && _followParentEntity)
			{
				am_ProcessXML();
			}
			_previousKeys = searchParentKeys;
		}

		/// <summary>
		/// Hides the host while resizing; the timer's Tick shows it again at the new size.
		/// </summary>
		private void AB_DrabeVikExplorerSizeChanged(object sender, RoutedEventArgs e)
		{
			_resizeTimer.Start();
			if (ap_SessionContent != null)
			{
				ap_SessionContent.Visibility = Visibility.Hidden;
			}
		}

		private void _resizeTimer_Elapsed(object sender, EventArgs e)
		{
			// Stopping the timer makes each Tick a single pass.
			_resizeTimer.Stop();
			if (ap_SessionContent != null)
			{
				ap_SessionContent.Visibility = Visibility.Visible;
			}
			_ResizeContent();
		}

		/// <summary>
		/// Runs its cleanup once. With Disposing true it unsubscribes from the model, clears the
		/// parent browser, returns to the main menu when a macro is configured, and returns the
		/// control as "AVAILABLE". The control is detached before the host is disposed, then the
		/// presenter is cleared and the tray disposed.
		/// </summary>
		protected override void Dispose(bool Disposing)
		{
			if (!_Disposed)
			{
				_Disposed = true;
				if (Disposing)
				{
					AB_SystemController.ap_DrabeVikModel.ae_SessionReferenceChanged -= am_DrabeVikModel_ae_SessionReferenceChanged;
					base.ap_ParentBrowser = null;
					if (ap_DrabevikReference != null)
					{
						if (!string.IsNullOrWhiteSpace(ap_DrabevikReference.ap_ReturnToMainMenuMacro))
						{
							ap_DrabevikReference.am_ReturnToMainMenu();
						}
						_UnHookEvents();
						ap_DrabevikReference.ae_ReleaseSession -= ae_Release_Session;
						ap_DrabevikReference.ap_ActiveXStatus = "AVAILABLE";
						ap_DrabevikReference = null;
					}
					if (ap_SessionContent != null)
					{
						ap_SessionContent.Child = null;
						ap_SessionContent.Dispose();
					}
					if (ap_drabevikContentPresenter != null)
					{
						ap_drabevikContentPresenter.Content = null;
					}
					if (_ModuleToolBarTray != null)
					{
						_ModuleToolBarTray.Dispose();
					}
					_parentWindow = null;
				}
			}
			base.Dispose(Disposing);
		}

		/// <summary>
		/// Finalization only marks the explorer disposed and passes false to the base class.
		/// </summary>
		~AB_DrabeVikExplorer()
		{
			Dispose(Disposing: false);
		}
	}
}
