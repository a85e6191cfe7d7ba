/*
 * A value that refers to another MemberBase node instead of holding data. It is abstract, so
 * ToObject and Assign throw. Merge and Copy carry over the node reference and Init, and both
 * copies share the same node.
 */
using System;

internal sealed class ByRefValue : AbstractValue
{
    private MemberBase node;

    public MemberBase Node()
    {
        return this.node;
    }

    public void Node(MemberBase node)
    {
        this.node = node;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.ByRef;
        }
    }

    public override MemberBase Merge(MemberBase value)
    {
        // Init is taken before the kind check, so it has already changed when a non-ByRef argument
        // makes Merge throw.
        Init(value.Init());

        if (value.Kind == ValueKind.ByRef)
        {
            Node(((ByRefValue) value).Node());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    public override MemberBase Copy()
    {
        ByRefValue byRefValue = new ByRefValue();

        // Shares the node rather than copying it.
        byRefValue.Node(Node());
        byRefValue.Init(Init());

        return byRefValue;
    }
}
