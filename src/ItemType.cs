/// <summary>
/// Item kinds that are looted, bought and counted.
/// </summary>
public enum ItemType
{
    Wood, Stone, Iron, Charcoal, Flint
}
