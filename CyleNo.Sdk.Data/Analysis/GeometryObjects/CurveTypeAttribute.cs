/*
 * Tags a class with an integer curve type code, which DtCurveReferenceList reads by reflection.
 */
using System;

namespace CyleNo.Sdk.Data.Analysis.GeometryObjects;

[AttributeUsage(AttributeTargets.Class)]
public class CurveTypeAttribute : Attribute
{
    public CurveTypeAttribute(int type)
    {
        Type = type;
    }

    public int Type { get; protected set; }
}
