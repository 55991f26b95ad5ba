/*
 * A string-keyed value bag that lowercases every name it is given, so "Size" and "size" share one
 * entry. AddProperty normalises values on the way in: it turns DateTime into whatever
 * ToDateTimeOffset returns and byte[] into a base64 string, and on a key clash it either replaces
 * the value (ReplaceProperty) or adds a numbered copy (AddSameNameProperty). The typed getters
 * coerce stored values back, and Join copies entries onto same-named properties of another object
 * by reflection. Entries added straight through the base Dictionary members under non-lowercase
 * keys are never found by these helpers.
 */
using System;
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.TenantDto
{
    /// <summary>
    /// Properties-Collection
    /// </summary>
    public class DtoAttributesGroup : Dictionary<string, object>
    {
         /// <summary>
        /// Others-Standardgroup
        /// </summary>
        public static string OthersGroupName = "Others";

        #region ***  Attribute  ***

        public bool AddProperty(string name, object value, bool replaceIfExists)
        {
            // A null name throws NullReferenceException here, before anything is stored.
            name = name.ToLowerInvariant();
            // An empty Guid is never stored; the call returns false and leaves any existing entry
            // under that name unchanged.
            if (value is Guid && value.Equals(Guid.Empty))
            {
                return false;
            }

            if (value is DateTime time)
            {
                value = time.ToDateTimeOffset();
            }
            else if (value is byte[] byteValue)
            {
                // Stored as text so that GetByteArrayProperty can decode it; for example, bytes
                // {1,2,3} become "AQID".
                value = Convert.ToBase64String(byteValue);
            }

            // The value is converted before replace or duplicate handling, so an existing key
            // keeps the stored form.
            if (TryGetValue(name, out var existValue))
            {
                if (replaceIfExists)
                {
                    return ReplaceProperty(existValue, name, value);
                }
                else
                {
                    // Without replacement the existing entry stays, and the new value goes under a
                    // suffixed key such as "size (2)".
                    return AddSameNameProperty(name, value);
                }
            }

            Add(name, value);
            return true;
        }

        /// <summary>
        /// Never replaces, so a repeated name always takes the numbered-key path.
        /// </summary>
        public bool AddProperty(string name, object value)
        {
            return AddProperty(name, value, false);
        }

        /// <summary>
        /// Returns true for a key that is present even when its stored value is null.
        /// </summary>
        public bool GetProperty(string name, out object value)
        {
            name = name.ToLowerInvariant();
            return TryGetValue(name, out value);
        }

        /// <summary>
        /// Returns null both for a missing key and for a key stored with null, so the two cases
        /// cannot be told apart here.
        /// </summary>
        public object GetProperty(string name)
        {
            name = name.ToLowerInvariant();
            TryGetValue(name, out object ret);
            return ret;
        }

        public bool ExistProperty(string name)
        {
            return ContainsKey(name.ToLowerInvariant());
        }

        /// <summary>
        /// Only string values are decoded, and any other stored type yields null; a string that is
        /// not valid base64 makes Convert.FromBase64String throw FormatException.
        /// </summary>
        public byte[] GetByteArrayProperty(string name)
        {
            name = name.ToLowerInvariant();
            TryGetValue(name, out object ret);
            if (ret is string value)
            {
                return Convert.FromBase64String(value);
            }
            return null;
        }

        /// <summary>
        /// Non-string values such as numbers give null, not their text.
        /// </summary>
        public string GetStringProperty(string name)
        {
            name = name.ToLowerInvariant();
            TryGetValue(name, out object ret);
            if (ret is string)
            {
                return ret.ToString();
            }
            return null;
        }

        /// <summary>
        /// Convert.ToByte throws OverflowException for out-of-range values (300, say) and
        /// FormatException for non-numeric strings; the Int16 and Int64 getters behave the same way
        /// for their ranges.
        /// </summary>
        public byte? GetByteProperty(string name)
        {
            name = name.ToLowerInvariant();
            TryGetValue(name, out var ret);
            if (ret != null)
            {
                return Convert.ToByte(ret);
            }
            return null;
        }

        public short? GetInt16Property(string name)
        {
            name = name.ToLowerInvariant();
            TryGetValue(name, out var ret);
            if (ret != null)
            {
                return Convert.ToInt16(ret);
            }
            return null;
        }

        /// <summary>
        /// Goes through the value's text instead of Convert, so "42" and 42L both give 42, while
        /// 3.5 or 5000000000L give null rather than throwing.
        /// </summary>
        public int? GetIntProperty(string name)
        {
            name = name.ToLowerInvariant();
            TryGetValue(name, out var ret);
            if (ret != null)
            {
                if (int.TryParse(ret.ToString(), out var intValue))
                {
                    return intValue;
                }
            }
            return null;
        }

        public long? GetInt64Property(string name)
        {
            name = name.ToLowerInvariant();
            TryGetValue(name, out var ret);
            if (ret != null)
            {
                return Convert.ToInt64(ret);
            }
            return null;
        }

        public DateTime? GetDateTimeProperty(string name)
        {
            name = name.ToLowerInvariant();
            TryGetValue(name, out var ret);
            if (ret != null)
            {
                // A stored DateTimeOffset is reduced to its DateTime part and its offset is
                // dropped; strings and other values are parsed by Convert.ToDateTime.
                var val = ret is DateTimeOffset ? ((DateTimeOffset)ret).DateTime : ret;
                return Convert.ToDateTime(val);
            }
            return null;
        }

        /// <summary>
        /// Returns 0 when the key is missing or null. Convert.ToInt32 rounds doubles to the nearest
        /// even number (2.5 gives 2, 3.5 gives 4) and throws on overflow.
        /// </summary>
        public int GetRealIntProperty(string name)
        {
            name = name.ToLowerInvariant();
            TryGetValue(name, out var ret);
            if (ret != null)
            {
                return Convert.ToInt32(ret);
            }
            return 0;
        }

        /// <summary>
        /// Unlike GetBooleanProperty, strings "true"/"false" are parsed and nonzero numbers give
        /// true; any other string throws FormatException.
        /// </summary>
        public bool GetRealBoolProperty(string name)
        {
            TryGetValue(name.ToLowerInvariant(), out var ret);
            if (ret != null)
            {
                return Convert.ToBoolean(ret);
            }
            return false;
        }

        /// <summary>
        /// Only double and long are accepted (Json.NET reads JSON integers as long), so a stored
        /// int, decimal or numeric string returns null.
        /// </summary>
        public double? GetDoubleProperty(string name)
        {
            name = name.ToLowerInvariant();
            TryGetValue(name, out var ret);
            if (ret is double number)
            {
                return number;
            }

            if (ret is long)
            {
                return Convert.ToDouble(ret);
            }
            return null;
        }

        /// <summary>
        /// Same accepted types as GetDoubleProperty, but it falls back to 0.0 instead of null.
        /// </summary>
        public double GetRealDoubleProperty(string name)
        {
            name = name.ToLowerInvariant();
            TryGetValue(name, out var ret);
            if (ret is double number)
            {
                return number;
            }

            if (ret is long)
            {
                return Convert.ToDouble(ret);
            }
            return 0.0;
        }

        public Guid? GetGuidProperty(string name)
        {
            name = name.ToLowerInvariant();
            TryGetValue(name, out var ret);
            if (ret is Guid guid)
            {
                return guid;
            }

            // A value that is not a Guid is handed to GetGuid, which only parses strings.
            return GetGuid(ret);
        }

        public Guid? GetGuid(object value)
        {
            if (value is string val && !string.IsNullOrEmpty(val))
            {
                // Text that is not a Guid makes the Guid constructor throw FormatException; null,
                // empty or non-string input gives null.
                return new Guid(val);
            }
            return null;
        }

        /// <summary>
        /// Accepts only bool, int and long (0 is false, any other number true); a string "true"
        /// gives false here.
        /// </summary>
        public bool GetBooleanProperty(string name)
        {
            name = name.ToLowerInvariant();
            if (!TryGetValue(name, out var ret))
            {
                return false;
            }

            if (ret is bool boolean)
            {
                return boolean;
            }

            if (ret is int || ret is long)
            {
                return Convert.ToBoolean(ret);
            }
            return false;
        }

        /// <summary>
        /// Same rules as GetBooleanProperty, but returns null for a missing key or an unsupported
        /// type, so a caller can tell "absent" apart from false.
        /// </summary>
        public bool? GetRawBooleanProperty(string name)
        {
            name = name.ToLowerInvariant();
            if (!TryGetValue(name, out var ret))
            {
                return null;
            }

            if (ret is bool tmp)
            {
                return tmp;
            }

            if (ret is int || ret is long)
            {
                return Convert.ToBoolean(ret);
            }
            return null;
        }

        public bool DeleteProperty(string name)
        {
            name = name.ToLowerInvariant();
            return Remove(name);
        }

        /// <summary>
        /// Matches each public property of the target by lowercased name. Missing or null entries
        /// are skipped, so the target keeps its current value. The method always returns true.
        /// </summary>
        public bool Join(object table)
        {
            var properties = table.GetType().GetProperties();
            foreach (var pi in properties)
            {
                if (!ExistProperty(pi.Name))
                {
                    continue;
                }

                var obj = GetProperty(pi.Name);
                if (obj == null)
                {
                    continue;
                }

                var type = pi.PropertyType;
                // Unwraps Nullable<T>, so that a stored int counts as the same type as an int?
                // property and is assigned directly.
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    type = Nullable.GetUnderlyingType(pi.PropertyType);
                }

                // konvertiere den Wert mit der Markierung oder nur auf Typ
                if (type != obj.GetType())
                {
                    // When the types differ, the property's DbObjectAttribute converts the value
                    // if it has one, otherwise TypeConverter.ConvertTo does; when conversion fails
                    // the property is left unchanged.
                    var att = pi.GetCustomAttributes(typeof(Data.DbCore.DbObjectAttribute), false);
                    if (att.Length > 0)
                    {
                        if (att[0] is Data.DbCore.DbObjectAttribute conv)
                        {
                            if (conv.ConvertBack(type, ref obj))
                            {
                                pi.SetValue(table, obj, null);
                            }
                        }
                    }
                    else
                    {
                        if (Converter.TypeConverter.ConvertTo(type, ref obj))
                        {
                            pi.SetValue(table, obj, null);
                        }
                    }
                }
                else
                {
                    // Sonderbehandlung Datumswerte
                    if (obj is DateTime ti)
                    {
                        // Dates outside the SqlDateTime range are skipped; default(DateTime), for
                        // example, lies below SqlDateTime.MinValue and is not assigned.
                        if (ti < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)
                        {
                            continue;
                        }

                        if (ti > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                        {
                            continue;
                        }
                    }

                    pi.SetValue(table, obj, null);
                }
            }
            return true;
        }

        private bool AddSameNameProperty(string name, object value)
        {
            // Rejects the value only when the name is empty and the value is null together.
            if (name == string.Empty && value == null)
            {
                return false;
            }

            // Tries suffixes 2 through 999 and takes the first free one: if "size" and "size (2)"
            // exist, the value goes to "size (3)". When all 998 are taken it returns false and
            // stores nothing.
            for (int i = 2; i < 1000; i++)
            {
                var newName = name + " (" + i.ToString() + ")";
                if (TryGetValue(newName, out _))
                {
                    continue;
                }

                Add(newName, value is byte[] objByteArray ? Convert.ToBase64String(objByteArray) : value);
                return true;
            }
            return false;
        }

        /// <summary>
        /// A type change throws ArgumentOutOfRangeException, except a non-empty Guid over a string,
        /// which is stored as its string form, and a value as JSON loading left it (a JToken, or a
        /// number of another numeric type), which the new value replaces.
        /// </summary>
        private bool ReplaceProperty(object data, string name, object value)
        {
            // Null over null is reported as success with nothing to change.
            if (data == null && value == null)
            {
                return true;
            }

            if (data != null && value != null && data.GetType() != value.GetType()
                && !(data is Newtonsoft.Json.Linq.JToken) && !(IsNumber(data) && IsNumber(value)))
            {
                if (data is string && value is Guid && (Guid)value != Guid.Empty)
                {
                    this[name] = value.ToString();
                    return true;
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }

            // When either side is null the type check is skipped, so null can overwrite any value
            // and any value can overwrite null.
            this[name] = value;
            return true;
        }

        private static bool IsNumber(object value)
        {
            // bool and char are not treated as numbers, so replacing a bool with 1 throws.
            return value is sbyte or byte or short or ushort or int or uint or long or ulong or float or double or decimal;
        }

        /// <summary>
        /// Checks only that each entry of obj exists here with an equal value; extra keys here are
        /// ignored, so a.Equals(b) and b.Equals(a) can differ. A null value in obj always gives
        /// false, and boxed int 1 does not equal long 1.
        /// </summary>
        public bool Equals(DtoAttributesGroup obj)
        {
            foreach (var pair in obj)
            {
                var v = GetProperty(pair.Key);
                if (v == null || !v.Equals(pair.Value))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion


    }
}
