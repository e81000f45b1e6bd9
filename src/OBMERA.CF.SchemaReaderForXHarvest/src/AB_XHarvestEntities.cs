/*
 * Reads an XML description of a database and its screen programs from a file into a tree of plain
 * objects, using XmlSerializer. The outer class's constructor does all the work: it opens the file
 * read-only, deserializes the root Accelerator element, and stores the result, which
 * ap_XHarvestAcceleratorData then exposes. Each nested class maps one XML element. Properties
 * marked as attributes read XML attributes, and array properties read repeated child elements,
 * either directly beneath or inside a wrapper element. Nearly every value stays as raw text; only
 * FieldDisplaySequence and a function parameter's ParameterSequence are parsed as numbers, so bad
 * text in those two makes the whole load fail.
 */
using System;
using System.IO;
using OBMERA.Core.NORSAVAN.Base;
using System.Xml;
using System.Xml.Serialization;
using OBMERA.CF.SchemaEntities;

namespace OBMERA.CF.SchemaReaderForXHarvest
{
    /// <summary>
    /// Holds one loaded document; outside code reaches the nested classes as
    /// AB_XHarvestEntities.Accelerator and so on. There is no parameterless constructor, so an
    /// instance reads its file as it is created and is never returned half-loaded: if opening or
    /// parsing fails the constructor throws and no instance exists.
    /// </summary>
    public class AB_XHarvestEntities
    {
        /// <summary>
        /// Root of the deserialized tree. The constructor sets it once, and afterwards it changes
        /// only through the property setter.
        /// </summary>
        private Accelerator _XHarvestAcceleratorData;
        /// <summary>
        /// Gives callers the whole tree. The setter replaces the root without touching the file, so
        /// any caller can swap in other data or null, and every later reader sees whatever was last
        /// assigned.
        /// </summary>
        public Accelerator ap_XHarvestAcceleratorData
        {
            get { return _XHarvestAcceleratorData; }
            set { _XHarvestAcceleratorData = value; }
        }

        /// <summary>
        /// xmlToLoad is a file path; a relative path resolves against the process's current
        /// directory. A null path throws ArgumentNullException, an empty one ArgumentException, and
        /// a path that does not exist throws FileNotFoundException or DirectoryNotFoundException
        /// before any XML is read.
        /// </summary>
        public AB_XHarvestEntities(string xmlToLoad)
        {
            // Built for the root type. XmlSerializer reflects over Accelerator and every nested
            // type reachable from it, so renaming any property or changing any attribute below
            // changes the XML shape this accepts. The framework caches the code it generates for
            // this constructor overload, so later loads don't rebuild it.
            XmlSerializer serializer = new XmlSerializer(typeof(Accelerator));
            // Read-only access with the constructor's default share mode lets other readers open
            // the file at the same time but blocks writers while it is open. The using block
            // closes the handle whether or not deserialization throws.
            using (FileStream loader = new FileStream(xmlToLoad, FileMode.Open, FileAccess.Read))
            {
                // Deserialize throws InvalidOperationException, carrying the underlying
                // XmlException or FormatException as its inner exception, when the XML is
                // malformed, the root is not an Accelerator element in no namespace, or a numeric
                // attribute fails to parse; the field then stays unassigned and the exception
                // leaves the constructor. Elements and attributes with unknown names are skipped
                // rather than reported.
                _XHarvestAcceleratorData = (Accelerator)serializer.Deserialize(loader);
            }
        }

        /// <summary>
        /// Root element of the document. XmlRoot gives no ElementName, so the name comes from the
        /// class: the top element must be &lt;Accelerator&gt; in no namespace, and any other name
        /// or namespace is rejected. AnonymousType only affects schema export; element names used
        /// when reading come from XmlRoot and from the properties that refer to each class.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
        public class Accelerator
        {

            /// <summary>
            /// Null when the document has no DatabaseInformation child.
            /// </summary>
            private AcceleratorDatabaseInformation databaseInformationField;

            /// <summary>
            /// Null when the UserInterface wrapper is absent; an empty array when the wrapper is
            /// present but holds no Program items.
            /// </summary>
            private AcceleratorProgram[] userInterfaceField;

            /// <summary>
            /// Carries no XML attribute marker, so it reads a child element with the same name as
            /// the property.
            /// </summary>
            public AcceleratorDatabaseInformation DatabaseInformation
            {
                get
                {
                    return this.databaseInformationField;
                }
                set
                {
                    this.databaseInformationField = value;
                }
            }

            /// <summary>
            /// Expected XML shape: &lt;UserInterface&gt;&lt;Program .../&gt;&lt;Program
            /// .../&gt;&lt;/UserInterface&gt;. Only items named Program are read; any other element
            /// inside the wrapper is skipped. IsNullable false means items are never represented as
            /// nil elements.
            /// </summary>
            [System.Xml.Serialization.XmlArrayItemAttribute("Program", IsNullable = false)]
            public AcceleratorProgram[] UserInterface
            {
                get
                {
                    return this.userInterfaceField;
                }
                set
                {
                    this.userInterfaceField = value;
                }
            }
        }

        /// <summary>
        /// Content of the DatabaseInformation element: the physical file definitions, with their
        /// fields and access paths, plus one block describing relationships between files.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorDatabaseInformation
        {

            /// <summary>
            /// Filled from repeated PhysicalFile children; null, not empty, when there are none, so
            /// callers must null-check before iterating.
            /// </summary>
            private AcceleratorDatabaseInformationPhysicalFile[] physicalFileField;

            private AcceleratorDatabaseInformationDatabaseRelationship databaseRelationshipField;

            /// <summary>
            /// XmlElement on an array places the PhysicalFile elements directly under
            /// DatabaseInformation with no wrapper, unlike UserInterface above; the array keeps
            /// document order.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("PhysicalFile")]
            public AcceleratorDatabaseInformationPhysicalFile[] PhysicalFile
            {
                get
                {
                    return this.physicalFileField;
                }
                set
                {
                    this.physicalFileField = value;
                }
            }

            /// <summary>
            /// Read from a single DatabaseRelationship child element; null when that element is
            /// absent.
            /// </summary>
            public AcceleratorDatabaseInformationDatabaseRelationship DatabaseRelationship
            {
                get
                {
                    return this.databaseRelationshipField;
                }
                set
                {
                    this.databaseRelationshipField = value;
                }
            }
        }

