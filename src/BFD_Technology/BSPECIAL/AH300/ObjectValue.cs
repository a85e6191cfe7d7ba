using System;
using System.Reflection;

internal sealed class ObjectValue : MemberBase
{
    private object field;

    public ObjectValue(object field)
    {
        if ((field != null) && !(field is ValueType))
        {
            throw new ArgumentException();
        }
        this.field = field;
    }

    public object Value2()
    {
        return this.field;
    }

    public void Value2(object value)
    {
        if ((value != null) && !(value is ValueType))
        {
            throw new ArgumentException();
        }
        this.field = value;
    }

    public override object ToObject()
    {
        return this.Value2();
    }

    public override void Assign(object value)
    {
        this.Value2(value);
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Object;
        }
    }

    public override MemberBase Merge(MemberBase obj)
    {
        this.Init(obj.Init());
        switch (obj.Kind)
        {
            case ValueKind.Object:
                if (this.Value2() != null)
                {
                    object source = ((ObjectValue) obj).Value2();
                    Type type = this.Value2().GetType();
                    if ((source != null) && !type.IsPrimitive && !type.IsEnum && type.IsAssignableFrom(source.GetType()))
                    {
                        FieldInfo[] fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | BindingFlags.GetField | BindingFlags.SetField);
                        foreach (FieldInfo info in fields)
                        {
                            info.SetValue(this.Value2(), info.GetValue(source));
                        }
                        break;
                    }
                    this.Value2(source);
                }
                else
                {
                    this.Value2(((ObjectValue) obj).Value2());
                }
                break;

            case ValueKind.Decimal:
                this.Value2(((DecimalValue) obj).GetValue());
                break;

            default:
                this.Value2(obj.ToObject());
                break;
        }
        return this;
    }

    public override MemberBase Copy()
    {
        ObjectValue dynamic = new ObjectValue(this.field);
        dynamic.Init(base.Init());
        return dynamic;
    }
}
