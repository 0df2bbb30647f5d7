/// <summary>
/// The kinds of level goal.
/// </summary>
public enum FieldTarget
{
    Special,
    Block,
    Jelly
}
