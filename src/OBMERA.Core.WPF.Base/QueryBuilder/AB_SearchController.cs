/*
 * Turns query-builder filter and sort rows into an AB_Query. The constructor registers the given
 * entity in ap_Entities, which am_GetValidModules exposes, and am_GetFields lists an entity's
 * queryable properties. am_GetQuery converts each complete filter row into tokens: operator, "("
 * marks, an atomic clause from _CreateAtomicWhere, then ")" marks. AB_ParseExpression folds the
 * tokens into a nested where-clause tree, and then order-by entries are added from the sort rows.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.ObjectModel;

namespace OBMERA.Core.WPF.Base.QueryBuilder
{
	class AB_SearchController
	{
		AB_BusinessObjectEntityBase _Enity = null;
		/// <summary>
		/// Keyed by module label and replaced by am_GetEntities, so it holds just the constructor's
		/// entity, or stays empty after the parameterless constructor.
		/// </summary>
		Dictionary<string, AB_BusinessObjectEntityBase> ap_Entities = new Dictionary<string, AB_BusinessObjectEntityBase>();
		public AB_Query ap_Query = null;

		public AB_SearchController() { }

		public AB_SearchController(AB_BusinessObjectEntityBase Entity)
		{
			_Enity = Entity;

			am_GetEntities(_Enity);

		}


		/// <summary>
		/// Returns an empty list rather than null when the entity, its info or its queryable
		/// properties are null; otherwise it holds one entry per dictionary value, in enumeration
		/// order.
		/// </summary>
		public AB_PropertyList am_GetFields(AB_BusinessObjectEntityBase Entity)
		{
			AB_PropertyList pl = new AB_PropertyList();

			if (Entity != null)
			{
				if (Entity.ap_EntityInfo != null && Entity.ap_EntityInfo.ap_QueryableProperties != null)
				{
					Dictionary<string, AB_IPropertyMetadata> m_Properties = Entity.ap_EntityInfo.ap_QueryableProperties;
					foreach (KeyValuePair<string, AB_IPropertyMetadata> pair in m_Properties)
					{
						pl.Add(pair.Value);
					}
				}
			}

			return pl;

		}

		public ObservableCollection<AB_BusinessObjectEntityBase> am_GetValidModules()
		{
			return new ObservableCollection<AB_BusinessObjectEntityBase>(ap_Entities.Values);
		}

		/// <summary>
		/// The field type is not consulted: every call returns the same nine labels, which match
		/// the case labels in _CreateAtomicWhere.
		/// </summary>
		public ObservableCollection<string> am_GetValidComparisons(Type TypeOfField)
		{
			ObservableCollection<string> cl = new ObservableCollection<string>();

			cl.Add("Equals");
			cl.Add("Does Not Equal");
			cl.Add("Contains");
			cl.Add("Starts With");
			cl.Add("Ends With");
			cl.Add("Less Than");
			cl.Add("Less Than or Equal To");
			cl.Add("Greater Than");
			cl.Add("Greater Than Or Equal");

			return cl;
		}

		/// <summary>
		/// Replaces the dictionary and registers the entity under the key "Customer"; the returned
		/// list is null and the constructor ignores it.
		/// </summary>
		private List<string> am_GetEntities(AB_BusinessObjectEntityBase Entity)
		{
			ap_Entities = new Dictionary<string, AB_BusinessObjectEntityBase>();

			ap_Entities.Add("Customer", Entity);





			return null;
		}


		public AB_Query am_GetQuery(List<AB_FilterEntity> FilterList, List<AB_SortEntity> SortList)
		{


			List<Object> str_WhereQuery = new List<object>();

			AB_Query q = new AB_Query();
			q.ap_Operation = SqlOpperation.SELECT;

			if (FilterList != null)
			{
				List<Object> token_stack = new List<object>();
				List<AB_QueryWhereClause> where_list = new List<AB_QueryWhereClause>();


				AB_QueryWhereClause qwc = new AB_QueryWhereClause();

				foreach (AB_FilterEntity wc in FilterList)
				{
					// A row missing a first field, a comparison or a second value is skipped
					// whole, including its operator and parentheses.
					if (!string.IsNullOrEmpty(wc.FirstField) && !string.IsNullOrEmpty(wc.Comparison) && !string.IsNullOrEmpty(wc.SecondField))
					{

						if (!string.IsNullOrEmpty(wc.Opperator))
							token_stack.Add(wc.Opperator);

						for (int i = 0; i < wc.LeftParen * -1; i++)
						{
							token_stack.Add("(");
						}

						// This token is null when the comparison label matches no case in
						// _CreateAtomicWhere.
						token_stack.Add(_CreateAtomicWhere(wc));

						for (int i = 0; i < wc.RightParen; i++)
						{
							token_stack.Add(")");
						}
					}
				}

				// All rows become one tree passed as a single-element list; with no complete rows,
				// no where clause is added.
				if (token_stack != null && token_stack.Count > 0)
					q.am_AddWhereClause("", new List<AB_QueryWhereClause>() { AB_ParseExpression(token_stack) });
			}

			if (SortList != null)
			{
				foreach (AB_SortEntity sc in SortList)
				{
					if (!string.IsNullOrEmpty(sc.SortField))
					{
						q.am_AddOrderBy(sc.SortField, sc.SortOrder);
					}
				}
			}


			return q;
		}



		/// <summary>
		/// Left-to-right fold of tokens into a clause tree, with no precedence between and/or. A
		/// join with the same operator as the last one appends to the current group; a change of
		/// operator wraps the group so far and the new clause in a new group. Example: A and B and
		/// C gives and(A,B,C); A and B or C gives or(and(A,B),C). A parenthesised run is parsed
		/// recursively and then joined like a single clause.
		/// </summary>
		private AB_QueryWhereClause AB_ParseExpression(List<Object> token_list)
		{
			string LastAndOrOp_current = "";
			string LastAndOrOp_previous = "";

			AB_QueryWhereClause sq = null;

			// Loop though the token
			for (int i = 0; i < token_list.Count; i++)
			{

				// Gather up what is in the paren and send it on for processing
				if (token_list[i] is string && (string)token_list[i] == "(")
				{
					// Scans forward while tracking nesting depth; the inner tokens, without the
					// outer pair, go to the recursive call.
					int ParenCount = 1;
					List<Object> ParenTokenString = new List<object>();

					bool BailOut = false;
					while (ParenCount != 0 && BailOut == false)
					{
						i++;
						// For an unclosed "(", a ")" is appended to the list being parsed, so
						// missing closers are treated as standing at the end; this changes the
						// caller's list.
						if (i == token_list.Count) token_list.Add(")");

						if (token_list[i] is string && (string)token_list[i] == "(")
						{
							ParenCount++;
							ParenTokenString.Add(token_list[i]);
						}
						else if (token_list[i] is string && (string)token_list[i] == ")")
						{
							ParenCount--;
							if (ParenCount == 0)
							{
								AB_QueryWhereClause SubQuery = AB_ParseExpression(ParenTokenString);
								// No operator has been seen yet, so this group becomes the whole
								// result so far.
								if (string.IsNullOrEmpty(LastAndOrOp_current))
								{
									sq = SubQuery;
								}
								else
								{
									if (string.IsNullOrEmpty(LastAndOrOp_previous) || LastAndOrOp_current != LastAndOrOp_previous)
									{
										List<AB_QueryWhereClause> new_list = new List<AB_QueryWhereClause>();
										new_list.Add(sq);
										new_list.Add(SubQuery);

										sq = new AB_QueryWhereClause(new_list, LastAndOrOp_current);
										LastAndOrOp_previous = LastAndOrOp_current;
									}
									else
									{
										sq.ap_WhereList.Add(SubQuery);
									}
								}
							}
							else
							{
								ParenTokenString.Add(token_list[i]);
							}
						}
						else
						{
							ParenTokenString.Add(token_list[i]);
						}
					}
				}
				else if (token_list[i].ToString() == "and" || token_list[i].ToString() == "or")
				{
					// Shifting the old operator into previous lets the next clause tell whether
					// the join continues the current group or changes operator.
					LastAndOrOp_previous = LastAndOrOp_current;
					LastAndOrOp_current = token_list[i].ToString();
				}
				else
				{
					if (string.IsNullOrEmpty(LastAndOrOp_current))
					{
						// The first clause replaces sq; a null token leaves sq null.
						sq = token_list[i] as AB_QueryWhereClause;
					}
					else
					{
						if (string.IsNullOrEmpty(LastAndOrOp_previous) || LastAndOrOp_current != LastAndOrOp_previous)
						{
							List<AB_QueryWhereClause> new_list = new List<AB_QueryWhereClause>();
							new_list.Add(sq);
							new_list.Add(token_list[i] as AB_QueryWhereClause);

							sq = new AB_QueryWhereClause(new_list, LastAndOrOp_current);
							LastAndOrOp_previous = LastAndOrOp_current;
						}
						else
						{
							// Same operator as the last join: sq is the group built for it, so the
							// clause joins that group's list.
							sq.ap_WhereList.Add(token_list[i] as AB_QueryWhereClause);
						}
					}
				}
			}

			// Null when the list is empty or holds only operators.
			return sq;
		}

		AB_QueryWhereClause _CreateAtomicWhere(AB_FilterEntity WhereEntity)
		{
			// Qualifies the field with the module's entity name, so Module must be non-null here:
			// entity name "Person" and field "Age" give "Person.Age".
			string FirstField = WhereEntity.Module.ap_EntityName + "." + WhereEntity.FirstField;
			string Con = "";
			string SecondField = "";

			switch (WhereEntity.Comparison)
			{
				case "Equals":
					Con = "=";
					SecondField = WhereEntity.SecondField;
					break;
				case "Does Not Equal":
					Con = "!=";
					SecondField = WhereEntity.SecondField;
					break;
				// LIKE patterns from a value of "ab": Contains gives "%ab%", Starts With gives
				// "ab%", Ends With gives "%ab".
				case "Contains":
					Con = "LIKE";
					SecondField = "%" + WhereEntity.SecondField + "%";
					break;
				case "Starts With":
					Con = "LIKE";
					SecondField = WhereEntity.SecondField + "%";
					break;
				case "Ends With":
					Con = "LIKE";
					SecondField = "%" + WhereEntity.SecondField;
					break;
				case "Less Than":
					Con = "<";
					SecondField = WhereEntity.SecondField;
					break;
				case "Less Than or Equal To":
					Con = "<=";
					SecondField = WhereEntity.SecondField;
					break;
				case "Greater Than":
					Con = ">";
					SecondField = WhereEntity.SecondField;
					break;
				case "Greater Than Or Equal":
					Con = ">=";
					SecondField = WhereEntity.SecondField;
					break;
			}

			// An unrecognised comparison label leaves Con empty, so the result is null.
			if (!string.IsNullOrEmpty(Con))
			{

				return new AB_QueryWhereClause(FirstField, Con, SecondField);

			}
			else
			{
				return null;
			}
		}


	}
}
