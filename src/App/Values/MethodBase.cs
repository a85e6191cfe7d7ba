using System;

internal sealed class MethodBase : MemberBase
{
    private System.Reflection.MethodBase method;

    public System.Reflection.MethodBase Method()
    {
        return this.method;
    }

    public void Method(System.Reflection.MethodBase method)
    {
        this.method = method;
    }

    public IntPtr GetFunctionPointer()
    {
        return Method().MethodHandle.GetFunctionPointer();
    }

    public override object ToObject()
    {
        return Method();
    }

    public override void Assign(object value)
    {
        Method((System.Reflection.MethodBase) value);
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Method;
        }
    }

    public override MemberBase Merge(MemberBase value)
    {
        Init(value.Init());

        if (value.Kind == ValueKind.Method)
        {
            Method(((MethodBase) value).Method());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    public override MemberBase Copy()
    {
        MethodBase methodBase = new MethodBase();

        methodBase.Method(method);
        methodBase.Init(Init());

        return methodBase;
    }
}
