/// <summary>
/// 項目が保持する値の種類を表します。
/// </summary>
internal enum ValueKind
{
    /// <summary>
    /// Members are numbered from 0 in declaration order, so inserting or reordering one changes the
    /// value of each later member.
    /// </summary>
    Bool,
    Byte,
    SByte,
    Short,
    UShort,
    UInt,
    Long,
    UInt64,
    FloatHolder,
    Double,
    DoubleHolder,
    Decimal,
    Enum,
    Pointer,
    NativeInt,
    Object,
    ArrayElement,
    ByRef,
    Method,
    String,
    DateTime,
    TimeSpan,
    Guid,
    Array,
    Null,
    Reference,
    Type
}
