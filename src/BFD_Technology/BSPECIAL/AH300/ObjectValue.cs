/*
 * Holds either null or a boxed value-type instance under ValueKind.Object. The constructor and
 * SetValue throw ArgumentException for any reference-type object. Merge takes the source's init
 * object. For another ObjectValue it either copies fields into the held box or replaces the box,
 * and every other kind is taken through ToObject.
 */
using System;
using System.Reflection;

internal sealed class ObjectValue : MemberBase
{
    private object value;

    public ObjectValue(object value)
    {
        // Strings and class instances are rejected, while boxed ints, structs and enums pass.
        if ((value != null) && !(value is ValueType))
        {
            throw new ArgumentException();
        }
        this.value = value;
    }

    public object GetValue()
    {
        return this.value;
    }

    public void SetValue(object value)
    {
        if ((value != null) && !(value is ValueType))
        {
            throw new ArgumentException();
        }
        this.value = value;
    }

    public override object ToObject()
    {
        return this.GetValue();
    }

    public override void Assign(object value)
    {
        this.SetValue(value);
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
                // When nothing is held, the source value is taken as it is, including null.
                if (this.GetValue() != null)
                {
                    object source = ((ObjectValue) obj).GetValue();
                    Type type = this.GetValue().GetType();
                    // Fields are copied only when the held value is a non-primitive, non-enum
                    // struct and the source's runtime type is assignable to it, such as two boxed
                    // structs of the same type. Otherwise the held box is replaced.
                    if ((source != null) && !type.IsPrimitive && !type.IsEnum && type.IsAssignableFrom(source.GetType()))
                    {
                        // FieldInfo.SetValue writes into the existing box, so every other
                        // reference to that same box sees the new field values.
                        FieldInfo[] fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | BindingFlags.GetField | BindingFlags.SetField);
                        foreach (FieldInfo info in fields)
                        {
                            info.SetValue(this.GetValue(), info.GetValue(source));
                        }
                        break;
                    }
                    this.SetValue(source);
                }
                else
                {
                    this.SetValue(((ObjectValue) obj).GetValue());
                }
                break;

            case ValueKind.Decimal:
                this.SetValue(((DecimalValue) obj).GetValue());
                break;

            default:
                // The other member's boxed value is stored, and SetValue throws ArgumentException
                // if that value is a reference type such as a string.
                this.SetValue(obj.ToObject());
                break;
        }
        return this;
    }

    public override MemberBase Copy()
    {
        // The copy shares the same box reference, so an in-place field merge on either instance is
        // visible through the other.
        ObjectValue copy = new ObjectValue(this.value);
        copy.Init(base.Init());
        return copy;
    }
}
