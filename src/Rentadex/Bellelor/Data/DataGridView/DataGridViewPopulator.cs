/*
 * Fills a Windows Forms DataGridView from a DataTable or from a sequence of objects, shows empty
 * cells in italics, shows enum cells through their display attributes, and copies a grid back into
 * a new DataTable. Each PopulateDataGridView overload first calls the matching
 * InitializeDataGridViewStructure. That call builds one text box column per data column or headed
 * property, plus a set of placeholder rows. The populate method then clears those rows and adds
 * the real ones with converted values. The grid's Tag is the shared state: the structure step
 * stores the italic font there, and ApplyCellFontFormatting and the populate methods cast it back
 * to Font and hand it to FormatCellFont, so the structure step has to run first. Each column's Tag
 * carries column metadata, a PropertyCollection for tables and a Dictionary for objects, which the
 * percentage check and ToDataTable read later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Rentadex.Bellelor.Regional;
using Rentadex.Bellelor.Reflection;
using Rentadex.Bellelor.Data.DataSymbols;
using Rentadex.Bellelor.Text;
using TimeZoneInfo=System.TimeZoneInfo;
using TimeZone=System.TimeZone;

namespace Rentadex.Bellelor.Data.DataGridView
{
    /// <summary>
    /// Keeps no mutable state of its own. Everything that must survive between calls lives in the
    /// grid's Tag and in each column's Tag, so two grids populated through these methods do not
    /// affect each other.
    /// </summary>
    public static class DataGridViewPopulator
    {
        /// <summary>
        /// Base type used with IsAssignableFrom to spot enum-typed columns in
        /// ApplyEnumFieldDisplayString. A column whose ValueType is Nullable of an enum does not
        /// match, because Nullable&lt;T&gt; does not derive from Enum, so such cells keep the
        /// grid's own formatting.
        /// </summary>
        private static readonly Type enumType=typeof(Enum);

        /// <summary>
        /// Bundles an enum value with the two strings that GetEnumDisplayData builds for it. Its
        /// members are get-only and set once in the constructor, so a copy of the struct always
        /// carries the strings made for its own value.
        /// </summary>
        private struct EnumDisplayData
        {
            /// <summary>
            /// The boxed enum value exactly as it was passed in, with no conversion applied.
            /// </summary>
            internal object Value
            { get; }
            /// <summary>
            /// The text that DataLister.GetEnumFieldDisplayString produced for the value's display
            /// attributes.
            /// </summary>
            internal string DisplayName
            { get; }
            /// <summary>
            /// Null when no display attribute of the value carries a Description. Otherwise it
            /// holds the name followed by the joined descriptions, as built in GetEnumDisplayData.
            /// </summary>
            internal string DisplayDescription
            { get; }

            /// <summary>
            /// Stores the three parts as given. No argument is checked, so a null display name or
            /// description is kept as null.
            /// </summary>
            internal EnumDisplayData(
                object value,
                string displayName,
                string displayDescription)
            {
                this.Value=value;
                this.DisplayName=displayName;
                this.DisplayDescription=displayDescription;
            }
        }

        /// <summary>
        /// Builds the display name of one enumeration value, plus a description line. The
        /// description is null when no DisplayAttribute has a Description. Otherwise it is the
        /// name, then ": ", then all descriptions joined by spaces, e.g. "Red: warm bright".
        /// </summary>
        private static EnumDisplayData GetEnumDisplayData(object @enum,Type itemType)
        {
            // Display attributes of the enum field that matches the value. The same sequence is
            // read by the next line and again by All and Select below, so it is enumerated more
            // than once.
            IEnumerable<DisplayAttribute> enumFieldDisplayAttributes=DataLister.GetEnumFieldDisplayAttributes(itemType,@enum);
            // The display name is derived from the attributes just fetched, so the name and the
            // description line describe the same field.
            string enumFieldDisplayString=DataLister.GetEnumFieldDisplayString(itemType,enumFieldDisplayAttributes);
            // An empty attribute sequence makes All return true, so the description is null. When
            // only some attributes have a Description, String.Join treats the null ones as empty
            // strings: descriptions null and "warm" give "Red:  warm", with two spaces after the
            // colon.
            return new EnumDisplayData(@enum,
                                       enumFieldDisplayString,
                                       enumFieldDisplayAttributes.All(displayAttribute => displayAttribute.Description==null)?
                                                                          null
                                                                          :
                                                                          enumFieldDisplayString+": "+String.Join(" ",enumFieldDisplayAttributes.Select(displayAttribute => displayAttribute.Description)));
        }

        /// <summary>
        /// A column is visible unless its "HiddenAttribute" property is present and true. A missing
        /// key means visible.
        /// </summary>
        internal static bool ShowIsVisibleColumnPropertyValue(PropertyCollection propertyCollection)
        {
            // Order matters here: the indexer is read only after ContainsKey has found the key.
            // The stored value must be a boxed bool, or the unboxing cast throws, and a null value
            // throws as well. Example: a missing key gives true, a stored false gives true, and a
            // stored true gives false, which hides the column.
            return !propertyCollection.ContainsKey("HiddenAttribute") || !(bool)propertyCollection["HiddenAttribute"];
        }
        
        /// <summary>
        /// Keeps the grid's family, size and unit and changes only the style, so empty cells line
        /// up with the filled ones.
        /// </summary>
        private static Font CreateNullValueFont(Font dataGridViewFont)
        {
            // A new Font is built on each call. The callers store it in the grid's Tag, where
            // every later null cell of that grid shares this one instance.
            return new Font(dataGridViewFont.FontFamily,dataGridViewFont.Size,FontStyle.Italic,dataGridViewFont.Unit);
        }

        /// <summary>
        /// Clears the rows before the columns, because the grid cannot drop its columns while rows
        /// still use them.
        /// </summary>
        public static void Empty(this System.Windows.Forms.DataGridView dataGridView)
        {
            // The grid's Tag is not touched, so the italic font from an earlier structure step
            // stays in place until the next structure step replaces it.
            dataGridView.Rows.Clear();
            dataGridView.Columns.Clear();
        }

        /// <summary>
        /// Only text box cells are changed. A null or DBNull value gets the italic font. Any other
        /// value gets a regular copy of the cell's own font, or of the grid font when the cell has
        /// none. This undoes a previous italic font when the cell is edited.
        /// </summary>
        private static TDataGridViewCell FormatCellFont<TDataGridViewCell>(Font dataGridViewFont,Font nullValueFont,TDataGridViewCell cell,object cellValue)
         where TDataGridViewCell : DataGridViewCell
        {
            // Cells of any other type are returned unchanged, with no font set on them.
            if(cell is DataGridViewTextBoxCell)
            {
                // Reading Style on a cell gives the cell its own style object, so the font set
                // below applies to this cell only and not to the column's DefaultCellStyle.
                DataGridViewCellStyle cellStyle=cell.Style;
                Font cellStyleFont;

                // The assignment inside the expression records which font was used, so family,
                // size and unit come from the cell's current font even when that font is the
                // italic null font. Example: a cell that showed null in a 9-point italic font and
                // now has a value gets a 9-point regular font. If both the cell font and the grid
                // font are null, this line throws.
                cellStyle.Font=cellValue==null||cellValue==DBNull.Value?
                                      nullValueFont
                                      :
                                      new Font((cellStyleFont=cellStyle.Font??dataGridViewFont).FontFamily,cellStyleFont.Size,FontStyle.Regular,cellStyleFont.Unit);
            }

            // Returns the same cell so that callers can wrap a freshly built cell in this call
            // inside an AddRange projection.
            return cell;
        }

        /// <summary>
        /// Uses the cell's current Value. The populate methods call this right after setting Value
        /// in the object initializer, so the font matches the converted value.
        /// </summary>
        private static TDataGridViewCell FormatCellFont<TDataGridViewCell>(Font dataGridViewFont,Font nullValueFont,TDataGridViewCell cell)
         where TDataGridViewCell : DataGridViewCell
        { return FormatCellFont(dataGridViewFont,nullValueFont,cell,cell.Value); }

        /// <summary>
        /// Negative indices come from header cells. Those are ignored.
        /// </summary>
        public static void ApplyCellFontFormatting(System.Windows.Forms.DataGridView dataGridView,int columnIndex,int rowIndex,object cellValue)
        {
            // The italic font comes from the grid's Tag, which InitializeDataGridViewStructure
            // must have set. Any other non-null Tag makes the cast throw. A null Tag gives a null
            // font, which for a null value clears the cell's own font so that it falls back to the
            // inherited one.
            if(columnIndex>=0&&rowIndex>=0)
            { FormatCellFont(dataGridView.Font,(Font)dataGridView.Tag,dataGridView[columnIndex,rowIndex],cellValue); }
        }

        /// <summary>
        /// Negative indices cannot address a cell, so they pass null as the value without indexing
        /// the grid. The public overload then ignores them.
        /// </summary>
        private static void ApplyCellFontFormatting(System.Windows.Forms.DataGridView dataGridView,int columnIndex,int rowIndex)
        { ApplyCellFontFormatting(dataGridView,columnIndex,rowIndex,columnIndex>=0&&rowIndex>=0?dataGridView[columnIndex,rowIndex].Value:null); }

        /// <summary>
        /// Meant to be attached to a cell event, e.g. CellValueChanged, so that italics follow
        /// edits.
        /// </summary>
        public static void ApplyCellFontFormatting(object sender,DataGridViewCellEventArgs e)
        { ApplyCellFontFormatting((System.Windows.Forms.DataGridView)sender,e.ColumnIndex,e.RowIndex); }

        /// <summary>
        /// Meant for the CellFormatting event. Formatting that another handler has already applied
        /// is left alone.
        /// </summary>
        public static void ApplyEnumFieldDisplayString(object sender,DataGridViewCellFormattingEventArgs e)
        {
            if(!e.FormattingApplied)
            {
                System.Windows.Forms.DataGridView dataGridView=(System.Windows.Forms.DataGridView)sender;
                // The column's ValueType decides the conversion, not the runtime type of the
                // value. For columns built by this class it may be Nullable of the data type, or
                // Int32 for Boolean columns.
                Type valueType=dataGridView.Columns[e.ColumnIndex].ValueType;
                object cellValue=e.Value;

                // Throws when neither the cell style nor the grid supplies a font.
                if(dataGridView[e.ColumnIndex,e.RowIndex].Style.Font==null&&dataGridView.Font==null)
                { throw new InvalidOperationException("Unable to find a font on the DataGridViewCellStyle or its DataGridView."); }

                // Values that are already strings are left as they are. Only enum-typed columns
                // holding raw enum values are turned into their display strings.
                if(enumType.IsAssignableFrom(valueType)&&!(cellValue is string))
                {
                    // The grid's Tag is passed only when it is a string. When it holds the italic
                    // font set by the structure step, the as cast yields null.
                    e.Value=DataLister.GetEnumFieldsDisplayString(valueType,
                                                                  cellValue,
                                                                  dataGridView.Tag as string);
                    // Marking the formatting as applied makes the grid take e.Value as the final
                    // text instead of running its own Format conversion on it.
                    e.FormattingApplied=true;
                }
            }
        }

        /// <summary>
        /// Builds an unbound grid layout from the table: one text box column per DataColumn, in
        /// table order, and one placeholder row per DataRow. The grid is checked before the table,
        /// so when both are null the grid is reported. Columns and rows are appended to whatever
        /// the grid already holds, because nothing is cleared first.
        /// </summary>
        public static void InitializeDataGridViewStructure(this System.Data.DataTable dataTable,
                                                           System.Windows.Forms.DataGridView dataGridView,
                                                           string nullValueFallbackText,
                                                           string trueString=null,
                                                           string falseString=null)
        {
            if(dataGridView==null)
            { throw new ArgumentNullException(nameof(dataGridView)); }
            if(dataTable==null)
            { throw new ArgumentNullException(nameof(dataTable)); }
            // A table without columns leaves the grid unchanged, Tag included, and any rows it has
            // are ignored.
            if(dataTable.Columns.Count>0)
            {
                // The grid's Tag holds the italic font for empty cells from here on.
                // ApplyCellFontFormatting and both PopulateDataGridView overloads cast Tag back to
                // Font, so this method must run before them.
                dataGridView.Tag=CreateNullValueFont(dataGridView.Font);
                
                // Computed once from the current culture and shared by every DateTime column built
                // below.
                string dataGridViewDateTimeFormatString=Rentadex.Bellelor.Regional.DateTimeFormatStringCreator.CreateSystemDerivedDateTimeFormatStringWithMilliseconds(CultureInfo.CurrentCulture.DateTimeFormat);

                // A non-nullable Boolean column gets ValueType Int32. A nullable one keeps
                // Nullable<Boolean>, because Boolean is not assignable from Nullable<Boolean>. The
                // Boolean display format is chosen from the raw type either way.
                Type booleanType=typeof(Boolean),
                      int32Type=typeof(Int32);

                // The DateTime check runs on the raw column type, so a column marked Nullable
                // still counts as a date column and gets the date format.
                Type dateTimeType=typeof(DateTime);



                // Columns are projected in DataColumn order, so grid column i matches table column
                // i. PopulateDataGridView relies on this when it reads dataTable.Columns by the
                // same index. The whole array is built before AddRange runs, so an exception in
                // one column adds no columns at all.
                dataGridView.Columns.AddRange(dataTable.Columns.Cast<DataColumn>()
                                                               .Select(dataColumn =>
                                                                       {
                                                                           // The grid column stores this same
                                                                           // PropertyCollection object in its Tag, so later
                                                                           // changes to the table column's extended properties
                                                                           // are also seen through the grid column.
                                                                           PropertyCollection extendedProperties=dataColumn.ExtendedProperties;
                                                                           // The column must carry "Nullable" and "IsRecordKey"
                                                                           // extended properties holding bools. If either is
                                                                           // absent, the unboxing casts here and below throw.
                                                                           Type valueType=(bool)extendedProperties["Nullable"]?
                                                                                                typeof(Nullable<>).MakeGenericType(dataColumn.DataType)
                                                                                                :
                                                                                                dataColumn.DataType;

                                                                           // The raw type drives every format choice below,
                                                                           // while valueType only sets the column's ValueType.
                                                                           // Example: a nullable Int32 column gets ValueType
                                                                           // Nullable<Int32>. A Nullable flag on a reference
                                                                           // type such as String makes MakeGenericType throw
                                                                           // ArgumentException.
                                                                           Type dataColumnDataType=dataColumn.DataType;

                                                                           // DateTime columns get the culture's date-time
                                                                           // format, with milliseconds. Every other column gets
                                                                           // a yes/no format or a data-symbol format.
                                                                           return (DataGridViewColumn)(dateTimeType.IsAssignableFrom(dataColumnDataType)?
                                                                                                       new DataGridViewTextBoxColumn
                                                                                                       {
                                                                                                           Name=dataColumn.ColumnName,
                                                                                                           HeaderText=dataColumn.Caption,
                                                                                                           DefaultCellStyle=new DataGridViewCellStyle
                                                                                                                            {
                                                                                                                                Format=dataGridViewDateTimeFormatString,
                                                                                                                                NullValue=nullValueFallbackText
                                                                                                                            },
                                                                                                           ValueType=valueType,
                                                                                                           Visible=ShowIsVisibleColumnPropertyValue(extendedProperties),
                                                                                                           Tag=extendedProperties
                                                                                                       }
                                                                                                       :
                                                                                                       new DataGridViewTextBoxColumn
                                                                                                       {
                                                                                                           Name=dataColumn.ColumnName,
                                                                                                           HeaderText=dataColumn.Caption,
                                                                                                           DefaultCellStyle=new DataGridViewCellStyle
                                                                                                                            {
                                                                                                                                Format=booleanType.IsAssignableFrom(dataColumnDataType)?
                                                                                                                                       BooleanDataFormatter.CreateBooleanDisplayString(trueString,falseString)
                                                                                                                                       :
                                                                                                                                       DataSymbolFormatter.CreateUnparameterizedSymbolFormatString(extendedProperties,
                                                                                                                                                                                                   "IDataSymbol"),
                                                                                                                                NullValue=nullValueFallbackText
                                                                                                                            },
                                                                                                           ValueType=booleanType.IsAssignableFrom(valueType)?int32Type:valueType,
                                                                                                           Visible=ShowIsVisibleColumnPropertyValue(extendedProperties),
                                                                                                           Tag=extendedProperties
                                                                                                       });
                                                                       })
                                                               .ToArray());

                // These rows are placeholders: one per table row. Record-key columns keep their
                // real value. Other cells get false for booleans, the default DateTime for dates,
                // and null otherwise. PopulateDataGridView replaces them with the data rows.
                dataGridView.Rows.AddRange(dataTable.Rows.Cast<DataRow>()
                                                         .Select(row =>
                                                                 {
                                                                     // Each placeholder row is built detached and gets
                                                                     // all its cells before AddRange adds it to the grid.
                                                                     DataGridViewRow dataGridViewRow=new DataGridViewRow();
                                                                     // ItemArray order matches dataTable.Columns, so the
                                                                     // projection index picks the column that each value
                                                                     // belongs to.
                                                                     dataGridViewRow.Cells.AddRange(row.ItemArray
                                                                                                       .Select((value,index) =>
                                                                                                               {
                                                                                                                   DataColumn dataColumn=dataTable.Columns[index];
                                                                                                                   Type dataColumnDataType=dataColumn.DataType;
                                                                                                                   
                                                                                                                   // Example: for a table with an Int32 key column
                                                                                                                   // holding 7, a Boolean column and a DateTime column,
                                                                                                                   // the placeholder row holds 7, false and
                                                                                                                   // DateTime.MinValue. A column without an IsRecordKey
                                                                                                                   // entry makes the unboxing cast throw.
                                                                                                                   return new DataGridViewTextBoxCell
                                                                                                                          {
                                                                                                                              Value=(bool)dataColumn.ExtendedProperties["IsRecordKey"]?
                                                                                                                                        value
                                                                                                                                        :
                                                                                                                                        booleanType.IsAssignableFrom(dataColumnDataType)?
                                                                                                                                            false
                                                                                                                                            :
                                                                                                                                            dateTimeType.IsAssignableFrom(dataColumnDataType)?
                                                                                                                                                (DateTime?)default(DateTime)
                                                                                                                                                :
                                                                                                                                                (object)null
                                                                                                                          };
                                                                                                               })
                                                                                                       .ToArray());
                                                                     return dataGridViewRow;
                                                                 })
                                                         .ToArray());
            }
        }
        
        /// <summary>
        /// Builds the columns from the first object's headed data properties. Every later object is
        /// expected to yield the same members in the same order. Nothing happens for an empty
        /// sequence.
        /// </summary>
        public static void InitializeDataGridViewStructure<T>(this IEnumerable<T> objects,
                                                              System.Windows.Forms.DataGridView dataGridView,
                                                              string propertySeparationString,
                                                              string nullValueFallbackText,
                                                              string trueString,
                                                              string falseString,
                                                              DateTimeFormatInfo dateTimeFormat)
        {
            // Any reads the sequence once, and the projections below read it again, so objects has
            // to yield the same items each time. A null sequence makes Any throw
            // ArgumentNullException.
            if(objects.Any())
            {
                // The italic font is stored only when there is at least one object. For an empty
                // sequence Tag keeps whatever it held before.
                dataGridView.Tag=CreateNullValueFont(dataGridView.Font);

                Type booleanType=typeof(bool),
                     dateTimeType=typeof(DateTime);

                // One style instance is shared by all DateTime columns, so changing it on one
                // column changes it on the others. Example: with the en-US format info the pattern
                // is "M/d/yyyy h:mm:ss tt".
                DataGridViewCellStyle dateTimeDataGridViewCellStyle=new DataGridViewCellStyle
                                                                    {
                                                                        Format=dateTimeFormat.ShortDatePattern+" "+dateTimeFormat.LongTimePattern,
                                                                        NullValue=nullValueFallbackText
                                                                    };

                // Evaluated lazily: the properties are enumerated again each time "rows" is read.
                IEnumerable<IEnumerable<DataMember>> rows=objects.Select(@object => @object.EnumerateHeadedDataProperties());

                // Only the first object's headed properties decide the columns. First runs the
                // projection for that object alone.
                IEnumerable<DataMember> rowOne=rows.First();

                // An object with no headed data properties adds neither columns nor rows.
                if(rowOne.Any())
                {
                    Type int32Type=typeof(Int32);

                    // Columns follow the order of the first object's headed properties. The array
                    // is complete before AddRange, so an exception in one projection adds no
                    // columns.
                    dataGridView.Columns.AddRange(rowOne.Select(dataProperty =>
                                                                {
                                                                    DataMemberType dataMemberType=dataProperty.DataMemberType;

                                                                    // The member's declared data type, not the runtime
                                                                    // type of a value, drives the column's type and
                                                                    // format.
                                                                    Type dataGridViewDataPropertyDataType=dataMemberType.DataType;

                                                                    // Non-displayable path segments are left out of both
                                                                    // the column name and the header, but they are kept
                                                                    // in the MemberPath entry of the Tag.
                                                                    IEnumerable<PropertyReference> memberPath=dataMemberType.MemberPath.Where(propertyReference => propertyReference.IsDisplayable);

                                                                    // The column name is the displayable member path
                                                                    // names joined and camel-cased. The header is the
                                                                    // same path joined with propertySeparationString.
                                                                    string name=String.Join(String.Empty,
                                                                                            memberPath.Select(propertyReference => propertyReference.Name))
                                                                                        .ToCamelCase(),
                                                                           headerText=DataMemberType.GetDisplayableDisplayPropertyPathString(memberPath,
                                                                                                                                             propertySeparationString);
                                                                    bool visible=!dataMemberType.IsHidden;
                                                                    // Unlike the DataTable overload, the Tag here is a
                                                                    // Dictionary and not a PropertyCollection.
                                                                    // ToDataTable therefore copies no extended
                                                                    // properties from these columns.
                                                                    Dictionary<string,object> tag=new Dictionary<string,object>(3);
                                                                    // The IDataSymbol key is added only when there are
                                                                    // symbols, so the percentage check in
                                                                    // PopulateDataGridView finds no such key for plain
                                                                    // columns.
                                                                    if(dataMemberType.DataSymbols.Any())
                                                                    { tag.Add("IDataSymbol",dataMemberType.DataSymbols); }
                                                                    // Stored as a boxed bool, the same form as the
                                                                    // IsRecordKey extended property that the DataTable
                                                                    // overload reads.
                                                                    tag.Add("IsRecordKey",dataMemberType.IsRecordKey);
                                                                    // Holds every path segment name, displayable or not,
                                                                    // as a deferred Select over MemberPath.
                                                                    tag.Add("MemberPath",dataMemberType.MemberPath.Select(propertyReference => propertyReference.Name));
                                                                    
                                                                    // Same split as the DataTable overload: DateTime
                                                                    // types get the shared date style, all others get a
                                                                    // Boolean or data-symbol format. A bool member's
                                                                    // column is typed Int32, while a bool? member keeps
                                                                    // bool?, because bool is not assignable from it.
                                                                    return dateTimeType.IsAssignableFrom(dataGridViewDataPropertyDataType)?
                                                                               (DataGridViewColumn)new DataGridViewTextBoxColumn
                                                                                                   {
                                                                                                       Name=name,
                                                                                                       HeaderText=headerText,
                                                                                                       DefaultCellStyle=dateTimeDataGridViewCellStyle,
                                                                                                       ValueType=dataGridViewDataPropertyDataType,
                                                                                                       Tag=tag
                                                                                                   }
                                                                               :
                                                                               new DataGridViewTextBoxColumn
                                                                               {
                                                                                   Name=name,
                                                                                   HeaderText=headerText,
                                                                                   DefaultCellStyle=new DataGridViewCellStyle
                                                                                                    {
                                                                                                        Format=booleanType.IsAssignableFrom(dataGridViewDataPropertyDataType)?
                                                                                                               BooleanDataFormatter.CreateBooleanDisplayString(trueString,falseString)
                                                                                                            :
                                                                                                            DataSymbolFormatter.CreateUnparameterizedSymbolFormatString(tag,
                                                                                                                                                                        "IDataSymbol"),
                                                                                                        NullValue=nullValueFallbackText
                                                                                                    },
                                                                                   ValueType=booleanType.IsAssignableFrom(dataGridViewDataPropertyDataType)?int32Type:dataGridViewDataPropertyDataType,
                                                                                   Visible=visible,
                                                                                   Tag=tag
                                                                               };
                                                                })
                                                        .ToArray());

                    // rows is read again here, so EnumerateHeadedDataProperties runs a second time
                    // for every object, the first one included.
                    dataGridView.Rows.AddRange(rows.Select(objectHeadedDataProperties =>
                                                           {
                                                               DataGridViewRow dataGridViewRow=new DataGridViewRow();
                                                               // Cells are matched to columns by position only, in
                                                               // the order that each object yields its headed
                                                               // properties.
                                                               dataGridViewRow.Cells.AddRange(objectHeadedDataProperties.Select(headedDataProperty =>
                                                                                                                                {
                                                                                                                                    DataMemberType dataMemberType=headedDataProperty.DataMemberType;
                                                                                                                            
                                                                                                                                    Type dataGridViewDataPropertyDataType=dataMemberType.DataType;
                                                            
                                                                                                                                    // Placeholder values follow the same rule as the
                                                                                                                                    // DataTable overload: record keys keep their real
                                                                                                                                    // value, bool gets false, DateTime gets
                                                                                                                                    // DateTime.MinValue, and anything else gets null.
                                                                                                                                    return new DataGridViewTextBoxCell
                                                                                                                                           {
                                                                                                                                               Value=dataMemberType.IsRecordKey?
                                                                                                                                                     headedDataProperty.Value
                                                                                                                                                     :
                                                                                                                                                     booleanType.IsAssignableFrom(dataGridViewDataPropertyDataType)?
                                                                                                                                                         false
                                                                                                                                                         :
                                                                                                                                                         dateTimeType.IsAssignableFrom(dataGridViewDataPropertyDataType)?
                                                                                                                                                             (DateTime?)default(DateTime)
                                                                                                                                                             :
                                                                                                                                                             (object)null
                                                                                                                                           };
                                                                                                                                })
                                                                                                                       .ToArray());

                                                               return dataGridViewRow;
                                                           })
                                                   .ToArray());
                }
            }
        }

        /// <summary>
        /// Each DateTime member of the sample is split in two. The first keeps the stored value and
        /// is labelled with the UTC zone name. The second, named "localized" plus the Pascal-cased
        /// name, holds the value converted to local time and is labelled with the local zone name.
        /// </summary>
        public static void InitializeDataGridViewStructure<TFullObject,TIdentifierGroup>(
                                                                                         this System.Windows.Forms.DataGridView dataGridView,
                                                                                         TFullObject sampleObject,
                                                                                         IEnumerable<TIdentifierGroup>[] identifierGroupPages,
                                                                                         string propertySeparationString,
                                                                                         string nullValueFallbackText,
                                                                                         string trueString,
                                                                                         string falseString,
                                                                                         DateTimeFormatInfo dateTimeFormat)
        {
            // The arguments are checked in this order, so when several are null the grid is the
            // one reported.
            if(dataGridView==null)
            { throw new ArgumentNullException(nameof(dataGridView)); }
            if(sampleObject==null)
            { throw new ArgumentNullException(nameof(sampleObject)); }
            if(identifierGroupPages==null)
            { throw new ArgumentNullException(nameof(identifierGroupPages)); }

            // Unlike the other overloads, Tag is set here whatever members the sample has.
            dataGridView.Tag=CreateNullValueFont(dataGridView.Font);

            Type dateTimeType=typeof(DateTime);

            DataGridViewCellStyle dateTimeDataGridViewCellStyle=new DataGridViewCellStyle
                                                                {
                                                                    Format=dateTimeFormat.ShortDatePattern+" "+dateTimeFormat.LongTimePattern,
                                                                    NullValue=nullValueFallbackText
                                                                };

            // Only the sample object's members are read. Its values supply the values of the split
            // members below.
            IEnumerable<DataMember> dataMembers=sampleObject.EnumerateHeadedDataProperties();

            // Maps each member to one or two members: a DateTime member becomes a stored-value
            // member and a local-time member, and any other member passes through unchanged.
            dataMembers.SelectMany(headedDataProperty =>
                                   {
                                       DataMemberType dataMemberType=headedDataProperty.DataMemberType;
                                       // Only a member declared exactly as DateTime is split. A
                                       // Nullable<DateTime> member is not assignable to DateTime,
                                       // so it passes through as one member.
                                       if(dateTimeType.IsAssignableFrom(dataMemberType.DataType))
                                       {
                                           IEnumerable<PropertyReference> memberPath=dataMemberType.MemberPath;
                                           // Every path segment but the last is shared by both new
                                           // members. Only the last segment is renamed.
                                           IEnumerable<PropertyReference> parentPath=memberPath.Take(memberPath.Count()-1);
                                           PropertyReference lastPropertyReference=memberPath.Last();

                                           // Both new members copy MemberInfo, DataType, symbols,
                                           // and the record-key and hidden flags from the
                                           // original; only the last path segment and the value
                                           // differ. The second value is unboxed to DateTime, so a
                                           // null value throws, and it is converted with the
                                           // machine's current time zone.
                                           return new DataMember[]
                                                  {
                                                      new DataMember(new DataMemberType(parentPath.Concat(new PropertyReference[]
                                                                                                          {
                                                                                                              new PropertyReference(lastPropertyReference.Name,
                                                                                                                                    lastPropertyReference.DisplayName+" ("+TimeZoneInfo.Utc.DisplayName+")",
                                                                                                                                    lastPropertyReference.IsDisplayable)
                                                                                                          }),
                                                                                        dataMemberType.MemberInfo,
                                                                                        dataMemberType.DataType,
                                                                                        dataMemberType.DataSymbols,
                                                                                        dataMemberType.IsRecordKey,
                                                                                        dataMemberType.IsHidden),
                                                                     headedDataProperty.Value),
                                                      new DataMember(new DataMemberType(parentPath.Concat(new PropertyReference[]
                                                                                                          {
                                                                                                              new PropertyReference("localized"+lastPropertyReference.Name.ToPascalCase(),
                                                                                                                                    lastPropertyReference.DisplayName+" ("+TimeZoneInfo.Local.DisplayName+")",
                                                                                                                                    lastPropertyReference.IsDisplayable)
                                                                                                          }),
                                                                                        dataMemberType.MemberInfo,
                                                                                        dataMemberType.DataType,
                                                                                        dataMemberType.DataSymbols,
                                                                                        dataMemberType.IsRecordKey,
                                                                                        dataMemberType.IsHidden),
                                                                     TimeZone.CurrentTimeZone.ToLocalTime((DateTime)headedDataProperty.Value))
                                                  };
                                       }

                                       // Non-DateTime members are wrapped in a one-item array so
                                       // that every branch returns an array for SelectMany to
                                       // flatten.
                                       return new DataMember[]{headedDataProperty};
                                   })
                       .Any();
        }
        
        /// <summary>
        /// A null sequence is treated as empty. In that case the grid is left unchanged.
        /// </summary>
        public static void PopulateDataGridView<T>(this IEnumerable<T> objects,
                                                   System.Windows.Forms.DataGridView dataGridView,
                                                   string propertySeparationString,
                                                   string nullValueFallbackText,
                                                   string trueString,
                                                   string falseString)
        {
            // Only the grid is checked here. A null objects sequence is replaced by an empty one
            // below and then does nothing.
            if(dataGridView==null)
            { throw new ArgumentNullException(nameof(dataGridView)); }

            // The grid font is captured once and used as the fallback for every cell's regular
            // font.
            Font dataGridViewFont=dataGridView.Font;

            objects=objects??Enumerable.Empty<T>();
            // This query is lazy. EnumerateDataProperties, not the headed variant used for the
            // columns, runs again each time rows is read: by Any, by the mismatch check and by
            // AddRange.
            IEnumerable<IEnumerable<object>> rows=objects.Select(@object => @object.EnumerateDataProperties());

            if(rows.Any())
            {
                // The structure step appends columns to any already in the grid, and ColumnCount
                // below counts them all, so a grid that already has columns needs Empty first.
                // This step also stores the italic font in Tag.
                InitializeDataGridViewStructure(objects,
                                                dataGridView,
                                                propertySeparationString,
                                                nullValueFallbackText,
                                                trueString,
                                                falseString,
                                                CultureInfo.CurrentCulture.DateTimeFormat);
                // The structure step's placeholder rows give way to the data rows added below.
                dataGridView.Rows.Clear();

                // The column count comes from the headed properties of the first object. The row
                // data comes from EnumerateDataProperties. Both must line up index by index.
                int numberOfColumns=dataGridView.ColumnCount;

                // Example: with 4 columns, an object that yields 5 data properties ends up here.
                // The query is lazy, so every row is counted again each time it is read.
                IEnumerable<IEnumerable<object>> rowsWithMisMatchedColumns=rows.Where(row => row.Count()!=numberOfColumns);

                // The exception message lists every mismatched row as comma-joined values, so the
                // offending objects can be identified.
                if(rowsWithMisMatchedColumns.Any())
                {
                    // When this throws, the columns are already in the grid and the placeholder
                    // rows have been cleared, so the grid is left with headers and no rows.
                    throw new ArgumentException("Some \"objects\" contained a differing number of data properties to that of the first one in the collection.  The first object in the collection is used to determine which columns should be added to the resultant table.  The following objects' data differed in length to that of the first object."+
                                                 Environment.NewLine+
                                                 String.Join(Environment.NewLine,rowsWithMisMatchedColumns.Select(rowWithMisMatchedColumns => String.Join(", ",rowWithMisMatchedColumns))),
                                                nameof(objects));
                }
                
                // The mismatch check above guarantees that every row has exactly one value per
                // column, so values can be matched to grid columns by position.
                dataGridView.Rows.AddRange(rows.Select(dataRow =>
                                                       {
                                                           DataGridViewRow dataGridViewRow=new DataGridViewRow();
                                                           dataGridViewRow.Cells.AddRange(dataRow.Select((item,columnIndex) =>
                                                                                                         {
                                                                                                             // Grid column i stands for data property i, which
                                                                                                             // follows from the column build order in the
                                                                                                             // structure step.
                                                                                                             DataGridViewColumn column=dataGridView.Columns[columnIndex];

                                                                                                             // The column's ValueType is used, not the item's
                                                                                                             // runtime type. For a bool member it is Int32, so
                                                                                                             // neither the enum nor the percentage path sees a
                                                                                                             // bool. For a member declared as a nullable enum it
                                                                                                             // is Nullable<T>, whose IsEnum is false.
                                                                                                             Type dataType=column.ValueType;
                                                                                                             // Percentage columns are recognised by a
                                                                                                             // PercentageDataSymbolAttribute stored under
                                                                                                             // "IDataSymbol" in the column Tag.
                                                                                                             bool isPercentage=DataSymbolFormatter.ContainsDataSymbol<PercentageDataSymbolAttribute>((IDictionary)column.Tag,"IDataSymbol");
                                                                                                             // Enum values are rebuilt with Enum.ToObject, which
                                                                                                             // accepts the underlying integer as well as the enum
                                                                                                             // value itself. The tooltip is built from the
                                                                                                             // Description of each display attribute on the
                                                                                                             // matching field.
                                                                                                             bool isEnumType=dataType.IsEnum;

                                                                                                             // A stored percentage is divided by 100 as a double,
                                                                                                             // so that an integer 25 becomes 0.25, not 0.
                                                                                                             return FormatCellFont(dataGridViewFont,
                                                                                                                                   (Font)dataGridView.Tag,
                                                                                                                                   new DataGridViewTextBoxCell
                                                                                                                                   {
                                                                                                                                       Value=item!=DBNull.Value?
                                                                                                                                                 (isEnumType?
                                                                                                                                                      Enum.ToObject(dataType,item)
                                                                                                                                                      :
                                                                                                                                                      (isPercentage?
                                                                                                                                                           (Convert.ToDouble(item)/100)
                                                                                                                                                           :
                                                                                                                                                           item)) // Return the item as is.
                                                                                                                                                   :
                                                                                                                                                   null,
                                                                                                                                       ToolTipText=(isEnumType?
                                                                                                                                                       dataType.GetEnumFieldsDisplayAttributeString(item,
                                                                                                                                                                                                    displayAttribute => displayAttribute.Description,
                                                                                                                                                                                                    Environment.NewLine+new String('-',16)+Environment.NewLine,
                                                                                                                                                                                                    Environment.NewLine)
                                                                                                                                                       :
                                                                                                                                                       null)
                                                                                                                                   });
                                                                                                         })
                                                                                                 .ToArray());
                                                           return dataGridViewRow;
                                                       })
                                               .ToArray());
            }
        }

        /// <summary>
        /// Runs InitializeDataGridViewStructure first, which also sets the italic font in Tag. A
        /// table with no columns leaves the grid unchanged.
        /// </summary>
        public static void PopulateDataGridView(this DataTable dataTable,
                                                System.Windows.Forms.DataGridView dataGridView,
                                                string nullValueFallbackText=null,
                                                string trueString=null,
                                                string falseString=null)
        {
            // The grid is checked before the table, in the same order as the structure step.
            if(dataGridView==null)
            { throw new ArgumentNullException(nameof(dataGridView)); }
            if(dataTable==null)
            { throw new ArgumentNullException(nameof(dataTable)); }
            if(dataTable.Columns.Count>0)
            {
                // Captured before the structure step and used as the fallback for the regular font
                // of filled cells.
                Font dataGridViewFont=dataGridView.Font;

                // This call sets Tag to the italic font, appends the columns and adds placeholder
                // rows, which the next line discards.
                InitializeDataGridViewStructure(dataTable,
                                                dataGridView,
                                                nullValueFallbackText,
                                                trueString,
                                                falseString);
                // Only the rows are cleared; the columns just built stay in place.
                dataGridView.Rows.Clear();
                // Each DataRow becomes one grid row, in table order. The whole array is built
                // before AddRange, so a failing conversion adds no rows.
                dataGridView.Rows.AddRange(dataTable.Rows.Cast<DataRow>()
                                                         .Select(dataRow =>
                                                                 {
                                                                     DataGridViewRow dataGridViewRow=new DataGridViewRow();
                                                                     // ItemArray follows dataTable.Columns, which in turn
                                                                     // follows the grid columns built above.
                                                                     dataGridViewRow.Cells.AddRange(dataRow.ItemArray
                                                                                                           .Select((item,columnIndex) =>
                                                                                                                   {
                                                                                                                        DataColumn column=dataTable.Columns[columnIndex];
                                                                                                                        
                                                                                                                        // DataType is never Nullable, so a column marked
                                                                                                                        // Nullable with an enum type is still recognised as
                                                                                                                        // an enum here. In the object overload ValueType can
                                                                                                                        // be Nullable instead.
                                                                                                                        Type dataType=column.DataType;
                                                                                                                        // Same conversion rules as the object-list overload,
                                                                                                                        // but with the DataColumn's type and extended
                                                                                                                        // properties.
                                                                                                                        bool isPercentage=DataSymbolFormatter.ContainsDataSymbol<PercentageDataSymbolAttribute>(column.ExtendedProperties,"IDataSymbol");
                                                                                                                        // Example: in a percentage column an Int32 value of
                                                                                                                        // 25 becomes the double 0.25. An enum column holding
                                                                                                                        // 2 becomes the enum member whose value is 2. A
                                                                                                                        // DBNull becomes null and gets the italic font.
                                                                                                                        bool isEnumType=dataType.IsEnum;

                                                                                                                       return FormatCellFont(dataGridViewFont,
                                                                                                                                             (Font)dataGridView.Tag,
                                                                                                                                             new DataGridViewTextBoxCell
                                                                                                                                             {
                                                                                                                                                 Value=item!=DBNull.Value?
                                                                                                                                                           (isEnumType?
                                                                                                                                                               Enum.ToObject(dataType,item)
                                                                                                                                                               :
                                                                                                                                                               (isPercentage?
                                                                                                                                                                   (Convert.ToDouble(item)/100)
                                                                                                                                                                   :
                                                                                                                                                                   item)) // Return the item as is.
                                                                                                                                                           :
                                                                                                                                                           null,
                                                                                                                                                 ToolTipText=(isEnumType?
                                                                                                                                                                dataType.GetEnumFieldsDisplayAttributeString(item,
                                                                                                                                                                                                             displayAttribute => displayAttribute.Description,
                                                                                                                                                                                                             Environment.NewLine+new String('-',16)+Environment.NewLine,
                                                                                                                                                                                                             Environment.NewLine)
                                                                                                                                                                 :
                                                                                                                                                                 null)
                                                                                                                                             });
                                                                                                                   })
                                                                                                           .ToArray());
                                                                     return dataGridViewRow;
                                                                 })
                                                         .ToArray());
            }
        }

        /// <summary>
        /// Copies the grid back into a new table. The table is named dataTableName, or the grid's
        /// Name when that is null. Hidden columns and unselected rows are dropped only when the
        /// matching flag is set.
        /// </summary>
        public static DataTable ToDataTable(this System.Windows.Forms.DataGridView dataGridView,
                                            bool columnMustBeVisible=false,
                                            bool rowMustBeSelected=false,
                                            string dataTableName=null)
        {
            if(dataGridView==null)
            { throw new ArgumentNullException(nameof(dataGridView)); }

            // A new table is always created, and the grid itself is not changed.
            DataTable dataTable=new DataTable(dataTableName??dataGridView.Name);
            
            // Columns keep the grid's order, without the hidden ones when columnMustBeVisible is
            // set. Grid column names must be unique, because DataColumnCollection rejects a
            // duplicate name with DuplicateNameException.
            dataTable.Columns.AddRange(dataGridView.Columns.Cast<DataGridViewColumn>()
                                                           .Where(dataGridViewColumn => !columnMustBeVisible||dataGridViewColumn.Visible)
                                                           .Select(dataGridViewColumn =>
                                                               {
                                                                   // Column names and types are taken from the grid, a
                                                                   // nullable type as the type under it (DataColumn takes
                                                                   // no Nullable). A boolean column therefore comes back
                                                                   // typed Int32.
                                                                   DataColumn dataColumn=new DataColumn(dataGridViewColumn.Name,Nullable.GetUnderlyingType(dataGridViewColumn.ValueType)??dataGridViewColumn.ValueType)
                                                                                        {
                                                                                            Caption=dataGridViewColumn.HeaderText
                                                                                        };

                                                                   // Extended properties are copied only from columns
                                                                   // whose Tag is a PropertyCollection, as set up by
                                                                   // the DataTable overload.
                                                                   PropertyCollection extendedProperties=dataGridViewColumn.Tag as PropertyCollection;

                                                                   // Keys are copied one by one, so the new column gets
                                                                   // its own extended property collection holding the
                                                                   // same values as the grid column's Tag.
                                                                   if(extendedProperties!=null)
                                                                   {
                                                                       foreach(var extendedProperty in extendedProperties.Keys
                                                                                                                         .Cast<object>()
                                                                                                                         .Select(key => new
                                                                                                                                        {
                                                                                                                                            key,
                                                                                                                                            Value=extendedProperties[key]
                                                                                                                                        }))
                                                                       { dataColumn.ExtendedProperties.Add(extendedProperty.key,extendedProperty.Value); }
                                                                   }

                                                                   return dataColumn;
                                                               })
                                                           .ToArray());
            
            // Row order is kept. With rowMustBeSelected set, only the rows whose Selected flag is
            // true are copied.
            foreach(DataGridViewRow dataGridViewRow in dataGridView.Rows.Cast<DataGridViewRow>()
                                                                        .Where(dataGridViewRow => !rowMustBeSelected||dataGridViewRow.Selected))
            {
                // A cell is visible only when both its row and its column are visible, so this
                // filter follows the column filter above. Values are placed into the new row by
                // position.
                dataTable.Rows.Add(dataGridViewRow.Cells.Cast<DataGridViewCell>()
                                                        .Where(dataGridViewCell => !columnMustBeVisible||dataGridViewCell.Visible)
                                                        .Select(dataGridViewCell => dataGridViewCell.Value)
                                                        .ToArray());
            }
            
            return dataTable;
}
    }
}
