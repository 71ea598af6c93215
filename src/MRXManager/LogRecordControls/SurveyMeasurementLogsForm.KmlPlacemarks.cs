/*
 * Builds KML placemark objects from survey measurement logs, with one pushpin per log and, on
 * request, a line joining them in log order. The optional line reuses the pushpins' already
 * formatted coordinate strings, so the two stay in step. It also defines get-only records holding
 * two file system redirection flags and, in the generic form, a function result. Equality on these
 * records compares the flags and the result, and a result that is a sequence is compared item by
 * item.
 */
using Microsoft.Office.Interop.Excel;
using MRXManager.ConnectionManager;
using MRXManager.LogRecordControls;
using MRXManager.Properties;
using Rentadex.Bellelor.Desktop.WinForms.Kml;
using Rentadex.Bellelor.Desktop.WinForms.Kml.Export;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MRXManager.LogRecordControls
{
    public partial class SurveyMeasurementLogsForm : UserControl
    {
        private enum FileType
        {
            CSV,
            EXCEL
        }

        public delegate void PopulateSurveyThreadFinished();
        public delegate void ExportSurveyThreadFinished();

        /// <summary>
        /// Latitude and longitude are read through .Value and altitude is optional. When
        /// createConnectorPlacemark is true, one unnamed line placemark is appended after all
        /// points. It is appended even for empty input, with an empty coordinate list.
        /// </summary>
        private IEnumerable<kmlDocumentPlacemark> CreateExportableKmlPlacemarks(IEnumerable<TaggableLog<SurveyMeasurementLogData>> exportableSurveyMeasurementLogs, bool createConnectorPlacemark)
        {
            // ToArray runs the projection once, so the connector below reads these same placemarks
            // instead of rebuilding them and calling CreateKmlPlacemarkDescriptor again.
            kmlDocumentPlacemark[] placemarks = exportableSurveyMeasurementLogs.Select(delegate (TaggableLog<SurveyMeasurementLogData> exportableSurveyMeasurementLog)
            {
                SurveyMeasurementLogData surveyMeasurementLog = exportableSurveyMeasurementLog.Value;
                // These locals are assigned inside the LookAt initializer. Object initializers
                // assign in order, so the locals are set before the Point initializer reads them.
                double latitude, longitude;
                float? altitude;
                return new kmlDocumentPlacemark()
                {
                    name = surveyMeasurementLog.LogRecordIdentifier,
                    Date = exportableSurveyMeasurementLog.RealTimeClockDateTime.ToString(),
                    Satellites = surveyMeasurementLog.NumberOfSatellites,
                    LookAt = new kmlDocumentPlacemarkLookAt()
                    {
                        latitude = (latitude = surveyMeasurementLog.Latitude.Value),
                        longitude = (longitude = surveyMeasurementLog.Longitude.Value),
                        altitude = (altitude = surveyMeasurementLog.Altitude),
                        range = decimal.Zero,
                        tilt = 0,
                        heading = 0,
                        altitudeMode = "relativeToGround"
                    },
                    Point = new kmlDocumentPlacemarkPoint()
                    {
                        coordinates = string.Join(",", (new string[] { longitude.ToString(System.Globalization.CultureInfo.InvariantCulture), latitude.ToString(System.Globalization.CultureInfo.InvariantCulture), (altitude != null) ? altitude.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null }).Where(delegate (string value)
                        {
                            // Dropping the missing altitude leaves two or three parts in KML
                            // longitude,latitude,altitude order, formatted with invariant culture.
                            // For example, longitude -1.5, latitude 52.25 and no altitude give
                            // "-1.5,52.25"; with altitude 10 they give "-1.5,52.25,10".
                            return value != null;
                        }))
                    },
                    styleUrl = "#msn_pushpin",
                    description = CreateKmlPlacemarkDescriptor(exportableSurveyMeasurementLog)
                };
            }).ToArray();

            // When the flag is false an empty sequence is concatenated, so only the point
            // placemarks are returned.
            return placemarks.Concat(!createConnectorPlacemark ? Enumerable.Empty<kmlDocumentPlacemark>() : (new kmlDocumentPlacemark[]
            {
                new kmlDocumentPlacemark()
                {
                    // The line joins the point coordinate strings with spaces, e.g. "-1.5,52.25
                    // -1.4,52.3", and Tessellate 1 makes it follow the ground.
                    styleUrl = "#s_linestyle",
                    LineString = new kmlDocumentLineString()
                    {
                        Tessellate = 1,
                        Coordinates = string.Join(" ", placemarks.Select(delegate (kmlDocumentPlacemark placemark)
                        {
                            return placemark.Point.coordinates;
                        }))
                    }
                }
            }));
        }
    }
}

namespace MRXManager.ConnectionManager
{
    internal class FileSystemRedirectionDependentAction : IEquatable<FileSystemRedirectionDependentAction>
    {
        /// <summary>
        /// Two nulls compare equal and exactly one null compares unequal. Otherwise the typed
        /// Equals decides.
        /// </summary>
        public static bool operator ==(FileSystemRedirectionDependentAction left, FileSystemRedirectionDependentAction right)
        {
            return left is null ? right?.Equals(left) ?? true : left.Equals(right);
        }

