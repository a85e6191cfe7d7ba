/*
 * Base for kinds that hold no direct value: ToObject and Assign throw InvalidOperationException,
 * and IsAbstract returns true.
 */
using System;

internal abstract class AbstractValue : MemberBase
{
	public override object ToObject()
	{
		throw new InvalidOperationException();
	}

	public override void Assign(object newValue)
	{
		throw new InvalidOperationException();
	}

	public override bool IsAbstract()
	{
		return true;
	}
}
