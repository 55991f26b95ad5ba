using System;

namespace CyleNo.Sdk.Data
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// A DateTime of unspecified kind is taken as UTC.
        /// </summary>
        public static DateTimeOffset ToDateTimeOffset(this DateTime value)
        {
            return new DateTimeOffset(value.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(value, DateTimeKind.Utc) : value);
        }
    }
}
