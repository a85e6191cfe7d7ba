/// <summary>
/// <see cref="CompositeKey"/>が属するフィールドの種類です。
/// </summary>
internal enum FieldKind
{
}
