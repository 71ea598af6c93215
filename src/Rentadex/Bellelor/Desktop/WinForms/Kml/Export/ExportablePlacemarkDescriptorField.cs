/*
 * Immutable value tying a placemark descriptor field to a text classification, an optional suffix
 * string and a delegate that pulls that field's value from one survey-measurement log. Code in the
 * same assembly reads a value through GetData, which runs the delegate and casts its result to the
 * type asked for. Equality compares all four properties, so it depends on delegate equality.
 */
using System;
using System.ComponentModel.Design;
using Newtonsoft.Json;
using Rentadex.Bellelor.Data;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;

namespace Rentadex.Bellelor.Desktop.WinForms.Kml.Export
{
    public readonly struct ExportablePlacemarkDescriptorField : IEquatable<ExportablePlacemarkDescriptorField>
    {
        #region ..equality
        public static bool operator==(ExportablePlacemarkDescriptorField left, ExportablePlacemarkDescriptorField right)
        {
            return left.Equals(right);
        }

        public static bool operator!=(ExportablePlacemarkDescriptorField left, ExportablePlacemarkDescriptorField right)
        {
            return !left.Equals(right);
        }
        #endregion

        #region ..properties
        public PlacemarkDescriptorField Field { get; }

        public TextPresentationDataClassification TextPresentationDataClassification { get; }

        /// <summary>
        /// Takes one log and returns its value boxed as object; GetData casts the result back.
        /// </summary>
        public Func<TaggableLog<SurveyMeasurementLogData>, object> DataGetter { get; }

        public string SuffixDataSymbolString { get; }

        #region ..constructor
        [JsonConstructor]
        public ExportablePlacemarkDescriptorField(PlacemarkDescriptorField field, TextPresentationDataClassification textPresentationDataClassification, Func<TaggableLog<SurveyMeasurementLogData>, object> dataGetter, string suffixDataSymbolString)
        {
            Field = field;
            TextPresentationDataClassification = textPresentationDataClassification;
            DataGetter = dataGetter;
            SuffixDataSymbolString = suffixDataSymbolString;
        }
        #endregion

        #region ..interface implementations
        public bool Equals(ExportablePlacemarkDescriptorField other)
        {
            return Field.Equals(other.Field) &&
                   TextPresentationDataClassification.Equals(other.TextPresentationDataClassification) &&
                   (DataGetter == null ? other.DataGetter == null : DataGetter.Equals(other.DataGetter)) &&
                   (SuffixDataSymbolString == null ? other.SuffixDataSymbolString == null : SuffixDataSymbolString.Equals(other.SuffixDataSymbolString));
        }

        public override bool Equals(object obj)
        {
            return obj is ExportablePlacemarkDescriptorField e ? Equals(e) : base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return Field.GetHashCode() ^
                   TextPresentationDataClassification.GetHashCode() ^
                   DataGetter?.GetHashCode() ?? 0 ^
                   SuffixDataSymbolString?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Unboxing needs the exact type: a getter returning a boxed int 5 gives 5 for
        /// GetData&lt;int&gt; but throws InvalidCastException for GetData&lt;long&gt;. A null
        /// DataGetter, as in a default instance, throws NullReferenceException.
        /// </summary>
        internal T GetData<T>(TaggableLog<SurveyMeasurementLogData> surveyMeasurementLog)
        {
            return (T)DataGetter.Invoke(surveyMeasurementLog);
        }
        #endregion
        #endregion
    }
}
