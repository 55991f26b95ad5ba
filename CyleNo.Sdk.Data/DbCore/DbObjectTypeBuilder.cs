using System;
using System.Reflection;
using System.Reflection.Emit;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.DbCore.Collision;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore
{
    /// <summary>
    /// Creates registry classes at run time: a subclass of a given DtObject type under the given
    /// name, with its DbTypeAttribute and an Elementtyp that returns the given id.
    /// </summary>
    internal static class DbObjectTypeBuilder
    {
        private static readonly ModuleBuilder Module = AssemblyBuilder
            .DefineDynamicAssembly(new AssemblyName("CyleNo.Sdk.Data.DynamicTypes"), AssemblyBuilderAccess.Run)
            .DefineDynamicModule("CyleNo.Sdk.Data.DynamicTypes");

        internal static Type CompileResultType(Type baseType, string name, Guid id, DbObjectType objectType, DbLayer layer)
        {
            lock (Module)
            {
                var typeBuilder = Module.DefineType(name, TypeAttributes.Public | TypeAttributes.Class, baseType);
                var attributeCtor = typeof(DbTypeAttribute).GetConstructor(new[] { typeof(string), typeof(DbObjectType), typeof(DbLayer) });
                typeBuilder.SetCustomAttribute(new CustomAttributeBuilder(attributeCtor, new object[] { id.ToString(), objectType, layer }));
                typeBuilder.DefineDefaultConstructor(MethodAttributes.Public);

                var getter = typeBuilder.DefineMethod("get_" + nameof(DtObject.Elementtyp),
                    MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.SpecialName,
                    typeof(Guid), Type.EmptyTypes);
                var il = getter.GetILGenerator();
                il.Emit(OpCodes.Ldstr, id.ToString());
                il.Emit(OpCodes.Newobj, typeof(Guid).GetConstructor(new[] { typeof(string) }));
                il.Emit(OpCodes.Ret);

                return typeBuilder.CreateType();
            }
        }
    }

    /// <summary>
    /// Clash result classes: custom collisions on the collision layer.
    /// </summary>
    public static class ClashFilterTypeBuilder
    {
        public static Type CompileResultType(string name, Guid id)
        {
            return DbObjectTypeBuilder.CompileResultType(typeof(CustomCollision), name, id, DbObjectType.ClashFilter, DbLayer.CollisionModel);
        }
    }

    /// <summary>
    /// Classes for IFC entities that have no class of their own: plain elements on their layer.
    /// </summary>
    public static class CommonDbObjectTypeBuilder
    {
        public static Type CompileResultType(string name, Guid id, DbLayer layer)
        {
            return DbObjectTypeBuilder.CompileResultType(typeof(RootElement), name, id, DbObjectType.Element, layer);
        }
    }
}
