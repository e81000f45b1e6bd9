/*
 * Static helpers for copying and pasting grid cells that show a lookup value as "Name - ID" text.
 * On copy, the row entity's name and ID are joined with the shared separator. On paste, the text
 * is parsed and whichever half can be read is written to the row entity. An asynchronous fetch on
 * a view model then looks up the matching lookup entity; the pending state is kept in a static
 * dictionary keyed by a Guid passed as the fetch's user state, and the completion handler uses it
 * to fill in the other half or clear both. Paste errors are gathered into one message box, and
 * am_CleanDataBeforePaste normalizes pasted text for numeric or case-forced properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using System.Reflection;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.WPF.Base.Properties;
using OBMERA.Core.WPF.OfficeInterop;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace OBMERA.Core.WPF.Base
{
    public static class AB_GridCopyPasteHelper
    {
        #region Internal classes
        /// <summary>
        /// State kept between starting a lookup fetch and handling its completion: which entity to
        /// update, which property to read from the fetched entity and which to write, and which
        /// property held the pasted value so a failure can report and clear it.
        /// </summary>
        internal class AB_UserStateHelper
        {
            /// <summary>
            /// When the fetch call comes back, this will be used to map the retreived value
            /// to the right property and its associated pasted value.
            /// </summary>
            public Guid OperationID { get; set; }

            /// <summary>
            /// The entity on which the pasted property will be set.
            /// </summary>
            public AB_BusinessObjectEntityBase EntityReference { get; set; }

            /// <summary>
            /// The property that contains the valid name/desc for a given pasted value.
            /// </summary>
            public PropertyInfo PropertyToGet { get; set; }

            /// <summary>
            /// The property on the retrived entity that is used to store the valid value for
            /// pasted name/desc.
            /// </summary>
            public PropertyInfo PropertyToSet { get; set; }

            /// <summary>
            /// The property for a pasted value.
            /// </summary>
            public PropertyInfo CopiedProperty { get; set; }

            /// <summary>
            /// The column for which the paste action originated.
            /// </summary>
            public DependencyObject Column { get; set; }
        }
        #endregion

        /// <summary>
        /// Shared by copy and paste, so both sides must agree on it; for example a name "Acme" with
        /// ID 17 copies as "Acme - 17".
        /// </summary>
        public const string DropDownCopyPasteSeparator = " - ";  
        /// <summary>
        /// Pending lookups keyed by OperationID. An entry is added just before a fetch starts and
        /// removed when its completion arrives; being static, it is shared by every grid and view
        /// model that uses these helpers.
        /// </summary>
        private static readonly Dictionary<Guid, AB_UserStateHelper> _IncompleteOperations =
            new Dictionary<Guid, AB_UserStateHelper>();

        /// <summary>
        /// Parses the pasted text for a lookup cell, writes the ID or the name/desc onto the row
        /// entity, and queues a fetch of searchEntity to find the other half. It does nothing when
        /// e.Item is not an entity or when the target property (displayProperty if given, otherwise
        /// nameOrDescProperty) is read-only; in every other case the paste is marked handled.
        /// </summary>
        public static void am_HandleDropDownDataPastedFromClipboard(
            AB_IPropertyMetadata idProperty
            , AB_IPropertyMetadata nameOrDescProperty
            , AB_Query searchQuery
            , AB_DataContainerCellClipboardEventArgs e
            , bool isIdString
            , AB_ViewModel viewModelForFetching
            , AB_BusinessObjectEntityBase searchEntity
            , AB_IPropertyMetadata searchEntityNameDescProperty
            , AB_IPropertyMetadata searchEntityIdProperty
            , int stringIdLength = 1
            , AB_IPropertyMetadata displayProperty = null)
        {
            // Make sure the underlying item is an entity.
            if (e.Item is AB_BusinessObjectEntityBase)
            {
                AB_BusinessObjectEntityBase recordToManipulate = e.Item as AB_BusinessObjectEntityBase;
                object cellValue = e.CellContent;

                // If a display property is set and is read only, just return.
                // Otherwise, check the name/desc column to make sure it is not read-only.
                if ((displayProperty != null && recordToManipulate.am_GetPropertyModelObject(
                    displayProperty.ap_PropertyName).ap_IsReadOnly)
                    || (displayProperty == null && recordToManipulate.am_GetPropertyModelObject(nameOrDescProperty.ap_PropertyName).ap_IsReadOnly))
                    return;

                // Mark as paste as handled.
                e.Handled = true;
                // outValue receives the parsed int ID; id is the ID taken from a "Name - ID" pair;
                // fetchRequired decides whether a lookup is started at the end.
                int outValue = 0;
                object id = null;
                AB_UserStateHelper operationState = null;
                bool fetchRequired = false;

                // Reflection handles for the row's ID and name/desc properties, looked up by the
                // metadata property names.
                PropertyInfo recordToManipulateIdProperty =
                    recordToManipulate.ap_EntityInfo.ap_AllProperties[idProperty.ap_PropertyName];
                PropertyInfo recordToManipulateNameOrDescProperty =
                    recordToManipulate.ap_EntityInfo.ap_AllProperties[nameOrDescProperty.ap_PropertyName];

                // An empty or whitespace-only paste clears both properties and ends there: no
                // fetch and no error message.
                if (cellValue == null || string.IsNullOrWhiteSpace(cellValue.ToString()))
                {
                    // Clear the ID and the Name or Desc properties
                    recordToManipulateIdProperty.SetValue(recordToManipulate, null, null);
                    recordToManipulateNameOrDescProperty.SetValue(recordToManipulate, null, null);
                }
                else
                {
                    // Format is Name - ID
                    string stringValue = cellValue.ToString().Trim();
                    string stringForProperty = "";
                    bool isIDValid = false;
                    // True when the ID and name/desc metadata name the same property, i.e. a
                    // single-property column; then the name is not added as a second search
                    // filter.
                    bool onlyNameOrDesc = idProperty.ap_PropertyName == nameOrDescProperty.ap_PropertyName;

                    // Only text containing the separator is tried as a pair; any other text falls
                    // through to the whole-string search below.
                    if (stringValue.Contains(DropDownCopyPasteSeparator))
                    {
                        // String may contain a Name-ID pair.

                        #region ID and Name validation.

                        string[] contents = stringValue.Split(
                            new string[] { DropDownCopyPasteSeparator }
                            , StringSplitOptions.RemoveEmptyEntries);

                        // RemoveEmptyEntries drops empty pieces. For "Acme - West - 17" the parts
                        // are ["Acme", "West", "17"]: the ID is "17" and the name is rebuilt as
                        // "Acme - West".
                        if (contents.Length > 1)
                        {
                            // Order is Name, ID. ID is always the last element. 
                            // There may be separators in the Name, so construct it by concatenating
                            // the entire string without the ID.

                            // Attempt to convert 
                            if (idProperty.ap_PropertyType == typeof(int?) 
                                && int.TryParse(contents[contents.Length - 1], out outValue))
                            {
                                // The int parse is attempted only when the ID metadata type is
                                // int?, so here id is a boxed int.
                                id = outValue;
                            }
                            else
                            {
                                // Otherwise the last part stays a string, e.g. "abc" for an int?
                                // ID; the type check below then rejects it.
                                id = contents[contents.Length - 1].Trim();
                            }
                            stringForProperty = "";
                            // Concatenate all parts except the last one. 
                            for (int i = 0; i < contents.Length - 1; i++)
                            {
                                // Puts the separator back between parts, restoring any separators
                                // that were inside the name.
                                if (i != 0) // If not the first one, add the separator.
                                    stringForProperty += DropDownCopyPasteSeparator;
                                stringForProperty += contents[i];
                            }

                            // At this point, we know there are two words. Now validate the value 
                            // types of the ID and makes sure their at least one character.
                            if (id.ToString().Length > 0 && stringForProperty.Length > 0)
                            {
                                // Unwraps a generic type to its first type argument, so an int?
                                // property compares as int against the boxed parsed value.
                                Type idRecordToManipulateType =
                                    recordToManipulateIdProperty.PropertyType.IsGenericType
                                    ? recordToManipulateIdProperty.PropertyType.GetGenericArguments()[0]
                                    : recordToManipulateIdProperty.PropertyType;

                                // For an int? property, "17" parses to Int32, which matches, so
                                // the pair is accepted; "abc" stays a String and fails, sending
                                // the whole text to the search below.
                                isIDValid = idRecordToManipulateType == id.GetType();
                            }
                        }
                        #endregion
                    }

                    // Without a caller-supplied query a default one is built from the search
                    // entity; filters are then added to whichever query object is used.
                    if (searchQuery == null)
                        searchQuery = searchEntity.am_BuildDefaultQuery();

                    // If the ID Value is verified to be ok, use it as the search criteria.
                    if (isIDValid)
                    {
                        // If an exception is thrown before fetchRequired is set, a message box is
                        // shown and no fetch starts; a value already written stays on the row.
                        try
                        {
                            // The ID is written at once; the name is filled in later from the
                            // fetch result.
                            recordToManipulateIdProperty.SetValue(
                                recordToManipulate
                                , id
                                , null);  // Set the ID Property with the value.

                            // Filter the lookup on the pasted ID.
                            searchQuery.am_AddWhereClause(
                                searchEntityIdProperty
                                , "="
                                , id
                                , true);

                            if (!onlyNameOrDesc)
                            {   // This is not a dropdown column (i.e. a textbox column). Just search
                                // for name based on ID. No need to go back-and-forth later on.
                                searchQuery.am_AddWhereClause(
                                    searchEntityNameDescProperty
                                    , "="
                                    , stringForProperty
                                    , true);
                            }

                            fetchRequired = true;

                            // On completion, the fetched entity's name/desc is read and written
                            // into the row's name/desc property; the ID is recorded as the copied
                            // property so a failure can report and clear it.
                            operationState = new AB_UserStateHelper()
                                                 {
                                                     OperationID = Guid.NewGuid(),
                                                     EntityReference = recordToManipulate,
                                                     PropertyToGet =
                                                         searchEntity.ap_EntityInfo.ap_AllProperties[searchEntityNameDescProperty.ap_PropertyName],
                                                     PropertyToSet =
                                                         recordToManipulate.ap_EntityInfo.ap_AllProperties[nameOrDescProperty.ap_PropertyName],
                                                     CopiedProperty = recordToManipulateIdProperty,
                                                     Column = e.Column
                                                 };
                        }
                        catch
                        {
                            MessageBox.Show(string.Format("There was an error pasting the stringValue {0}.", cellValue));
                        }
                    }
                    else  // Otherwise, search using the whole input string.
                    {
                        // The whole text is converted separately as an ID value and as a name
                        // value; the first non-null result chooses the branch, so the ID wins when
                        // both convert.
                        object possibleID;
                        AB_BaseHelperMethods.am_GetPropertyValueFromString(stringValue, searchEntityIdProperty, out possibleID);
                        object possibleName;
                        AB_BaseHelperMethods.am_GetPropertyValueFromString(stringValue, searchEntityNameDescProperty, out possibleName);
                        if (possibleID != null)
                        {
                            // Same flow as the pair branch, but the ID comes from the whole text
                            // and no name filter is added.
                            recordToManipulateIdProperty.SetValue(
                                recordToManipulate
                                , possibleID
                                , null);  // Set the ID property with the value.

                            searchQuery.am_AddWhereClause(
                                searchEntityIdProperty
                                , "="
                                , possibleID
                                , true);

                            fetchRequired = true;

                            operationState = new AB_UserStateHelper()
                                                 {
                                                     OperationID = Guid.NewGuid(),
                                                     EntityReference = recordToManipulate,
                                                     PropertyToGet =
                                                         searchEntity.ap_EntityInfo.ap_AllProperties[searchEntityNameDescProperty.ap_PropertyName],
                                                     PropertyToSet =
                                                         recordToManipulate.ap_EntityInfo.ap_AllProperties[nameOrDescProperty.ap_PropertyName],
                                                     CopiedProperty = recordToManipulateIdProperty,
                                                     Column = e.Column
                                                 };
                        }
                        else if (possibleName != null)
                        {
                            // Name-only path: the name is written now, and the fetch supplies the
                            // ID.
                            recordToManipulateNameOrDescProperty.SetValue(
                                recordToManipulate
                                , possibleName
                                , null);  // Set the Name or Desc property with the value.

                            searchQuery.am_AddWhereClause(
                                searchEntityNameDescProperty
                                , "="
                                , possibleName
                                , true);

                            fetchRequired = true;

                            // The roles are reversed here: the fetched entity's ID is read and
                            // written into the row's ID property, and the name is the copied
                            // value.
                            operationState = new AB_UserStateHelper()
                                                 {
                                                     OperationID = Guid.NewGuid(),
                                                     EntityReference = recordToManipulate,
                                                     PropertyToGet =
                                                         searchEntity.ap_EntityInfo.ap_AllProperties[searchEntityIdProperty.ap_PropertyName],
                                                     CopiedProperty = recordToManipulateNameOrDescProperty,
                                                     PropertyToSet =
                                                         recordToManipulate.ap_EntityInfo.ap_AllProperties[idProperty.ap_PropertyName],
                                                     Column = e.Column
                                                 };
                        }
                        else
                        {
                            // Text that converts to neither an ID nor a name is reported, and
                            // nothing on the row is changed.
                            fetchRequired = false;

                            am_AddPasteErrorMessage(
                                stringValue
                                , idProperty.ap_PropertyName
                                , idProperty.ap_Description);
                        }
                    }

                    if (fetchRequired)
                    {
                        // Removing the handler before adding it keeps a single subscription on
                        // this view model across repeated pastes.
                        viewModelForFetching.ae_FetchAsyncCompleted -= am_DropDownPasteFetchAsyncCompleted;
                        viewModelForFetching.ae_FetchAsyncCompleted += am_DropDownPasteFetchAsyncCompleted;

                        // The key is a freshly generated Guid, so this Add never meets an existing
                        // key.
                        _IncompleteOperations.Add(
                            operationState.OperationID
                            , operationState);

                        AB_FetchInputArgs fetchInputArgs = AB_FetchInputArgs.am_CreateGenericFetchInputArgs(
                            searchEntity
                            , false
                            , 0
                            , 0);
                        // The Guid goes out as the fetch's user state; it is the only link the
                        // completion handler has back to this operation.
                        fetchInputArgs.ap_UserState = operationState.OperationID;
                        fetchInputArgs.ap_Query = searchQuery;
                        // Returns before the lookup finishes, so until the completion handler runs
                        // the row holds only the half that was pasted.
                        viewModelForFetching.am_FetchAsync(fetchInputArgs);

                        // At this point, the fetch is in asynchronous execution.
                        // When the fetch is completed, the event handler for
                        // ae_FetchAsyncCompleted will be called
                        // with a return args instance that has the retrieved entity.
                    }
                }
            }
        }

        /// <summary>
        /// This method can be used as part of a CellContentCopying event handler on the grid
        /// to copy a drop down cell as its name and ID.
        /// </summary>
        /// <param name="e">Event arguments of type AB_DataContainerCellClipboardEventArgs.</param>
        public static void am_HandleDropDownCopyingToClipboard(
            AB_DataContainerCellClipboardEventArgs e
            , AB_IPropertyMetadata entityForeignIdProperty
            , AB_IPropertyMetadata entityForeignNameProperty)
        {
            // Make sure the underlying item is an entity.
            if (e.Item is AB_BusinessObjectEntityBase)
            {
                // The name and ID are read by reflection through the entity's property map.
                AB_BusinessObjectEntityBase recordToCopy = e.Item as AB_BusinessObjectEntityBase;
                object id = recordToCopy.ap_EntityInfo.ap_AllProperties[entityForeignIdProperty.ap_PropertyName].GetValue(recordToCopy, null);
                object name = recordToCopy.ap_EntityInfo.ap_AllProperties[entityForeignNameProperty.ap_PropertyName].GetValue(recordToCopy, null);
                
                // Builds the clipboard text: name "Acme" with ID 17 gives "Acme - 17"; a null name
                // with ID 17 gives " - 17"; a null or empty ID gives just "Acme".
                e.CellContent = "";
                if (name != null)
                {
                    e.CellContent = name.ToString();
                }

                // The separator and ID are appended only when the ID has non-empty text.
                if (id != null && !String.IsNullOrEmpty(id.ToString()))
                {
                    e.CellContent += DropDownCopyPasteSeparator + id;
                }

                // Mark the event as handled.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Completes a paste lookup started by am_HandleDropDownDataPastedFromClipboard. Results
        /// whose user state is not a Guid, or whose Guid is not pending, are ignored, so other
        /// fetches on the same view model pass through untouched.
        /// </summary>
        public static void am_DropDownPasteFetchAsyncCompleted(object sender, AB_FetchCompletedEventArgs e)
        {
            // If the fetch returned args carrying an operation identifier.
            if (e.ap_FetchReturnArgs != null
                && e.ap_FetchReturnArgs.ap_UserState is Guid)
            {
                Guid wait = (Guid)e.ap_FetchReturnArgs.ap_UserState;
                AB_UserStateHelper operationState;

                if (e.ap_FetchReturnArgs != null
                    && _IncompleteOperations.TryGetValue(wait, out operationState))
                {
                    // Removed before use, so each operation is completed at most once.
                    _IncompleteOperations.Remove(wait);

                    if (e.ap_FetchReturnArgs.ap_IsSuccess)
                    {
                        // Success: copies the looked-up value (the name or the ID, depending on
                        // the paste path) from the fetched entity onto the row entity.
                        operationState.PropertyToSet.SetValue(
                               operationState.EntityReference
                               , operationState.PropertyToGet.GetValue(e.ap_FetchReturnArgs.ap_OutputEntity, null)
                               , null);
                    }
                    else
                    {
                        // Failure: reports the value that was pasted, using the copied property's
                        // name and its metadata description.
                        am_AddPasteErrorMessage(
                           operationState.CopiedProperty.GetValue(operationState.EntityReference, null).ToString()
                           , operationState.CopiedProperty.Name
                           , operationState.EntityReference.ap_PropertyMetaDataObjects[operationState.CopiedProperty.Name].ap_Description);

                        // Clear out the properties.
                        object valueToWrite = operationState.PropertyToSet.PropertyType.IsValueType
                                                  ? Activator.CreateInstance(operationState.PropertyToSet.PropertyType)
                                                  : null;
                        // Resets the pasted property to its type's default: null for reference and
                        // nullable types, zero-like for plain value types such as int.
                        operationState.CopiedProperty.SetValue(
                            operationState.EntityReference
                            , operationState.CopiedProperty.PropertyType.IsValueType
                            ? Activator.CreateInstance(operationState.CopiedProperty.PropertyType)
                            : null
                            , null);

                        // Clears the other half in the same way, so the row keeps neither part of
                        // the failed pair.
                        operationState.PropertyToSet.SetValue(
                            operationState.EntityReference
                            , valueToWrite
                            , null);

                    }
                }
            }
        }

        /// <summary>
        /// True while the error message box is open; it stops a second box from opening.
        /// </summary>
        private static bool _MessageDisplayPending = false;
        /// <summary>
        /// Null between displays; recreated on the next error and seeded with the generic
        /// paste-error text.
        /// </summary>
        private static Dictionary<string, string> _MessagesToShow = null;
        /// <summary>
        /// Formats one paste error and shows it with the messages collected so far. Identical
        /// messages are kept only once, keyed by their own text.
        /// </summary>
        public static void am_AddPasteErrorMessage(
            string value
            , string columnIdentifier
            , string columnInfo)
        {
            // A null value is formatted as empty text.
            if (value == null) value = "";
            // Format arguments in order: the pasted value, the column description, the column
            // identifier.
            string messageToAdd = string.Format(DescriptionResource.DataGridPasteSpecificErrorMessage
                                    , value
                                    , columnInfo
                                    , columnIdentifier);

            if (_MessagesToShow == null)
            {
                _MessagesToShow = new Dictionary<string, string>();
                string message = DescriptionResource.DataGridPasteErrorMessage;
                _MessagesToShow.Add(message, message);
            }

            // A duplicate message is neither added again nor a reason to open another box.
            if (!_MessagesToShow.ContainsKey(messageToAdd))
            {
                _MessagesToShow.Add(messageToAdd, messageToAdd);
                if (!_MessageDisplayPending)
                {
                    _MessageDisplayPending = true;
                    _ShowMessages();
                }
            }
        }

        /// <summary>
        /// Joins the collected messages with newlines into one modal box. Afterwards it clears the
        /// pending flag and drops the collection, so the next error starts a new set with the
        /// generic header.
        /// </summary>
        private static void _ShowMessages()
        {
            string message = String.Join(Environment.NewLine, _MessagesToShow.Values);

            MessageBox.Show(message
                , DescriptionResource.DataGridPasteErrorMsgBoxCaption
                , MessageBoxButton.OK
                , MessageBoxImage.Exclamation);

            _MessageDisplayPending = false;
            _MessagesToShow = null;
        }

        /// <summary>
        /// Normalizes pasted text before conversion. For decimal, int, double, long and float
        /// properties (nullable or not) it removes formatting characters; for other types it
        /// applies the property's AB_CharacterCasing attribute, if any.
        /// </summary>
        public static string am_CleanDataBeforePaste(
            string textToClean
            , AB_IPropertyMetadata propertyMetadata)
        {
            if (propertyMetadata.ap_PropertyType == typeof(decimal?)
                || propertyMetadata.ap_PropertyType == typeof(decimal)
                || propertyMetadata.ap_PropertyType == typeof(int?)
                || propertyMetadata.ap_PropertyType == typeof(int)
                || propertyMetadata.ap_PropertyType == typeof(double?)
                || propertyMetadata.ap_PropertyType == typeof(double)
                || propertyMetadata.ap_PropertyType == typeof(long?)
                || propertyMetadata.ap_PropertyType == typeof(long)
                || propertyMetadata.ap_PropertyType == typeof(double?)
                || propertyMetadata.ap_PropertyType == typeof(double)
                || propertyMetadata.ap_PropertyType == typeof(float?)
                || propertyMetadata.ap_PropertyType == typeof(float))
            {
                // Null text stays null for numeric properties.
                if (textToClean == null)
                    return null;
                else
                {
                    // Strips spaces, percent and dollar signs; commas and other characters stay,
                    // so "$1,000" becomes "1,000".
                    textToClean = textToClean.Replace(" ", "").Replace("%", "").Replace("$", "");
                    // Accounting-style negatives: " (1 250) " becomes "(1250)" and then "-1250".
                    // Every parenthesis is removed, but only when the text starts and ends with
                    // one.
                    if (textToClean.Length > 0 && textToClean[0] == '(' && textToClean[textToClean.Length - 1] == ')')
                    { 
                        // String is like (100). Convert to -100.
                        textToClean = "-" + textToClean.Replace("(", "").Replace(")", "");
                    }
                    string newStr = string.Empty;
                    // Drops any whitespace the space replacement missed, such as tabs or line
                    // breaks.
                    for (int i = 0; i < textToClean.Length; i++)
                    {
                        if (!char.IsWhiteSpace(textToClean[i])) newStr += textToClean[i].ToString();
                    }
                    return newStr;
                }
            }
            else
            {
                // The first AB_CharacterCasing attribute on the property decides the case; with no
                // attribute the text is returned unchanged.
                AB_CharacterCasing attrib =
                    propertyMetadata.ap_AttributesForProperty.FirstOrDefault(x => x is AB_CharacterCasing)
                    as AB_CharacterCasing;
                
                if (attrib != null && textToClean != null)
                {
                    // Upper and Lower use the current culture; any other casing value leaves the
                    // text as it is.
                    switch (attrib.CharacterCase)
                    {
                        case AB_CharacterCases.Upper:
                            textToClean = textToClean.ToUpper();
                            break;
                        case AB_CharacterCases.Lower:
                            textToClean = textToClean.ToLower();
                            break;
                        default:
                            break;
                    }
                }

                return textToClean;
            }
        }
    }
}
