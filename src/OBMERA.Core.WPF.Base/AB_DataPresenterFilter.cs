/*
 * Filters a list of business entities by user-typed text, either on the calling thread or on a
 * BackgroundWorker. The constructor reads two configuration values that decide two things for the
 * life of the instance: whether every token must match, and whether tokens form one pattern tested
 * per column value or one pattern per token. am_FilterResults splits the text into tokens, turns
 * them into case-insensitive regexes, and tests each item's listed columns with them. It returns
 * the kept items and, per entity key, the properties that matched. The async entry runs the same
 * method on a worker and hands the result to ae_FilterResultsAsyncCompleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.WPF.Base
{
    public class AB_DataPresenterFilter
    {
        public bool ap_IsExclusive { get; private set; }
        /// <summary>
        /// Column builds one regex that is tested against each column value separately. Any other
        /// value builds one regex per token, so tokens can be found in different columns. It is
        /// parsed case-insensitively from "Filter.Container" and falls back to Column.
        /// </summary>
        public AB_FilterContainer ap_Container { get; private set; }

        public AB_DataPresenterFilter()
        {
            bool isExclusive;
            string strFilterIsExclusive = AB_DataPropertyController.am_GetConfigurationValue("Filter.Exclusive");
            ap_IsExclusive = Boolean.TryParse(strFilterIsExclusive, out isExclusive) ? isExclusive : true;

            AB_FilterContainer container;
            string reponsiblesUsersString = AB_DataPropertyController.am_GetConfigurationValue("Filter.Container");
            ap_Container = Enum.TryParse(reponsiblesUsersString, true, out container) ? container : AB_FilterContainer.Column;
        }

        /// <summary>
        /// Builds a new result and leaves inputArgs.Items unchanged, with kept items in input
        /// order. Every element of Items must be an AB_BusinessObjectEntityBase, because each
        /// foreach casts to that type.
        /// </summary>
        public AB_FilterReturnArgs am_FilterResults(AB_FilterInputArgs inputArgs)
        {
            ArrayList IncludeResults = new ArrayList();
            var tokens = _ExtractFilterTokens(inputArgs.FilterText ?? string.Empty);
            var regexCollection = _GetFilterRegEx(tokens);
            bool isFiltered = true;

            var MatchedEntityProperties = new Dictionary<string, HashSet<string>>();
            // Null, empty or whitespace-only text means no filter: every item is kept, IsFiltered
            // is false and MatchedEntityProperties stays empty.
            if (!string.IsNullOrWhiteSpace(inputArgs.FilterText))
            {
                foreach (AB_BusinessObjectEntityBase boeb in inputArgs.Items)
                {
                    HashSet<string> PropertyNamesMatches;
                    var filtered = _SearchVisibleColumns(boeb, inputArgs.Columns, regexCollection, out  PropertyNamesMatches);
                    if (!filtered) continue;
                    // Items sharing an ap_UniqueKey share one entry whose matched property names
                    // are merged, but each of those items is still added to the results.
                    if (!MatchedEntityProperties.ContainsKey(boeb.ap_UniqueKey))
                        MatchedEntityProperties.Add(boeb.ap_UniqueKey, PropertyNamesMatches);
                    else
                        MatchedEntityProperties[boeb.ap_UniqueKey].UnionWith(PropertyNamesMatches);
                    IncludeResults.Add(boeb);
                }
            }
            else
            {
                isFiltered = false;
                foreach (AB_BusinessObjectEntityBase itm in inputArgs.Items)
                {
                    IncludeResults.Add(itm);                    
                }
            }                     

            return new AB_FilterReturnArgs
            {
                FilterTokens = tokens,
                IsFiltered = isFiltered,
                Items = IncludeResults,
                MatchedEntityProperties = MatchedEntityProperties
            };
        }

        /// <summary>
        /// Returns at once, and results arrive only through ae_FilterResultsAsyncCompleted. Each
        /// call creates its own BackgroundWorker, so overlapping calls complete independently and
        /// in any order.
        /// </summary>
        public void am_FilterResultsAsync(AB_FilterInputArgs inputArgs)
        {            
            var bgw = new BackgroundWorker();
            bgw.DoWork += _BackgroundWorkerFilter_DoWork;
            bgw.RunWorkerCompleted += _BackgroundWorkerFilter_RunWorkerCompleted;            
            bgw.RunWorkerAsync(inputArgs);
        }

        public delegate void ad_FilterResultsAsyncCompletedDelegate(AB_FilterReturnArgs returnArgs);
        public event ad_FilterResultsAsyncCompletedDelegate ae_FilterResultsAsyncCompleted;

        void _BackgroundWorkerFilter_DoWork(object sender, DoWorkEventArgs e)
        {
            var inptArgs = (AB_FilterInputArgs)e.Argument;
            e.Result = am_FilterResults(inptArgs);            
        }
        void _BackgroundWorkerFilter_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises this on the synchronization context captured by
            // RunWorkerAsync, which is the UI thread when am_FilterResultsAsync is called from it.
            var returnArgs = (AB_FilterReturnArgs)e.Result;
            if (ae_FilterResultsAsyncCompleted != null)
                ae_FilterResultsAsyncCompleted(returnArgs);
        }

        // Quoted key words (e.g. "double quote") are searched as single words
        private static List<string> _ExtractFilterTokens(string filterText)
        {
            List<string> tokens = new List<string>();                        

            // Example: abc "double quote" x has quotes at 4 and 17, which adds the token double
            // quote and leaves abc  x. Splitting that on spaces adds abc and x, so quoted phrases
            // come before plain words.
            if (filterText.Contains("\""))
            {
                var indxOfstart = filterText.IndexOf("\"", StringComparison.Ordinal);
                do
                {
                    if ((indxOfstart + 1) == filterText.Length)
                    {
                        //we are at the last index
                        break;
                    }
                    else
                    {
                        var indxOfEnd = filterText.IndexOf("\"", indxOfstart + 1, StringComparison.Ordinal);                                                
                        // An opening quote without a closing quote ends the scan, and that quote
                        // stays inside a plain word after the split.
                        if(indxOfEnd > -1)
                        {
                            // Empty quotes add an empty token, whose regex matches any value
                            // string.
                            tokens.Add(filterText.Substring(indxOfstart, (indxOfEnd - indxOfstart) + 1).Replace("\"", ""));
                            filterText = filterText.Remove(indxOfstart, (indxOfEnd - indxOfstart) + 1);
                        }
                        else break;
                    }
                    indxOfstart = filterText.IndexOf("\"", StringComparison.Ordinal);
                }
                while (indxOfstart > -1);
            
                tokens.AddRange(filterText.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries));
            }
            else
            {
                tokens.AddRange(filterText.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries));
            }
            
            return tokens;
        }

        private IEnumerable<Regex> _GetFilterRegEx(ICollection<string> tokens)
        {
            if (ap_Container == AB_FilterContainer.Column)
            {
                var strB = new StringBuilder();
                // Each lookahead must hold at the same start, so one value must contain every
                // token in any order. Tokens ab and cd give (?=.*ab)(?=.*cd), which matches cdxab.
                // Escaping makes tokens literal except ?, which becomes . so a?c matches abc.
                if (ap_IsExclusive)
                {
                    // Match must include all tokens
                    foreach (var token in tokens)
                        strB.Append("(?=.*").Append(Regex.Escape(token).Replace(@"\?", ".")).Append(")");
                }
                else
                {                    
                    // Tokens ab and cd give (ab|cd); the trailing | is removed only when at least
                    // one token was appended.
                    strB.Append("(");
                    foreach (var token in tokens)
                        strB.Append(Regex.Escape(token).Replace(@"\?", ".")).Append("|");
                    if (tokens.Count > 0)
                        strB.Remove(strB.Length - 1, 1);
                    strB.Append(")");                        
                }

                yield return new Regex(strB.ToString(), RegexOptions.IgnoreCase);
            }
            else
            {
                foreach (var token in tokens)
                    yield return new Regex(Regex.Escape(token).Replace(@"\?", "."), RegexOptions.IgnoreCase);
            }
        }

        /// <summary>
        /// Tests one entity against every regex over each property named in Columns.Values.
        /// PropertyNamesWithMatch collects every column that matched at least one regex, or stays
        /// null if none did.
        /// </summary>
        private bool _SearchVisibleColumns(AB_BusinessObjectEntityBase boeb, Dictionary<string, string> Columns, 
                                        IEnumerable<Regex> regexCollection, out HashSet<string> PropertyNamesWithMatch)
        {
            PropertyNamesWithMatch = null;
            int valueMatches = 0;
            int regexPatternsCount = 0;

            foreach (var regExItem in regexCollection)
            {
                bool foundInRegexMatch = false;
                foreach (var propertyName in Columns.Values)
                {                    
                    var val = AB_BaseHelperMethods.am_GetPropertyValue(boeb, propertyName); 
                    PropertyInfo pi;
                    boeb.ap_EntityInfo.ap_AllProperties.TryGetValue(propertyName, out pi);

                    if (pi != null)  // may happen: UserPresentable is in innerEntity add in Columns by other application !!
                    {
                        // Bool columns match against True/False from ToString or against Y/N,
                        // case-insensitively, so the token y keeps rows whose flag is true. The
                        // continue keeps bool values out of the text test below.
                        if (pi.PropertyType == typeof(bool) || pi.PropertyType == typeof(bool?))
                        {
                            var boolValue = val as bool?;
                            if (boolValue != null)
                            {                                
                                string boolStr = boolValue == true ? "Y" : "N";
                                if (regExItem.IsMatch(boolValue.ToString()) || regExItem.IsMatch(boolStr))
                                {
                                    if (PropertyNamesWithMatch == null) PropertyNamesWithMatch = new HashSet<string>();
                                    PropertyNamesWithMatch.Add(propertyName);

                                    foundInRegexMatch = true;
                                    if (foundInRegexMatch)
                                        valueMatches++;
                                    regexPatternsCount++;
                                }
                            }
                            continue;
                        }
                    }

                    if (val == null) continue;
                    if (!regExItem.IsMatch(val.ToString())) continue;

                    if (PropertyNamesWithMatch == null) PropertyNamesWithMatch = new HashSet<string>();
                    PropertyNamesWithMatch.Add(propertyName);
                    
                    foundInRegexMatch = true;
                }

                if (foundInRegexMatch)
                    valueMatches++;
                regexPatternsCount++;
            }

            // Example: with exclusive on, Name John, City Paris and tokens john paris, Column mode
            // tests (?=.*john)(?=.*paris) on each value and fails. With per-token regexes, john
            // hits Name and paris hits City, so both are counted and the item is kept.
            return ap_IsExclusive
                   ? regexPatternsCount == valueMatches // match must include all patterns
                   : valueMatches > 0; // match at least one pattern
        }
    }


    public class AB_FilterInputArgs
    {
        public IList Items { get; set; }
        /// <summary>
        /// Only the values are read, as property names for the value and property lookups; the keys
        /// are ignored by the filter.
        /// </summary>
        public Dictionary<string, string> Columns { get; set; }
        public string FilterText { get; set; }        
    }

    public class AB_FilterReturnArgs
    {
        public IList Items { get; set; }
        public List<string> FilterTokens { get; set; }
        public bool IsFiltered { get; set; }
        public Dictionary<string, HashSet<string>> MatchedEntityProperties { get; set; } // key is unique key and Value is hash set of property names with match
    }
}
