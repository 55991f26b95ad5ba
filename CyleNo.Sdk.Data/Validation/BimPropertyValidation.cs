using System.Collections;
using System;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace CyleNo.Sdk.Data.Validation
{
    /// <summary>
    /// base class for attribute-based property validation
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class BimPropertyValidationAttribute : System.Attribute
    {
        /// <summary>
        /// Returns true when the property value passes; callers pair it with ErrorMessage for the
        /// failure text.
        /// </summary>
        public abstract bool IsValid(Object obj);

        /// <summary>
        /// Default message key is "invalid_" plus the property name, e.g. "invalid_Email".
        /// </summary>
        public virtual string ErrorMessage(string propertyName)
        {
            return ($"invalid_{propertyName}");
        }
    }

    /// <summary>
    /// checks object for being not null
    /// </summary>
    public class CheckIsNotNullAttribute : BimPropertyValidationAttribute
    {
        public override bool IsValid(object obj)
        {
            return obj != null;
        }
    }

    /// <summary>
    /// checks string for being not null or empty or null uid
    /// </summary>
    public class CheckIsNotNullOrEmptyAttribute : BimPropertyValidationAttribute
    {
        public override bool IsValid(object obj)
        {
            // Null fails even for types the checks below do not know.
            if (obj == null) return false;

            if (obj is string)
            {
                return !string.IsNullOrEmpty(obj as String);
            }

            // A boxed Guid? that holds a value boxes as Guid, so both forms reach the Guid.Empty
            // test.
            if (obj is Guid || obj is Guid?)
            {
                return (Guid)obj != Guid.Empty;
            }

            // Any other non-null type counts as present.
            return true;
        }
    }

    /// <summary>
    /// check for a minimum total of list elements - must be an ICollection
    /// </summary>
    public class CheckMinimumCountAttribute : BimPropertyValidationAttribute
    {
        private int MinimumCount;

        public CheckMinimumCountAttribute(int requiredMinimumCount)
        {
            this.MinimumCount = requiredMinimumCount;
        }

        /// <summary>
        /// Only ICollection values can pass; a non-null value of any other type fails.
        /// </summary>
        public override bool IsValid(object obj)
        {
            if (obj == null) return false;

            if (obj is ICollection)
            {
                // Count equal to the minimum passes, e.g. minimum 1 accepts a single element.
                return (obj as ICollection).Count >= MinimumCount;
            }

            return false;
        }

        public override string ErrorMessage(string propertyName)
        {
            return $"Minimum count of {propertyName} is {MinimumCount}";
        }
    }


    /// <summary>
    /// check range for integer
    /// </summary>
    public class CheckRangeAttribute : BimPropertyValidationAttribute
    {
        private readonly int Minimum;
        private readonly int Maximum;

        /// <summary>
        /// Without arguments the accepted range is -99999 to 99999 inclusive.
        /// </summary>
        public CheckRangeAttribute(
            int requiredMinimum = -99999,
            int requiredMaximum = 99999)
        {
            this.Minimum = requiredMinimum;
            this.Maximum = requiredMaximum;
        }

        public override bool IsValid(object obj)
        {
            if (obj == null) return false;

            // Only a boxed int passes; long, short or nullable-int holding null all fail.
            if (obj is int)
            {
                // Both bounds are inclusive.
                return Minimum <= (int)obj
                && (int)obj <= Maximum;
            }

            return false;
        }

        public override string ErrorMessage(string propertyName)
        {
            return $"Range of {propertyName} is ({Minimum},{Maximum})";
        }
    }

    /// <summary>
    /// check string for enum type
    /// default: enum must be defined, otherwise value is considered as invalid
    /// </summary>
    public class CheckIsEnumAttribute : BimPropertyValidationAttribute
    {
        /// <summary>
        /// Value is a string that must name a member of this enum type.
        /// </summary>
        private Type RequestedEnumType;
        private bool IgnoreUndefined;
        public CheckIsEnumAttribute(Type enumType, bool ignoreUndefined = false)
        {
            this.RequestedEnumType = enumType;
            this.IgnoreUndefined = ignoreUndefined;
        }

        public override bool IsValid(Object obj)
        {
            // Null, non-string and empty values follow IgnoreUndefined instead of failing
            // outright.
            if (obj == null || !(obj is String)) return IgnoreUndefined;
            var text = obj as string;
            if (string.IsNullOrEmpty(text)) return IgnoreUndefined;

            try
            {
                // Enum.Parse is case-sensitive here; a numeric string such as "5" or a comma list
                // parses too, and counts only when the value is a defined member.
                var parsed = Enum.Parse(RequestedEnumType, text);
                return Enum.IsDefined(RequestedEnumType, parsed);
            }
            catch (Exception)
            {
                return false;

            }
        }
    }


    /// <summary>
    /// check string for valid email format
    /// </summary>
    public class CheckEmailAttribute : BimPropertyValidationAttribute
    {
        private bool Mandatory { get; set; }
        public CheckEmailAttribute(bool mandatory = true)
        {
            this.Mandatory = mandatory;
        }

        protected bool IsValidEmailFormat(string email)
        {
            return EmailValidator.IsValidFormat(email);
        }


        /// <summary>
        /// Null or blank values pass only when the attribute is not mandatory.
        /// </summary>
        public override bool IsValid(Object obj)
        {
            // valid if non mandatory and obj is null or enumerable empty
            // otherwise
            if (obj == null) return !Mandatory;
            
            if (obj is string)
            {
                var str = obj as string;
                if (string.IsNullOrWhiteSpace(str)) return !Mandatory;
                return IsValidEmailFormat(str);
            }

            // A collection of strings is checked item by item; an empty collection follows the
            // mandatory flag.
            if (obj is ICollection<string>)
            {
                var list = obj as ICollection<string>;
                if (list == null || list.Count == 0) return !Mandatory;
                foreach (var item in list)
                {
                    // Blank entries are skipped only when not mandatory; when mandatory, a blank
                    // entry fails the format check.
                    if (!Mandatory && string.IsNullOrWhiteSpace(item)) { continue; }
                    if (!IsValidEmailFormat(item)) return false;
                }
                return true;
            }
            else
                return false;
        }

        public override string ErrorMessage(string propertyName)
        {
            return $"Invalid email format of property '{propertyName}'";
        }
    }

}
