/*
 * IsGenericOfKind is true only for Nullable<T> types, open or closed; for example int? gives true
 * and List<int> false.
 */
using System;

internal static class GenericTypes
{
	public static readonly Type firstType;

	public static readonly Type genericTypeDefinition = typeof(Nullable<>);

	public static readonly Type secondType;

	public static readonly Type thirdType;

	public static bool IsGenericOfKind(Type type)
	{
		if (!type.IsGenericType)
		{
			return false;
		}
		return type.GetGenericTypeDefinition() == genericTypeDefinition;
	}
}