        /// <summary>
        /// One PhysicalFile element. Name, LibraryName and Description are attributes of the
        /// element itself; field definitions sit inside a FieldInformation wrapper, while access
        /// paths repeat directly beneath the element.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorDatabaseInformationPhysicalFile
        {

            /// <summary>
            /// Null when FieldInformation is absent; an empty array when it is present but holds no
            /// Field items.
            /// </summary>
            private AcceleratorDatabaseInformationPhysicalFileField[] fieldInformationField;

            /// <summary>
            /// Null when the file has no AccessPath children.
            /// </summary>
            private AcceleratorDatabaseInformationPhysicalFileAccessPath[] accessPathField;

            private string descriptionField;

            private string libraryNameField;

            private string nameField;

            /// <summary>
            /// Expected XML shape: &lt;FieldInformation&gt;&lt;Field .../&gt;&lt;Field
            /// .../&gt;&lt;/FieldInformation&gt;; any other element name inside the wrapper is
            /// skipped.
            /// </summary>
            [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable = false)]
            public AcceleratorDatabaseInformationPhysicalFileField[] FieldInformation
            {
                get
                {
                    return this.fieldInformationField;
                }
                set
                {
                    this.fieldInformationField = value;
                }
            }

            /// <summary>
            /// AccessPath elements are siblings of FieldInformation, not inside it, and come back
            /// in document order.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("AccessPath")]
            public AcceleratorDatabaseInformationPhysicalFileAccessPath[] AccessPath
            {
                get
                {
                    return this.accessPathField;
                }
                set
                {
                    this.accessPathField = value;
                }
            }

            /// <summary>
            /// An attribute missing from the element leaves its string null, while an attribute
            /// written with an empty value gives an empty string; callers must tell the two apart
            /// where it matters. This holds for every string attribute in this code.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Description
            {
                get
                {
                    return this.descriptionField;
                }
                set
                {
                    this.descriptionField = value;
                }
            }

            /// <summary>
            /// Raw attribute text: surrounding spaces written inside the quotes are kept, and
            /// nothing combines this value with Name during load.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string LibraryName
            {
                get
                {
                    return this.libraryNameField;
                }
                set
                {
                    this.libraryNameField = value;
                }
            }

            /// <summary>
            /// Read from the attribute named Name. Element and attribute names are matched
            /// case-sensitively throughout, so name= or NAME= would be ignored and leave this null.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Name
            {
                get
                {
                    return this.nameField;
                }
                set
                {
                    this.nameField = value;
                }
            }
        }

