/*
 * Turns raw comma-separated locator log text into readable values using a JSON product schema.
 * GetTranslatedLogData builds the schema, splits the text into records and walks each record's
 * values against the header names. It hands every value, or every bit slice of a packed value, to
 * CompositeFieldIndex. That helper translates through GetTranslatedValue, which prefers a schema
 * lookup table and otherwise converts by data type, and it moves the header position that is
 * passed by ref. Expanded headers are collected only while the first record is translated, and
 * TotalLogs counts each time the header position wraps back to the start.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LocatorLogDatas.Models;
using Newtonsoft.Json;
using System.Text;
using System.IO;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace LocatorLogDatas
{
    /// <summary>
    /// Between calls an instance carries only TotalLogs; all other state lives in locals of
    /// GetTranslatedLogData.
    /// </summary>
    public class LogDataTranslator
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Reset to zero at the start of each GetTranslatedLogData call and raised in
        /// CompositeFieldIndex whenever a value lands on the last header, so it counts completed
        /// header rows.
        /// </summary>
        public int TotalLogs { get; set; }
        /// <summary>
        /// Returns the corresponding log datas value object from a data string
        /// </summary>
        /// <param name="jsonData">Data gotta from a configuration file.</param>
        /// <returns>Log data translated depending of the data gotta from the configuration file.</returns>
        private static ProductSchemaModel GetProductSchemaModel(String jsonData)
        {
            using (var ms = new MemoryStream())
            using (var sw = new StreamWriter(ms))
            using (var sr = new StreamReader(ms))
            using (var jtr = new JsonTextReader(sr))
            {
                // Flush pushes the buffered text into the stream and the seek rewinds it; without
                // both, the JsonTextReader would start at the end and find no content.
                sw.Write(jsonData);
                sw.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                return new JsonSerializer().Deserialize<ProductSchemaModel>(jtr);
            }

        }

        /// <summary>
        /// Translates a whole log, where logData holds the records and logFields the header line. A
        /// record that throws is logged and left out of TranslatedLogs, RawLogsString and
        /// TranslatedString, though its raw values have already been added to RawLogs.
        /// </summary>
        public LocatorLogDatas.Models.TranslatedLogData
            GetTranslatedLogData(string logData, string logFields)
        {
            TotalLogs = 0;
            TranslatedLogData translatedLogData = new TranslatedLogData();
            // The schema JSON is produced at each call by LogStructure.TransformText from the
            // configured utility owner setting names and then deserialized.
            ProductSchemaModel productSchemaModel = GetProductSchemaModel(new LogStructure(Properties.Settings.Default.UtilityOwnerSettingNames.Cast<string>()).TransformText());
            // Newlines become commas so that multi-line input reads as one comma list; the record
            // split below relies on the entry separator being followed by a comma.
            logData = Regex.Replace(logData, @"\n", @",");
            // With separator S, the text "S,1,2,S,3,4" splits into "", "1,2," and "3,4"; the empty
            // leading piece is skipped in the loop.
            string[] logsRecords = Regex.Split(logData, Regex.Escape(LogDataConstants.LOG_ENTRY_SEPARATOR) + ",");
            // The header line loses every field separator that is followed by a comma, along with
            // the "*4D\r\n" suffix, before being split on commas.
            string[] fieldsNames = logFields.Replace(LogDataConstants.LOG_FIELD_SEPARATOR + ",", "").
                Replace("*4D\r\n", "").Split(',');
            translatedLogData.Headers.AddRange(fieldsNames);
            string translatedString = "";
            string rawLogsString = "";
            foreach (string record in logsRecords)
            {
                try
                {
                    if (string.IsNullOrEmpty(record)) continue;
                    List<string> translatedValues = new List<string>();
                    string[] fieldsValues = record.Split(',');

                    int compositeFieldIndex = 0;// sert a gerer l'ajout des valeurs des composites fields
                    int fieldIndex = 0; // sert a voir la position du header en cours pour l'ajout des valeurs du log
                    string fieldValue = string.Empty; // recupère la valeur brute (non traduite) du champs en cours

                    translatedLogData.RawLogs.Add(fieldsValues);
                    // The last element is never processed; for a record ending in a comma such as
                    // "1,2,", that element is the empty piece after the comma.
                    for (int i = 0; i < fieldsValues.Length - 1; i++)
                    {
                        fieldValue = fieldsValues[i]; // la valeur du log en cours

                        SchemaModel schemaModel = new SchemaModel();

                        // fieldIndex moves only through CompositeFieldIndex and the separator
                        // skip, so it lags behind i whenever one header spans several values, as
                        // composite entries do.
                        string fieldName = fieldsNames[fieldIndex]; // le nom du field pour le translatedServices
                        string translatedValue = "";

                        // The continue also runs the loop's i++, so a separator header consumes
                        // the value at i as well as itself.
                        if (fieldName == LogDataConstants.LOG_FIELD_SEPARATOR)
                        {
                            fieldIndex++;
                            continue;
                        }
                        var cleanfieldName = fieldName.Replace("\t", "").Replace("\n", "").Replace("\r", "");

                        // on récupère le translatedServices qui correspond à la description du schéma
                        //  (JSON) depuis le schéma
                        schemaModel = productSchemaModel.schema.Find(schema => schema.name == cleanfieldName);

                        // An entry without bit fields takes the value whole; increment is true
                        // only for a non-composite entry, while a composite entry advances its
                        // part counter instead.
                        if (schemaModel.bit_fields == null)
                        {
                            compositeFieldIndex = CompositeFieldIndex(schemaModel, translatedLogData, 
                                compositeFieldIndex, cleanfieldName, fieldsNames, ref translatedValues, 
                                ref translatedValue, ref fieldIndex, fieldValue, !schemaModel.composite);
                            continue;
                        }

                        var bComposite = false;
                        int bitFieldIndex = 0;
                        string header_composite = "";

                        // A composite entry with bit fields reads one raw value per composite part
                        // and slices every bit field out of it, naming each result by the part
                        // name, a space and the bit field's display name.
                        if (schemaModel.composite && schemaModel.bit_fields != null)
                        {
                            bool isLastBitFieldOfLastPart = bComposite = true;

                            for (int compositePartIndex = 0; compositePartIndex < schemaModel.composite_fields.Count; compositePartIndex++)
                            {
                                bitFieldIndex = 0;

                                foreach (SchemaModel schModel in schemaModel.bit_fields)
                                {
                                    // increment is true only for the last bit field of the last
                                    // part, so the non-composite header advance happens once after
                                    // the whole composite has been read.
                                    isLastBitFieldOfLastPart = compositePartIndex == schemaModel.composite_fields.Count - 1 && bitFieldIndex == schemaModel.bit_fields.Count - 1 ? true : false;

                                    header_composite = bComposite ? schemaModel.composite_fields[compositePartIndex].name : string.Empty;

                                    compositeFieldIndex = CompositeFieldIndex(schModel, translatedLogData, 
                                        compositeFieldIndex, cleanfieldName, fieldsNames, 
                                        ref  translatedValues, ref translatedValue, ref fieldIndex, 
                                        fieldValue, isLastBitFieldOfLastPart, header_composite);
                                    bitFieldIndex++;
                                }

                                // Advancing i here pulls in the next part's value, so a composite
                                // with N parts consumes N consecutive values; after the last part
                                // the for loop's own increment moves on.
                                if (!isLastBitFieldOfLastPart)
                                {
                                    ++i;
                                    fieldValue = fieldsValues[i];
                                }
                            }
                        }
                        else
                        {
                            // All bit fields are sliced from the same single value, and only the
                            // last slice passes increment true.
                            int bfIndex = 0;

                            foreach (SchemaModel schModel in schemaModel.bit_fields)
                            {
                                compositeFieldIndex = CompositeFieldIndex(schModel, translatedLogData, 
                                    compositeFieldIndex, cleanfieldName, fieldsNames, 
                                    ref translatedValues, ref translatedValue, ref fieldIndex, 
                                    fieldValue, bfIndex == schemaModel.bit_fields.Count - 1 ? true : false);
                                bfIndex++;
                            }
                        }
                    }

                    translatedLogData.TranslatedLogs.Add(translatedValues.ToArray());
                    // A value ending in a newline closes a header row, and the replace removes the
                    // comma that joining puts after it: "a", "b\n", "c" join to "a,b\n,c" and
                    // become "a,b\nc".
                    translatedString = translatedString + String.Join(",", translatedValues);
                    translatedString = translatedString.Replace("\n,", "\n");
                    // The raw string rebuilds the input from kept records only, each prefixed with
                    // the entry separator and a comma.
                    rawLogsString = rawLogsString + LogDataConstants.LOG_ENTRY_SEPARATOR + ",";
                    rawLogsString = rawLogsString + String.Join(",", fieldsValues);
                }
                catch (Exception ex)
                {
                    // The failure is logged at Info level, and the loop continues with the next
                    // record.
                    log.Info(ex);
                }
            }
            translatedLogData.RawLogsString = rawLogsString;
            translatedLogData.TranslatedString = translatedString;
            return translatedLogData;
        }

        /// <summary>
        /// Translates one value or bit slice, records its expanded header during the first record,
        /// appends the result and moves the header position; it returns the updated composite part
        /// counter, which the caller must pass back in on the next call.
        /// </summary>
        private int CompositeFieldIndex(
            SchemaModel vSchemaModel,
            TranslatedLogData translatedLogData,
            int compositeFieldIndex,
            string cleanfieldName,
            string[] fieldsNames,
            ref List<string> translatedValues,
            ref string translatedValue,
            ref int fieldIndex,
            string fieldValue,            
            bool increment = false, string compositePartName = "")
        {
            // The incoming cleanfieldName is always overwritten here: by the part name plus
            // display name when a part name is given, otherwise by the display name alone.
            if (compositePartName != "")
            {
                cleanfieldName = compositePartName + " " + vSchemaModel.display_name;
            }
            else
            {
                cleanfieldName = vSchemaModel.display_name;
            }

            // A slice is taken only when bits_used and position are set and bits_used parses above
            // zero; position 4 with bits_used 3 reads bits 4 to 6.
            if (vSchemaModel.bits_used != null && vSchemaModel.position != null  && int.Parse(vSchemaModel.bits_used) > 0)
            {
                translatedValue = GetTranslatedValue(getPartValue(fieldValue, Convert.ToUInt16(vSchemaModel.position), Convert.ToUInt16(vSchemaModel.bits_used)), vSchemaModel);
            }
            else
            {
                translatedValue = GetTranslatedValue(fieldValue, vSchemaModel);
            }
           
            if (vSchemaModel.composite)
            {                    
                // TranslatedLogs is still empty only while the first record is processed, so each
                // header name is added at most once and never from later records.
                if (translatedLogData.TranslatedLogs.Count == 0 && translatedLogData.ExpandedHeaders.FindIndex(head => head == vSchemaModel.composite_fields[compositeFieldIndex].name) < 0)
                {   
                    translatedLogData.ExpandedHeaders.Add(vSchemaModel.composite_fields[compositeFieldIndex].name);
                }
           
                // With three composite parts the counter goes 0, 1, 2 and then wraps to 0 while
                // fieldIndex advances, so one header covers three consecutive values.
                if ((compositeFieldIndex + 1) == vSchemaModel.composite_fields.Count)
                {
                    fieldIndex++;
                    compositeFieldIndex = 0;
                }
                else
                {
                    compositeFieldIndex++;
                }
            }
            else
            {
                if (translatedLogData.TranslatedLogs.Count == 0 && 
                    translatedLogData.ExpandedHeaders.FindIndex(head => head == cleanfieldName) < 0)
                {
                    translatedLogData.ExpandedHeaders.Add(cleanfieldName);
                }
                if (increment)
                {
                    fieldIndex++;
                }
            }
            // Reaching the end of the header list adds a trailing newline to the value, restarts
            // the position at zero and raises TotalLogs; TranslatedString uses that newline to
            // separate rows.
            if (fieldIndex != fieldsNames.Length)
            {
                translatedValues.Add(translatedValue);
            }
            else
            {
                translatedValues.Add(translatedValue + "\n");
                fieldIndex = 0;
                TotalLogs++;
            }

            return compositeFieldIndex;
        }

        /// <summary>
        /// Parses the value as hexadecimal into 32 bits, with "NAN" counted as zero, and returns
        /// bits pos to pos+bitsUsed-1 as a decimal number: "B4" (10110100) with pos 2 and bitsUsed
        /// 3 reads bits 1, 0, 1 and gives "5".
        /// </summary>
        private string getPartValue(string fieldValue, int pos, int bitsUsed)
        {
            UInt32 partValue = 0u;
            BitArray fullValue = new BitArray(System.BitConverter.GetBytes(fieldValue != "NAN" ? System.Convert.ToUInt32(fieldValue, 16) : 0));
            for (int i = pos; i < pos + bitsUsed; i++)
            {
                if (fullValue[i])
                {
                    partValue += (UInt32)Math.Pow(2, i - pos);
                }
            }

            return Convert.ToString(partValue);

        }
        /// <summary>
        /// A values table, when present, decides alone: a matching raw value gives its text, and a
        /// value missing from the table comes back unchanged without any data type conversion.
        /// </summary>
        private string GetTranslatedValue(string fieldValue, SchemaModel vSchemaModel)
        {
            string result = fieldValue;
            //if value is informed, ask only in values list
            if (vSchemaModel != null && vSchemaModel.values != null)
            {
                if (vSchemaModel.values.Find(value => value.value == fieldValue) != null)
                {
                    result = vSchemaModel.values.Find(value => value.value == fieldValue).text;
                }
            }
            //if there's not value, use an equation
            else
            {
                result = TranslateDataType(fieldValue, vSchemaModel);
            }
            return result;
        }
        
        /// <summary>
        /// Any conversion error falls back to the raw value; hex "1F" gives "31", and a guid value
        /// of ten characters or fewer is returned unchanged.
        /// </summary>
        private string TranslateDataType(string fieldValue, SchemaModel vSchemaModel)
        {
            try
            {
                switch (vSchemaModel.data_type)
                {
                    case LogDataConstants.HEX_DATATYPE: return long.Parse(fieldValue, NumberStyles.HexNumber).ToString();
                    case LogDataConstants.DATE_DATATYPE: return TranslateDate(fieldValue);
                    case LogDataConstants.TIME_DATATYPE: return TranslateTime(fieldValue);
                    case LogDataConstants.BITS_DATATYPE: return TranslateBits(fieldValue);
                    case LogDataConstants.GUID_DATATYPE: return fieldValue.Length > 10 ? new Guid(fieldValue).ToString("B") : fieldValue;
                    default: return fieldValue;
                }
            }
            catch (Exception)
            {
                return fieldValue;
            }
        }

        private string TranslateBits(string fieldValue)
        {
            BitArray binaryRepresentation = new BitArray(System.BitConverter.GetBytes((System.Convert.ToUInt16(fieldValue, 16))));
            return "";
        }

        private string TranslateDate(string hexValue)
        {
            // The hex value holds the day in its lowest byte, the month in the next byte and the
            // year in the top two bytes, so low bytes 1F 0C give day 31 and month 12.
            byte[] dateBytes = System.BitConverter.GetBytes(Convert.ToInt32(hexValue, 16));
            int day = Convert.ToInt32(dateBytes[0]);
            int month = Convert.ToInt32(dateBytes[1]);
            int year = System.BitConverter.ToInt16(new byte[2] { dateBytes[2], dateBytes[3] }, 0);
            // If the day or month is out of range, this constructor throws, and the exception
            // propagates to TranslateDataType, which returns the raw value.
            DateTime myDate = new DateTime(year, month, day);
            // The output has no zero padding, so month 3 and day 5 print as 3/5 after the year.
            if (DateTime.TryParse(string.Format("{0}/{1}/{2}", year, month, day), CultureInfo.InvariantCulture, DateTimeStyles.None, out myDate))
            {
                return string.Format("{0}/{1}/{2}", myDate.Year, myDate.Month, myDate.Day);
            }
            return hexValue;
        }

        private string TranslateTime(string fieldValue)
        {
            // Drops any fractional part, pads to six digits and inserts colons: "93015.25" becomes
            // "093015" and then "09:30:15".
            int indexPoint = fieldValue.IndexOf('.');
            string result = fieldValue;
            if (indexPoint > -1)
            {
                result = result.Substring(0, indexPoint);
            }
            result = result.PadLeft(6, '0');
            // Inserting at 4 first leaves position 2 unchanged, so both colons land where
            // intended.
            result = result.Insert(4, ":").Insert(2, ":");
            return result;
        }
    }
}
