/*
 * Checks the validation helpers: the email format and address checks, and the Check attributes for
 * email lists, ranges, enum names, minimum counts and null or empty values, each called directly
 * through IsValid.
 */
using System.Collections.Generic;
using CyleNo.Sdk.Data;
using CyleNo.Sdk.Data.Validation;
using Xunit;

namespace CyleNo.Tests.Data
{
    public class ValidationTests
    {
        [Fact]
        public void EmailAttributeAndValidator()
        {
            Assert.True(EmailValidator.IsValidFormat("anna.muster@example.com"));
            Assert.False(EmailValidator.IsValidFormat("anna..muster@example"));
            // A well-formed address on this domain is still rejected, so IsValidEmail checks more
            // than the format.
            Assert.False(EmailValidator.IsValidEmail("someone@mailinator.com"));
            Assert.True(EmailValidator.IsValidEmail("someone@example.com"));

            var mandatory = new CheckEmailAttribute();
            // Each address in the list has to be valid, so a single broken entry fails the whole
            // list.
            Assert.True(mandatory.IsValid(new List<string> { "a@example.com", "b@example.org" }));
            Assert.False(mandatory.IsValid(new List<string> { "a@example.com", "broken" }));
            Assert.False(mandatory.IsValid(null));
            // The attribute built with false accepts a blank string, while the default one rejects
            // null and a value that is not a string.
            Assert.True(new CheckEmailAttribute(false).IsValid(" "));
            Assert.False(mandatory.IsValid(42));
        }

        [Fact]
        public void RangeEnumCountAndNullChecks()
        {
            var range = new CheckRangeAttribute(1, 10);
            Assert.True(range.IsValid(5));
            Assert.False(range.IsValid(11));

            var isEnum = new CheckIsEnumAttribute(typeof(ActiveStatus));
            // The value is checked by member name against the ActiveStatus enum.
            Assert.True(isEnum.IsValid("Disabled"));
            Assert.False(isEnum.IsValid("Sleeping"));

            var count = new CheckMinimumCountAttribute(2);
            // The minimum is inclusive: two items meet a minimum of 2.
            Assert.True(count.IsValid(new List<int> { 1, 2 }));
            Assert.False(count.IsValid(new List<int> { 1 }));

            Assert.False(new CheckIsNotNullAttribute().IsValid(null));
            Assert.False(new CheckIsNotNullOrEmptyAttribute().IsValid(""));
            Assert.True(new CheckIsNotNullOrEmptyAttribute().IsValid("x"));
        }
    }
}
