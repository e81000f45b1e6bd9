/*
 * Implements a templated WPF drop-down that ties a subclass's key, filter and non-key dependency
 * properties to a business entity picked from an editable combo box. When a key or filter value
 * changes through IdChanged or FilterIdChanged, am_UpdateValue builds a search entity and starts a
 * fetch on ap_ViewModel. Fetch results, autocomplete matches, search-and-select picks and user
 * selections all pass through am_SetCurrentItem and am_ComboSelectionChanged, which copy entity
 * values back into the dependency properties and raise ae_ValueChanged and ae_SelectionChanged.
 * Typing starts a debounced autocomplete query, and opening the list loads up to ap_MaxCount rows,
 * with More/Previous paging on a BackgroundWorker. Shared flags (_ComboIsLoading,
 * _SelectionIsChanging, ap_KeysPopulating) stop the control from reacting to changes it makes
 * itself, and the constructor needs am_SetParentProperties to supply the entity type, view model
 * and property arrays.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base.Converters;
using OBMERA.Core.WPF.Base.Properties;
using OBMERA.Core.WPF.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace OBMERA.Core.WPF.Base
{
	/// <summary>
	/// OnApplyTemplate looks these named parts up with FindName and an as-cast, so a template
	/// without a part leaves the matching property null; the button wiring, label docking and
	/// read-only text box binding each check for null before use.
	/// </summary>
	[TemplatePart(Name = "PART_BtnNew", Type = typeof(Button))]
	[TemplatePart(Name = "PART_BtnOpen", Type = typeof(Button))]
	[TemplatePart(Name = "PART_BtnSearchAndSelect", Type = typeof(Button))]
	[TemplatePart(Name = "PART_Label", Type = typeof(TextBlock))]
	[TemplatePart(Name = "PART_DockPanel", Type = typeof(DockPanel))]
	[TemplatePart(Name = "PART_ReadOnlyTextBox", Type = typeof(TextBox))]
	[TemplatePart(Name = "LabelAndStarStackPanel", Type = typeof(Panel))]
	[TemplatePart(Name = "loadingThrobber", Type = typeof(AB_LoadingThrobber))]
	public class AB_DropDownBase : ContentControl, AB_IDataInputControl, AB_IDetailListener, IDisposable
	{
		/// <summary>
		/// A second framework view model, used by am_IsOpenModeAllowedQuery for the command bar
		/// lookup and disposed in Dispose. It is a separate instance from _FrameworkViewModel,
		/// which serves the SB interface lookup.
		/// </summary>
		private AB_FrameworkViewModel _frameworkViewModel = new AB_FrameworkViewModel();

		static AB_DropDownBase()
		{
			// Points the default style key at this type, so the theme style keyed by
			// AB_DropDownBase applies unless a subclass overrides the key again.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_DropDownBase), new FrameworkPropertyMetadata(typeof(AB_DropDownBase)));
		}

		/// <summary>
		/// Runs in a fixed order: the virtual am_SetParentProperties runs first because every later
		/// step reads what it sets (ap_EntityType, the member paths, the three property arrays,
		/// ap_ViewModel and the detail type name). Design mode skips the reflection, the dictionary
		/// building and the event subscriptions, so the designer never touches data services.
		/// </summary>
		public AB_DropDownBase()
		{
			// A resource reference, not a direct Style assignment, so the named style is resolved
			// from the element's resources when it becomes available and follows later resource
			// changes.
			SetResourceReference(StyleProperty, "AB_DropDownDefaultStyle");

			ap_IsComboBoxMemberPathString = false;
			GotFocus += AB_DropDownBase_GotFocus;
			// The outer control is not a tab stop; keyboard focus is forwarded to the inner combo
			// box by the GotFocus handler.
			IsTabStop = false;
			ap_OpenBtnIsEnabled = false;
			DataContextChanged += _DataContextChanged;
			// Must come before the reflection below, which reads ap_EntityType and
			// ap_ComboBoxValueMemberPath that the override is expected to set.
			am_SetParentProperties();
			if (!AB_DataPropertyController.ap_IsDesignMode)
			{
				// Decides whether the matched member (the value member if a path is set, otherwise
				// the display member) is a string, which later picks a LIKE prefix match instead
				// of equality in autocomplete. If ap_EntityType is null or the display path is
				// null, GetProperty throws; the empty catch then leaves
				// ap_IsComboBoxMemberPathString false.
				try
				{
					if (!String.IsNullOrEmpty(ap_ComboBoxValueMemberPath))
					{
						PropertyInfo pi = ap_EntityType.GetProperty(ap_ComboBoxValueMemberPath);
						if (pi != null)
						{
							if (pi.PropertyType == typeof(string))
								ap_IsComboBoxMemberPathString = true;
						}
					}
					else
					{
						PropertyInfo pi = ap_EntityType.GetProperty(ap_ComboBoxDisplayMemberPath);
						if (pi != null)
						{
							if (pi.PropertyType == typeof(string))
								ap_IsComboBoxMemberPathString = true;
						}
					}
				}
				catch
				{
				}
			}
			// The combo box is created in the constructor instead of the template, so its bindings
			// and ap_MainComboBox exist before OnApplyTemplate and before any data context change
			// arrives.
			am_CreateComboBox();
			if (!AB_DataPropertyController.ap_IsDesignMode)
			{
				// Builds name-keyed lookups of the filter and key properties; a property whose
				// Name is already present is skipped, so repeated names keep the first entry.
				if (ap_FilterDependencyProperties != null)
					foreach (DependencyProperty fprop in ap_FilterDependencyProperties)
					{
						 if (!ap_FilterDependencyPropertiesDictionary.ContainsKey(fprop.Name))
								ap_FilterDependencyPropertiesDictionary.Add(fprop.Name, fprop);
					}

				if (ap_KeyDependencyProperties != null)
					foreach (DependencyProperty fprop in ap_KeyDependencyProperties)
					{
						if (!ap_KeyDependencyPropertiesDictionary.ContainsKey(fprop.Name))
							ap_KeyDependencyPropertiesDictionary.Add(fprop.Name, fprop);
					}

				// Counts key properties that are not also filters; am_OnIdChanged ends the
				// key-populating phase once this many distinct keys have reported a change.
				// Example: keys {CompanyId, ItemId} with filter {CompanyId} give a count of 1.
				_NumNonFilterKeys = 0;
				//Retrieve and set filters and key ids that remain over data context change
				if (ap_KeyDependencyProperties != null)
					foreach (DependencyProperty doNotChange in ap_KeyDependencyProperties)
					{
						if (!ap_FilterDependencyPropertiesDictionary.ContainsKey(doNotChange.Name)) _NumNonFilterKeys++;
					}

				// Fetch results arrive through this event; ap_BaseBP_ae_FetchAsyncCompleted
				// filters them by the GUID stored in _CurrentGuid, so results for other requests
				// on the same view model are dropped.
				if (ap_ViewModel != null)
				{
					ap_ViewModel.ae_FetchAsyncCompleted += new EventHandler<AB_FetchCompletedEventArgs>(ap_BaseBP_ae_FetchAsyncCompleted);
					ap_ViewModel.ae_SelectAsyncCompleted += ap_ViewModel_ae_SelectAsyncCompleted;
				}
				_FrameworkViewModel = new AB_FrameworkViewModel();
				if (ap_DetailType != null)
				{
					// Reading ap_DetailType resolves and caches the detail type and throws
					// ApplicationException when the SB interface, module or type cannot be found,
					// so construction fails in that case. Enrolling as a detail listener routes
					// record IO for that detail type into am_OnDetailRecordIO.
					AB_DetailController.am_GetDetailsHolderObject(ap_DetailType).am_EnrollWeakDetailListener(this);
				}

			}
			
		}

		/// <summary>
		/// Deselects and closes the list, then resets the dependency properties and calls
		/// am_ComboSelectionChanged(null), which raises ae_ValueChanged and does nothing else for a
		/// null entity. Setting SelectedItem to null can also run _MainComboBox_SelectionChanged,
		/// which performs its own reset and raises both events.
		/// </summary>
		public void am_ClearDropDownSelection()
		{
			if (ap_MainComboBox != null)
			{
				ap_MainComboBox.SelectedItem = null;
				if (ap_MainComboBox.IsDropDownOpen)
					ap_MainComboBox.IsDropDownOpen = false;
			}
			am_SetDependencyPropsToDefault();
			am_ComboSelectionChanged(null);
		}

		/// <summary>
		/// Emptying the combo text from the keyboard is treated as clearing the selection, so the
		/// key properties return to their defaults.
		/// </summary>
		private void ap_MainComboBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (String.IsNullOrEmpty(ap_MainComboBox.Text))
				am_ClearDropDownSelection();
		}

		#region Callback Commands

		private void AB_DropDownBase_GotFocus(object sender, RoutedEventArgs e)
		{
			// Focus landing on the control itself or any part other than a text box or button is
			// forwarded to the combo box. The checks compare exact runtime types, so a TextBox
			// subclass other than AB_DropdownTextBox is also redirected.
			if (e.OriginalSource.GetType() != typeof(TextBox) && e.OriginalSource.GetType() != typeof(Button)
				&& e.OriginalSource.GetType() != typeof(AB_DropdownTextBox))
			{
				 am_SetFocus();
			}
		} 

		/// <summary>
		/// Remembers whether the last key was Backspace; am_AttemptAutoComplete returns early while
		/// this is true, so deleting characters does not immediately refill the text with a
		/// completed match.
		/// </summary>
		private void ap_MainComboBox_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Back)
				_BackspacePressed = true;
			else
				_BackspacePressed = false;
		}

		/// <summary>
		/// Builds the editable combo and binds most of its visual and paging properties to this
		/// control with Source = this, so callers set them on the drop-down and the inner combo
		/// follows. Subclasses that override this must still assign ap_MainComboBox, which nearly
		/// every other method dereferences.
		/// </summary>
		protected virtual void am_CreateComboBox()
		{
			ap_MainComboBox = new AB_DropDownComboBox();
			ap_MainComboBox.IsEditable = true;
			ap_MainComboBox.Name = "PART_ComboBox";
			ap_MainComboBox.TabIndex = 0;
			ap_MainComboBox.IsSynchronizedWithCurrentItem = true;
			// Height is copied once here; later changes reach the combo through the
			// ap_HeightProperty change callback.
			ap_MainComboBox.Height = ap_Height;

			Binding messageBind = new Binding("ap_ComboDropDownMessage");
			messageBind.Source = this;
			ap_MainComboBox.SetBinding(AB_DropDownComboBox.ap_ComboDropDownMessageProperty, messageBind);

			Binding clearButtonVisibility = new Binding("ap_ClearSelectionButtonVisibility");
			clearButtonVisibility.Source = this;
			ap_MainComboBox.SetBinding(AB_DropDownComboBox.ap_ClearSelectionButtonVisibilityProperty, clearButtonVisibility);

			Binding moreBind = new Binding("ap_MoreRecordsIsEnabled");
			moreBind.Source = this;
			ap_MainComboBox.SetBinding(AB_DropDownComboBox.ap_MoreRecordsIsEnabledProperty, moreBind);

			Binding previousBind = new Binding("ap_PreviousRecordsIsEnabled");
			previousBind.Source = this;
			ap_MainComboBox.SetBinding(AB_DropDownComboBox.ap_PreviousRecordsIsEnabledProperty, previousBind);

			Binding backgroundBind = new Binding("ap_ComboBackgroundBrush");
			backgroundBind.Source = this;
			ap_MainComboBox.SetBinding(Control.BackgroundProperty, backgroundBind);

			Binding foregroundBind = new Binding("ap_ComboForegroundBrush");
			foregroundBind.Source = this;
			ap_MainComboBox.SetBinding(Control.ForegroundProperty, foregroundBind);

			Binding noAutoComp = new Binding("ap_DoNotAllowAutoComplete");
			noAutoComp.Source = this;
			// When autocomplete is disallowed, the combo's own IsReadOnly is set, so the editable
			// text cannot be typed into and only list selection remains.
			ap_MainComboBox.SetBinding(ComboBox.IsReadOnlyProperty, noAutoComp);

			Binding currentSelectedBinding = new Binding("ap_CurrentSelectedEntity");
			currentSelectedBinding.Source = this;
			// OneWayToSource pushes every combo selection into ap_CurrentSelectedEntity without
			// the property ever driving the combo. The Binding object is kept so am_LoadCombo can
			// remove and re-apply it around an ItemsSource swap.
			currentSelectedBinding.Mode = BindingMode.OneWayToSource;
			ap_MainComboBox.SetBinding(Selector.SelectedItemProperty, currentSelectedBinding);
			_SelectedItemCurrentSelectedEntity = currentSelectedBinding;

			Binding searchBidning = new Binding("ap_AlternationCount");
			searchBidning.Source = this;
			ap_MainComboBox.SetBinding(ItemsControl.AlternationCountProperty, searchBidning);

			ap_MainComboBox.HorizontalContentAlignment = HorizontalAlignment.Stretch;
			//Alternation Count
			Binding altCountBinding = new Binding("ap_AlternationCount") { Source = this};
			ap_MainComboBox.SetBinding(ItemsControl.AlternationCountProperty, altCountBinding);
			//Item Container Style
			Binding itemContainerStyleBinding = new Binding("ap_ItemContainerStyle") { Source = this};
			ap_MainComboBox.SetBinding(ItemsControl.ItemContainerStyleProperty, itemContainerStyleBinding);
			//Item Template
			Binding itemTemplateBinding = new Binding("ap_ItemTemplate") { Source = this };
			ap_MainComboBox.SetBinding(ItemsControl.ItemTemplateProperty, itemTemplateBinding);
			//Visibility
			Binding visibilityBinding = new Binding("ap_ComboBoxVisibility") { Source = this };
			ap_MainComboBox.SetBinding(UIElement.VisibilityProperty, visibilityBinding);
			//Is Enabled
			Binding comboBoxIsEnabled = new Binding("ap_ComboBoxIsEnabled") { Source = this};
			ap_MainComboBox.SetBinding(UIElement.IsEnabledProperty, comboBoxIsEnabled);
			//Display Member Path
			Binding displayMemberPathBind = new Binding("ap_ComboBoxDisplayMemberPath") { Source = this};
			ap_MainComboBox.SetBinding(ItemsControl.DisplayMemberPathProperty, displayMemberPathBind);
			//Paging Visibility
			Binding pagingNavVisibility = new Binding(ap_PagingNavigationPanelVisibilityProperty.Name) { Source = this, Mode = BindingMode.OneWay};
			ap_MainComboBox.SetBinding(AB_DropDownComboBox.ap_PagingNavigationPanelVisibilityProperty, pagingNavVisibility);

		}

		private object _DummyPropForGettingPropValues
		{
			get { return GetValue(_DummyPropForGettingPropValuesProperty); }
			set { SetValue(_DummyPropForGettingPropValuesProperty, value); }
		}

		/// <summary>
		/// A private scratch property that _GetFutureValue binds against a different source to read
		/// what a binding path would yield, without touching any real property.
		/// </summary>
		private static readonly DependencyProperty _DummyPropForGettingPropValuesProperty = DependencyProperty.Register("_DummyPropForGettingPropValues", typeof(object),
			typeof(AB_DropDownBase), new PropertyMetadata(null));

		/// <summary>
		/// Returns true and the value the dependency property will take once its Binding is
		/// evaluated against boeb. It copies the existing Binding's Path into a OneTime binding
		/// whose Source is boeb, applies it to the scratch property and reads the result.
		/// Properties with no binding, or bound through a MultiBinding or PriorityBinding, return
		/// false with null.
		/// </summary>
		private bool _GetFutureValue(AB_BusinessObjectEntityBase boeb, DependencyProperty dp, out Object newVal)
		{
			bool hasBinding =false;
			var exp = BindingOperations.GetBindingExpressionBase(this, dp);
			if (exp != null && exp.ParentBindingBase is Binding)
			{
				hasBinding = true;
				Binding bindingFrom = (Binding)exp.ParentBindingBase;
				Binding newBind = new Binding();
				newBind.Path = bindingFrom.Path;
				newBind.Mode = BindingMode.OneTime;
				newBind.Source = boeb;

				this.SetBinding(_DummyPropForGettingPropValuesProperty, newBind);
				newVal = GetValue(_DummyPropForGettingPropValuesProperty);
			}
			else
			{
				newVal = null;
			}
			return hasBinding;
		}

		/// <summary>
		/// Set from the bound entity's record mode on each entity data context change; in preview
		/// mode the New and Search buttons are hidden and, without property metadata, the control
		/// is made read-only.
		/// </summary>
		protected bool ap_IsPreviewDropDown { get; set; }
		/// <summary>
		/// The final and most robust solution to the problem of auto populating after a new record is 
		/// added with autonumbering as a key.  Handles newly added business rule bindings and temp key scenarios
		///  as well as delete scenarios.  
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			//Set the ap_KeysPopulating flag so we know when we're initially binding to an entity
			//When a new entity is bound to, it may have auto numbering in place, so when the ap_KeysPopulating
			//flag is true, the key bindings that are still to come are counted before loading takes place.
			//If no new bindings are pending, it is assumed these do not have
			//autonumbering and we can stop worrying about 
			//loading and populating when new bindings are created.
			ap_KeysPopulating = true;
			// Clearing the last selection makes the first selection under the new context always
			// raise ae_SelectionChanged, because am_ComboSelectionChanged treats a null previous
			// selection as a change.
			_LastValidSelection = null;
		   if(e.NewValue is AB_BusinessObjectEntityBase)
			{
				var boeb = e.NewValue as AB_BusinessObjectEntityBase;
				// Non-entity contexts, including null, skip all key bookkeeping and go to the else
				// branch, which only refreshes the key bindings.
				ap_IsPreviewDropDown = boeb.ap_RecordMode == AB_RecordMode.Preview;
				bool newTempKeyFound = false;
				_ChangedDepProps.Clear();
				List<DependencyProperty> holdKeysToPush = new List<DependencyProperty>();

				// Recreated on each entity context change. Filters whose bound value is about to
				// change are registered here so am_OnFilterIdChanged ignores their next change
				// once, instead of wiping the list and selection as it would for a user-driven
				// filter change.
				_FilterKeysToIgnoreChangesFor = new Dictionary<string, DependencyProperty>();
				if (ap_KeyDependencyProperties != null)
					foreach (DependencyProperty prop in ap_KeyDependencyProperties)
					{
						object getValVal = GetValue(prop);
						object futureValue;
						// Only keys bound through a plain Binding are considered. The two-sided
						// comparison treats null safely: current 0 against future 17 counts as
						// different, and null against null counts as equal.
						if (_GetFutureValue(boeb, prop, out futureValue))
							{
								//if looking at class's current value does not equal entity's future value, a bind will take place,
								// so we add to the count and stop it from happening
								//(usually it means there was a temp key at one point, and the key binding will reset to 0 pretty soon.
								//Filters don't have temp keys so they don't do that.
								if ((futureValue != null && !futureValue.Equals(getValVal)) || (getValVal != null && !getValVal.Equals(futureValue)))
								{
									// A differing filter key is only suppressed. A differing
									// non-filter key means WPF is about to push a new key, so the
									// handler waits for it before loading.
									if (ap_FilterDependencyPropertiesDictionary.ContainsKey(prop.Name))
										_FilterKeysToIgnoreChangesFor.Add(prop.Name, prop);
									else
										newTempKeyFound = true;
								}
							else
								{
									// Non-filter keys already at their future value will raise no
									// change notification, so they are held and counted as
									// populated in advance if waiting begins.
									if (!ap_FilterDependencyPropertiesDictionary.ContainsKey(prop.Name)) holdKeysToPush.Add(prop);
								}
							}
						
					}

				if(ap_FilterDependencyProperties != null)
					//Don't add filters for key dep props because that is already done above
					foreach(DependencyProperty prop in ap_FilterDependencyProperties)
					{
						// Filters that are also keys were handled in the loop above. Any other
						// filter with a plain binding is put in the ignore set whether or not its
						// value differs.
						if(!ap_KeyDependencyPropertiesDictionary.ContainsKey(prop.Name))
						{
							Object newVal;
							if (_GetFutureValue(boeb, prop, out newVal))
							{
								_FilterKeysToIgnoreChangesFor.Add(prop.Name, prop);
							}
						}
					}

				// Waiting only happens on the first entity binding and only when some non-filter
				// key is still to change. Example: two non-filter keys, one unchanged (pre-counted
				// here) and one differing; when the differing key's IdChanged arrives the count
				// reaches 2 and loading proceeds. In every other case populating ends at once.
				if(newTempKeyFound && _FirstRun )
				{
					foreach (DependencyProperty prop in holdKeysToPush)
					{
						_ChangedDepProps.Add(prop.Name, prop);
					}
				}
				else
				{
					ap_KeysPopulating = false;
					_FirstRun = false;
				}

				if (ap_IsPreviewDropDown)
				{
					am_SetupDropDownForPreview();
				}
				// Rebinds read-only, enabled, visibility, colors, error and additional-information
				// state to the new entity's property model, or to the data context when there is
				// no property metadata.
				_UpdatePropertyModelBindings();
			}
			else
			{
				// With no entity as context, the key bindings are asked to re-read their sources,
				// so each key takes whatever its binding now yields (typically the fallback or
				// default) and its change callback can react.
				if (ap_KeyDependencyProperties != null && ap_KeyDependencyProperties.Any())
				{
					foreach (DependencyProperty dp in ap_KeyDependencyProperties)
					{
						BindingExpression be = this.GetBindingExpression(dp);
						if (be != null)
						{
							be.UpdateTarget();
						}
					}
				}
			}
		}

		/// <summary>
		/// Has two modes. With ap_PropertyMetaData set, the control's state is bound to the
		/// AB_PropertyModel that the entity returns for the named property. Without metadata, only
		/// the background is bound, against the data context, and preview contexts become
		/// read-only. Returns early when there is no entity context.
		/// </summary>
		private void _UpdatePropertyModelBindings()
		{
			if (this.DataContext == null)
				return;
			if(ap_PropertyMetaData != null)
			{
				AB_BusinessObjectEntityBase boeb = DataContext as AB_BusinessObjectEntityBase;
				if (boeb == null)
					return;
				AB_PropertyModel propMod = boeb.am_GetPropertyModelObject(ap_PropertyMetaData.ap_PropertyName);

				Binding readOnlyBind = new Binding("ap_IsReadOnly");
				readOnlyBind.Source = propMod;
				readOnlyBind.Mode = BindingMode.TwoWay;
				// TwoWay bindings let the property model and the control update each other's
				// read-only, enabled and visibility state.
				SetBinding(IsReadOnlyProperty, readOnlyBind);

				Binding enabled = new Binding("ap_IsEnabled");
				enabled.Source = propMod;
				enabled.Mode = BindingMode.TwoWay;
				SetBinding(IsEnabledProperty, enabled);

				Binding visible = new Binding("ap_Visibility");
				visible.Source = propMod;
				visible.Mode = BindingMode.TwoWay;
				SetBinding(VisibilityProperty, visible);

				MultiBinding bindBack = new MultiBinding();
				// The background is computed from three inputs (the model's brush, IsReadOnly and
				// ap_ErrorFlag), so the combo repaints when any of them changes. The converter
				// receives the themed auto-complete and read-only brushes plus red for the error
				// case.
				bindBack.Bindings.Add(new Binding("ap_BackgroundColorBrush") { Source = propMod, Mode = BindingMode.OneWay });
				bindBack.Bindings.Add(new Binding("IsReadOnly") { Source = this, Mode = BindingMode.OneWay });
				bindBack.Bindings.Add(new Binding(ap_ErrorFlagProperty.Name) { Source = this, Mode = BindingMode.OneWay });

				bindBack.Converter = new AB_InputControlBackgroundConverter(
					TryFindResource("AB_Brush_ComboBoxAutoCompleteBackground") as Brush,
					TryFindResource("AB_Brush_ReadOnlyInputControl") as Brush,
					Brushes.Red);


				SetBinding(ap_ComboBackgroundBrushProperty, bindBack);

				Binding bindFore = new Binding("ap_ForegroundColorBrush");
				bindFore.Source = propMod;
				bindFore.Mode = BindingMode.OneWay;
				// When the model supplies no foreground brush, black is used.
				bindFore.TargetNullValue = Brushes.Black;
				SetBinding(ap_ComboForegroundBrushProperty, bindFore);

				Binding bindError = new Binding("ap_IsInError");
				bindError.Source = propMod;
				bindError.Mode = BindingMode.TwoWay;
				SetBinding(ap_ErrorFlagProperty, bindError);

				// When the required style is forced, OnApplyTemplate sets ap_ShowRequiredStyle to
				// true and it is not bound here, so the model cannot turn it off.
				if(!ap_ForceShowRequiredStyle)
				{
					Binding bindRequired = new Binding("ap_DisplayRequiredStyle");
					bindRequired.Source = propMod;
					bindRequired.Mode = BindingMode.OneWay;
					SetBinding(ap_ShowRequiredStyleProperty, bindRequired);
				}

				// Additional-information bindings are created only when the bound property carries
				// an AB_InfoAttribute, the model reports additional information, and the control
				// is not set to keep its own ap_AdditionalInformation.
				var additionalInfoAttr = propMod == null ? null : propMod.ap_PropertyInfo
					.GetCustomAttributes(typeof(AB_InfoAttribute), true)
					.FirstOrDefault() as AB_InfoAttribute;
				if(additionalInfoAttr != null && (propMod?.ap_HasAdditionalInformation ?? false) && !ap_OverwriteAdditionalInformation)
				{
					Binding bindInfoText = new Binding("ap_AdditionalInformation");
					bindInfoText.Source = propMod;
					bindInfoText.Mode = BindingMode.OneWay;
					SetBinding(ap_AdditionalInformationProperty, bindInfoText);

					if(!String.IsNullOrWhiteSpace(propMod.ap_AdditionalInformationTemplateName))
					{
						AB_ControlAndStringToResourceMultiConverter c = new AB_ControlAndStringToResourceMultiConverter();
						MultiBinding bindTemplate = new MultiBinding();
						bindTemplate.Converter = c;
						bindTemplate.Bindings.Add(new Binding("ap_AdditionalInformationTemplateName") { Source = propMod });
						// The second binding has no path and supplies the nearest ancestor Window
						// itself to the converter together with the template name.
						bindTemplate.Bindings.Add(new Binding() { RelativeSource = new RelativeSource { AncestorType = typeof(Window) } });
						SetBinding(ap_AdditionalInformationPopupTemplateProperty, bindTemplate);
					}

					if(propMod.ap_HasAdditionalInformationRecordModes)
					{
						AB_HasValueAndRecordModeToVisibilityMultiConverter mm =
							new AB_HasValueAndRecordModeToVisibilityMultiConverter();
						// Additional information counts as having a value only when it is
						// non-whitespace text; the record mode list from the model goes in as the
						// converter parameter.
						mm.ValueAdditionalValidation = (obj) => { return !String.IsNullOrWhiteSpace(obj as string); };
						MultiBinding bindVis = new MultiBinding();
						bindVis.Converter = mm;
						bindVis.ConverterParameter = propMod.ap_AdditionalInformationRecordModes;
						bindVis.Bindings.Add(new Binding("ap_AdditionalInformation"){ Source = propMod });
						bindVis.Bindings.Add(new Binding("ap_RecordMode") { Source = DataContext });
						SetBinding(ap_AdditionalInformationVisibilityProperty, bindVis);
					}
				}
			}
			else
			{
				MultiBinding bindBack = new MultiBinding();
				// This binding has no Source, so ap_BackgroundColorBrush resolves against the
				// DataContext entity.
				bindBack.Bindings.Add(new Binding("ap_BackgroundColorBrush") { TargetNullValue = null});
				bindBack.Bindings.Add(new Binding("IsReadOnly") { Source = this, Mode = BindingMode.OneWay });
				bindBack.Bindings.Add(new Binding(ap_ErrorFlagProperty.Name) { Source = this, Mode = BindingMode.OneWay });
				bindBack.Converter = new AB_InputControlBackgroundConverter(TryFindResource("AB_Brush_ComboBoxAutoCompleteBackground") as Brush, TryFindResource("AB_Brush_ReadOnlyInputControl") as Brush, Brushes.Red);
				SetBinding(ap_ComboBackgroundBrushProperty, bindBack);
				if (ap_IsPreviewDropDown)
				{
					IsReadOnly = true;
				}
				// Clears only bindings; local values set by the caller under
				// ap_OverwriteAdditionalInformation are left alone.
				if(!ap_OverwriteAdditionalInformation)
				{
					BindingOperations.ClearBinding(this, ap_AdditionalInformationProperty);
					BindingOperations.ClearBinding(this, ap_AdditionalInformationVisibilityProperty);
				}
			}
		}

		/// <summary>
		/// Preview mode hides the New and Search-and-Select buttons; subclasses can override to
		/// hide more.
		/// </summary>
		protected virtual void am_SetupDropDownForPreview()
		{
			ap_BtnNewDetailVisibility = Visibility.Collapsed;
			ap_BtnSearchAndSelectVisibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Has the PropertyChangedCallback signature so subclasses can register their filter
		/// dependency properties with it; it forwards to the instance handler.
		/// </summary>
		public static void FilterIdChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
		{
			var dd = depObj as AB_DropDownBase;
			if (dd != null)
				((AB_DropDownBase)depObj).am_OnFilterIdChanged(e);

		}

		/// <summary>
		/// The first change of a filter listed in _FilterKeysToIgnoreChangesFor is consumed and
		/// removed, because that change comes from rebinding to a new entity. Any other filter
		/// change invalidates the current rows, so the list is emptied, the values are reset and
		/// ae_ValueChanged is raised through am_ComboSelectionChanged(null).
		/// </summary>
		protected virtual void am_OnFilterIdChanged(DependencyPropertyChangedEventArgs e)
		{
			if (_FilterKeysToIgnoreChangesFor != null && _FilterKeysToIgnoreChangesFor.ContainsKey(e.Property.Name))
			{
				_FilterKeysToIgnoreChangesFor.Remove(e.Property.Name);
			}
			else
			{
				_RemoveAllDropDownEntries();
				am_SetDependencyPropsToDefault();
				am_ComboSelectionChanged(null);

			}
		}

		/// <summary>
		/// The loading flag keeps _MainComboBox_SelectionChanged from resetting values or raising
		/// events while the selection and items are dropped.
		/// </summary>
		private void _RemoveAllDropDownEntries()
		{
			_ComboIsLoading = true;
			if (ap_MainComboBox != null)
			{
				ap_MainComboBox.SelectedItem = null;
				ap_MainComboBox.ItemsSource = null;
			}
			if (_ResultSet != null)
				_ResultSet.Clear();
			_ComboIsLoading = false;
		}

		/// <summary>
		/// Has the PropertyChangedCallback signature for subclass key dependency properties;
		/// non-drop-down senders are ignored.
		/// </summary>
		public static void IdChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
		{
			var dd = depObj as AB_DropDownBase;
			if (dd != null)
				dd.am_IdChanged(e);
		}

		internal void am_IdChanged(DependencyPropertyChangedEventArgs e)
		{
			am_OnIdChanged(e);

		}

		/// <summary>
		/// While populating, each distinct non-filter key that changes is recorded (removed and
		/// re-added, so repeats count once) until the count equals _NumNonFilterKeys. Once
		/// populating is over, which includes the call that finishes it, a change that is also a
		/// filter first goes through the filter handling, and then am_UpdateValue looks up the
		/// record for the current keys.
		/// </summary>
		protected virtual void am_OnIdChanged(DependencyPropertyChangedEventArgs e)
		{
			//If we are populating key filter properties, remove the ones that changed because an empty binding took place,
			//when a new binding took place.  Clear the queue if there are no more changes queued.
			if (ap_KeysPopulating)
			{
				if (!ap_FilterDependencyPropertiesDictionary.ContainsKey(e.Property.Name))
				{
					if (_ChangedDepProps.ContainsKey(e.Property.Name))
					{
						_ChangedDepProps.Remove(e.Property.Name);
					}
					_ChangedDepProps.Add(e.Property.Name, e.Property);
				}
				if (_ChangedDepProps.Count == _NumNonFilterKeys)
				{
					_ChangedDepProps.Clear();
					ap_KeysPopulating = false;
					_FirstRun = false;
				}
			}

			if (!ap_KeysPopulating)
			{
				if (ap_FilterDependencyPropertiesDictionary.ContainsKey(e.Property.Name))
				{
					am_OnFilterIdChanged(e);
				}
				am_UpdateValue();
			}
		}

		/// <summary>
		/// When an empty selection is disallowed, an empty entity becomes the current item instead.
		/// Otherwise non-filter keys and non-key properties return to their registered defaults.
		/// Each is written only when it differs, so unchanged keys do not fire IdChanged and start
		/// another lookup. Filter keys keep their values.
		/// </summary>
		public virtual void am_SetDependencyPropsToDefault()
		{
			_LastValidSelection = null;
			if (!ap_AllowNothingToBeSelected)
				am_SetCurrentItem(_CreateEmptyEntity());
			else
			{
				if (ap_KeyDependencyProperties != null)
				{
					foreach (DependencyProperty dp in ap_KeyDependencyProperties)
					{
						//Keep the last value for a key Dependency property if it is also a filter
						if (!ap_FilterDependencyPropertiesDictionary.ContainsKey(dp.Name))
						{
							object val = GetValue(dp);
							if ((val != null && !val.Equals(dp.DefaultMetadata.DefaultValue)) || (dp.DefaultMetadata.DefaultValue != null && !dp.DefaultMetadata.DefaultValue.Equals(val)))
								SetValue(dp, dp.DefaultMetadata.DefaultValue);
						}
					}
				}
				if (ap_NonKeyDependencyProperties != null)
				{
					foreach (DependencyProperty dp in ap_NonKeyDependencyProperties)
					{
						object val = GetValue(dp);
							if ((val != null && !val.Equals(dp.DefaultMetadata.DefaultValue)) || (dp.DefaultMetadata.DefaultValue != null && !dp.DefaultMetadata.DefaultValue.Equals(val)))
								SetValue(dp, dp.DefaultMetadata.DefaultValue);
					}
				}
			}


			if (ap_StartLoadingFromSelectedItem && ap_MainComboBox.SelectedItem == null) //Clear the drop down entries so that when new entries are selected, the drop down doesnt automatically populate with the newly selected item.
			{
				_RemoveAllDropDownEntries();
			}
		}

		/// <summary>
		/// Returns null when ap_EntityType does not derive from AB_BusinessObjectEntityBase. The
		/// entity is flagged as not from the database, so selecting it leaves the Open button
		/// disabled and am_GetSearchEntity will not reuse it as the selected record.
		/// </summary>
		private AB_BusinessObjectEntityBase _CreateEmptyEntity()
		{
			var obj = Activator.CreateInstance(ap_EntityType) as AB_BusinessObjectEntityBase;
			if(obj != null)
			{
				obj.ap_IsFromDB = false;
			}
			return obj;
		}

		/// <summary>
		/// Every view gets the same fixed category string; subclasses override to choose one per
		/// view name. The result feeds ap_Category on fetch and select arguments.
		/// </summary>
		protected virtual string am_SetCategory(string viewName)
		{
			return "*ALL";
		}

		/// <summary>
		/// Only Update is handled. The result-set entry whose ap_UniqueKey matches the changed
		/// entity is swapped for it at the same index, and the selection is moved back to that
		/// index if the old entry was selected. The loading flag keeps the swap from registering as
		/// a user selection.
		/// </summary>
		private void _ae_RecordIo(AB_DetailIoType ioType, AB_BusinessObjectEntityBase changedEntity, AB_DetailBase sender, object[] additionalParms)
		{
			switch (ioType)
			{
				case AB_DetailIoType.Insert:
					break;
				case AB_DetailIoType.Update:
					AB_BusinessObjectEntityBase found = null;
					if (_ResultSet != null)
					{
						foreach (AB_BusinessObjectEntityBase boeb in _ResultSet)
						{
							if (boeb.ap_UniqueKey == changedEntity.ap_UniqueKey)
							{
								found = boeb;
								break;
							}
						}
						if (found != null)
						{
							_ComboIsLoading = true;
							bool isSelected = found == ap_MainComboBox.SelectedItem;
							int index = _ResultSet.IndexOf(found);
							_ResultSet.Remove(found);
							_ResultSet.Insert(index, changedEntity);
							if (isSelected)
								ap_MainComboBox.SelectedIndex = index;
							_ComboIsLoading = false;
						}
					}
					break;
				case AB_DetailIoType.Delete:
					break;
				case AB_DetailIoType.None:
					break;
			}
		}

		/// <summary>
		/// Shows boeb as the only row and then pushes its values into the properties, raising the
		/// value and selection events.
		/// </summary>
		public void am_SetNewlySelectedRecord(AB_BusinessObjectEntityBase boeb)
		{
			am_SetCurrentItem(boeb);
			am_ComboSelectionChanged(boeb);
		}

		/// <summary>
		/// Empty hook called first in the constructor; subclasses set the entity type, member
		/// paths, property arrays, view model and detail type name here.
		/// </summary>
		protected virtual void am_SetParentProperties()
		{
		}

		/// <summary>
		/// Does nothing in design mode or while a selection is being processed, because the key
		/// changes then come from the selection itself. Builds a search entity from the non-filter
		/// keys only; if none holds a usable value it returns null and the combo is emptied.
		/// </summary>
		public virtual void am_UpdateValue()
		{
			if (AB_DataPropertyController.ap_IsDesignMode)
				return;
			if (!_SelectionIsChanging)
			{
				AB_Query beQuery;
				AB_BusinessObjectEntityBase tempSearchEntity = am_GetSearchEntity(false, false, false, false, out beQuery);
				if (tempSearchEntity != null)
					am_SetValue(tempSearchEntity, beQuery);
				else
					am_SetCurrentItem(null);
			}
		}

		protected void am_SetDropDownToDefault()
		{
			if (_SelectionIsChanging)
				return;
			_ResultSet = null;
			ap_MainComboBox.ItemsSource = null;
			ap_MainComboBox.SelectedIndex = -1;
		}

		/// <summary>
		/// Has two paths. With ap_DisplayMemberValue set, no fetch is made: an entity is assembled
		/// locally and shown without raising change events. Otherwise an asynchronous fetch starts
		/// only when some key holds a meaningful value.
		/// </summary>
		protected virtual void am_SetValue(AB_BusinessObjectEntityBase entityToFetch, AB_Query fetchQuery)
		{
			if (entityToFetch == null)
			{
			}
			else
			{
				if (this.ap_DisplayMemberValue != null)
				{
					var entity = Activator.CreateInstance(ap_EntityType) as AB_BusinessObjectEntityBase;
					// The display value is written to the value member when that property is
					// writable, otherwise to the display member; write failures are logged and the
					// entity is still shown.
					if (_ValueMemberProperty != null && _ValueMemberProperty.CanWrite)
					{
						try
						{
							_ValueMemberProperty.SetValue(entity, this.ap_DisplayMemberValue, null);
						}
						catch (Exception e)
						{
							AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name,
								"Error setting the Value Member Property to the ap_DisplayMemberValue.  \nError Message: " + e.Message);
						}
					}
					else if (_DisplayMemberProperty != null && _DisplayMemberProperty.CanWrite)
					{
						try
						{
							_DisplayMemberProperty.SetValue(entity, this.ap_DisplayMemberValue, null);
						}
						catch (Exception e)
						{
							AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name,
								"Error setting the Display Member Property to the ap_DisplayMemberValue.  \nError Message: " + e.Message);
						}
					}

					if (ap_KeyDependencyProperties != null)
					{
						if (entity != null)
						{
							// Marked as from the database when key properties exist, so the
							// SelectionChanged handler enables the Open button for it. Key, filter
							// and non-key values are then copied onto it by matching property
							// names.
							entity.ap_IsFromDB = true;
							foreach (DependencyProperty dp in ap_KeyDependencyProperties)
							{
								PropertyInfo pi = ap_EntityType.GetProperty(dp.Name);
								if (pi != null)
								{
									pi.SetValue(entity, GetValue(dp), null);
								}
							}
						}
					}
					if (ap_FilterDependencyProperties != null)
					{
						foreach (DependencyProperty dp in ap_FilterDependencyProperties)
						{
							PropertyInfo pi = ap_EntityType.GetProperty(dp.Name);
							if (pi != null)
							{
								pi.SetValue(entity, GetValue(dp), null);
							}
						}
					}
					if (ap_NonKeyDependencyProperties != null)
					{
						foreach (DependencyProperty dp in ap_NonKeyDependencyProperties)
						{
							PropertyInfo pi = ap_EntityType.GetProperty(dp.Name);
							if (pi != null)
							{
								pi.SetValue(entity, GetValue(dp), null);
							}
						}
					}

					am_SetCurrentItem(entity);
					// Passing false suppresses ae_ValueChanged; ae_SelectionChanged can still fire
					// when the keys differ from the last selection.
					am_ComboSelectionChanged(entity, false);
				}
				else
				{
					bool fetch = false;
					if (ap_KeyDependencyProperties != null)
						foreach (DependencyProperty dp in ap_KeyDependencyProperties)
						{
							object val = GetValue(dp);

							// A key is meaningful when it is non-whitespace text, a non-null
							// reference, or a value type that differs from its default. Example:
							// an int key of 0 or Guid.Empty does not trigger a fetch; 42 does.
							if (dp.PropertyType == typeof(string))
							{
								if (!String.IsNullOrWhiteSpace(val as string))
								{
									fetch = true;
									break;
								}
							}
							else
							{
								if (val != null && (!dp.PropertyType.IsValueType
									|| !val.Equals(Activator.CreateInstance(dp.PropertyType))))
								{
									fetch = true;
									break;
								}
							}
						}
					if (!fetch)
					{
						return;

					}
					AB_FetchInputArgs fia = AB_FetchInputArgs.am_CreateGenericFetchInputArgs(entityToFetch, false, 0, 0);
					if (fetchQuery != null)
					{
						// When a query was supplied, each key value is written onto the entity and
						// added as an equality where clause.
						if (ap_KeyDependencyProperties != null)
							foreach (DependencyProperty dp in ap_KeyDependencyProperties)
							{
								ap_EntityType.GetProperty(dp.Name).SetValue(entityToFetch, this.GetValue(dp), null);
								fetchQuery.am_AddWhereClause(dp.Name, "=", this.GetValue(dp));
							}
						fia.ap_Query = fetchQuery;
					}
					fia.ap_Category = am_SetCategory(ap_CurrentView);
					// The throbber replaces the editable text box while the fetch runs; the
					// completion handler reverses this.
					if (ap_LoadingThrobber != null)
					{
						ap_LoadingThrobber.Visibility = Visibility.Visible;
						if (ap_ComboTextBox != null)
							ap_ComboTextBox.Visibility = Visibility.Hidden;
					}

					// Each fetch gets a fresh GUID as user state, and the completion handler
					// ignores any result whose state does not match the latest one. Example: two
					// quick key changes start two fetches, and only the second result is applied.
					ap_CurrentSelectedEntity = null;
					_CurrentGuid = Guid.NewGuid().ToString();
					fia.ap_UserState = _CurrentGuid;
					am_FetchAsync(fia);
				}
			}
		}

		/// <summary>
		/// Virtual so subclasses can route the fetch elsewhere; the base hands it to ap_ViewModel.
		/// </summary>
		public virtual void am_FetchAsync(AB_FetchInputArgs fetchInputArgs)
		{

			ap_ViewModel.am_FetchAsync(fetchInputArgs);
		}

		private void ap_BaseBP_ae_FetchAsyncCompleted(object sender, AB_FetchCompletedEventArgs e)
		{
			AB_FetchReturnArgs returnArgs = e.ap_FetchReturnArgs;
			// Appending an empty string turns a null user state into text, so results with no
			// state and results from superseded requests are both discarded before the throbber is
			// touched.
			if (string.IsNullOrWhiteSpace(returnArgs.ap_UserState + "") ||
				!string.Equals(_CurrentGuid, returnArgs.ap_UserState + ""))
			{
				return;
			}
			if (ap_LoadingThrobber != null)
			{
				ap_LoadingThrobber.Visibility = Visibility.Collapsed;
				if (ap_ComboTextBox != null)
					ap_ComboTextBox.Visibility = Visibility.Visible;
			}

			// Subclasses are told about success or failure before the result is applied. Success
			// shows the returned entity and raises events; failure empties the list.
			am_OnFetchCompleted(returnArgs.ap_ReturnCode == "OK");
			ap_DataAccessLayerType = returnArgs.ap_DataAccessLayerType;
			if (returnArgs.ap_ReturnCode == "OK")
			{
				am_SetCurrentItem(returnArgs.ap_OutputEntity);
				am_ComboSelectionChanged(returnArgs.ap_OutputEntity);
			}
			else
			{
				_RemoveAllDropDownEntries();
			}
		}

		public virtual void am_OnFetchCompleted(bool success)
		{

		}


		/// <summary>
		/// Sets the sb-comboboxes current item to the entity passed in as an argument. Additionally,
		/// this method updates the DependencyProperties of the sb-combobox to the value of the passed in
		/// entity.
		/// </summary>
		/// <param name="entity">The entity to use to update the sb-combobox</param>
		protected virtual void am_SetCurrentItem(AB_BusinessObjectEntityBase entity)
		{
			// Always replaces _ResultSet with a new collection holding just the entity, or nothing
			// for null, which also disables the Open button. Only non-key properties are updated
			// here, from the entity through reflection or from their registered defaults; key
			// properties are written by am_ComboSelectionChanged.
			_ResultSet = new ObservableCollection<object>();
			if (entity != null)
			{
				_ResultSet.Add(entity);
			}
			else
			{
				ap_OpenBtnIsEnabled = false;
			}
			am_SetItemsSource(_ResultSet);
			if (ap_NonKeyDependencyProperties != null)
			{
				foreach (DependencyProperty dp in ap_NonKeyDependencyProperties)
				{
					object entRetVal;
					if (entity != null)
						entRetVal = ap_EntityType.GetProperty(dp.Name).GetValue(entity, null);
					else if (dp.DefaultMetadata != null)
						entRetVal = dp.DefaultMetadata.DefaultValue;
					else
						entRetVal = null;
					SetValue(dp, entRetVal);
				}
			}
		}

		/// <summary>
		/// The loading flag makes the SelectionChanged handler return early, so showing a new list
		/// does not look like a user choice. A non-empty list selects its first row; an empty or
		/// null list clears the selection.
		/// </summary>
		protected virtual void am_SetItemsSource(IList items)
		{
			_ComboIsLoading = true;
			if (ap_MainComboBox != null)
			{
				ap_MainComboBox.ItemsSource = items;
				if (items != null && items.Count > 0)
					ap_MainComboBox.SelectedIndex = 0;
				else
					ap_MainComboBox.SelectedItem = null;

			}
			_ComboIsLoading = false;
		}



		/// <summary>
		/// This method creates a search entity and fills in the search entity with our search criteria.
		/// This method also adds the filters to the AB_Query parameter.
		/// </summary>
		/// <returns>The entity we are using to search</returns>
		protected virtual AB_BusinessObjectEntityBase am_GetSearchEntity(bool returnEntityIfAllKeysNull,
			bool returnCurrentSelectedIfPossible, bool setFilterKeys, bool isLoadingForAutoComplete, out AB_Query query)
		{
			// Returns the selected entity when reuse is requested and it came from the database.
			// Otherwise it returns a new entity carrying the non-filter keys that are set.
			// Non-null filters are added to the entity and the query only when setFilterKeys is
			// true. Order-bys are added in every case, and null is returned when nothing was set
			// unless returnEntityIfAllKeysNull forces the entity.
			query = new AB_Query();
			bool somethingPopulationComboBoxFrom = false;

			AB_BusinessObjectEntityBase boReturnVar =
				ap_MainComboBox.SelectedItem as AB_BusinessObjectEntityBase;
			if (returnCurrentSelectedIfPossible && ap_MainComboBox != null && boReturnVar != null && boReturnVar.ap_IsFromDB)
			{
				boReturnVar = ap_MainComboBox.SelectedItem as AB_BusinessObjectEntityBase;
				somethingPopulationComboBoxFrom = true;
			}
			else
			{
				boReturnVar = Activator.CreateInstance(ap_EntityType) as AB_BusinessObjectEntityBase;
				if (ap_KeyDependencyProperties != null)
				{
					foreach (DependencyProperty dp in ap_KeyDependencyProperties)
					{
						//Only set key values if they have a valid key; so that we don't try to load from the db with an invalid key.
						if (!ap_FilterDependencyPropertiesDictionary.ContainsKey(dp.Name) && (dp.PropertyType == typeof(int) ? (int)this.GetValue(dp) != 0 : this.GetValue(dp) != null))
						{
							somethingPopulationComboBoxFrom = true;
							ap_EntityType.GetProperty(dp.Name).SetValue(boReturnVar, this.GetValue(dp), null);
							if (isLoadingForAutoComplete)
							{
								object propVal = this.GetValue(dp);
								if (propVal is string)
									query.am_AddWhereClause(dp.Name, "LIKE", ((string)this.GetValue(dp)) + "%");
								else
									query.am_AddWhereClause(dp.Name, "LIKE", this.GetValue(dp));
							}
						}
					}
				}
			}

			if (setFilterKeys)
			{
				if (ap_FilterDependencyProperties != null)
				{
					foreach (DependencyProperty dp in ap_FilterDependencyProperties)
					{
						if (this.GetValue(dp) != null)
						{
							somethingPopulationComboBoxFrom = true;
							ap_EntityType.GetProperty(dp.Name).SetValue(boReturnVar, this.GetValue(dp), null);
							query.am_AddWhereClause(dp.Name, "=", this.GetValue(dp));
						}
					}
				}
			}

			try
			{
				// A failure while building the order-bys is logged and the query is used without
				// them.
				am_SetOrderBysForView(query);
			}
			catch(Exception e)
			{
				AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name, e.Message);
				
			}

			if (somethingPopulationComboBoxFrom || returnEntityIfAllKeysNull)
				return boReturnVar;
			return null;
		}

		/// <summary>
		/// When ap_DataMaps is set, the query's order-bys are replaced by those derived from the
		/// columns of the explorer view named ap_CurrentView. If that view is not among the first
		/// explorer's views, the views are fetched explicitly. The display member is then added as
		/// an ascending sort unless it is a virtual field. Each early return in the data-map branch
		/// also skips that display-member sort.
		/// </summary>
		protected virtual void am_SetOrderBysForView(AB_Query query)
		{
            if (query == null) return;

			if (ap_DataMaps != null)
			{
				//Get the module with all the explorer view columns for the particular module
				var sbInterfaceEntity = am_GetSbInterfaceEntity();
				if (sbInterfaceEntity == null)
					return;
				AB_ModuleEntity lgModuleEntity = AB_FrameworkViewModel.am_GetModuleEntity(sbInterfaceEntity.ModuleNumber);

                if (lgModuleEntity == null || lgModuleEntity.ModuleExplorers == null || !lgModuleEntity.ModuleExplorers.Any())
                    return;


				AB_FrameworkViewModel lgViewModel = new AB_FrameworkViewModel();
				var view = lgModuleEntity.ModuleExplorers.First().ModuleExplorerViews.FirstOrDefault(x => x.ViewName == ap_CurrentView);

				//if the view is not among the module's explorer views, the views are selected explicitly
				if (view == null)
				{
					var lgReturnArgsMEV =
						lgViewModel.am_SelectModuleExplorerViews(new AB_SelectModExpViewsInputArgs(
							lgModuleEntity.ModuleExplorers.First(), lgModuleEntity.ExplorerBarComponent, this.ap_SbInterfaceReferenceID));


                    if (lgReturnArgsMEV.ap_ReturnCode != "OK" || lgReturnArgsMEV.ap_RecordSet == null || !lgReturnArgsMEV.ap_RecordSet.Any())
                        return;
                    
					view = lgReturnArgsMEV.ap_RecordSet.FirstOrDefault(x => x.ViewName == ap_CurrentView);
				}
                if (view == null)
                    return;

                AB_SelectViewColumnsReturnArgs lgReturnArgs =  new AB_FrameworkViewModel().am_SelectViewColumns(
					new AB_SelectViewColumnsInputArgs(lgModuleEntity, view, null, null, ap_DataMaps));

				if (lgReturnArgs.ap_ReturnCode != AB_ReturnCodes.OK.ToString() || lgReturnArgs.ap_RecordSet == null || !lgReturnArgs.ap_RecordSet.Any())
                    return;
                var viewColumns = lgReturnArgs.ap_RecordSet;

				var viewColumnOrderBys = AB_WPFHelperMethods.am_CreateOrderBysFromViewColumns(viewColumns, ap_EntityType);

                query.ap_OrderBys = viewColumnOrderBys;
			}
			if (!AB_BaseHelperMethods.am_IsVirtualField(_DisplayMemberProperty))
			{
				query.am_AddOrderBy(ap_ComboBoxDisplayMemberPath, Sequence.ASC);
			}
			
		}

		/// <summary>
		/// Wires the combo events, finds the template parts, applies label placement and any
		/// pending results, and optionally loads the list at once. Event subscriptions are added
		/// here, so each template application adds another set of handlers.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			if (ap_ForceShowRequiredStyle)
			{
				ap_ShowRequiredStyle = true;
			}
			//Get reference to settings button
			ap_BtnSearchAndSelect = Template.FindName("PART_BtnSearchAndSelect", this) as Button;
			ap_LoadingThrobber = Template.FindName("loadingThrobber", this) as AB_LoadingThrobber;
			//Get reference to open button
			ap_BtnOpen = Template.FindName("PART_BtnOpen", this) as Button;
			ap_MainComboBox.DropDownOpened += _MainComboBox_DropDownOpened;
			ap_MainComboBox.DropDownClosed += _MainComboBox_DropDownClosed;
			ap_MainComboBox.SelectionChanged += _MainComboBox_SelectionChanged;
			ap_MainComboBox.ae_ComboBoxCustomButtonClick += _MainComboBox_ae_ComboBoxCustomButtonClick;
			ap_MainComboBox.LostFocus += _MainComboBox_LostFocus;
			ap_MainComboBox.PreviewKeyDown += ap_MainComboBox_PreviewKeyDown;
			ap_MainComboBox.KeyUp += ap_MainComboBox_KeyUp;
			ap_LabelTextBlock = Template.FindName("PART_Label", this) as TextBlock;
			ap_DockPanel = Template.FindName("PART_DockPanel", this) as DockPanel;
			//Get reference to new button
			ap_BtnNew = Template.FindName("PART_BtnNew", this) as Button;
			ap_ReadOnlyTextBox = Template.FindName("PART_ReadOnlyTextBox", this) as TextBox;
			ap_LabelPanel = Template.FindName("LabelAndStarStackPanel", this) as Panel;
			LostFocus += AB_DropDownBase_LostFocus;
			_ComboBorderBrush = ap_MainComboBox.BorderBrush;
			if (ap_ReadOnlyTextBox != null)
			{
				// The binding has no Source, so it resolves against the inherited DataContext. The
				// path is read once here, so later changes to ap_ComboBoxDisplayMemberPath do not
				// reach the read-only text box.
				Binding readOnlyBinding = new Binding(ap_ComboBoxDisplayMemberPath);
				readOnlyBinding.Mode = BindingMode.OneWay;
				readOnlyBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
				ap_ReadOnlyTextBox.SetBinding(TextBox.TextProperty, readOnlyBinding);
			}

			// Built-in text search is turned off, so matching comes only from the timed
			// autocomplete query.
			ap_MainComboBox.IsTextSearchEnabled = false;
			if (!ap_DoNotAllowAutoComplete)
			{
				ap_MainComboBox.Loaded += _MainComboBox_Loaded;
			}
			if (ap_LabelPosition == AB_LabelPositions.Top)
				_SetLabelTop();
			else
				_setLabelLeft();
			// Results loaded before the template was applied are attached now.
			if (_ResultSet != null)
				ap_MainComboBox.ItemsSource = _ResultSet;

			if (ap_AutoLoadDropDown)
			{
				AB_Query query;
				// With auto-load on, the search entity is forced (returnEntityIfAllKeysNull) and
				// includes filters, so the list loads even when no key is set.
				am_LoadCombo(am_GetSearchEntity(true, false, true, false, out query), ap_MaxCount, query);
			}
			if (ap_BtnSearchAndSelect != null)
			{
				ap_BtnSearchAndSelect.Click += _SearchAndSelectButton_Click;
			}

			if (ap_BtnOpen != null)
			{
				ap_BtnOpen.Click += ap_OpenButton_Click;
			}


			if (ap_BtnNew != null)
			{
				ap_BtnNew.Click += _NewButton_Click;
			}
			// The additional-information parts sit inside the presenter's ContentTemplate, so
			// ApplyTemplate is called first to build them before FindName can find them.
			_AdditionalInformationPresenter = Template.FindName("PART_AdditionalInformationPresenter", this) as ContentPresenter;
			if(_AdditionalInformationPresenter != null)
			{
				if(_AdditionalInformationPresenter.ContentTemplate != null)
				{
					_AdditionalInformationPresenter.ApplyTemplate();
					_AdditionalInformationContainer = _AdditionalInformationPresenter.ContentTemplate.FindName("PART_AdditionalInformationContainer", _AdditionalInformationPresenter) as DockPanel;
					_AdditionalInformationButton = _AdditionalInformationPresenter.ContentTemplate.FindName("PART_AdditionalInformationButton", _AdditionalInformationPresenter) as Button;
					_AdditionalInformationPanel = _AdditionalInformationPresenter.ContentTemplate.FindName("PART_AdditionalInformationPanel", _AdditionalInformationPresenter) as Popup;
					if (_AdditionalInformationButton != null)
					{
						_AdditionalInformationButton.Click += _AdditionalInformationButton_Click;
					}
					_AdditionalInformationContent = _AdditionalInformationPresenter.ContentTemplate.FindName("PART_AdditionalInformationContent", _AdditionalInformationPresenter) as ContentPresenter;
					if (_AdditionalInformationContent != null)
					{
						_AdditionalInformationContent.Loaded += _AdditionalInformationContent_Loaded;
					}
				}
			}
		}


		/// <summary>
		/// Runs on each Loaded of the popup content. The header and close button are looked up only
		/// while still null, so the close handler is attached once even if Loaded repeats.
		/// </summary>
		private void _AdditionalInformationContent_Loaded(object sender, RoutedEventArgs e)
		{
			if(_AdditionalInformationContent != null)
			{
				if(_AdditionalInformationContent.ContentTemplate != null)
				{
					_AdditionalInformationContent.ApplyTemplate();
					if(_AdditionalInformationHeader == null)
					{
						_AdditionalInformationHeader = _AdditionalInformationContent.ContentTemplate.FindName("PART_AdditionalInformationHeader", _AdditionalInformationContent) as TextBlock;
					}
					if(_AdditionalInformationCloseBtn == null)
					{
						_AdditionalInformationCloseBtn = _AdditionalInformationContent.ContentTemplate.FindName("PART_AdditionalInformationCloseBtn", _AdditionalInformationContent) as Button;
						if (_AdditionalInformationCloseBtn != null)
						{
							_AdditionalInformationCloseBtn.Click += _AdditionalInformationCloseButton_Click;
						}
					}
				}
			}
		}

		private void _AdditionalInformationButton_Click(object sender, RoutedEventArgs e)
		{
			_ToggleAdditionalInformation();
		}

		private void _AdditionalInformationCloseButton_Click(object sender, RoutedEventArgs e)
		{
			_ToggleAdditionalInformation(false);
		}

		/// <summary>
		/// With no argument the popup flips between open and closed; true or false forces that
		/// state. Example: the close button passes false, so it closes the popup even when it is
		/// already closed.
		/// </summary>
		private void _ToggleAdditionalInformation(bool? visibilityOverwrite = null)
		{
			if (_AdditionalInformationPanel == null)
				return;
			var isOpen = visibilityOverwrite.HasValue ? visibilityOverwrite.Value : _AdditionalInformationPanel.IsOpen ? false : true;
			_AdditionalInformationPanel.IsOpen = isOpen;
		}

		private void AB_DropDownBase_LostFocus(object sender, RoutedEventArgs e)
		{
		}
		#endregion

		#region CallBack methods
		/// <summary>
		/// When an empty selection is disallowed, leaving the combo with nothing selected puts the
		/// last valid entity back.
		/// </summary>
		private void _MainComboBox_LostFocus(object sender, RoutedEventArgs e)
		{
			if (!ap_AllowNothingToBeSelected && ap_MainComboBox.SelectedItem == null && _LastValidSelection != null)
			{
				ap_MainComboBox.SelectedItem = _LastValidSelection;
			}
		}
		
		private void _MainComboBox_ae_ComboBoxCustomButtonClick(object sender, RoutedEventArgs e)
		{
			Button clicked = sender as Button;
			if (clicked == null)
				return;
			// Buttons are told apart by their Tag. More pages forward from the last loaded row and
			// Previous pages back from the first, so both need a non-empty result set. The query
			// and arguments are built here on the UI thread and the select runs on a
			// BackgroundWorker.
			switch ((string)clicked.Tag)
			{
				
				case "More":
				case "Previous":
					if (_ResultSet != null && _ResultSet.Count > 0)
					{
						ap_ComboDropDownMessage = (string)clicked.Tag == "More"
							? "Loading More Records..."
							: "Loading Previous Records...";

						AB_Query query;
						AB_BusinessObjectEntityBase be = am_GetSearchEntity(true, false, true, false, out query);
						BackgroundWorker bw = new BackgroundWorker();
						bw.RunWorkerCompleted += bw_RunWorkerCompleted;
						bw.DoWork += bw_DoWork;
						object anchor = (string)clicked.Tag == "More" ? _ResultSet[_ResultSet.Count - 1] : _ResultSet[0];
						bw.RunWorkerAsync(new object[] { clicked.Tag, ap_MaxCount, query, anchor });
					}
					break;
				case "Clear":
					if (ap_MainComboBox != null)
					{
						ap_MainComboBox.SelectedItem = null;
						if (ap_MainComboBox.IsDropDownOpen)
							ap_MainComboBox.IsDropDownOpen = false;
					}
					break;
			}
		}
		
		/// <summary>
		/// Runs on a worker thread, so it reads only the packed arguments and the plain CLR
		/// properties ap_CurrentView and ap_ViewModel; ap_MaxCount was read into the array on the
		/// UI thread, because dependency properties belong to that thread.
		/// </summary>
		private void bw_DoWork(object sender, DoWorkEventArgs e)
		{
			AB_SelectInputArgs args;
			object[] obj = e.Argument as object[];
			if (obj == null)
				return;
			string type = (string)obj[0];
			int count = (int)obj[1];
			AB_Query query = (AB_Query)obj[2];
			if (type == "More")
			{
				args = AB_SelectInputArgs.am_CreateGenericSelectInputArgs(ap_CurrentView, AB_SearchMethods.GET_NEXT,
					(obj[3] as AB_BusinessObjectEntityBase), count, false);
				args.ap_Query = query;
			}
			else
			{
				args = AB_SelectInputArgs.am_CreateGenericSelectInputArgs(ap_CurrentView, AB_SearchMethods.GET_PREVIOUS,
					(obj[3] as AB_BusinessObjectEntityBase), count, false);
				args.ap_Query = query;
			}
			e.Result = new object[] { type, ap_ViewModel.am_Select(args) };
		}

		/// <summary>
		/// Runs where the worker was started, so it can update the collection and dependency
		/// properties. More appends the rows; Previous inserts them at the front, last row first,
		/// to keep their order. Example: existing [D, E] and returned [A, B, C] give [A, B, C, D,
		/// E]. Each paging button's enabled state follows the server's more or previous flag.
		/// </summary>
		private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name, e.Error.Message);
				ap_ComboDropDownMessage = "";
				return;
			}

			AB_SelectReturnArgs returnArgs = ((object[])e.Result)[1] as AB_SelectReturnArgs;
			string type = ((object[])e.Result)[0] as string;
			if (_ResultSet != null && returnArgs != null && returnArgs.ap_ReturnCode == "OK" && returnArgs.ap_OutputRecords != null)
			{
				if (type == "More")
				{
					foreach (AB_BusinessObjectEntityBase entity in returnArgs.ap_OutputRecords)
					{
						_ResultSet.Add(entity);
					}
					if (!returnArgs.ap_MoreRecords)
					{
						// Called before the More button is disabled when the server reports no
						// further records.
						ap_MainComboBox._MoveFocusFromButton(true);
					}
					ap_MoreRecordsIsEnabled = returnArgs.ap_MoreRecords;
				}
				else
				{
					for (int i = returnArgs.ap_OutputRecords.Count - 1; i >= 0; i--)
					{
						_ResultSet.Insert(0, returnArgs.ap_OutputRecords[i]);
					}
					if (!returnArgs.ap_PreviousRecord)
						ap_MainComboBox._MoveFocusFromButton(false);
					ap_PreviousRecordsIsEnabled = returnArgs.ap_PreviousRecord;
				}
			}
			ap_ComboDropDownMessage = "";
		}

		/// <summary>
		/// Opens a new-record detail for this drop-down's module, passing the control as the
		/// command's input parameter and the current selection as the record. A missing SB
		/// interface record or module stops it with a message box.
		/// </summary>
		private void _NewButton_Click(object sender, RoutedEventArgs e)
		{
			var boeb = am_GetSbInterfaceEntity();
			if (boeb == null)
			{
				MessageBox.Show("A new detail cannot be shown because the SB Interface record for this Drop Down could not be found");
				return;
			}
			AB_Command newRecordCommand = AB_Command.NewCommand;
			newRecordCommand.ap_InputParam = this;

			AB_ModuleEntity lgModuleEntity = AB_FrameworkViewModel.am_GetModuleEntity(boeb.ModuleNumber);
			if (lgModuleEntity == null)
			{
				MessageBox.Show("A new detail cannot be shown because the module is not part of the system or you are not authorized to open it");
				return;
			}
			AB_DetailController.am_ProcessRecordLevelCommand(
				new AB_DetailInitializationArgs(lgModuleEntity),
				ap_DetailType, ap_MainComboBox.SelectedItem as AB_BusinessObjectEntityBase, newRecordCommand);
		}

		/// <summary>
		/// Opens the selected record's detail with the Open command when the module's command bar
		/// allows it, otherwise with the read-only Display command.
		/// </summary>
		protected virtual void am_OnOpenDetailClick(object sender, RoutedEventArgs e)
		{
			var boeb = am_GetSbInterfaceEntity();
			if (boeb == null)
			{
				MessageBox.Show("The Detail Cannot be opened because the SB Interface record for this Drop Down could not be found");
				return;
			}
			if (ap_MainComboBox.SelectedItem == null)
			{
				MessageBox.Show("A record must be selected in order to open the detail");
				return;
			}
			AB_ModuleEntity lgModuleEntity = AB_FrameworkViewModel.am_GetModuleEntity(boeb.ModuleNumber);
			if (lgModuleEntity == null)
			{
				MessageBox.Show("The Detail Cannot be opened because the module is not part of the system or you are not authorized to open it");
				return;
			}
			AB_DetailController.am_ProcessRecordLevelCommand(
				new AB_DetailInitializationArgs(lgModuleEntity),
				ap_DetailType, ap_MainComboBox.SelectedItem as AB_BusinessObjectEntityBase, 
				ap_IsOpenAllowed ? AB_Command.OpenCommand : AB_Command.DisplayCommand);
		}

		private void ap_OpenButton_Click(object sender, RoutedEventArgs e)
		{
			am_OnOpenDetailClick(sender, e);
		}

		#region Autocomplete

		/// <summary>
		/// The SB interface record is cached after the first lookup that finds one; while none is
		/// found the lookup is repeated on each call. Design mode returns null without querying.
		/// </summary>
		protected virtual AB_StandardBaseInterfaceEntity am_GetSbInterfaceEntity()
		{
			if (AB_DataPropertyController.ap_IsDesignMode)
				return null;
			if (_SbInterfaceEntity == null)
			{
				var retArgs = _FrameworkViewModel.am_SelectStandardBaseInterface(
							new AB_SelectSbInterfaceInputArgs(this.ap_SbInterfaceReferenceID, "", null));
				if (retArgs.ap_RecordSet.Count > 0)
					_SbInterfaceEntity = retArgs.ap_RecordSet[0];
			}

			return _SbInterfaceEntity;
		}

		/// <summary>
		/// Set while the control itself changes the combo's items or selection; the
		/// SelectionChanged and TextChanged handlers return early while it is true.
		/// </summary>
		bool _ComboIsLoading;
		bool _DropDownOpened;
		/// <summary>
		/// Set while a selection is being applied, so key changes it causes do not start
		/// am_UpdateValue lookups or reset the list.
		/// </summary>
		bool _SelectionIsChanging;

		/// <summary>
		/// The text the user actually typed, without any completed tail added by autocomplete.
		/// </summary>
		string _InputText;
		/// <summary>
		/// Set after autocomplete re-selects the completed tail, so the next TextChanged is treated
		/// as internal and only clears the flag.
		/// </summary>
		bool _TextChanging;
		/// <summary>
		/// The highlighted tail that autocomplete appended after the typed prefix.
		/// </summary>
		string _SelectedText;

		/// <summary>
		/// The editable text box lives inside the combo's own template, so it can only be found
		/// once the combo is loaded. TextChanged is removed before being added, so repeated Loaded
		/// events keep one subscription for it.
		/// </summary>
		void _MainComboBox_Loaded(object sender, RoutedEventArgs e)
		{
			if (ap_ComboTextBox != null)
				ap_ComboTextBox.TextChanged -= new TextChangedEventHandler(_ComboTextBox_TextChanged);
			if (ap_ComboTextBox == null)
				ap_ComboTextBox = ap_MainComboBox.Template.FindName("PART_EditableTextBox", ap_MainComboBox) as TextBox;
			if (ap_ComboTextBox != null)
			{
				ap_ComboTextBox.TextChanged += _ComboTextBox_TextChanged;
				ap_ComboTextBox.PreviewKeyDown += ap_ComboTextBox_PreviewKeyDown;
			}
		}


		/// <summary>
		/// While the list is open, keystrokes are swallowed before reaching the text box, so arrow
		/// keys move through rows without retyping the text or starting autocomplete.
		/// </summary>
		private void ap_ComboTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (_DropDownOpened)
				e.Handled = true;
		}

		/// <summary>
		/// Runs the text-changed logic on demand; the event arguments are not used.
		/// </summary>
		public void am_HandleTextChangedEvent()
		{
			_ComboTextBox_TextChanged(ap_MainComboBox, null);
		}

		void _ComboTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Reacts only to real user typing: not while the list is open, not during the
			// control's own loading, not for empty text, and not for the single event after an
			// internal reselection.
			if (!_DropDownOpened && !_ComboIsLoading && !String.IsNullOrEmpty(ap_MainComboBox.Text) && !_TextChanging)
			{
				if (_InputText == ap_MainComboBox.Text)
				{
					return;
				}

				// Detects a text change that still contains the completed tail. Example: text
				// "abcdef" with _SelectedText "cdef" strips "def" to get _InputText "abc",
				// reselects from index 3, records the new selection and returns without querying.
				if (!String.IsNullOrEmpty(_SelectedText) && ap_MainComboBox.Text.Contains(_SelectedText) && _SelectedText.Length > 1)
				{
					_InputText = ap_MainComboBox.Text.Replace(_SelectedText.Substring(1), "");
					if (ap_MainComboBox.Text.StartsWith(_InputText))
					{
						ap_ComboTextBox.Select(_InputText.Length, ap_ComboTextBox.Text.Length - 1);
						_SelectedText = ap_ComboTextBox.SelectedText;
						_TextChanging = true;
						return;
					}
				}
				else
				{
					_SelectedText = "";
					_InputText = ap_MainComboBox.Text;
				}

				// Builds a search entity holding the typed text in the value member, or in the
				// display member when there is no value member path, converted to the member's
				// numeric type when needed. A display member that cannot be written is left empty.
				AB_BusinessObjectEntityBase be = Activator.CreateInstance(ap_EntityType, null) as AB_BusinessObjectEntityBase;

                if (_ValueMemberProperty != null)
				{
					if (AB_BaseHelperMethods.am_IsNumericType(_ValueMemberProperty.PropertyType))
						_ValueMemberProperty.SetValue(be,
							_InputText.am_ToNumericType(_ValueMemberProperty.PropertyType), null);
					else
						_ValueMemberProperty.SetValue(be, _InputText, null);

                }

				else
				{
					if (!_DisplayMemberProperty.CanWrite)
					{
					}
					else if (AB_BaseHelperMethods.am_IsNumericType(_DisplayMemberProperty.PropertyType))
						_DisplayMemberProperty.SetValue(be,
							_InputText.am_ToNumericType(_DisplayMemberProperty.PropertyType), null);
					else
						_DisplayMemberProperty.SetValue(be, _InputText, null);
				}

				AB_Query q = new AB_Query(ap_CurrentView, SqlOpperation.NONE);
				// Match rules: a virtual display member uses the subclass query, and a null query
				// cancels autocomplete. Numeric members use a LIKE prefix on the value cast to
				// text (length 50) unless exact matching is on. String members use a LIKE prefix,
				// and anything else uses equality. Example: typing "12" on a numeric member
				// matches 12, 120 and 1234.
				if (ap_ComboBoxValueMemberPath == null)
				{
					if (AB_BaseHelperMethods.am_IsVirtualField(_DisplayMemberProperty))
					{
						var queryArgs = am_VirtualDisplayMemberQuery();
						if (queryArgs == null)
						{
							return;
						}
						q = queryArgs;
					}
					else if (!ap_UseExactMatchForNumericAutoComplete && AB_BaseHelperMethods.am_IsNumericType(_DisplayMemberProperty.PropertyType))
						q.am_AddWhereClause(
							new AB_QueryWhereClause(ap_ComboBoxDisplayMemberPath, "LIKE", _InputText + "%")
							{ap_Cast = new AB_QueryWhereClauseCast(AB_QueryWhereClauseCastType.CastToString, 50)} , true);
					else if (ap_IsComboBoxMemberPathString)
						q.am_AddWhereClause(ap_ComboBoxDisplayMemberPath, "LIKE", _InputText + "%");
					else
						q.am_AddWhereClause(ap_ComboBoxDisplayMemberPath, "=", _InputText + "");
				}
				else
				{
					if (_ValueMemberProperty != null && !ap_UseExactMatchForNumericAutoComplete &&
						AB_BaseHelperMethods.am_IsNumericType(_ValueMemberProperty.PropertyType))
						q.am_AddWhereClause(
							new AB_QueryWhereClause(ap_ComboBoxValueMemberPath, "LIKE", _InputText + "%")
							{ap_Cast = new AB_QueryWhereClauseCast(AB_QueryWhereClauseCastType.CastToString, 50)} , true);
					else if (ap_IsComboBoxMemberPathString)
						q.am_AddWhereClause(ap_ComboBoxValueMemberPath, "LIKE", _InputText + "%");
					else
						q.am_AddWhereClause(ap_ComboBoxValueMemberPath, "=", _InputText + "");
				}
				if (!string.IsNullOrWhiteSpace(ap_ComboBoxDisplayMemberPath) && !AB_BaseHelperMethods.am_IsVirtualField(_DisplayMemberProperty))
				{
					q.am_AddOrderBy(ap_ComboBoxDisplayMemberPath, Sequence.ASC);
				}
				
				// Filter values are applied to both the search entity and the query, so
				// completions stay within the current filters.
				if (ap_FilterDependencyProperties != null)
				{
					foreach (DependencyProperty prop in ap_FilterDependencyProperties)
					{
						object val = this.GetValue(prop);
						if (val != null)
						{
							PropertyInfo pi = ap_EntityType.GetProperty(prop.Name);
							if (pi != null)
							{
								pi.SetValue(be, val, null);
							}
							q.am_AddWhereClause(prop.Name, "=", val);
						}
					}
				}

				if (String.IsNullOrEmpty(_InputText))
				{
					am_ComboSelectionChanged(null);
					am_StopAutoCompleteTimer();
				}
				else
				{
					if (Debugger.IsAttached)
					{
						_AutoCompletePerfSw = Stopwatch.StartNew();
						_AutoCompletePushFramePerf = Stopwatch.StartNew();
					}
					// Pushes a nested dispatcher frame that ends once a Render-priority operation
					// runs, so pending input and rendering are processed before the timer is
					// restarted.
					var frame = new DispatcherFrame();
					Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Render,
								new DispatcherOperationCallback(delegate (object parameter)
								{
									frame.Continue = false;
									return null;
								}), null);
					Dispatcher.PushFrame(frame);
					if (Debugger.IsAttached)
					{
						_AutoCompletePushFramePerf.Stop();
						Debug.WriteLine("DD PERF:  0 - Push Frame perf:  " + _AutoCompletePushFramePerf.Elapsed.TotalSeconds);
						_AutoCompleteTimerSw = Stopwatch.StartNew();
					}
					// Stopping and then starting resets the countdown, which debounces typing.
					// Example: with a 500 ms delay, keystrokes 200 ms apart produce one query, 500
					// ms after the last key. The arguments are stored after the start; the timer
					// reads them only when it elapses.
					am_StopAutoCompleteTimer();
					if (Debugger.IsAttached)
						_AutoCompleteTimerSw = Stopwatch.StartNew();
					am_StartAutoCompleteTimer();
					_CurrentArgs = new AB_AutoCompleteArguments { Query = q, Entity = be };
					
				}
			}
			else
			{
				// Emptied text clears the selection and the remembered input; the border returns
				// to normal in every case.
				if (String.IsNullOrEmpty(ap_MainComboBox.Text))
				{
					ap_MainComboBox.SelectedItem = null;
					_InputText = String.Empty;
				}
				_TextChanging = false;
				BorderBrush = _ComboBorderBrush;
				BorderThickness = new Thickness(0);
			}
		}

		/// <summary>
		/// Returns the query used when the display member is a virtual field; the base returns
		/// null, which turns autocomplete off for such members.
		/// </summary>
		protected virtual AB_Query am_VirtualDisplayMemberQuery()
		{
			return null;
		}

		public double ap_AutoCompleteDelay
		{
			// Resolved on first read: an explicit value, else the application-wide controller
			// setting, else 500 milliseconds.
			get
			{
				if (!_AutoCompleteDelay.HasValue)
				{
					_AutoCompleteDelay = AB_DataPropertyController.ap_DropDownAutoCompleteDelay;
					if (!_AutoCompleteDelay.HasValue)
						_AutoCompleteDelay = 500;
				}
				return _AutoCompleteDelay.Value;
			}
			set { _AutoCompleteDelay = value; }
		}

		public System.Timers.Timer ap_AutoCompleteTimer
		{
			// Created on first use with the delay as its interval in milliseconds, so a delay set
			// after creation does not change the existing timer. A System.Timers.Timer without a
			// synchronizing object raises Elapsed on a thread-pool thread.
			get
			{
				if (_AutoCompleteTimer == null)
				{
					_AutoCompleteTimer = new System.Timers.Timer(ap_AutoCompleteDelay);
					_AutoCompleteTimer.Elapsed += _autoCompleteTimer_Elapsed;
				}
				return _AutoCompleteTimer;
			}
			set { _AutoCompleteTimer = value; }
		}

		/// <summary>
		/// Marks autocomplete as in progress from the moment typing schedules a query.
		/// </summary>
		protected void am_StartAutoCompleteTimer()
		{
			ap_AutoCompleteInProgress = true;
			ap_AutoCompleteTimer.Start();
		}

		/// <summary>
		/// Passing true keeps ap_AutoCompleteInProgress set, because the query is about to run on
		/// the dispatcher and that callback clears the flag when it finishes.
		/// </summary>
		protected void am_StopAutoCompleteTimer(bool isAutoCompleting = false)
		{
			if (!isAutoCompleting)
				ap_AutoCompleteInProgress = false;
			ap_AutoCompleteTimer.Stop();
		}

		/// <summary>
		/// Runs on a thread-pool thread. The timer is stopped so the query runs once per pause, and
		/// the work is handed to the UI dispatcher.
		/// </summary>
		private void _autoCompleteTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			if (Debugger.IsAttached)
			{
				_AutoCompleteTimerSw.Stop();
				Debug.WriteLine("DD PERF:  1 - Timer time from Start to Elapsed event:  " + _AutoCompleteTimerSw.Elapsed.TotalSeconds);
			}
			am_StopAutoCompleteTimer(true);
			_startAutoCompleteAsync(_CurrentArgs);
		}

		private void _startAutoCompleteAsync(object args)
		{
			if (Debugger.IsAttached)
				_AutoCompleteDispatcherInvokeSw = Stopwatch.StartNew();
			// BeginInvoke queues the select and all control updates on the UI thread, which owns
			// the combo and its dependency properties. A null argument only clears the in-progress
			// flag.
			this.Dispatcher.BeginInvoke(new Action(
				() =>
				{
					if (Debugger.IsAttached)
					{
						_AutoCompleteDispatcherInvokeSw.Stop();
						Debug.WriteLine("DD PERF:  2 - Dispatcher Invoke time:  " + _AutoCompleteDispatcherInvokeSw.Elapsed.TotalSeconds);
						_AutoCompleteAttempAutoCompleteMethodPerf = Stopwatch.StartNew();
					}
					var completeArgs = args as AB_AutoCompleteArguments;
					if (completeArgs == null)
					{
						ap_AutoCompleteInProgress = false;
						return;
					}
					am_AttemptAutoComplete(completeArgs.Entity, completeArgs.Query);
					if (Debugger.IsAttached)
					{
						_AutoCompleteAttempAutoCompleteMethodPerf.Stop();
						Debug.WriteLine("DD PERF:  3.5 - Total AttemptAutoComplete method time:  " + _AutoCompleteAttempAutoCompleteMethodPerf.Elapsed.TotalSeconds);
					}
					// A red border marks text that matched no record; otherwise the border saved
					// in OnApplyTemplate is restored.
					if (ap_CurrentSelectedEntity == null && !String.IsNullOrEmpty(ap_MainComboBox.Text))
					{
						BorderBrush = new SolidColorBrush(Colors.Red);
						BorderThickness = new Thickness(1);
					}
					else
					{
						BorderBrush = _ComboBorderBrush;
						BorderThickness = new Thickness(0);
					}
					if (Debugger.IsAttached)
					{
						// Some stopwatches are only created on paths that did not run (for example
						// when Backspace skips the select), so the timing summary is wrapped and
						// any exception is ignored.
						try
						{
							_AutoCompletePerfSw.Stop();
							double tempPerfTotal = _AutoCompleteIoSw.Elapsed.TotalSeconds;
							tempPerfTotal += _AutoCompleteComboSelectionChanged.Elapsed.TotalSeconds;
							tempPerfTotal += _AutoCompleteSetCurrentItemPerf.Elapsed.TotalSeconds;
							tempPerfTotal += _AutoCompleteTimerSw.Elapsed.TotalSeconds;
							tempPerfTotal += _AutoCompleteDispatcherInvokeSw.Elapsed.TotalSeconds;
							tempPerfTotal += _AutoCompletePushFramePerf.Elapsed.TotalSeconds;
							double timeDiff = _AutoCompletePerfSw.Elapsed.TotalSeconds - tempPerfTotal;
							Debug.WriteLine("DD PERF:  4 - Total AutoComplete perf in seconds: " + _AutoCompletePerfSw.Elapsed.TotalSeconds + "  Unaccounted time:  " + timeDiff);
						}
						catch (Exception)
						{
						}
					}
					ap_AutoCompleteInProgress = false;
				}));
		}

		private void ap_ViewModel_ae_SelectAsyncCompleted(IList entityRecords, AB_SelectReturnArgs sra)
		{
            ComboBox test = new ComboBox();
            test.Text = "123";
        }

		/// <summary>
		/// True from the moment typing schedules a query until the dispatcher callback finishes
		/// applying it.
		/// </summary>
		public bool ap_AutoCompleteInProgress { get; set; }
		/// <summary>
		/// Runs the select synchronously on the UI thread, asking for the first matching record
		/// only. A match is shown with record mode Autocomplete, its values are pushed with
		/// _SelectionIsChanging set so the key changes do not start a second lookup, and the
		/// completed tail is selected after the typed prefix. No match paints the border red and
		/// clears ap_CurrentSelectedEntity.
		/// </summary>
		protected virtual void am_AttemptAutoComplete(AB_BusinessObjectEntityBase searchEntity, AB_Query queryWithSearchParam)
		{
			if (_BackspacePressed)
				return;
			AB_SelectInputArgs sia = AB_SelectInputArgs.am_CreateGenericSelectInputArgs(ap_CurrentView, AB_SearchMethods.SELECT_FIRST,
				searchEntity, 1, true);
			sia.ap_Category = am_SetCategory(ap_CurrentView);
			sia.ap_Query = queryWithSearchParam;

			if (Debugger.IsAttached)
				_AutoCompleteIoSw = Stopwatch.StartNew();
			AB_SelectReturnArgs args = ap_ViewModel.am_Select(sia);
			if (Debugger.IsAttached)
			{
				_AutoCompleteIoSw.Stop();
                Debug.WriteLine("DD PERF:  3 - I/O time sec:  " + _AutoCompleteIoSw.Elapsed.TotalSeconds);
			}
			if (args.ap_OutputRecords != null && args.ap_OutputRecords.Count > 0)
			{
				AB_BusinessObjectEntityBase boeb = args.ap_OutputRecords[0] as AB_BusinessObjectEntityBase;
				if (boeb != null)
				{
					boeb.ap_RecordMode = AB_RecordMode.Autocomplete;
					if (Debugger.IsAttached)
					{
						_AutoCompleteSetCurrentItemPerf = Stopwatch.StartNew();
					}
					am_SetCurrentItem(boeb);
					if (Debugger.IsAttached)
					{
						_AutoCompleteSetCurrentItemPerf.Stop();
                        Debug.WriteLine("DD PERF:  3.1 - Set Current Item time sec:  " + _AutoCompleteSetCurrentItemPerf.Elapsed.TotalSeconds);
						_AutoCompleteComboSelectionChanged = Stopwatch.StartNew();
					}
					_SelectionIsChanging = true;
					am_ComboSelectionChanged(boeb);
				}
				_SelectionIsChanging = false;
				if (Debugger.IsAttached)
				{
					_AutoCompleteComboSelectionChanged.Stop();
                    Debug.WriteLine("DD PERF:  3.2 Selection Chagned time sec:  " + _AutoCompleteComboSelectionChanged.Elapsed.TotalSeconds);
				}
				if (ap_MainComboBox != null && ap_ComboTextBox == null)
					ap_ComboTextBox =
						ap_MainComboBox.Template.FindName("PART_EditableTextBox", ap_MainComboBox) as TextBox;
				if (ap_ComboTextBox != null)
				{
					// Example: typed "ab" completing to "abcdef" selects from index 2,
					// highlighting "cdef" so further typing replaces it. If the match is exactly
					// the typed text, the caret is placed at the end with nothing selected.
					if (_InputText.Length != ap_ComboTextBox.Text.Length)
					{
						ap_ComboTextBox.Select(_InputText.Length, ap_ComboTextBox.Text.Length - 1);
					}
					else
					{
						ap_ComboTextBox.Select(_InputText.Length, 0);
					}
				}
				if (ap_ComboTextBox != null)
					_SelectedText = ap_ComboTextBox.SelectedText;

				BorderBrush = _ComboBorderBrush;
				BorderThickness = new Thickness(0);
			}
			else
			{
				BorderBrush = new SolidColorBrush(Colors.Red);
                BorderThickness = new Thickness(1);
                ap_CurrentSelectedEntity = null;
				_SelectedText = "";
			}
		}


		#endregion
		#endregion

		#region Search and Select Methods

		/// <summary>
		/// Passes straight through to the inner combo's SelectedIndex.
		/// </summary>
		public int ap_SelectedIndex
		{
			get
			{
				return ap_MainComboBox.SelectedIndex;
			}
			set
			{
				ap_MainComboBox.SelectedIndex = value;
			}
		}


		private void _SearchAndSelectButton_Click(object sender, RoutedEventArgs e)
		{
			am_HandleSearchAndSelectClick();
		}

		/// <summary>
		/// Opens a search dialog prefilled with the current filter values and, if a record is
		/// chosen, shows it and raises the value and selection events. The browser is created once
		/// and reused unless the controller is set to dispose dialogs after each use. A reused
		/// browser receives the new search entity through an internal command.
		/// </summary>
		protected virtual void am_HandleSearchAndSelectClick()
		{
			var boeb = am_GetSbInterfaceEntity();
			if (boeb == null)
			{
				MessageBox.Show("Search And Select cannot be displayed since the SB Interface record was not found");
				return;
			}

			AB_BusinessObjectEntityBase entityWithSearchParams = am_GetSearchAndSelectSearchInitialSearchEntity();
			if (ap_SearchAndSelectBrowser == null)
			{
				ap_SearchAndSelectBrowser = new AB_Browser(true, false);
				ap_SearchAndSelectBrowser.ap_SearchAndSelectInitialSearchEntity = entityWithSearchParams;
				ap_SearchAndSelectBrowser.ap_SearchAndSelectSbInterfaceComponent = this.ap_SbInterfaceReferenceID;
			}
			else
			{
				ap_SearchAndSelectBrowser.am_ProcessCommand(new AB_Command("OBMERA_INTERNAL_SET_ESB_SEARCH_ENTITY", "", entityWithSearchParams), new RoutedEventArgs(Button.ClickEvent));
			}

			AB_ModuleEntity lgModuleEntity = AB_FrameworkViewModel.am_GetModuleEntity(boeb.ModuleNumber);
			if (lgModuleEntity == null)
			{
				MessageBox.Show("Search And Select cannot be displayed the module is not part of the system or you are not authorized to open it");
				return;
			}
			AB_BusinessObjectEntityBase boeFromSearch = ap_SearchAndSelectBrowser.am_ShowSearchAndSelectDialog(lgModuleEntity);
			if (AB_DataPropertyController.ap_DisposeSearchAndSelectDialogsAutomatically)
			{
				ap_SearchAndSelectBrowser.Dispose();
				ap_SearchAndSelectBrowser = null;
			}

			if (boeFromSearch != null)
			{
				am_SetCurrentItem(boeFromSearch);
				am_ComboSelectionChanged(boeFromSearch);
			}
		}

		/// <summary>
		/// Copies every filter value, including nulls, onto a new entity through the entity's
		/// property map.
		/// </summary>
		protected virtual AB_BusinessObjectEntityBase am_GetSearchAndSelectSearchInitialSearchEntity()
		{
			var obj = Activator.CreateInstance(ap_EntityType) as AB_BusinessObjectEntityBase;
			if (obj == null)
				return null;
			if (ap_FilterDependencyProperties != null)
			{
				foreach (DependencyProperty dp in ap_FilterDependencyProperties)
				{
					obj.ap_EntityInfo.ap_AllProperties[dp.Name].SetValue(obj, this.GetValue(dp), null);
				}
			}
			return obj;
		}

		#endregion

		#region Other Callback Methods
		public event SelectionChangedEventHandler ae_SelectionChanged;
		public event EventHandler ae_ValueChanged;
		/// <summary>
		/// Runs for every combo selection change. It clears the error flag and enables Open only
		/// for an entity from the database, then stops if the control itself is loading. A
		/// user-chosen entity goes through am_ComboSelectionChanged; a cleared selection resets the
		/// properties and raises both events with the WPF arguments.
		/// </summary>
		private void _MainComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ap_ErrorFlag = false;
			AB_BusinessObjectEntityBase boeb = ap_MainComboBox.SelectedItem as AB_BusinessObjectEntityBase;
			if (boeb != null && boeb.ap_IsFromDB)
				ap_OpenBtnIsEnabled = true;
			else
				ap_OpenBtnIsEnabled = false;

			if (_ComboIsLoading)
			{
				return;
			}
			_SelectionIsChanging = true;

			if (boeb != null)
			{
				am_ComboSelectionChanged(boeb);
			}
			else if (ap_MainComboBox.SelectedItem == null)
			{
				am_SetDependencyPropsToDefault();
				_FireSelectionChanged(e);
				_FireValueChanged();
			}
			_SelectionIsChanging = false;
		}

		private void _FireSelectionChanged(SelectionChangedEventArgs e)
		{
			if (ae_SelectionChanged != null)
			{
				ae_SelectionChanged(this, e);
			}
		}

		private void _FireValueChanged()
		{
			if (ae_ValueChanged != null)
			{
				ae_ValueChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// A custom comparison returning true forces ae_SelectionChanged even when the key values
		/// are unchanged.
		/// </summary>
		public delegate bool ad_SelectionComparison(AB_BusinessObjectEntityBase lastSelection,
			AB_BusinessObjectEntityBase newSelection);

		private ad_SelectionComparison _SelectionComparison;

		/// <summary>
		/// Only one comparison is kept; registering another replaces it.
		/// </summary>
		public void am_RegisterSelectionComparison(ad_SelectionComparison method)
		{
			_SelectionComparison = method;
		}

		/// <summary>
		/// The last entity pushed through am_ComboSelectionChanged. It is compared against the next
		/// selection, restored when the combo loses focus empty, and cleared when the context
		/// changes or values are reset.
		/// </summary>
		private AB_BusinessObjectEntityBase _LastValidSelection;

		protected virtual void am_ComboSelectionChanged(AB_BusinessObjectEntityBase newlySelectedEntity)
		{
			am_ComboSelectionChanged(newlySelectedEntity, true);
		}

		/// <summary>
		/// Raises ae_ValueChanged first when asked, even for null. For an entity, non-filter keys
		/// and then non-key properties are copied by name. A property missing on the entity causes
		/// a NullReferenceException, which is logged and rethrown as ApplicationException.
		/// ae_SelectionChanged then fires when there is no previous selection, the registered
		/// comparison returns true, or any key (filters included) differs. Example: key 5 after 5
		/// fires nothing, 7 after 5 fires.
		/// </summary>
		protected virtual void am_ComboSelectionChanged(AB_BusinessObjectEntityBase newlySelectedEntity,
			bool fireChangedEvents)
		{

			if(fireChangedEvents)
				_FireValueChanged();
			if (newlySelectedEntity != null)
			{
				if (ap_KeyDependencyProperties != null)
				{
					foreach (DependencyProperty dp in ap_KeyDependencyProperties)
					{
						if (!ap_FilterDependencyPropertiesDictionary.ContainsKey(dp.Name))
						{
							try
							{
								this.SetValue(dp, ap_EntityType.GetProperty(dp.Name).GetValue(newlySelectedEntity, null));
							}
							catch (NullReferenceException)
							{
								string errorMessage = String.Format(DescriptionResource.UnableToFindDropDownProperty, dp.Name);
								AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name, errorMessage);
								throw new ApplicationException(errorMessage);
							}
						}
					}
				}
				if (ap_NonKeyDependencyProperties != null)
				{
					foreach (DependencyProperty dp in ap_NonKeyDependencyProperties)
					{
						try
						{
							object nonKeyVal = ap_EntityType.GetProperty(dp.Name).GetValue(newlySelectedEntity, null);
							this.SetValue(dp, nonKeyVal);
						}
						catch (NullReferenceException)
						{
							string errorMessage = String.Format(DescriptionResource.UnableToFindDropDownProperty, dp.Name);
							AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name, errorMessage);
							throw new ApplicationException(errorMessage);
						}
					}
				}
				if (_LastValidSelection == null)
				{
					_FireSelectionChanged(null);
				}
				else if (_SelectionComparison != null && _SelectionComparison(_LastValidSelection, newlySelectedEntity))
				{
					_FireSelectionChanged(null);
				}
				else
				{
					bool propCompChanged =
						ap_KeyDependencyProperties != null && ap_KeyDependencyProperties.Any(
							dp =>
							{
								var prop = ap_EntityType.GetProperty(dp.Name);
								object propVal = prop.GetValue(newlySelectedEntity, null);
								object propValLast = prop.GetValue(_LastValidSelection, null);
								if (propVal == null)
									return propValLast != null;
								return !propVal.Equals(propValLast);
							});
					if (propCompChanged)
						_FireSelectionChanged(null);
				}
				_LastValidSelection = newlySelectedEntity;
			}
		}
		/// <summary>
		/// The list is queried only when it holds at most one row (the single current item), so
		/// reopening after a full load does not requery. The selection at that moment is remembered
		/// so it can be kept in the loaded list.
		/// </summary>
		private void _MainComboBox_DropDownOpened(object sender, EventArgs e)
		{
			_DropDownOpened = true;
			if (ap_MainComboBox.Items.Count <= 1)
			{
				_CurrentSelectedItemWhenDropDownOpened = ap_MainComboBox.SelectedItem as AB_BusinessObjectEntityBase;
				AB_Query query;
				AB_BusinessObjectEntityBase boeb;
				if (ap_StartLoadingFromSelectedItem)
				{
					boeb = am_GetSearchEntity(true, true, true, false, out query);
				}
				else
				{
					boeb = am_GetSearchEntity(true, false, true, false, out query);
				}
				am_LoadCombo(boeb, ap_MaxCount, query);
			}
		}

		private void _MainComboBox_DropDownClosed(object sender, EventArgs e)
		{
			_DropDownOpened = false;
			_CurrentSelectedItemWhenDropDownOpened = null;
		}

		/// <summary>
		/// Records the data access layer reported by the last completed fetch.
		/// </summary>
		protected AB_DalType? ap_DataAccessLayerType { get; set; }

		/// <summary>
		/// Runs the select synchronously under a wait cursor, starting after the current selection
		/// when ap_StartLoadingFromSelectedItem is set, otherwise from the first record. A
		/// previously selected database record missing from the results is put at the top, and
		/// every row is marked Autocomplete.
		/// </summary>
		protected virtual void am_LoadCombo(AB_BusinessObjectEntityBase entityWithSearchParams, int maxCount, AB_Query query)
		{
			if (entityWithSearchParams == null)
				return;
			this.Cursor = Cursors.Wait;
			_ComboIsLoading = true;
			AB_SearchMethods searchMethod;
			if (ap_StartLoadingFromSelectedItem && ap_CurrentSelectedEntity != null)
			{
				searchMethod = AB_SearchMethods.GET_NEXT;
			}
			else
			{
				searchMethod = AB_SearchMethods.SELECT_FIRST;
			}
			AB_SelectInputArgs sia = AB_SelectInputArgs.am_CreateGenericSelectInputArgs(ap_CurrentView, searchMethod,
				entityWithSearchParams, maxCount, false);
			sia.ap_Category = am_SetCategory(ap_CurrentView);
			sia.ap_Query = query;

			AB_SelectReturnArgs sra = ap_ViewModel.am_Select(sia);
			_ResultSet = sra.ap_OutputRecords;
			if (_ResultSet != null)
			{
				bool currentSelectedInResults = false;
				if (_CurrentSelectedItemWhenDropDownOpened != null)
				{
					if (_ResultSet.Cast<AB_BusinessObjectEntityBase>().Any(entity => entity.ap_UniqueKey == _CurrentSelectedItemWhenDropDownOpened.ap_UniqueKey))
					{
						currentSelectedInResults = true;
					}
				}
				//The item that was selected when the drop down opened is added when the results do not contain it.
				if (_CurrentSelectedItemWhenDropDownOpened != null && _CurrentSelectedItemWhenDropDownOpened.ap_IsFromDB && !currentSelectedInResults)
				{
					_ResultSet.Insert(0, _CurrentSelectedItemWhenDropDownOpened);
				}

				foreach (AB_BusinessObjectEntityBase entity in _ResultSet)
				{
					entity.ap_RecordMode = AB_RecordMode.Autocomplete;
				}
			}
			if (ap_MainComboBox != null)
			{
				// The OneWayToSource selection binding is removed while ItemsSource is swapped and
				// the index reset, so the temporary null selection is not written into
				// ap_CurrentSelectedEntity; it is reattached afterwards.
				BindingOperations.ClearBinding(ap_MainComboBox, Selector.SelectedItemProperty);
				ap_MainComboBox.ItemsSource = _ResultSet;
				ap_MainComboBox.SelectedIndex = -1;
				ap_MainComboBox.SetBinding(Selector.SelectedItemProperty, _SelectedItemCurrentSelectedEntity);
				ap_MoreRecordsIsEnabled = sra.ap_MoreRecords;
				ap_PreviousRecordsIsEnabled = sra.ap_PreviousRecord;
				_ComboIsLoading = false;
				bool fireValueChanged = true;
				// The loading flag is already off, so restoring the earlier selection runs the
				// SelectionChanged handler, which raises ae_ValueChanged itself; the explicit
				// raise below is kept only for when nothing was restored.
				if (_CurrentSelectedItemWhenDropDownOpened != null)
				{
					foreach (AB_BusinessObjectEntityBase boeb in ap_MainComboBox.Items)
					{
						if (boeb.ap_CompleteUniqueKey == _CurrentSelectedItemWhenDropDownOpened.ap_CompleteUniqueKey)
						{
							ap_MainComboBox.SelectedItem = boeb;
							fireValueChanged = false;
							break;
						}
					}
				}

				if (fireValueChanged)
				{
					_FireValueChanged();
				}
			}
			this.Cursor = Cursors.Arrow;
			_ComboIsLoading = false;
		}

		#endregion

		#region Virtual Methods

		/// <summary>
		/// Resets the values but, unlike am_ClearDropDownSelection, leaves the combo's selection
		/// and items alone and raises no event itself.
		/// </summary>
		public virtual void am_ClearDropDown()
		{
			am_SetDependencyPropsToDefault();
		}

		/// <summary>
		/// After this, every loop over key, filter and non-key properties is skipped because each
		/// is guarded by a null check.
		/// </summary>
		public virtual void am_ClearDependencyPropertyCollections()
		{
			ap_KeyDependencyProperties = null;
			ap_FilterDependencyProperties = null;
			ap_NonKeyDependencyProperties = null;
		}
		#endregion

		#region Workarounds

		public void am_SetFocus()
		{
			if (ap_MainComboBox != null)
			{
				ap_MainComboBox.Focus();
			}
		}
		#endregion

		#region Detail Listener and Disposal

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Managed cleanup runs only from Dispose(); it detaches the record IO handler and
		/// TextChanged and disposes all three view models.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
				return;
			if (ap_DetailType != null)
			{
				AB_DetailController.am_GetDetailsHolderObject(ap_DetailType).ae_RecordIo -= _ae_RecordIo;
			}
			if (ap_ComboTextBox != null)
				ap_ComboTextBox.TextChanged -= _ComboTextBox_TextChanged;
			if (ap_ViewModel != null)
				ap_ViewModel.Dispose();
			if (_FrameworkViewModel != null)
				_FrameworkViewModel.Dispose();
			if (_frameworkViewModel != null)
				_frameworkViewModel.Dispose();
		}

		~AB_DropDownBase()
		{
			// Dispose(false) returns immediately, so the finalizer releases nothing; resources are
			// freed only through Dispose().
			Dispose(false);
		}

		/// <summary>
		/// Detail listener callback; record IO from the enrolled detail holder reaches the
		/// result-set update here.
		/// </summary>
		public virtual void am_OnDetailRecordIO(AB_DetailIoType ioType, AB_BusinessObjectEntityBase changedEntity, AB_DetailBase sender, object[] additionalParms)
		{
			_ae_RecordIo(ioType, changedEntity, sender, additionalParms);
		}

		public virtual void am_OnActiveDetailChanged(AB_DetailBase activeDetail, EventArgs e)
		{
		}

		#endregion

		#region Class Variables

		private AB_FrameworkViewModel _FrameworkViewModel;
		/// <summary>
		/// Name-keyed copies of the filter and key arrays, built in the constructor and used for
		/// membership checks by property name.
		/// </summary>
		protected Dictionary<string, DependencyProperty> ap_FilterDependencyPropertiesDictionary = new Dictionary<string, DependencyProperty>();
		protected Dictionary<string, DependencyProperty> ap_KeyDependencyPropertiesDictionary = new Dictionary<string, DependencyProperty>();
		/// <summary>
		/// When set, am_SetOrderBysForView derives the sort order from the explorer view columns
		/// mapped through it.
		/// </summary>
		protected Dictionary<string, AB_DataSourcePropertyReference> ap_DataMaps;

		/// <summary>
		/// Non-filter keys seen changing while keys are populating; compared with _NumNonFilterKeys
		/// to end that phase.
		/// </summary>
		private Dictionary<string, DependencyProperty> _ChangedDepProps = new Dictionary<string, DependencyProperty>();
		/// <summary>
		/// Filters whose next change comes from rebinding to a new entity and must be ignored once.
		/// </summary>
		private Dictionary<string, DependencyProperty> _FilterKeysToIgnoreChangesFor;
		private int _NumNonFilterKeys;
		/// <summary>
		/// True until the first key population finishes; waiting for pending key bindings happens
		/// only while it is true.
		/// </summary>
		private bool _FirstRun = true;

		private Type _DetailType;
		/// <summary>
		/// View name passed to every select and fetch, to the category hook and to the explorer
		/// view lookup for sorting.
		/// </summary>
		public string ap_CurrentView { get; set; }

		private AB_LabelPositions _LabelPosition = AB_LabelPositions.Top;
		string _CurrentGuid;

		/// <summary>
		/// The list behind the combo's ItemsSource. am_SetCurrentItem and am_LoadCombo replace it,
		/// paging adds to it, and record IO updates it in place.
		/// </summary>
		private IList _ResultSet;
		private double? _AutoCompleteDelay;
		private System.Timers.Timer _AutoCompleteTimer;
		private bool _BackspacePressed;
		private Binding _SelectedItemCurrentSelectedEntity;
		/// <summary>
		/// Arguments produced by the last text change and read by the timer when it elapses.
		/// </summary>
		private AB_AutoCompleteArguments _CurrentArgs;

		protected TextBox ap_ReadOnlyTextBox;
		protected AB_LoadingThrobber ap_LoadingThrobber;

		#region Dependency Properties
		public int ap_AlternationCount
		{
			get { return (int)this.GetValue(ap_AlternationCountProperty); }
			set { this.SetValue(ap_AlternationCountProperty, value); }
		}

		public static readonly DependencyProperty ap_PreviousRecordsIsEnabledProperty = DependencyProperty
			.Register("ap_PreviousRecordsIsEnabled", typeof(bool), typeof(AB_DropDownBase), new PropertyMetadata(true));

		public bool ap_PreviousRecordsIsEnabled
		{
			get { return (bool)this.GetValue(ap_PreviousRecordsIsEnabledProperty); }
			set { this.SetValue(ap_PreviousRecordsIsEnabledProperty, value); }
		}

		public static readonly DependencyProperty ap_MoreRecordsIsEnabledProperty = DependencyProperty
			.Register("ap_MoreRecordsIsEnabled", typeof(bool), typeof(AB_DropDownBase), new PropertyMetadata(true));

		public bool ap_MoreRecordsIsEnabled
		{
			get { return (bool)this.GetValue(ap_MoreRecordsIsEnabledProperty); }
			set { this.SetValue(ap_MoreRecordsIsEnabledProperty, value); }
		}
		public static readonly DependencyProperty ap_ClearSelectionButtonVisibilityProperty = DependencyProperty
			.Register("ap_ClearSelectionButtonVisibility", typeof(Visibility), typeof(AB_DropDownBase),
				new PropertyMetadata(Visibility.Visible));

		public Visibility ap_ClearSelectionButtonVisibility
		{
			get { return (Visibility)this.GetValue(ap_ClearSelectionButtonVisibilityProperty); }
			set { this.SetValue(ap_ClearSelectionButtonVisibilityProperty, value); }
		}

		public static readonly DependencyProperty ap_MainComboBoxProperty = DependencyProperty
			.Register("ap_MainComboBox", typeof(AB_DropDownComboBox), typeof(AB_DropDownBase), new UIPropertyMetadata(null));

		public AB_DropDownComboBox ap_MainComboBox
		{
			get { return (AB_DropDownComboBox)this.GetValue(ap_MainComboBoxProperty); }
			set { this.SetValue(ap_MainComboBoxProperty, value); }
		}

		public static readonly DependencyProperty ap_ItemContainerStyleProperty = DependencyProperty
			.Register("ap_ItemContainerStyle", typeof(Style), typeof(AB_DropDownBase), new PropertyMetadata(null));
		public Style ap_ItemContainerStyle
		{
			get { return (Style)this.GetValue(ap_ItemContainerStyleProperty); }
			set { this.SetValue(ap_ItemContainerStyleProperty, value); }
		}
		public static readonly DependencyProperty ap_AlternationCountProperty = DependencyProperty
			.Register("ap_AlternationCount", typeof(int), typeof(AB_DropDownBase), new PropertyMetadata(0));

		/// <summary>
		/// The change callback reads the combo through its dependency property, because the static
		/// callback has no instance field to use.
		/// </summary>
		public static readonly DependencyProperty ap_HeightProperty = DependencyProperty
			.Register("ap_Height", typeof(double), typeof(AB_DropDownBase), new PropertyMetadata(22.0,
				new PropertyChangedCallback(
				(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
				{
					if (e.NewValue == null)
						return;
					AB_DropDownComboBox dropDown = (AB_DropDownComboBox)o.GetValue(ap_MainComboBoxProperty);
					if (dropDown != null)
						dropDown.Height = (double)e.NewValue;
				})));

		public double ap_Height
		{
			get { return (double)this.GetValue(ap_HeightProperty); }
			set { this.SetValue(ap_HeightProperty, value); }
		}

		public static readonly DependencyProperty ap_ComboBoxDisplayMemberPathProperty = DependencyProperty
			.Register("ap_ComboBoxDisplayMemberPath", typeof(string), typeof(AB_DropDownBase), new UIPropertyMetadata(null));

		public string ap_ComboBoxDisplayMemberPath
		{
			get { return (string)this.GetValue(ap_ComboBoxDisplayMemberPathProperty); }
			set { this.SetValue(ap_ComboBoxDisplayMemberPathProperty, value); }
		}

		/// <summary>
		/// Set once in the constructor from the reflected member type; true selects LIKE prefix
		/// matching for autocomplete.
		/// </summary>
		public bool ap_IsComboBoxMemberPathString { get; set; }

		protected string ap_ComboBoxValueMemberPath { get; set; }
		protected Type ap_EntityType { get; set; }

		protected TextBlock ap_LabelTextBlock { get; set; }
		protected Panel ap_LabelPanel { get; set; }

		protected DockPanel ap_DockPanel { get; set; }

		protected Button ap_BtnSearchAndSelect { get; set; }
		protected AB_Browser ap_SearchAndSelectBrowser { get; set; }
		protected Button ap_BtnNew { get; set; }

		/// <summary>
		/// Identifier used to find the SB interface record, which in turn gives the module for
		/// details, search dialogs, sorting and permissions.
		/// </summary>
		public string ap_SbInterfaceReferenceID { get; set; }

		protected TextBox ap_ComboTextBox { get; set; }

		protected Button ap_BtnOpen { get; set; }

		public bool ap_DoNotAllowAutoComplete
		{
			get { return (bool)this.GetValue(ap_DoNotAllowAutoCompleteProperty); }
			set { this.SetValue(ap_DoNotAllowAutoCompleteProperty, value); }
		}
		public static readonly DependencyProperty ap_DoNotAllowAutoCompleteProperty = DependencyProperty
			.Register("ap_DoNotAllowAutoComplete", typeof(bool), typeof(AB_DropDownBase), new PropertyMetadata(false));

		public bool ap_StartLoadingFromSelectedItem
		{
			get { return (bool)this.GetValue(ap_StartLoadingFromSelectedItemProperty); }
			set { this.SetValue(ap_StartLoadingFromSelectedItemProperty, value); }
		}
		public static readonly DependencyProperty ap_StartLoadingFromSelectedItemProperty = DependencyProperty
			.Register("ap_StartLoadingFromSelectedItem", typeof(bool), typeof(AB_DropDownBase), new PropertyMetadata(false));

		public DataTemplate ap_ItemTemplate
		{
			get { return (DataTemplate)this.GetValue(ap_ItemTemplateProperty); }
			set { this.SetValue(ap_ItemTemplateProperty, value); }
		}
		public static readonly DependencyProperty ap_ItemTemplateProperty =
			DependencyProperty.Register("ap_ItemTemplate", typeof(DataTemplate), typeof(AB_DropDownBase), new PropertyMetadata(null));

		public string ap_ComboDropDownMessage
		{
			get { return (string)this.GetValue(ap_ComboDropDownMessageProperty); }
			set { this.SetValue(ap_ComboDropDownMessageProperty, value); }
		}

		public static readonly DependencyProperty ap_ComboDropDownMessageProperty = DependencyProperty
			.Register("ap_ComboDropDownMessage", typeof(string), typeof(AB_DropDownBase), new PropertyMetadata(string.Empty));

		/// <summary>
		/// When non-null, am_SetValue shows a locally built entity holding this value instead of
		/// fetching one.
		/// </summary>
		public object ap_DisplayMemberValue
		{
			get { return this.GetValue(ap_DisplayMemberValueProperty); }
			set { this.SetValue(ap_DisplayMemberValueProperty, value); }
		}

		public static readonly DependencyProperty ap_DisplayMemberValueProperty = DependencyProperty
		.Register("ap_DisplayMemberValue", typeof(object), typeof(AB_DropDownBase), new PropertyMetadata(null));


		public static readonly DependencyProperty ap_PagingNavigationPanelVisibilityProperty = DependencyProperty
			.Register(nameof(ap_PagingNavigationPanelVisibility), typeof(Visibility), typeof(AB_DropDownBase),
				new UIPropertyMetadata(Visibility.Visible, OnPagingNavPanelVisibilityChanged));

		public Visibility ap_PagingNavigationPanelVisibility
		{
			get { return (Visibility)this.GetValue(ap_PagingNavigationPanelVisibilityProperty); }
			set { this.SetValue(ap_PagingNavigationPanelVisibilityProperty, value); }
		}

		private static void OnPagingNavPanelVisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
		{

		}

		AB_IVisualStateManager _StateManager;

		/// <summary>
		/// The getter falls back to the view model when it implements AB_IVisualStateManager. The
		/// setter moves the subscription to the new manager, whose new-data-context event replaces
		/// this control's DataContext and so runs _DataContextChanged.
		/// </summary>
		public AB_IVisualStateManager ap_StateManager
		{
			get { return (_StateManager ?? (_StateManager = ap_ViewModel as AB_IVisualStateManager)); }
			set
			{
				if (_StateManager != value)
				{
					if (_StateManager != null)
						_StateManager.ae_ProviderHasNewDataContext -= _StateController_ae_ProviderHasNewDataContext;
					_StateManager = value;
					if (_StateManager != null)
						_StateManager.ae_ProviderHasNewDataContext += _StateController_ae_ProviderHasNewDataContext;
				}
			}
		}

		private void _StateController_ae_ProviderHasNewDataContext(object sender, AB_ProviderDataContextChangedEventArgs e)
		{

			DataContext = e.ap_NewDataContextEntity;
		}

		protected AB_ViewModel ap_ViewModel { get; set; }
		protected Type ap_DetailType
		{
			// Resolved once and cached; design mode returns null. A short name without a dot is
			// combined with the module namespace into "WPF.<Namespace>.<Name>" in the module's
			// assembly; for example namespace Sales and name OrderDetail give
			// WPF.Sales.OrderDetail. An empty name or one containing a dot falls back to
			// "WPF.<Namespace>.<Namespace>Detail" in the assembly "WPF.<AssemblyName>". Each
			// failure throws ApplicationException naming the step that failed.
			get
			{
				if (AB_DataPropertyController.ap_IsDesignMode)
					return null;

				bool error = false;
				string fullName = null;
				AB_StandardBaseInterfaceEntity sbInterfaceEntity = null;
				AB_ModuleEntity module = null;
				if (_DetailType == null)
				{
					sbInterfaceEntity = am_GetSbInterfaceEntity();
					if (sbInterfaceEntity != null)
						module = AB_FrameworkViewModel.am_GetModuleEntity(sbInterfaceEntity.ModuleNumber);

					if (module != null)
					{
						if (!string.IsNullOrWhiteSpace(ap_DetailTypeName) && !ap_DetailTypeName.Contains("."))
						{
							string assemblyName = AB_SystemController.ap_SystemPropertyMethods.am_GetAssemblyName(module);
							fullName = "WPF." + module.Namespace + "." + ap_DetailTypeName + ", " + assemblyName;
							Type type = Type.GetType(fullName);
							if (type != null)
							{
								_DetailType = type;
							}
							else
							{
								error = true;
							}
						}
						else
						{
							try
							{
								Assembly lpModuleAssembly = Assembly.Load(new AssemblyName("WPF." + module.AssemblyName));
								_DetailType = lpModuleAssembly.GetType("WPF." + module.Namespace + "." + module.Namespace + "Detail");
								if (_DetailType == null)
									error = true;
							}
							catch(Exception e)
							{
								throw new ApplicationException("Unable to load detail type for " + GetType().FullName, e);
							}
						}
					}
					else
						error = true;
				}
				if (error)
				{
					string errorMessage = GetType().FullName +
					                      ":  There was an error loading the detail type " +
					                      ap_DetailTypeName;
					if (sbInterfaceEntity == null)
						errorMessage = errorMessage + " Could not find SB Interface with ID:  " +
						               ap_SbInterfaceReferenceID +
						               " Check the ap_SbInterfaceReferenceID property";
					else if (module == null)
						errorMessage = errorMessage + " Could not load module:  " +
							sbInterfaceEntity.ModuleNumber +
							" Check that this module is present in the system and that the current user is authorized to access it";
					else if (!string.IsNullOrEmpty(fullName))
					{
						errorMessage = errorMessage + " Could not load the type with full name:  " + fullName +
						               " Please check that the proper references have been added and that the detail exists.";
					}

					throw new ApplicationException(errorMessage);
				}
				return _DetailType;
			}
			set { _DetailType = value; }
		}

		protected string ap_DetailTypeName { get; set; }

		/// <summary>
		/// Changing the position re-docks the label panel at once; OnApplyTemplate applies the
		/// current position when the panel first exists.
		/// </summary>
		public AB_LabelPositions ap_LabelPosition
		{
			get { return _LabelPosition; }
			set
			{
				if (_LabelPosition != value)
				{
					_LabelPosition = value;
					switch (_LabelPosition)
					{
						case AB_LabelPositions.Top:
							_SetLabelTop();
							break;
						case AB_LabelPositions.Left:
							_setLabelLeft();
							break;
					}
				}
			}
		}

		/// <summary>
		/// Docked left and stretched, so the label sits beside the combo.
		/// </summary>
		private void _setLabelLeft()
		{
			if (ap_LabelPanel != null)
			{
				DockPanel.SetDock(ap_LabelPanel, Dock.Left);
				ap_LabelPanel.HorizontalAlignment = HorizontalAlignment.Stretch;
			}
		}

		/// <summary>
		/// Docked on top and left-aligned, so the label sits above the combo.
		/// </summary>
		private void _SetLabelTop()
		{
			if (ap_LabelPanel != null)
			{
				DockPanel.SetDock(ap_LabelPanel, Dock.Top);
				ap_LabelPanel.HorizontalAlignment = HorizontalAlignment.Left;
			}
		}

		private static readonly Thickness DEFAULT_LABEL_MARGIN = new Thickness(0);

		public static readonly DependencyProperty ap_LabelWidthProperty = DependencyProperty
			.Register("ap_LabelWidth", typeof(double), typeof(AB_DropDownBase), new UIPropertyMetadata(150.0));

		/// <summary>
		/// Lets XAML give the width with any unit or value that LengthConverter accepts instead of
		/// a bare number.
		/// </summary>
		[TypeConverter(typeof(LengthConverter))]
		public double ap_LabelWidth
		{
			get { return (double)this.GetValue(ap_LabelWidthProperty); }
			set { this.SetValue(ap_LabelWidthProperty, value); }
		}

		public static readonly DependencyProperty ap_LabelMarginProperty = DependencyProperty
			.Register("ap_LabelMargin", typeof(Thickness), typeof(AB_DropDownBase), new PropertyMetadata(DEFAULT_LABEL_MARGIN));

		public Thickness ap_LabelMargin
		{
			get { return (Thickness)this.GetValue(ap_LabelMarginProperty); }
			set { this.SetValue(ap_LabelMarginProperty, value); }
		}

		public static readonly DependencyProperty ap_LabelTextProperty = DependencyProperty
			.Register("ap_LabelText", typeof(string), typeof(AB_DropDownBase), new UIPropertyMetadata("Label"));

		public string ap_LabelText
		{
			get { return (string)this.GetValue(ap_LabelTextProperty); }
			set { this.SetValue(ap_LabelTextProperty, value); }
		}

		public static readonly DependencyProperty ap_AdditionalInformationProperty = DependencyProperty
			.Register("ap_AdditionalInformation", typeof(string), typeof(AB_DropDownBase), new PropertyMetadata(null));

		public string ap_AdditionalInformation
		{
			get { return (string)this.GetValue(ap_AdditionalInformationProperty); }
			set { this.SetValue(ap_AdditionalInformationProperty, value); }
		}

		public static readonly DependencyProperty ap_AdditionalInformationImageProperty = DependencyProperty
			.Register("ap_AdditionalInformationImage", typeof(string), typeof(AB_DropDownBase),
				new PropertyMetadata("pack://application:,,,/OBMERA.Core.WPF.Base;component/Images/HelpAbout_16_16_32.png"));

		public string ap_AdditionalInformationImage
		{
			get { return (string)this.GetValue(ap_AdditionalInformationImageProperty); }
			set { this.SetValue(ap_AdditionalInformationImageProperty, value); }
		}

		public static readonly DependencyProperty ap_AdditionalInformationVisibilityProperty = DependencyProperty
			.Register("ap_AdditionalInformationVisibility", typeof(Visibility), typeof(AB_DropDownBase), new PropertyMetadata(Visibility.Visible));

		public Visibility ap_AdditionalInformationVisibility
		{
			get { return (Visibility)this.GetValue(ap_AdditionalInformationVisibilityProperty); }
			set { this.SetValue(ap_AdditionalInformationVisibilityProperty, value); }
		}

		public static readonly DependencyProperty ap_AdditionalInformationTemplateNameProperty = DependencyProperty
			.Register("ap_AdditionalInformationTemplateName", typeof(string), typeof(AB_DropDownBase),
				new PropertyMetadata("AB_AdditionalInformationButtonDefaultTemplate"));

		public string ap_AdditionalInformationTemplateName
		{
			get { return (string)this.GetValue(ap_AdditionalInformationTemplateNameProperty); }
			set { this.SetValue(ap_AdditionalInformationTemplateNameProperty, value); }
		}

		public static readonly DependencyProperty ap_AdditionalInformationPopupStyleProperty = DependencyProperty
			.Register("ap_AdditionalInformationPopupStyle", typeof(Style), typeof(AB_DropDownBase), new PropertyMetadata(null));

		public Style ap_AdditionalInformationPopupStyle
		{
			get { return (Style)this.GetValue(ap_AdditionalInformationPopupStyleProperty); }
			set { this.SetValue(ap_AdditionalInformationPopupStyleProperty, value); }
		}

		public static readonly DependencyProperty ap_AdditionalInformationPopupTemplateProperty = DependencyProperty
			.Register("ap_AdditionalInformationPopupTemplate", typeof(DataTemplate), typeof(AB_DropDownBase), new PropertyMetadata(null));

		public DataTemplate ap_AdditionalInformationPopupTemplate
		{
			get { return (DataTemplate)this.GetValue(ap_AdditionalInformationPopupTemplateProperty); }
			set { this.SetValue(ap_AdditionalInformationPopupTemplateProperty, value); }
		}

		public static readonly DependencyProperty ap_OverwriteAdditionalInformationProperty = DependencyProperty
			.Register("ap_OverwriteAdditionalInformation", typeof(bool), typeof(AB_DropDownBase), new PropertyMetadata(false));

		public bool ap_OverwriteAdditionalInformation
		{
			get { return (bool)this.GetValue(ap_OverwriteAdditionalInformationProperty); }
			set { this.SetValue(ap_OverwriteAdditionalInformationProperty, value); }
		}

		public static readonly DependencyProperty ap_ForceShowRequiredStyleProperty = DependencyProperty
			.Register("ap_ForceShowRequiredStyle", typeof(bool), typeof(AB_DropDownBase), new PropertyMetadata(false));

		public bool ap_ForceShowRequiredStyle
		{
			get { return (bool)this.GetValue(ap_ForceShowRequiredStyleProperty); }
			set { this.SetValue(ap_ForceShowRequiredStyleProperty, value); }
		}

		public static readonly DependencyProperty ap_ComboBoxWidthProperty = DependencyProperty
			.Register("ap_ComboBoxWidth", typeof(double), typeof(AB_DropDownBase), new PropertyMetadata(215.0));

		public double ap_ComboBoxWidth
		{
			get { return (double)this.GetValue(ap_ComboBoxWidthProperty); }
			set { this.SetValue(ap_ComboBoxWidthProperty, value); }
		}

		/// <summary>
		/// Row count passed to list loads and to each More/Previous page request.
		/// </summary>
		public int ap_MaxCount
		{
			get { return (int)this.GetValue(ap_MaxCountProperty); }
			set { this.SetValue(ap_MaxCountProperty, value); }
		}
		public static readonly DependencyProperty ap_MaxCountProperty = DependencyProperty
				.Register("ap_MaxCount", typeof(int), typeof(AB_DropDownBase), new PropertyMetadata(0));

		public static readonly DependencyProperty ap_NewBtnIsEnabledProperty = DependencyProperty
			.Register("ap_NewBtnIsEnabled", typeof(bool?), typeof(AB_DropDownBase), new PropertyMetadata(null));

		public bool? ap_NewBtnIsEnabled
		{
			get { return (bool?)this.GetValue(ap_NewBtnIsEnabledProperty); }
			set { this.SetValue(ap_NewBtnIsEnabledProperty, value); }
		}

		public static readonly DependencyProperty ap_OpenBtnIsEnabledProperty = DependencyProperty
			.Register("ap_OpenBtnIsEnabled", typeof(bool?), typeof(AB_DropDownBase), new PropertyMetadata(null));

		public bool? ap_OpenBtnIsEnabled
		{
			get { return (bool?)this.GetValue(ap_OpenBtnIsEnabledProperty); }
			set { this.SetValue(ap_OpenBtnIsEnabledProperty, value); }
		}

		public static readonly DependencyProperty ap_SearchAndSelectBtnIsEnabledProperty = DependencyProperty
			.Register("ap_SearchAndSelectBtnIsEnabled", typeof(bool?), typeof(AB_DropDownBase), new PropertyMetadata(null));

		public bool? ap_SearchAndSelectBtnIsEnabled
		{
			get { return (bool?)this.GetValue(ap_SearchAndSelectBtnIsEnabledProperty); }
			set { this.SetValue(ap_SearchAndSelectBtnIsEnabledProperty, value); }
		}

		public static readonly DependencyProperty ap_ComboBoxIsEnabledProperty = DependencyProperty
			.Register("ap_ComboBoxIsEnabled", typeof(bool?), typeof(AB_DropDownBase), new PropertyMetadata(true));

		public bool? ap_ComboBoxIsEnabled
		{
			get { return (bool?)this.GetValue(ap_ComboBoxIsEnabledProperty); }
			set { this.SetValue(ap_ComboBoxIsEnabledProperty, value); }
		}

		public static readonly DependencyProperty ap_ReadOnlyTextBlockVisibilityProperty = DependencyProperty
			.Register("ap_ReadOnlyTextBlockVisibility", typeof(Visibility), typeof(AB_DropDownBase), new PropertyMetadata(Visibility.Collapsed));

		public Visibility ap_ReadOnlyTextBlockVisibility
		{
			get { return (Visibility)this.GetValue(ap_ReadOnlyTextBlockVisibilityProperty); }
			set { this.SetValue(ap_ReadOnlyTextBlockVisibilityProperty, value); }
		}

		public static readonly DependencyProperty ap_ComboBoxVisibilityProperty = DependencyProperty
			.Register("ap_ComboBoxVisibility", typeof(Visibility), typeof(AB_DropDownBase), new PropertyMetadata(Visibility.Visible));

		public Visibility ap_ComboBoxVisibility
		{
			get { return (Visibility)this.GetValue(ap_ComboBoxVisibilityProperty); }
			set { this.SetValue(ap_ComboBoxVisibilityProperty, value); }
		}

		public static readonly DependencyProperty ap_CurrentSelectedEntityProperty = DependencyProperty
			.Register("ap_CurrentSelectedEntity", typeof(AB_BusinessObjectEntityBase), typeof(AB_DropDownBase), new PropertyMetadata(null));

		public AB_BusinessObjectEntityBase ap_CurrentSelectedEntity
		{
			get { return (AB_BusinessObjectEntityBase)this.GetValue(ap_CurrentSelectedEntityProperty); }
			set { this.SetValue(ap_CurrentSelectedEntityProperty, value); }
		}

		public static readonly DependencyProperty ap_ShowRequiredStyleProperty = DependencyProperty
			.Register("ap_ShowRequiredStyle", typeof(bool), typeof(AB_DropDownBase), new PropertyMetadata(false, OnShowRequiredStylePropertyChanged));

		public bool ap_ShowRequiredStyle
		{
			get { return (bool)this.GetValue(ap_ShowRequiredStyleProperty); }
			set { this.SetValue(ap_ShowRequiredStyleProperty, value); }
		}

		/// <summary>
		/// The right-hand content is shown only while the required style is on.
		/// </summary>
		private static void OnShowRequiredStylePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			AB_DropDownBase dropDown = (AB_DropDownBase)obj;
			bool? newValue = (bool?)e.NewValue;
			dropDown.ap_RightContentVisibility = newValue == true ? Visibility.Visible : Visibility.Collapsed;
		}

		public static readonly DependencyProperty ap_RightContentVisibilityProperty = DependencyProperty
			.Register("ap_RightContentVisibility", typeof(Visibility), typeof(AB_DropDownBase), new PropertyMetadata(Visibility.Collapsed));

		public Visibility ap_RightContentVisibility
		{
			get { return (Visibility)this.GetValue(ap_RightContentVisibilityProperty); }
			set { this.SetValue(ap_RightContentVisibilityProperty, value); }
		}

		public static readonly DependencyProperty ap_ErrorFlagProperty = DependencyProperty
			.Register("ap_ErrorFlag", typeof(bool), typeof(AB_DropDownBase), new PropertyMetadata(false, OnErrorFlagPropertyChanged));

		public bool ap_ErrorFlag
		{
			get { return (bool)this.GetValue(ap_ErrorFlagProperty); }
			set { this.SetValue(ap_ErrorFlagProperty, value); }
		}

		/// <summary>
		/// Resolves the property model for the bound property, logging any failure and passing
		/// null, before handing old and new values to the virtual handler.
		/// </summary>
		private static void OnErrorFlagPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			AB_DropDownBase dropDown = obj as AB_DropDownBase;
			if (dropDown == null)
				return;
			AB_PropertyModel propMod = null;
			if (dropDown.ap_PropertyMetaData != null && dropDown.DataContext is AB_BusinessObjectEntityBase)
			{
				try
				{
					propMod = ((AB_BusinessObjectEntityBase)dropDown.DataContext).am_GetPropertyModelObject(dropDown.ap_PropertyMetaData.ap_PropertyName);
				}
				catch (Exception ex)
				{
					AB_LoggerFactory.am_GetLogger().am_WriteLog("AB_DropDownBase.OnErrorFlagChanged", AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, ex.Message);
				}
			}
			dropDown.am_OnErrorFlagChanged(e.OldValue as bool?, e.NewValue as bool?, propMod);
		}

		/// <summary>
		/// Setting the flag shows the model's error message as the tooltip; clearing it removes the
		/// tooltip and the model's error message.
		/// </summary>
		protected virtual void am_OnErrorFlagChanged(bool? oldValue, bool? newValue, AB_PropertyModel boundPropertyModel)
		{
			if (newValue == true)
			{
				if (boundPropertyModel != null)
				{
					ToolTipService.SetToolTip(this, boundPropertyModel.ap_ErrorMessage.Text);
				}
			}
			else if (newValue == false)
			{
				ToolTipService.SetToolTip(this, null);
				if (boundPropertyModel != null)
				{
					boundPropertyModel.ap_ErrorMessage = null;
				}
			}
		}

		public static readonly DependencyProperty ap_ComboBackgroundBrushProperty = DependencyProperty
			.Register("ap_ComboBackgroundBrush", typeof(Brush), typeof(AB_DropDownBase), new PropertyMetadata(SystemColors.WindowBrush));

		public Brush ap_ComboBackgroundBrush
		{
			get { return (Brush)this.GetValue(ap_ComboBackgroundBrushProperty); }
			set { this.SetValue(ap_ComboBackgroundBrushProperty, value); }
		}

		public static readonly DependencyProperty ap_ComboForegroundBrushProperty = DependencyProperty
			.Register("ap_ComboForegroundBrush", typeof(Brush), typeof(AB_DropDownBase), new PropertyMetadata(SystemColors.ControlTextBrush));

		public Brush ap_ComboForegroundBrush
		{
			get { return (Brush)this.GetValue(ap_ComboForegroundBrushProperty); }
			set { this.SetValue(ap_ComboForegroundBrushProperty, value); }
		}

		public static readonly DependencyProperty ap_AllowAutoCompleteOnVirtualProperty = DependencyProperty
			.Register("ap_AllowAutoCompleteOnVirtual", typeof(bool), typeof(AB_DropDownBase), new UIPropertyMetadata(false));

		public bool ap_AllowAutoCompleteOnVirtual
		{
			get { return (bool)this.GetValue(ap_AllowAutoCompleteOnVirtualProperty); }
			set { this.SetValue(ap_AllowAutoCompleteOnVirtualProperty, value); }
		}

		/// <summary>
		/// When true, OnApplyTemplate loads the list immediately using the filter values.
		/// </summary>
		public bool ap_AutoLoadDropDown { get; set; }

		/// <summary>
		/// Read-only view of the current result set; it is replaced, not cleared, whenever a new
		/// item or list is shown.
		/// </summary>
		public IList ap_ResultSet
		{
			get { return _ResultSet; }
		}

		#region Button Visibility Properties
		public Visibility ap_BtnSearchAndSelectVisibility
		{
			get { return (Visibility)this.GetValue(ap_BtnSearchAndSelectVisibilityProperty); }
			set { SetValue(ap_BtnSearchAndSelectVisibilityProperty, value); }
		}
		public static readonly DependencyProperty ap_BtnSearchAndSelectVisibilityProperty = DependencyProperty
			   .Register("ap_BtnSearchAndSelectVisibility", typeof(Visibility), typeof(AB_DropDownBase), new PropertyMetadata(Visibility.Visible));

		public Visibility ap_BtnOpenDetailVisibility
		{
			get { return (Visibility)this.GetValue(ap_BtnOpenDetailVisibilityProperty); }
			set { SetValue(ap_BtnOpenDetailVisibilityProperty, value); }
		}
		public static readonly DependencyProperty ap_BtnOpenDetailVisibilityProperty = DependencyProperty
			   .Register("ap_BtnOpenDetailVisibility", typeof(Visibility), typeof(AB_DropDownBase), new PropertyMetadata(Visibility.Visible));

		public Visibility ap_BtnNewDetailVisibility
		{
			get { return (Visibility)this.GetValue(ap_BtnNewDetailVisibilityProperty); }
			set { SetValue(ap_BtnNewDetailVisibilityProperty, value); }
		}
		public static readonly DependencyProperty ap_BtnNewDetailVisibilityProperty = DependencyProperty
			   .Register("ap_BtnNewDetailVisibility", typeof(Visibility), typeof(AB_DropDownBase), new PropertyMetadata(Visibility.Visible));

		public bool ap_AllowNothingToBeSelected
		{
			get { return (bool)this.GetValue(ap_AllowNothingToBeSelectedProperty); }
			set { SetValue(ap_AllowNothingToBeSelectedProperty, value); }
		}

		public static readonly DependencyProperty ap_AllowNothingToBeSelectedProperty = DependencyProperty
			   .Register("ap_AllowNothingToBeSelected", typeof(bool), typeof(AB_DropDownBase), new PropertyMetadata(true, OnAllowNothingToBeSelectedChanged));

		/// <summary>
		/// The Clear button is visible only while an empty selection is allowed.
		/// </summary>
		private static void OnAllowNothingToBeSelectedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue == null)
				return;
			bool newValue = (bool)e.NewValue;
			AB_DropDownBase abDropDownBase = sender as AB_DropDownBase;
			if (abDropDownBase == null)
				return;
			abDropDownBase.ap_ClearSelectionButtonVisibility = newValue ? Visibility.Visible : Visibility.Collapsed;

		}
		#endregion

		#region Combo Properties
		private bool? _IsOpenAllowed;
		/// <summary>
		/// Computed on first read and cached, including a false result from a failed query, so
		/// changes to the module's commands are not seen later.
		/// </summary>
		protected bool ap_IsOpenAllowed
		{
			get
			{
				if (_IsOpenAllowed == null)
				{
					
					_IsOpenAllowed = am_IsOpenModeAllowedQuery(am_GetSbInterfaceEntity());
				}
				return (bool)_IsOpenAllowed;
			}
		}

		/// <summary>
		/// Looks through the module's system command bars for the first element whose command ID is
		/// OPEN and returns its IsEnabled value, with null treated as false. Any exception,
		/// including a null SB interface entity, is reported and yields false.
		/// </summary>
		protected bool am_IsOpenModeAllowedQuery(AB_StandardBaseInterfaceEntity sbiEntity)
		{
			try
			{
				AB_ModuleEntity module = AB_FrameworkViewModel.am_GetModuleEntity(sbiEntity.ModuleNumber);
				AB_SelectModuleCommandBarsReturnArgs cmdBarReturnArgs = null;
				if (module != null)
				{
					cmdBarReturnArgs =
						_frameworkViewModel.am_SelectModuleCommandBars(
							new AB_SelectModuleCommandBarsInputArgs(module, AB_DataPropertyController.ap_SystemNumber,
								module.ApplicationNumber, module.ModuleNumber, "SYSTEM")
							{
								ap_SelectCommandBarsForAllLocations = false
							});
				}
				if (cmdBarReturnArgs != null && cmdBarReturnArgs.ap_ReturnCode == "OK" &&
				    cmdBarReturnArgs.ap_RecordSet != null && cmdBarReturnArgs.ap_RecordSet.Count > 0)
				{
					foreach (var av in cmdBarReturnArgs.ap_RecordSet)
					{
						foreach (var element in av.CommandBarElements)
						{
							if (element.Command.CommandID == "OPEN")
							{
								return element.Command.IsEnabled != null && (bool) element.Command.IsEnabled ? true : false;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				AB_DataPropertyController.am_ReportError("AB_DropdownBase", "am_IsOpenModeAllowedQuery",
					e.Message + " " + e.StackTrace);
			}
			return false;
		}

		public static readonly DependencyProperty ap_PropertyMetaDataProperty =
			DependencyProperty.Register(nameof(ap_PropertyMetaData), typeof(AB_IPropertyMetadata), typeof(AB_DropDownBase)
			, new PropertyMetadata(OnPropertyMetaDataChanged));

		public AB_IPropertyMetadata ap_PropertyMetaData
		{
			get { return (AB_IPropertyMetadata)GetValue(ap_PropertyMetaDataProperty); }
			set { SetValue(ap_PropertyMetaDataProperty, value); }
		}

		/// <summary>
		/// Bindings are rebuilt only when metadata is set for the first time; replacing existing
		/// metadata takes effect at the next entity data context change.
		/// </summary>
		private static void OnPropertyMetaDataChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
		{
			AB_DropDownBase obj = depObj as AB_DropDownBase;
			if (obj == null)
				return;
			if (e.OldValue == null)
			{
				obj._UpdatePropertyModelBindings();
			}
		}

		public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof (bool),
			typeof (AB_DropDownBase), new PropertyMetadata(false, OnIsReadOnlyChanged));

		public bool IsReadOnly
		{
			get { return (bool) GetValue(IsReadOnlyProperty); }
			set { SetValue(IsReadOnlyProperty, value); }
		}

		/// <summary>
		/// Read-only mode swaps the combo for the read-only text box and disables the New and
		/// Search-and-Select buttons; leaving it reverses all four.
		/// </summary>
		private static void OnIsReadOnlyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
		{
			AB_DropDownBase obj = depObj as AB_DropDownBase;
			if (obj == null)
				return;

			if ((bool)e.NewValue)
			{
				obj.ap_ComboBoxVisibility = Visibility.Collapsed;
				obj.ap_ReadOnlyTextBlockVisibility = Visibility.Visible;
				obj.ap_NewBtnIsEnabled = false;
				obj.ap_SearchAndSelectBtnIsEnabled = false;
			}
			else
			{
				obj.ap_ComboBoxVisibility = Visibility.Visible;
				obj.ap_ReadOnlyTextBlockVisibility = Visibility.Collapsed;
				obj.ap_NewBtnIsEnabled = true;
				obj.ap_SearchAndSelectBtnIsEnabled = true;
			}
		}
		/// <summary>
		/// This boolean helps us when a new entity is bound to, it may have auto numbering in place, so when the ap_KeysPopulating
		/// flag is true, we search for a between to populate the search method of the drop down
		/// </summary>
		protected bool ap_KeysPopulating { get; set; }
		/// <summary>
		/// When true, numeric members are no longer matched by a text prefix and fall through to
		/// the equality clause.
		/// </summary>
		protected bool ap_UseExactMatchForNumericAutoComplete { get; set; }
		/// <summary>
		/// The primary keys of the business entity
		/// </summary>
		protected DependencyProperty[] ap_KeyDependencyProperties { get; set; }
		/// <summary>
		/// Non-Key, but are populated by a business entity
		/// </summary>
		protected DependencyProperty[] ap_NonKeyDependencyProperties { get; set; }
		/// <summary>
		/// Filter Ids
		/// </summary>
		protected DependencyProperty[] ap_FilterDependencyProperties { get; set; }

		/// <summary>
		/// This property returns the PropertyInfo for the DisplayMember property we are looking for
		/// </summary>
		private PropertyInfo _DisplayMemberProperty
		{
			// Cached after the first successful lookup, so a later change of
			// ap_ComboBoxDisplayMemberPath does not move it to another property; null while the
			// type or path is missing.
			get
			{
				if (_Dmp == null && ap_EntityType != null && !String.IsNullOrEmpty(ap_ComboBoxDisplayMemberPath))
				{
					_Dmp = ap_EntityType.GetProperty(ap_ComboBoxDisplayMemberPath);
				}
				return _Dmp;
			}
		}
		/// <summary>
		/// This property returns the PropertyInfo for the ValueMember property we are looking for
		/// </summary>
		private PropertyInfo _ValueMemberProperty
		{
			// Same caching as the display member; null when no value member path is set, which
			// makes autocomplete search the display member.
			get
			{
				if (_Vmp == null && ap_EntityType != null && !String.IsNullOrEmpty(ap_ComboBoxValueMemberPath))
				{
					_Vmp = ap_EntityType.GetProperty(ap_ComboBoxValueMemberPath);
				}
				return _Vmp;
			}
		}

		#endregion

		#endregion

		#endregion

		#region Private Class Variables
		ContentPresenter _AdditionalInformationPresenter;
		DockPanel _AdditionalInformationContainer;
		Button _AdditionalInformationButton;
		Popup _AdditionalInformationPanel;
		TextBlock _AdditionalInformationHeader;
		Button _AdditionalInformationCloseBtn;
		ContentPresenter _AdditionalInformationContent;

		/// <summary>
		/// Border brush captured in OnApplyTemplate and restored whenever the red no-match border
		/// is cleared.
		/// </summary>
		Brush _ComboBorderBrush;
		/// <summary>
		/// Selection when the list was opened; am_LoadCombo keeps it in and reselects it from the
		/// loaded rows, and closing the list clears it.
		/// </summary>
		AB_BusinessObjectEntityBase _CurrentSelectedItemWhenDropDownOpened;
		AB_StandardBaseInterfaceEntity _SbInterfaceEntity;
		private PropertyInfo _Dmp;
		private PropertyInfo _Vmp;

		/// <summary>
		/// Timing stopwatches, created only while a debugger is attached and reported through Debug
		/// output.
		/// </summary>
		private Stopwatch _AutoCompletePerfSw;
		private Stopwatch _AutoCompleteTimerSw;
		private Stopwatch _AutoCompleteDispatcherInvokeSw;
		private Stopwatch _AutoCompleteIoSw;
		private Stopwatch _AutoCompletePushFramePerf;
		private Stopwatch _AutoCompleteAttempAutoCompleteMethodPerf;
		private Stopwatch _AutoCompleteSetCurrentItemPerf;

		private Stopwatch _AutoCompleteComboSelectionChanged;
		#endregion

		/// <summary>
		/// Pairs the search entity with its query so the timer callback uses the values from the
		/// latest keystroke.
		/// </summary>
		private class AB_AutoCompleteArguments
		{
			public AB_BusinessObjectEntityBase Entity;
			public AB_Query Query;
		}
	}
}
