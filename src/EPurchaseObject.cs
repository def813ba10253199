/// <summary>
/// Declares no named values, so a variable holds 0 by default.
/// </summary>
public enum EPurchaseObject
{
}
