/*
 * Gives an item type's display name, here the enum member's name, such as Stone.
 */
using UnityEngine;

public class ItemsSetup : MonoBehaviour
{
    public static ItemsSetup Instance => _instance == null ? _instance = FindObjectOfType<ItemsSetup>() : _instance;
    private static ItemsSetup _instance;

    public string GetName(ItemType type)
    {
        return type.ToString();
    }
}
