/// <summary>
/// Pooled object kinds; only the nest, paired with its ObjectType prefab.
/// </summary>
public enum EPooledObjectTypes
{
	Object_Nest
}