        public static bool operator !=(FileSystemRedirectionDependentAction left, FileSystemRedirectionDependentAction right)
        {
            return left is null ? !(right?.Equals(left) ?? true) : !left.Equals(right);
        }

        [DisplayName("Was File System Redirection Disabled Before Operation?")]
        internal bool WasFileSystemRedirectionDisabledBeforeOperation { get; }

        [DisplayName("Was File System Redirection Enabled After Operation?")]
        internal bool WasFileSystemRedirectionEnabledAfterOperation { get; }

        /// <summary>
        /// Newtonsoft.Json deserializes through this constructor because the properties have no
        /// setters, so the parameter names must keep matching the property names.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        internal FileSystemRedirectionDependentAction(bool wasFileSystemRedirectionDisabledBeforeOperation, bool wasFileSystemRedirectionEnabledAfterOperation)
        {
            this.WasFileSystemRedirectionDisabledBeforeOperation = wasFileSystemRedirectionDisabledBeforeOperation;
            this.WasFileSystemRedirectionEnabledAfterOperation = wasFileSystemRedirectionEnabledAfterOperation;
        }

        public bool Equals(FileSystemRedirectionDependentAction other)
        {
            return other != null && this.WasFileSystemRedirectionDisabledBeforeOperation.Equals(other.WasFileSystemRedirectionDisabledBeforeOperation) && this.WasFileSystemRedirectionEnabledAfterOperation.Equals(other.WasFileSystemRedirectionEnabledAfterOperation);
        }

        public override bool Equals(object obj)
        {
            // Any other object, null included, goes to object.Equals, which compares references
            // and returns false here.
            return (obj is FileSystemRedirectionDependentAction) ? this.Equals((FileSystemRedirectionDependentAction)obj) : base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // bool.GetHashCode gives 1 or 0, so the result is 0 when the flags match and 1 when
            // they differ.
            return this.WasFileSystemRedirectionDisabledBeforeOperation.GetHashCode() ^ this.WasFileSystemRedirectionEnabledAfterOperation.GetHashCode();
        }
    }

    internal class FileSystemRedirectionDependentFunction<TFunctionResult> : FileSystemRedirectionDependentAction, IEquatable<FileSystemRedirectionDependentFunction<TFunctionResult>>
    {
        public static bool operator ==(FileSystemRedirectionDependentFunction<TFunctionResult> left, FileSystemRedirectionDependentFunction<TFunctionResult> right)
        {
            return left is null ? right?.Equals(left) ?? true : left.Equals(right);
        }

        public static bool operator !=(FileSystemRedirectionDependentFunction<TFunctionResult> left, FileSystemRedirectionDependentFunction<TFunctionResult> right)
        {
            return left is null ? !(right?.Equals(left) ?? true) : !left.Equals(right);
        }

        [DisplayName("Function Result")]
        internal TFunctionResult FunctionResult { get; }

        [Newtonsoft.Json.JsonConstructor]
        internal FileSystemRedirectionDependentFunction(bool wasFileSystemRedirectionDisabledBeforeOperation, bool wasFileSystemRedirectionEnabledAfterOperation, TFunctionResult functionResult) : base(wasFileSystemRedirectionDisabledBeforeOperation, wasFileSystemRedirectionEnabledAfterOperation)
        {
            this.FunctionResult = functionResult;
        }

        public bool Equals(FileSystemRedirectionDependentFunction<TFunctionResult> other)
        {
            // The base call compares the flags and rejects null. A non-null sequence result needs
            // another sequence with the same items in the same order, so two distinct arrays {1,
            // 2} are equal. Other results use their own Equals, and a null result matches only a
            // null one.
            return base.Equals((FileSystemRedirectionDependentAction)other) && other != null && (!(FunctionResult is null) ? 
                FunctionResult is System.Collections.IEnumerable ? other.FunctionResult is System.Collections.IEnumerable && ((System.Collections.IEnumerable)FunctionResult).Cast<object>().SequenceEqual(((System.Collections.IEnumerable)other.FunctionResult).Cast<object>()) : FunctionResult.Equals(other.FunctionResult) 
                : other.FunctionResult is null);
        }

        public override bool Equals(object obj)
        {
            // An object of the base type but not this one is compared on the two flags alone.
            return (obj is FileSystemRedirectionDependentFunction<TFunctionResult>) ? this.Equals((FileSystemRedirectionDependentFunction<TFunctionResult>)obj) : base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // For a sequence, the hashes of its non-null items are XORed, so order is ignored and
            // {1, 2} and {2, 1} hash alike; sequences that SequenceEqual accepts therefore hash
            // alike. A null result gives null.
            int? functionResultGetHashCode = FunctionResult is System.Collections.IEnumerable functionResultEnumerable ? 
                functionResultEnumerable.Cast<object>().Where(delegate (object item) { return item != null; }).Select(delegate (object item) { return item.GetHashCode(); }).Aggregate(0, delegate (int hashCode1, int hashCode2) { return hashCode1 ^ hashCode2; })
                : FunctionResult?.GetHashCode();            

            // ^ binds tighter than ??, so a null result hash makes the whole expression null and
            // the method returns 0, whatever the flags.
            return base.GetHashCode() ^ functionResultGetHashCode ?? 0;
        }
    }
}
