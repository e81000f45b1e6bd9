/*
 * Reflection-based extension methods that move model state to and from request parameters. The
 * search-field helpers copy or inspect properties marked with AB_SearchFieldAttribute.
 * am_GetRefreshParams turns properties marked with AB_RefreshParamAttribute into a
 * RouteValueDictionary. Along the way it can encode values through a named converter and flatten
 * child models or chosen nested properties into "param.child" keys. am_AssignRefreshParams does
 * the reverse: it reads those keys back, decodes them and converts the strings to each property's
 * type. The stepping helpers build on am_GetRefreshParams, swapping in the paging-key and method
 * params for first, previous, next and last links, and they build select input args for search and
 * count queries.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.MVC.Base;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using System.Web.Routing;

namespace OBMERA.Core.MVC.CMS.Infrastructure
{
	public static class AB_InterfaceExtensions
	{
		#region AB_HasSearchFields
		/// <summary>
		/// Properties are found on the static type Tmodel, not the runtime type, so search fields
		/// declared only on a derived class are not copied. Each value is assigned as is, so a
		/// reference-typed value ends up shared by both models.
		/// </summary>
		public static void am_CopySearchFieldsTo<Tmodel>(this Tmodel srcModel, Tmodel destModel) where Tmodel : AB_IHasSearchFields
		{
			var propertiesToCopy = typeof(Tmodel).GetProperties().Where(pi => pi.GetCustomAttributes(typeof(AB_SearchFieldAttribute), inherit: true).Any());
			foreach (var pi in propertiesToCopy)
			{
				pi.SetValue(destModel, pi.GetValue(srcModel, null), null);
			}
		}

		/// <summary>
		/// Unlike am_CopySearchFieldsTo, this uses the runtime type. A non-nullable value-type
		/// search field is never null, so it always counts as populated: an int field holding 0
		/// makes this return true.
		/// </summary>
		public static bool am_AnySearchFieldsPopulated(this AB_IHasSearchFields model)
		{
			var propertiesWithData = model.GetType().GetProperties().Where(pi => pi.GetCustomAttributes(typeof(AB_SearchFieldAttribute), inherit: true).Any()).Where(pi => pi.GetValue(model, null) != null);
			return propertiesWithData.Any();
		}
		#endregion

		#region AB_Refreshable

		/// <summary>
		/// Find the converter named by a refresh param attribute on a model entity. 
		/// Supports instance or static properties/fields on the model instance.
		/// Examples:
		/// Common case instance property: 
		///     // in model class
		///     public AB_RefreshParamConverter converterForParamName { get { return new AB_RefreshParamConverter() { Encoder = value => value.am_ToBase64String(), Decoder = value => value.am_FromBase64String() }; } }
		///     
		/// Static property: 
		///     // in model class
		///     public static AB_RefreshParamConverter converterForParamName { get { return new AB_RefreshParamConverter() { Encoder = value => value.am_ToBase64String(), Decoder = value => value.am_FromBase64String() }; } }
		///     // in an attribute
		///     [AB_RefreshParam("firstPerson", NestedProperties = "ap_Firstname,ap_Lastname", ConverterName="converterForParamName")]
		/// 
		/// Instance field:
		///		// in model class
		///		public readonly AB_RefreshParamConverter converterForParamName = new AB_RefreshParamConverter() { Encoder = value => value.am_ToBase64String(), Decoder = value => value.am_FromBase64String() };
		///		// in an attribute
		///		[AB_RefreshParam("firstPerson", NestedProperties = "ap_Firstname,ap_Lastname", ConverterName="converterForParamName")]
		///     
		/// </summary>
		/// <param name="attr"></param>
		/// <param name="model"></param>
		/// <returns></returns>
		public static AB_RefreshParamConverter am_GetRefreshParamConverter(AB_RefreshParamAttribute attr, AB_IRefreshableModel model)
		{
			// With no ConverterName, callers use the raw values with no encoding or decoding.
			if (string.IsNullOrWhiteSpace(attr.ConverterName))
				return null;

			// find instance property on model
			var converterProperty = model.GetType().GetProperty(attr.ConverterName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
			// The property is tried before the field. FlattenHierarchy lets public static members
			// of base classes be found, and GetValue ignores the model argument for static
			// members.
			if (converterProperty != null)
			{
				var converter = converterProperty.GetValue(model, null);

				// A member of some other type yields null here, which callers treat as "no
				// converter".
				return converter as AB_RefreshParamConverter;
			}

			// if non property, try a field on the model
			var converterField = model.GetType().GetField(attr.ConverterName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
			if (converterField != null)
			{
				var converter = converterField.GetValue(model);

				return converter as AB_RefreshParamConverter;
			}

			return null;
		}

		/// <summary>
		/// Each attributed, non-null public property becomes one or more entries. For example,
		/// [AB_RefreshParam("firstPerson", NestedProperties="ap_Firstname,ap_Lastname")] on a value
		/// with Firstname "Ann" and Lastname null yields only "firstPerson.ap_Firstname"="Ann". A
		/// child refreshable model under param "child" whose own entry is "x" yields "child.x".
		/// </summary>
		public static RouteValueDictionary am_GetRefreshParams(this AB_IRefreshableModel model)
		{
			var refreshParams = new RouteValueDictionary();

			var modelProperties = model.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);
			foreach (var mp in modelProperties)
			{
				// Only the first attribute on a property is used.
				var attrs = mp.GetCustomAttributes(typeof(AB_RefreshParamAttribute), inherit: true);
				if (!attrs.Any())
					continue;

				var attr = attrs.First() as AB_RefreshParamAttribute;

				var propValue = mp.GetValue(model, null);
				// Null values are left out, so on the way back a missing key leaves the property
				// untouched.
				if (propValue == null)
					continue;

				var converter = am_GetRefreshParamConverter(attr, model);
				// The encoder runs only on string values, and the encoded string then goes through
				// the branches below like any other value.
				if (converter != null && propValue is string)
				{
					propValue = converter.Encoder((propValue as string));
				}

				// A child refreshable model is recursed into and takes precedence over
				// NestedProperties on the same attribute.
				if (propValue is AB_IRefreshableModel)
				{
					// flatten child and map with root param name
					var flattenedChild = am_GetRefreshParams(propValue as AB_IRefreshableModel);

					var parentParamName = attr.ap_ParamName;
					foreach (var key in flattenedChild.Keys)
					{
						// Add throws if two properties produce the same key.
						refreshParams.Add(parentParamName + "." + key, flattenedChild[key]);
					}
				}
				else if (attr.ap_NestedProperties != null)
				{
					// flatten subset of properties along same row id
					var propValProperties = propValue.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);

					var parentParamName = attr.ap_ParamName;

					// ap_NestedProperties is a trimmed string array, so names must match property
					// names exactly and case-sensitively. Listed names with no matching property
					// are ignored.
					foreach (var nestedProp in propValProperties.Where(np => attr.ap_NestedProperties.Contains(np.Name)))
					{
						var nestedPropValue = nestedProp.GetValue(propValue, null);
						if (nestedPropValue != null)
							refreshParams.Add(parentParamName + "." + nestedProp.Name, nestedPropValue);
					}
				}
				else
				{
					refreshParams.Add(attr.ap_ParamName, propValue);
				}
			}

			return refreshParams;
		}

		/// <summary>
		/// Returns null when the property is not public, does not exist, or carries no
		/// refresh-param attribute.
		/// </summary>
		public static string am_LookupParamNameForPropertyName(this AB_IRefreshableModel model, string propertyName)
		{
			var propertyInfo = model.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);
			if (propertyInfo == null)
				return null;

			var attrs = propertyInfo.GetCustomAttributes(typeof(AB_RefreshParamAttribute), inherit: true);
			if (!attrs.Any())
				return null;

			return (attrs[0] as AB_RefreshParamAttribute).ap_ParamName;
		}

		/// <summary>
		/// For nested params, each "param.name" key is read. If the holding property is null, it is
		/// created through its parameterless constructor. Any failure there is swallowed, which
		/// leaves the property null and skips that value. Plain params are decoded with the
		/// converter, if any, and then converted to the property type. Params missing from the
		/// request leave their properties unchanged.
		/// </summary>
		public static void am_AssignRefreshParams(this AB_IRefreshableModel model, NameValueCollection requestParams)
		{
			var modelPropeties = model.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);

			foreach (var mp in modelPropeties)
			{
				var attrs = mp.GetCustomAttributes(typeof(AB_RefreshParamAttribute), inherit: true);
				if (!attrs.Any())
					continue;

				var attr = attrs[0] as AB_RefreshParamAttribute;

				if (attr.ap_NestedProperties != null)
				{
					object propObj = mp.GetValue(model, null);
					foreach (var prop in attr.ap_NestedProperties)
					{
						var paramValue = requestParams[attr.ap_ParamName + "." + prop];
						if (paramValue != null)
						{
							if (propObj == null)
							{
								// attempt to assign model prop
								PropertyDescriptor partDescriptor = TypeDescriptor.GetProperties(model)[mp.Name];

								try
								{
									propObj = Activator.CreateInstance(partDescriptor.PropertyType);
									mp.SetValue(model, propObj);
								}
								catch { }
							}

							if (propObj != null)
							{
								// This looks up a public instance property by exact name, and
								// names the object lacks are skipped.
								var objProp = propObj.GetType().GetProperty(prop);
								if (objProp != null)
									_SetValueOnObject(objProp, paramValue, propObj);
							}
						}
					}
				}
				else
				{
					var paramValue = requestParams[attr.ap_ParamName];
					if (paramValue == null)
						continue;

					var converter = am_GetRefreshParamConverter(attr, model);
					if (converter != null)
					{
						// Decoding happens before type conversion, mirroring am_GetRefreshParams,
						// which encodes before adding.
						paramValue = converter.Decoder(paramValue);
					}

					_SetValueOnObject(mp, paramValue, model);
				}
			}
		}

		/// <summary>
		/// Converts the request string to the property type. A string is assigned directly and an
		/// enum goes through Enum.Parse, which takes names or numeric strings. A non-interface
		/// generic type is built from its first type argument, a Guid from its string form, and any
		/// other type through Convert.ChangeType, which uses the current culture. Parse failures
		/// propagate to the caller.
		/// </summary>
		private static void _SetValueOnObject(PropertyInfo pi, string value, object model)
		{
			var propType = pi.PropertyType;

			if (propType == value.GetType())
			{
				pi.SetValue(model, value);
			}
			else if (propType.IsEnum)
			{
				pi.SetValue(model, Enum.Parse(propType, value));
			}
			else if (!propType.IsInterface && propType.IsGenericType)
			{
				// For example, int? with "5": Convert.ChangeType gives int 5, and the
				// single-argument constructor then yields a nullable holding 5.
				var underlyingType = propType.GetGenericArguments()[0];
				var trueValue = Convert.ChangeType(value, underlyingType);

				pi.SetValue(model, Activator.CreateInstance(propType, new[] { trueValue }));
			}
			else if (propType == typeof(Guid))
			{
				pi.SetValue(model, new Guid(value));
			}
			else
			{
				if (value == null)
				{
					throw new ArgumentException("Cannot convert string '" + value + "' to type " + propType.Name);
				}
				pi.SetValue(model, Convert.ChangeType(value, propType));
			}
		}


		/// <summary>
		/// Each route value is turned into a string with ToString, so an int 3 becomes "3" and an
		/// enum becomes its name, which Enum.Parse accepts. Null stays null, which the other
		/// overload treats as absent.
		/// </summary>
		public static void am_AssignRefreshParams(this AB_IRefreshableModel model, RouteValueDictionary requestParams)
		{
			var nvc = new NameValueCollection();
			requestParams.Aggregate(nvc, (NameValueCollection n, KeyValuePair<string, object> rv) =>
				{
					n.Add(rv.Key, rv.Value != null ? rv.Value.ToString() : null);
					return n;
				});

			am_AssignRefreshParams(model, nvc);
		}
		#endregion
		#region AB_Steppable

		/// <summary>
		/// First page carries no paging key, only the FirstPage method.
		/// </summary>
		public static RouteValueDictionary am_FirstRefreshUrlParams(this AB_IStepableModel model)
		{
			var rvd = new RouteValueDictionary(model.am_GetRefreshParams());

			var pagingParam = am_LookupParamNameForPropertyName(model, "ap_CurrentPagingKey");
			var methodParam = am_LookupParamNameForPropertyName(model, "ap_CurrentMethod");

			// Removal must come first, since Add throws when the key is already present, as it is
			// when those properties are attributed and non-null.
			rvd.Remove(pagingParam);
			rvd.Remove(methodParam);

			// A null value is still added, so the key is present but empty.
			rvd.Add(pagingParam, null);
			rvd.Add(methodParam, AB_SearchMethods.FirstPage);

			return rvd;
		}

		/// <summary>
		/// Uses the model's back key as the paging key.
		/// </summary>
		public static RouteValueDictionary am_PreviousRefreshUrlParams(this AB_IStepableModel model)
		{
			var rvd = new RouteValueDictionary(model.am_GetRefreshParams());

			var pagingParam = am_LookupParamNameForPropertyName(model, "ap_CurrentPagingKey");
			var methodParam = am_LookupParamNameForPropertyName(model, "ap_CurrentMethod");

			rvd.Remove(pagingParam);
			rvd.Remove(methodParam);

			rvd.Add(pagingParam, model.ap_BackCompactUniqueKey);
			rvd.Add(methodParam, AB_SearchMethods.PreviousPage);

			return rvd;
		}

		/// <summary>
		/// An explicit pagingKey overrides the model's back key.
		/// </summary>
		public static RouteValueDictionary am_PreviousWithCurrentRefreshUrlParams(this AB_IStepableModel model, string pagingKey = null)
		{
			var rvd = new RouteValueDictionary(model.am_GetRefreshParams());

			var pagingParam = am_LookupParamNameForPropertyName(model, "ap_CurrentPagingKey");
			var methodParam = am_LookupParamNameForPropertyName(model, "ap_CurrentMethod");

			rvd.Remove(pagingParam);
			rvd.Remove(methodParam);

			rvd.Add(pagingParam, pagingKey ?? model.ap_BackCompactUniqueKey);
			rvd.Add(methodParam, AB_SearchMethods.PrevWithCurrent);

			return rvd;
		}

		/// <summary>
		/// Uses the model's next key as the paging key.
		/// </summary>
		public static RouteValueDictionary am_NextRefreshUrlParams(this AB_IStepableModel model)
		{
			var rvd = new RouteValueDictionary(model.am_GetRefreshParams());

			var pagingParam = am_LookupParamNameForPropertyName(model, "ap_CurrentPagingKey");
			var methodParam = am_LookupParamNameForPropertyName(model, "ap_CurrentMethod");

			rvd.Remove(pagingParam);
			rvd.Remove(methodParam);

			rvd.Add(pagingParam, model.ap_NextCompactUniqueKey);
			rvd.Add(methodParam, AB_SearchMethods.NextPage);

			return rvd;
		}

		/// <summary>
		/// An explicit pagingKey overrides the model's next key.
		/// </summary>
		public static RouteValueDictionary am_NextWithCurrentRefreshUrlParams(this AB_IStepableModel model, string pagingKey = null)
		{
			var rvd = new RouteValueDictionary(model.am_GetRefreshParams());

			var pagingParam = am_LookupParamNameForPropertyName(model, "ap_CurrentPagingKey");
			var methodParam = am_LookupParamNameForPropertyName(model, "ap_CurrentMethod");

			rvd.Remove(pagingParam);
			rvd.Remove(methodParam);

			rvd.Add(pagingParam, pagingKey ?? model.ap_NextCompactUniqueKey);
			rvd.Add(methodParam, AB_SearchMethods.NextWithCurrent);

			return rvd;
		}

		/// <summary>
		/// Last page, like first page, carries no paging key.
		/// </summary>
		public static RouteValueDictionary am_LastRefreshUrlParams(this AB_IStepableModel model)
		{
			var rvd = new RouteValueDictionary(model.am_GetRefreshParams());

			var pagingParam = am_LookupParamNameForPropertyName(model, "ap_CurrentPagingKey");
			var methodParam = am_LookupParamNameForPropertyName(model, "ap_CurrentMethod");

			rvd.Remove(pagingParam);
			rvd.Remove(methodParam);

			rvd.Add(pagingParam, null);
			rvd.Add(methodParam, AB_SearchMethods.LastPage);

			return rvd;
		}

		/// <summary>
		/// With no pagingEntity, the search entity is the starting entity and ap_Filter is set.
		/// Otherwise the paging entity is the starting point. Page size and method come from the
		/// model. The query is the search entity's default query, with the search where clause and
		/// ordering added. The updater runs last, so it can override any of this.
		/// </summary>
		public static AB_SelectInputArgs<Tentity> am_CreateInArgsForSearch<Tentity>(this AB_IStepableModel model, Tentity pagingEntity, 
			string category = null, AB_BuildQueryOptions queryOptions = AB_BuildQueryOptions.None, Action<AB_SelectInputArgs<Tentity>> updater = null)
			where Tentity : AB_BusinessObjectEntityBase, new()
		{
			var searchEntityAndQuery = model._am_GetSearchEntityAndWhereClause<Tentity>();
			var searchEntity = searchEntityAndQuery.Item1;
			var searchWhereClause = searchEntityAndQuery.Item2;

			var firstEntity = pagingEntity ?? searchEntity;

			var inArgs = new AB_SelectInputArgs<Tentity>(firstEntity);
			if (!string.IsNullOrWhiteSpace(category))
				inArgs.ap_Category = category;

			inArgs.ap_MaxCount = model.ap_PageSize;
			inArgs.ap_Method = model.ap_CurrentMethod;

			if (pagingEntity == null)
				inArgs.ap_Filter = true;

			inArgs.ap_Query = searchEntity.am_BuildDefaultQuery(queryOptions);

			if (searchWhereClause != null)
			{
				// replaceExisting means the search criteria take the place of any where clause the
				// default query already had.
				inArgs.ap_Query.am_AddWhereClause(searchWhereClause, replaceExisting: true);
			}

			model._am_AddOrderByToInputArgs(inArgs);

			// allow consumer a chance to update the passed in AB_SelectInputArgs
			if (updater != null)
				updater(inArgs);

			return inArgs;
		}


		/// <summary>
		/// No updater is passed to the search call, so it runs exactly once here. ap_Count and
		/// CountOnly are set after it, so the updater cannot turn counting off.
		/// </summary>
		public static AB_SelectInputArgs<Tentity> am_CreateInArgsForCount<Tentity>(this AB_IStepableModel model,
			string category = null, AB_BuildQueryOptions queryOptions = AB_BuildQueryOptions.None, Action<AB_SelectInputArgs<Tentity>> updater = null)
			where Tentity : AB_BusinessObjectEntityBase, new()
		{
			var inArgs = am_CreateInArgsForSearch<Tentity>(model, default(Tentity), category, queryOptions);

			// allow consumer a chance to update the passed in AB_SelectInputArgs so can still change selected fields and such to optimize query for count
			if (updater != null)
				updater(inArgs);

			// then override to setup query to operate with count = true
			inArgs.ap_Query.ap_Count = true;
			inArgs.ap_Method = AB_SearchMethods.CountOnly;

			return inArgs;
		}
		#endregion
	}
}