        /// <summary>
        /// One Field item inside FieldInformation; every setting is an attribute of that element.
        /// Only FieldDisplaySequence is typed as a number; lengths, decimals, buffer position and
        /// the Is... flags all stay as the literal attribute text.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorDatabaseInformationPhysicalFileField
        {

            private string dateFormatField;

            private string descriptionField;

            private string editCodeField;

            private string fieldAliasField;

            /// <summary>
            /// Held as text. Code that does arithmetic with it must parse it first, e.g. "12" to
            /// 12, and must handle text that is not a number as well as null when the attribute is
            /// absent.
            /// </summary>
            private string fieldBufferPositionField;

            private string fieldDecimalsField;

            private string fieldDisplayLengthField;

            /// <summary>
            /// The one int in this class. An absent attribute leaves it 0, which cannot be told
            /// apart from an explicit 0.
            /// </summary>
            private int fieldDisplaySequenceField;

            private string fieldLengthField;

            private string fieldNameField;

            /// <summary>
            /// Flag values such as this and the other Is... attributes are stored exactly as
            /// written; nothing here maps them to bool, so the spellings accepted as true or false
            /// are decided wherever they are read.
            /// </summary>
            private string isBlankNotAllowedField;

            private string isDateTypeField;

            private string isKeyFieldField;

            private string isYesOrNoFieldField;

            private string longFieldNameField;

            private string propertyTypeField;

            /// <summary>
            /// DateFormat is stored as text only; no date parsing happens while loading.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DateFormat
            {
                get
                {
                    return this.dateFormatField;
                }
                set
                {
                    this.dateFormatField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Description
            {
                get
                {
                    return this.descriptionField;
                }
                set
                {
                    this.descriptionField = value;
                }
            }

            /// <summary>
            /// EditCode text is kept unchanged and is not checked against any list of values here.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string EditCode
            {
                get
                {
                    return this.editCodeField;
                }
                set
                {
                    this.editCodeField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldAlias
            {
                get
                {
                    return this.fieldAliasField;
                }
                set
                {
                    this.fieldAliasField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldBufferPosition
            {
                get
                {
                    return this.fieldBufferPositionField;
                }
                set
                {
                    this.fieldBufferPositionField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldDecimals
            {
                get
                {
                    return this.fieldDecimalsField;
                }
                set
                {
                    this.fieldDecimalsField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldDisplayLength
            {
                get
                {
                    return this.fieldDisplayLengthField;
                }
                set
                {
                    this.fieldDisplayLengthField = value;
                }
            }

            /// <summary>
            /// Parsed with XML integer rules: "3" gives 3, while "3.0", "abc", an empty value, or a
            /// number outside Int32 range such as "3000000000" makes Deserialize throw and the
            /// whole load fail.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int FieldDisplaySequence
            {
                get
                {
                    return this.fieldDisplaySequenceField;
                }
                set
                {
                    this.fieldDisplaySequenceField = value;
                }
            }

            /// <summary>
            /// FieldLength is not parsed here; a missing attribute is null and an empty one is "",
            /// neither of which is 0.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldLength
            {
                get
                {
                    return this.fieldLengthField;
                }
                set
                {
                    this.fieldLengthField = value;
                }
            }

            /// <summary>
            /// Short field name; LongFieldName and FieldAlias are separate attributes, each null
            /// when absent, and no link between the three is made during load.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldName
            {
                get
                {
                    return this.fieldNameField;
                }
                set
                {
                    this.fieldNameField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string IsBlankNotAllowed
            {
                get
                {
                    return this.isBlankNotAllowedField;
                }
                set
                {
                    this.isBlankNotAllowedField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string IsDateType
            {
                get
                {
                    return this.isDateTypeField;
                }
                set
                {
                    this.isDateTypeField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string IsKeyField
            {
                get
                {
                    return this.isKeyFieldField;
                }
                set
                {
                    this.isKeyFieldField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string IsYesOrNoField
            {
                get
                {
                    return this.isYesOrNoFieldField;
                }
                set
                {
                    this.isYesOrNoFieldField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string LongFieldName
            {
                get
                {
                    return this.longFieldNameField;
                }
                set
                {
                    this.longFieldNameField = value;
                }
            }

            /// <summary>
            /// PropertyType text is stored as written; no type lookup is done while loading.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string PropertyType
            {
                get
                {
                    return this.propertyTypeField;
                }
                set
                {
                    this.propertyTypeField = value;
                }
            }
        }

        /// <summary>
        /// One AccessPath element with three kinds of child elements, each repeated directly
        /// beneath with no wrapper, plus descriptive attributes. The three arrays are filled
        /// independently; AccessPathField, KeyField and SelectOmit entries are linked only by names
        /// stored as text.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorDatabaseInformationPhysicalFileAccessPath
        {

            /// <summary>
            /// Null when there are no AccessPathField children.
            /// </summary>
            private AcceleratorDatabaseInformationPhysicalFileAccessPathAccessPathField[] accessPathFieldField;

            /// <summary>
            /// Null when there are no KeyField children. Entries arrive in document order; ordering
            /// them by their Sequence attribute needs numeric parsing first, because as text "10"
            /// sorts before "9".
            /// </summary>
            private AcceleratorDatabaseInformationPhysicalFileAccessPathKeyField[] keyFieldField;

            /// <summary>
            /// Null when there are no SelectOmit children; in document order otherwise. The
            /// Relationship text on each entry is not used here to group or combine entries.
            /// </summary>
            private AcceleratorDatabaseInformationPhysicalFileAccessPathSelectOmit[] selectOmitField;

            private string allFieldsField;

            private string descriptionField;

            private string effectiveUniqueKeyField;

            private string hasSelectOmitField;

            private string hasUniqueKeyField;

            private string nameField;

            [System.Xml.Serialization.XmlElementAttribute("AccessPathField")]
            public AcceleratorDatabaseInformationPhysicalFileAccessPathAccessPathField[] AccessPathField
            {
                get
                {
                    return this.accessPathFieldField;
                }
                set
                {
                    this.accessPathFieldField = value;
                }
            }

            /// <summary>
            /// KeyField elements sit directly under AccessPath and are read in the order they
            /// appear.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("KeyField")]
            public AcceleratorDatabaseInformationPhysicalFileAccessPathKeyField[] KeyField
            {
                get
                {
                    return this.keyFieldField;
                }
                set
                {
                    this.keyFieldField = value;
                }
            }

            /// <summary>
            /// SelectOmit elements sit directly under AccessPath and are read in the order they
            /// appear.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("SelectOmit")]
            public AcceleratorDatabaseInformationPhysicalFileAccessPathSelectOmit[] SelectOmit
            {
                get
                {
                    return this.selectOmitField;
                }
                set
                {
                    this.selectOmitField = value;
                }
            }

            /// <summary>
            /// AllFields, HasSelectOmit and HasUniqueKey are text flags. HasSelectOmit is not
            /// checked against whether SelectOmit children actually exist, so the two can disagree
            /// after loading.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string AllFields
            {
                get
                {
                    return this.allFieldsField;
                }
                set
                {
                    this.allFieldsField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Description
            {
                get
                {
                    return this.descriptionField;
                }
                set
                {
                    this.descriptionField = value;
                }
            }

            /// <summary>
            /// EffectiveUniqueKey is a separate attribute from HasUniqueKey; both are kept as
            /// written, with no consistency check between them.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string EffectiveUniqueKey
            {
                get
                {
                    return this.effectiveUniqueKeyField;
                }
                set
                {
                    this.effectiveUniqueKeyField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string HasSelectOmit
            {
                get
                {
                    return this.hasSelectOmitField;
                }
                set
                {
                    this.hasSelectOmitField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string HasUniqueKey
            {
                get
                {
                    return this.hasUniqueKeyField;
                }
                set
                {
                    this.hasUniqueKeyField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Name
            {
                get
                {
                    return this.nameField;
                }
                set
                {
                    this.nameField = value;
                }
            }
        }

        /// <summary>
        /// One AccessPathField element: a Name and a TableField, both attributes kept as text.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorDatabaseInformationPhysicalFileAccessPathAccessPathField
        {

            private string nameField;

            private string tableFieldField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Name
            {
                get
                {
                    return this.nameField;
                }
                set
                {
                    this.nameField = value;
                }
            }

            /// <summary>
            /// TableField is not resolved against the file's Field definitions; a name with no
            /// match loads without complaint.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string TableField
            {
                get
                {
                    return this.tableFieldField;
                }
                set
                {
                    this.tableFieldField = value;
                }
            }
        }

        /// <summary>
        /// One KeyField element of an access path: Name, Sequence and SortOrder attributes, all
        /// strings.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorDatabaseInformationPhysicalFileAccessPathKeyField
        {

            private string nameField;

            private string sequenceField;

            private string sortOrderField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Name
            {
                get
                {
                    return this.nameField;
                }
                set
                {
                    this.nameField = value;
                }
            }

            /// <summary>
            /// Sequence is text. Comparing sequences needs numeric parsing, since in string order
            /// "10" comes before "2".
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Sequence
            {
                get
                {
                    return this.sequenceField;
                }
                set
                {
                    this.sequenceField = value;
                }
            }

            /// <summary>
            /// SortOrder text is stored as written; no direction or comparer is derived from it
            /// here.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string SortOrder
            {
                get
                {
                    return this.sortOrderField;
                }
                set
                {
                    this.sortOrderField = value;
                }
            }
        }

        /// <summary>
        /// One SelectOmit element: five text attributes for one rule of the access path, namely a
        /// field name, an operator, a value, a rule type and a relationship.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorDatabaseInformationPhysicalFileAccessPathSelectOmit
        {

            private string comparisonOperatorField;

            private string fieldNameField;

            private string ruleTypeField;

            private string valueField;

            private string relationshipField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ComparisonOperator
            {
                get
                {
                    return this.comparisonOperatorField;
                }
                set
                {
                    this.comparisonOperatorField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldName
            {
                get
                {
                    return this.fieldNameField;
                }
                set
                {
                    this.fieldNameField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string RuleType
            {
                get
                {
                    return this.ruleTypeField;
                }
                set
                {
                    this.ruleTypeField = value;
                }
            }

            /// <summary>
            /// Value is kept as text even when the field it refers to is numeric, so any comparison
            /// has to convert it to that field's type first.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Value
            {
                get
                {
                    return this.valueField;
                }
                set
                {
                    this.valueField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Relationship
            {
                get
                {
                    return this.relationshipField;
                }
                set
                {
                    this.relationshipField = value;
                }
            }
        }

        /// <summary>
        /// Wraps the owning files in a RelationshipDetail element. Expected XML shape:
        /// &lt;DatabaseRelationship&gt;&lt;RelationshipDetail&gt;&lt;OwningFile
        /// .../&gt;&lt;/RelationshipDetail&gt;&lt;/DatabaseRelationship&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorDatabaseInformationDatabaseRelationship
        {

            /// <summary>
            /// Null when RelationshipDetail is absent; an empty array when it is present but holds
            /// no OwningFile items.
            /// </summary>
            private AcceleratorDatabaseInformationDatabaseRelationshipOwningFile[] relationshipDetailField;

            /// <summary>
            /// Only items named OwningFile inside RelationshipDetail are read; any other element
            /// name there is skipped.
            /// </summary>
            [System.Xml.Serialization.XmlArrayItemAttribute("OwningFile", IsNullable = false)]
            public AcceleratorDatabaseInformationDatabaseRelationshipOwningFile[] RelationshipDetail
            {
                get
                {
                    return this.relationshipDetailField;
                }
                set
                {
                    this.relationshipDetailField = value;
                }
            }
        }

        /// <summary>
        /// One OwningFile element, with its dependent files listed directly beneath as
        /// DependentFile elements.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorDatabaseInformationDatabaseRelationshipOwningFile
        {

            /// <summary>
            /// Null when the owning file has no DependentFile children.
            /// </summary>
            private AcceleratorDatabaseInformationDatabaseRelationshipOwningFileDependentFile[] dependentFileField;

            private string descriptionField;

            private string fileNameField;

            private string ownLongNameField;

            /// <summary>
            /// DependentFile elements sit directly under OwningFile, with no wrapper, in document
            /// order.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("DependentFile")]
            public AcceleratorDatabaseInformationDatabaseRelationshipOwningFileDependentFile[] DependentFile
            {
                get
                {
                    return this.dependentFileField;
                }
                set
                {
                    this.dependentFileField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Description
            {
                get
                {
                    return this.descriptionField;
                }
                set
                {
                    this.descriptionField = value;
                }
            }

            /// <summary>
            /// FileName and OwnLongName are text; nothing checks that they name a PhysicalFile
            /// loaded under DatabaseInformation.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FileName
            {
                get
                {
                    return this.fileNameField;
                }
                set
                {
                    this.fileNameField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string OwnLongName
            {
                get
                {
                    return this.ownLongNameField;
                }
                set
                {
                    this.ownLongNameField = value;
                }
            }
        }

        /// <summary>
        /// One DependentFile element: the access paths it is reached through and the field pairs
        /// that match it to its owning file, both repeated directly beneath it.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorDatabaseInformationDatabaseRelationshipOwningFileDependentFile
        {

            private AcceleratorDatabaseInformationDatabaseRelationshipOwningFileDependentFileDependentAccessPath[] dependentAccessPathField;

            /// <summary>
            /// Null when no MatchingField children exist; in document order otherwise.
            /// </summary>
            private AcceleratorDatabaseInformationDatabaseRelationshipOwningFileDependentFileMatchingField[] matchingFieldField;

            private string dependentLongNameField;

            private string nameField;

            /// <summary>
            /// DependentAccessPath elements sit directly under DependentFile; the array is null
            /// when there are none.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("DependentAccessPath")]
            public AcceleratorDatabaseInformationDatabaseRelationshipOwningFileDependentFileDependentAccessPath[] DependentAccessPath
            {
                get
                {
                    return this.dependentAccessPathField;
                }
                set
                {
                    this.dependentAccessPathField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute("MatchingField")]
            public AcceleratorDatabaseInformationDatabaseRelationshipOwningFileDependentFileMatchingField[] MatchingField
            {
                get
                {
                    return this.matchingFieldField;
                }
                set
                {
                    this.matchingFieldField = value;
                }
            }

            /// <summary>
            /// DependentLongName and Name are two attributes on the DependentFile element; either
            /// may be null independently.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DependentLongName
            {
                get
                {
                    return this.dependentLongNameField;
                }
                set
                {
                    this.dependentLongNameField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Name
            {
                get
                {
                    return this.nameField;
                }
                set
                {
                    this.nameField = value;
                }
            }
        }

        /// <summary>
        /// One DependentAccessPath element. Its attribute has the same name as the element,
        /// DependentAccessPath; the serializer keeps the two apart because one is an element and
        /// the other an attribute.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorDatabaseInformationDatabaseRelationshipOwningFileDependentFileDependentAccessPath
        {

            private string dependentAccessPathField;

            private string relationshipTypeField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DependentAccessPath
            {
                get
                {
                    return this.dependentAccessPathField;
                }
                set
                {
                    this.dependentAccessPathField = value;
                }
            }

            /// <summary>
            /// RelationshipType text is kept as written.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string RelationshipType
            {
                get
                {
                    return this.relationshipTypeField;
                }
                set
                {
                    this.relationshipTypeField = value;
                }
            }
        }

        /// <summary>
        /// One MatchingField element: a pair of fields, each given by a short name and a long name
        /// attribute, one pair on the owning side and one on the dependent side.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorDatabaseInformationDatabaseRelationshipOwningFileDependentFileMatchingField
        {

            private string dependentFieldField;

            private string dependentFieldLongNameField;

            private string ownFieldField;

            private string ownFieldLongNameField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DependentField
            {
                get
                {
                    return this.dependentFieldField;
                }
                set
                {
                    this.dependentFieldField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DependentFieldLongName
            {
                get
                {
                    return this.dependentFieldLongNameField;
                }
                set
                {
                    this.dependentFieldLongNameField = value;
                }
            }

            /// <summary>
            /// OwnField and DependentField are stored independently; neither is checked against the
            /// other or against the file definitions.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string OwnField
            {
                get
                {
                    return this.ownFieldField;
                }
                set
                {
                    this.ownFieldField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string OwnFieldLongName
            {
                get
                {
                    return this.ownFieldLongNameField;
                }
                set
                {
                    this.ownFieldLongNameField = value;
                }
            }
        }

        /// <summary>
        /// One Program item from the UserInterface wrapper: Name and Description attributes, with
        /// entry parameters and screen functions as repeated direct children.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorProgram
        {

            /// <summary>
            /// Null when the program has no EntryParameter children.
            /// </summary>
            private AcceleratorProgramEntryParameter[] entryParameterField;

            /// <summary>
            /// Null when the program has no ScreenFunction children. Document order is kept, and no
            /// FunctionSeq value is used to reorder entries.
            /// </summary>
            private AcceleratorProgramScreenFunction[] screenFunctionField;

            private string descriptionField;

            private string nameField;

            /// <summary>
            /// EntryParameter elements are direct children of the Program element.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("EntryParameter")]
            public AcceleratorProgramEntryParameter[] EntryParameter
            {
                get
                {
                    return this.entryParameterField;
                }
                set
                {
                    this.entryParameterField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute("ScreenFunction")]
            public AcceleratorProgramScreenFunction[] ScreenFunction
            {
                get
                {
                    return this.screenFunctionField;
                }
                set
                {
                    this.screenFunctionField = value;
                }
            }

            /// <summary>
            /// Description and Name are attributes on the Program element itself.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Description
            {
                get
                {
                    return this.descriptionField;
                }
                set
                {
                    this.descriptionField = value;
                }
            }

            /// <summary>
            /// Loading does not require Name; a Program without it has Name null.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Name
            {
                get
                {
                    return this.nameField;
                }
                set
                {
                    this.nameField = value;
                }
            }
        }

        /// <summary>
        /// One EntryParameter element. ParameterSequence here is text, unlike the decimal in
        /// FunctionParameter below, so a non-numeric sequence loads fine here but would make the
        /// whole load fail there.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorProgramEntryParameter
        {

            private string parameterNameField;

            private string parameterSequenceField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ParameterName
            {
                get
                {
                    return this.parameterNameField;
                }
                set
                {
                    this.parameterNameField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ParameterSequence
            {
                get
                {
                    return this.parameterSequenceField;
                }
                set
                {
                    this.parameterSequenceField = value;
                }
            }
        }

        /// <summary>
        /// One ScreenFunction element: ten descriptive attributes plus a single mixed list holding
        /// child elements of nine kinds.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorProgramScreenFunction
        {

            /// <summary>
            /// Holds every recognised child in document order, whatever its kind; null when the
            /// function has none.
            /// </summary>
            private object[] itemsField;

            private string dependentFormatField;

            private string dependentFunctionField;

            private string deviceFileField;

            private string formatField;

            private string functionNameField;

            private string functionSeqField;

            private string functionTitleField;

            private string functionTypeField;

            private string gridFormatField;

            private string primaryFileField;

            /// <summary>
            /// Each XmlElement maps one element name to one class, so &lt;FunctionField&gt; becomes
            /// an AcceleratorProgramScreenFunctionFunctionField in Items. Kinds may interleave: two
            /// FunctionField elements followed by a FunctionAction give Items of length 3 in that
            /// order. Consumers must test each entry's type, for example with is or
            /// OfType&lt;T&gt;(). A new child kind needs another attribute here and its own class;
            /// otherwise the element is skipped.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("DisplayCondition", typeof(AcceleratorProgramScreenFunctionDisplayCondition))]
            [System.Xml.Serialization.XmlElementAttribute("FunctionAction", typeof(AcceleratorProgramScreenFunctionFunctionAction))]
            [System.Xml.Serialization.XmlElementAttribute("FunctionConstant", typeof(AcceleratorProgramScreenFunctionFunctionConstant))]
            [System.Xml.Serialization.XmlElementAttribute("FunctionField", typeof(AcceleratorProgramScreenFunctionFunctionField))]
            [System.Xml.Serialization.XmlElementAttribute("FunctionFilter", typeof(AcceleratorProgramScreenFunctionFunctionFilter))]
            [System.Xml.Serialization.XmlElementAttribute("FunctionJoins", typeof(AcceleratorProgramScreenFunctionFunctionJoins))]
            [System.Xml.Serialization.XmlElementAttribute("FunctionParameter", typeof(AcceleratorProgramScreenFunctionFunctionParameter))]
            [System.Xml.Serialization.XmlElementAttribute("GridControlInfo", typeof(AcceleratorProgramScreenFunctionGridControlInfo))]
            [System.Xml.Serialization.XmlElementAttribute("PositionKey", typeof(AcceleratorProgramScreenFunctionPositionKey))]
            public object[] Items
            {
                get
                {
                    return this.itemsField;
                }
                set
                {
                    this.itemsField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DependentFormat
            {
                get
                {
                    return this.dependentFormatField;
                }
                set
                {
                    this.dependentFormatField = value;
                }
            }

            /// <summary>
            /// DependentFunction on the function is separate from the DependentFunction attribute
            /// that each FunctionAction carries; the two are never merged.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DependentFunction
            {
                get
                {
                    return this.dependentFunctionField;
                }
                set
                {
                    this.dependentFunctionField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DeviceFile
            {
                get
                {
                    return this.deviceFileField;
                }
                set
                {
                    this.deviceFileField = value;
                }
            }

            /// <summary>
            /// Format and GridFormat are separate attributes of the same element, each null when
            /// absent.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Format
            {
                get
                {
                    return this.formatField;
                }
                set
                {
                    this.formatField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FunctionName
            {
                get
                {
                    return this.functionNameField;
                }
                set
                {
                    this.functionNameField = value;
                }
            }

            /// <summary>
            /// FunctionSeq is text and is not used to order anything during load.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FunctionSeq
            {
                get
                {
                    return this.functionSeqField;
                }
                set
                {
                    this.functionSeqField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FunctionTitle
            {
                get
                {
                    return this.functionTitleField;
                }
                set
                {
                    this.functionTitleField = value;
                }
            }

            /// <summary>
            /// FunctionType text is stored unchanged; the kinds of children in Items are not
            /// checked against it.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FunctionType
            {
                get
                {
                    return this.functionTypeField;
                }
                set
                {
                    this.functionTypeField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string GridFormat
            {
                get
                {
                    return this.gridFormatField;
                }
                set
                {
                    this.gridFormatField = value;
                }
            }

            /// <summary>
            /// PrimaryFile text is not checked against the loaded PhysicalFile names.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string PrimaryFile
            {
                get
                {
                    return this.primaryFileField;
                }
                set
                {
                    this.primaryFileField = value;
                }
            }
        }

        /// <summary>
        /// One DisplayCondition entry in Items; all eight of its settings are text attributes.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorProgramScreenFunctionDisplayCondition
        {

            private string attributeSequenceNumbberField;

            private string diaplayTypeField;

            private string displayFunctionField;

            private string flagTypeField;

            private string indicatorField;

            private string indicatorSettingField;

            private string sequenceNumberField;

            private string typeField;

            /// <summary>
            /// The XML attribute name is the property name exactly as spelled here,
            /// AttributeSequenceNumbber. Renaming the property would stop the attribute from
            /// loading unless an explicit AttributeName keeps this spelling.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string AttributeSequenceNumbber
            {
                get
                {
                    return this.attributeSequenceNumbberField;
                }
                set
                {
                    this.attributeSequenceNumbberField = value;
                }
            }

            /// <summary>
            /// Likewise read from an attribute spelled DiaplayType; the spelling must match the XML
            /// exactly, or the value stays null.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DiaplayType
            {
                get
                {
                    return this.diaplayTypeField;
                }
                set
                {
                    this.diaplayTypeField = value;
                }
            }

            /// <summary>
            /// DisplayFunction is text and is not resolved against any ScreenFunction's
            /// FunctionName.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DisplayFunction
            {
                get
                {
                    return this.displayFunctionField;
                }
                set
                {
                    this.displayFunctionField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FlagType
            {
                get
                {
                    return this.flagTypeField;
                }
                set
                {
                    this.flagTypeField = value;
                }
            }

            /// <summary>
            /// Indicator and IndicatorSetting are stored as separate texts; no combined value is
            /// formed here.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Indicator
            {
                get
                {
                    return this.indicatorField;
                }
                set
                {
                    this.indicatorField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string IndicatorSetting
            {
                get
                {
                    return this.indicatorSettingField;
                }
                set
                {
                    this.indicatorSettingField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string SequenceNumber
            {
                get
                {
                    return this.sequenceNumberField;
                }
                set
                {
                    this.sequenceNumberField = value;
                }
            }

            /// <summary>
            /// Type is a plain string attribute. It does not choose the class used for the entry;
            /// Items picks the class from the element name alone.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Type
            {
                get
                {
                    return this.typeField;
                }
                set
                {
                    this.typeField = value;
                }
            }
        }

        /// <summary>
        /// One FunctionAction entry in Items: the action's attributes plus any ActionParameter
        /// children repeated directly beneath it.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorProgramScreenFunctionFunctionAction
        {

            /// <summary>
            /// Null when the action has no ActionParameter children; otherwise in document order,
            /// regardless of each entry's ParameterSequence.
            /// </summary>
            private AcceleratorProgramScreenFunctionFunctionActionActionParameter[] actionParameterField;

            private string actionDescriptionField;

            private string actionSequenceField;

            private string actionTypeField;

            private string cFIndicatorField;

            private string categoryField;

            private string dependentFunctionField;

            private string optionField;

            /// <summary>
            /// ActionParameter children belong to this action only; they are not part of the
            /// ScreenFunction's Items list.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("ActionParameter")]
            public AcceleratorProgramScreenFunctionFunctionActionActionParameter[] ActionParameter
            {
                get
                {
                    return this.actionParameterField;
                }
                set
                {
                    this.actionParameterField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ActionDescription
            {
                get
                {
                    return this.actionDescriptionField;
                }
                set
                {
                    this.actionDescriptionField = value;
                }
            }

            /// <summary>
            /// ActionSequence is text; ordering actions by it needs numeric parsing, since "10"
            /// sorts before "9" as a string.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ActionSequence
            {
                get
                {
                    return this.actionSequenceField;
                }
                set
                {
                    this.actionSequenceField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ActionType
            {
                get
                {
                    return this.actionTypeField;
                }
                set
                {
                    this.actionTypeField = value;
                }
            }

            /// <summary>
            /// Read from the attribute CFIndicator, with the capital letters of the property name,
            /// because attribute names are matched case-sensitively.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string CFIndicator
            {
                get
                {
                    return this.cFIndicatorField;
                }
                set
                {
                    this.cFIndicatorField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Category
            {
                get
                {
                    return this.categoryField;
                }
                set
                {
                    this.categoryField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DependentFunction
            {
                get
                {
                    return this.dependentFunctionField;
                }
                set
                {
                    this.dependentFunctionField = value;
                }
            }

            /// <summary>
            /// Option text is stored as written.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Option
            {
                get
                {
                    return this.optionField;
                }
                set
                {
                    this.optionField = value;
                }
            }
        }

        /// <summary>
        /// One ActionParameter element of an action, with three text attributes.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorProgramScreenFunctionFunctionActionActionParameter
        {

            private string parameterSequenceField;

            private string parameterTypeField;

            private string passedParameterField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ParameterSequence
            {
                get
                {
                    return this.parameterSequenceField;
                }
                set
                {
                    this.parameterSequenceField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ParameterType
            {
                get
                {
                    return this.parameterTypeField;
                }
                set
                {
                    this.parameterTypeField = value;
                }
            }

            /// <summary>
            /// PassedParameter is text; nothing checks it against the program's EntryParameter
            /// names.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string PassedParameter
            {
                get
                {
                    return this.passedParameterField;
                }
                set
                {
                    this.passedParameterField = value;
                }
            }
        }

        /// <summary>
        /// One FunctionConstant entry in Items: a constant text with its row, column, colour and
        /// display settings, all held as text.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorProgramScreenFunctionFunctionConstant
        {

            private string associateFieldNameField;

            private string associatedFieldSequenceField;

            private string colorField;

            private string constantField;

            private string constantColumnField;

            private string constantRowField;

            private string constantSequenceField;

            private string highlightField;

            private string reverseImageField;

            /// <summary>
            /// The property is AssociateFieldName while the next one is AssociatedFieldSequence;
            /// each maps to an XML attribute of exactly that spelling, so both spellings must stay
            /// as they are.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string AssociateFieldName
            {
                get
                {
                    return this.associateFieldNameField;
                }
                set
                {
                    this.associateFieldNameField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string AssociatedFieldSequence
            {
                get
                {
                    return this.associatedFieldSequenceField;
                }
                set
                {
                    this.associatedFieldSequenceField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Color
            {
                get
                {
                    return this.colorField;
                }
                set
                {
                    this.colorField = value;
                }
            }

            /// <summary>
            /// Constant holds the attribute text as read, including any spaces written inside the
            /// quotes.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Constant
            {
                get
                {
                    return this.constantField;
                }
                set
                {
                    this.constantField = value;
                }
            }

            /// <summary>
            /// ConstantRow and ConstantColumn are text; code that positions the constant must parse
            /// them, and an absent attribute is null rather than 0.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ConstantColumn
            {
                get
                {
                    return this.constantColumnField;
                }
                set
                {
                    this.constantColumnField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ConstantRow
            {
                get
                {
                    return this.constantRowField;
                }
                set
                {
                    this.constantRowField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ConstantSequence
            {
                get
                {
                    return this.constantSequenceField;
                }
                set
                {
                    this.constantSequenceField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Highlight
            {
                get
                {
                    return this.highlightField;
                }
                set
                {
                    this.highlightField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ReverseImage
            {
                get
                {
                    return this.reverseImageField;
                }
                set
                {
                    this.reverseImageField = value;
                }
            }
        }

        /// <summary>
        /// One FunctionField entry in Items; all 23 of its settings are text attributes.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorProgramScreenFunctionFunctionField
        {

            private string codeFieldField;

            private string constantColorField;

            private string constantHighlightField;

            private string dataTypeField;

            private string decimalPlaceField;

            private string displayAttributeField;

            private string displayLengthField;

            private string editCodeField;

            private string fieldColorField;

            private string fieldColumnField;

            private string fieldLabelField;

            private string fieldLengthField;

            private string fieldNameField;

            private string fieldRowField;

            private string fieldSequenceField;

            private string fieldTypeField;

            private string fileNameField;

            private string isBlankAllowedField;

            private string isBooleanField;

            private string labelColumnField;

            private string labelRowField;

            private string originalFieldField;

            private string validationProgramField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string CodeField
            {
                get
                {
                    return this.codeFieldField;
                }
                set
                {
                    this.codeFieldField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ConstantColor
            {
                get
                {
                    return this.constantColorField;
                }
                set
                {
                    this.constantColorField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ConstantHighlight
            {
                get
                {
                    return this.constantHighlightField;
                }
                set
                {
                    this.constantHighlightField = value;
                }
            }

            /// <summary>
            /// DataType is text; no .NET type is derived from it while loading.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DataType
            {
                get
                {
                    return this.dataTypeField;
                }
                set
                {
                    this.dataTypeField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DecimalPlace
            {
                get
                {
                    return this.decimalPlaceField;
                }
                set
                {
                    this.decimalPlaceField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DisplayAttribute
            {
                get
                {
                    return this.displayAttributeField;
                }
                set
                {
                    this.displayAttributeField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DisplayLength
            {
                get
                {
                    return this.displayLengthField;
                }
                set
                {
                    this.displayLengthField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string EditCode
            {
                get
                {
                    return this.editCodeField;
                }
                set
                {
                    this.editCodeField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldColor
            {
                get
                {
                    return this.fieldColorField;
                }
                set
                {
                    this.fieldColorField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldColumn
            {
                get
                {
                    return this.fieldColumnField;
                }
                set
                {
                    this.fieldColumnField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldLabel
            {
                get
                {
                    return this.fieldLabelField;
                }
                set
                {
                    this.fieldLabelField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldLength
            {
                get
                {
                    return this.fieldLengthField;
                }
                set
                {
                    this.fieldLengthField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldName
            {
                get
                {
                    return this.fieldNameField;
                }
                set
                {
                    this.fieldNameField = value;
                }
            }

            /// <summary>
            /// FieldRow, FieldColumn, LabelRow and LabelColumn are four independent text
            /// attributes; any of them left out of the XML stays null.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldRow
            {
                get
                {
                    return this.fieldRowField;
                }
                set
                {
                    this.fieldRowField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldSequence
            {
                get
                {
                    return this.fieldSequenceField;
                }
                set
                {
                    this.fieldSequenceField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldType
            {
                get
                {
                    return this.fieldTypeField;
                }
                set
                {
                    this.fieldTypeField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FileName
            {
                get
                {
                    return this.fileNameField;
                }
                set
                {
                    this.fileNameField = value;
                }
            }

            /// <summary>
            /// IsBlankAllowed here and IsBlankNotAllowed on the file's Field definition are
            /// separate attributes, and nothing in this code relates one to the other.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string IsBlankAllowed
            {
                get
                {
                    return this.isBlankAllowedField;
                }
                set
                {
                    this.isBlankAllowedField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string IsBoolean
            {
                get
                {
                    return this.isBooleanField;
                }
                set
                {
                    this.isBooleanField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string LabelColumn
            {
                get
                {
                    return this.labelColumnField;
                }
                set
                {
                    this.labelColumnField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string LabelRow
            {
                get
                {
                    return this.labelRowField;
                }
                set
                {
                    this.labelRowField = value;
                }
            }

            /// <summary>
            /// OriginalField text is stored alongside FieldName; no link between the two is made
            /// here.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string OriginalField
            {
                get
                {
                    return this.originalFieldField;
                }
                set
                {
                    this.originalFieldField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ValidationProgram
            {
                get
                {
                    return this.validationProgramField;
                }
                set
                {
                    this.validationProgramField = value;
                }
            }
        }

        /// <summary>
        /// One FunctionFilter entry in Items, with four text attributes.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorProgramScreenFunctionFunctionFilter
        {

            private string dataTypeField;

            private string fieldSequenceField;

            private string fieldTypeField;

            private string fileNameField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DataType
            {
                get
                {
                    return this.dataTypeField;
                }
                set
                {
                    this.dataTypeField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldSequence
            {
                get
                {
                    return this.fieldSequenceField;
                }
                set
                {
                    this.fieldSequenceField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FieldType
            {
                get
                {
                    return this.fieldTypeField;
                }
                set
                {
                    this.fieldTypeField = value;
                }
            }

            /// <summary>
            /// FileName is kept as written and is not matched against a PhysicalFile.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FileName
            {
                get
                {
                    return this.fileNameField;
                }
                set
                {
                    this.fileNameField = value;
                }
            }
        }

        /// <summary>
        /// One FunctionJoins entry in Items: owning and dependent table and field names plus two
        /// sequence values, all as text.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorProgramScreenFunctionFunctionJoins
        {

            private string dependentFieldField;

            private string dependentTableField;

            private string joinSequenceField;

            private string owningFieldField;

            private string owningTableField;

            private string ruleSequenceField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DependentField
            {
                get
                {
                    return this.dependentFieldField;
                }
                set
                {
                    this.dependentFieldField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string DependentTable
            {
                get
                {
                    return this.dependentTableField;
                }
                set
                {
                    this.dependentTableField = value;
                }
            }

            /// <summary>
            /// JoinSequence and RuleSequence are text. When several FunctionJoins entries appear
            /// they stay in document order within Items and are not sorted by either value.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string JoinSequence
            {
                get
                {
                    return this.joinSequenceField;
                }
                set
                {
                    this.joinSequenceField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string OwningField
            {
                get
                {
                    return this.owningFieldField;
                }
                set
                {
                    this.owningFieldField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string OwningTable
            {
                get
                {
                    return this.owningTableField;
                }
                set
                {
                    this.owningTableField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string RuleSequence
            {
                get
                {
                    return this.ruleSequenceField;
                }
                set
                {
                    this.ruleSequenceField = value;
                }
            }
        }

        /// <summary>
        /// A GridControlInfo entry in Items, with six text attributes; nothing here limits how many
        /// can appear in one function.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorProgramScreenFunctionGridControlInfo
        {

            private string firstPositionFieldField;

            private string gridLoadSizeField;

            private string gridPageSizeField;

            private string rollDownIndicatorField;

            private string rollUpIndicatorField;

            private string selectionFieldField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FirstPositionField
            {
                get
                {
                    return this.firstPositionFieldField;
                }
                set
                {
                    this.firstPositionFieldField = value;
                }
            }

            /// <summary>
            /// GridLoadSize and GridPageSize are text. Code that computes with them must parse
            /// them, e.g. "20" to 20, and handle null when the attribute is absent.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string GridLoadSize
            {
                get
                {
                    return this.gridLoadSizeField;
                }
                set
                {
                    this.gridLoadSizeField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string GridPageSize
            {
                get
                {
                    return this.gridPageSizeField;
                }
                set
                {
                    this.gridPageSizeField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string RollDownIndicator
            {
                get
                {
                    return this.rollDownIndicatorField;
                }
                set
                {
                    this.rollDownIndicatorField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string RollUpIndicator
            {
                get
                {
                    return this.rollUpIndicatorField;
                }
                set
                {
                    this.rollUpIndicatorField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string SelectionField
            {
                // SelectionField names a field as text; it is not checked against the function's
                // FunctionField entries.
                get
                {
                    return this.selectionFieldField;
                }
                set
                {
                    this.selectionFieldField = value;
                }
            }
        }

        /// <summary>
        /// One FunctionParameter entry in Items; apart from the file Field definition, it is the
        /// only class here with a numeric attribute.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorProgramScreenFunctionFunctionParameter
        {

            private string parameterNameField;

            /// <summary>
            /// Stays 0 when the attribute is absent, indistinguishable from an explicit 0.
            /// </summary>
            private decimal parameterSequenceField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ParameterName
            {
                get
                {
                    return this.parameterNameField;
                }
                set
                {
                    this.parameterNameField = value;
                }
            }

            /// <summary>
            /// Parsed as an XML decimal: "2" gives 2 and "2.50" gives 2.50 with its scale kept,
            /// while "1e3", a comma decimal such as "2,5", or an empty value makes Deserialize
            /// throw and aborts the whole load.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public decimal ParameterSequence
            {
                get
                {
                    return this.parameterSequenceField;
                }
                set
                {
                    this.parameterSequenceField = value;
                }
            }
        }

        /// <summary>
        /// One PositionKey entry in Items, with four text attributes.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class AcceleratorProgramScreenFunctionPositionKey
        {

            private string isdescendingKeyField;

            private string positionKeyFieldField;

            private string positionKeySequenceField;

            private string positionWorkFieldField;

            /// <summary>
            /// Read from the attribute IsdescendingKey with a lower-case d. Matching is
            /// case-sensitive, so an attribute spelled IsDescendingKey would be ignored and leave
            /// this null.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string IsdescendingKey
            {
                get
                {
                    return this.isdescendingKeyField;
                }
                set
                {
                    this.isdescendingKeyField = value;
                }
            }

            /// <summary>
            /// PositionKeyField and PositionWorkField are text. Several PositionKey entries keep
            /// their document order in Items, and PositionKeySequence is not used to sort them.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string PositionKeyField
            {
                get
                {
                    return this.positionKeyFieldField;
                }
                set
                {
                    this.positionKeyFieldField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string PositionKeySequence
            {
                get
                {
                    return this.positionKeySequenceField;
                }
                set
                {
                    this.positionKeySequenceField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string PositionWorkField
            {
                get
                {
                    return this.positionWorkFieldField;
                }
                set
                {
                    this.positionWorkFieldField = value;
                }
            }
        }
    }
}
