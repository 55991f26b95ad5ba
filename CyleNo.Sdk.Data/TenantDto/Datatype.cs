/*
 * Tags value types with single ASCII letters stored as sbyte; for example, Double is 'R', which is
 * 82.
 */
using System;
namespace CyleNo.Sdk.Data.TenantDto
{
    public enum Datatype : sbyte
    {
        String = (sbyte)'S',
        Int = (sbyte)'I',
        Double = (sbyte)'R',
        Date = (sbyte)'D',
        Guid = (sbyte)'G',
        Byte = (sbyte)'B'
    }
}
