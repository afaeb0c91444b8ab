/*
 * Turns reflected fields and properties into member/type pairs and into DataColumn objects named
 * after the member and typed by its declared type.
 */
using System;
using System.Data;
using System.Reflection;
namespace alleBex
{
    internal static partial class QueryHelpers
    {
        internal sealed partial class ColumnBuilder
        {
            internal global::System.Collections.Generic.KeyValuePair<global::System.Reflection.MemberInfo, global::System.Type> CreateMemberTypePair(global::System.Reflection.MemberInfo member)
            {
                global::System.Reflection.MemberInfo memberInfo = member;
                global::System.Type memberType;
                // Any member that is not a property is cast to FieldInfo, so a method or any other
                // member kind makes this cast throw InvalidCastException.
                if (member.MemberType != MemberTypes.Property)
                {
                    memberType = ((global::System.Reflection.FieldInfo)(member)).FieldType;
                }
                else
                {
                    memberType = ((global::System.Reflection.PropertyInfo)(member)).PropertyType;
                }
                return new global::System.Collections.Generic.KeyValuePair<global::System.Reflection.MemberInfo, global::System.Type>(memberInfo, memberType);
            }

            internal global::System.Data.DataColumn ToDataColumn(ColumnDescriptor<global::System.Reflection.MemberInfo, global::System.Type, global::System.Data.DataColumn> descriptor)
            {
                // The column name comes from the member and the column type from the descriptor,
                // so two members with the same name give columns with the same name.
                return new global::System.Data.DataColumn(descriptor.Member.Name, descriptor.Type);
            }
        }
    }
}
