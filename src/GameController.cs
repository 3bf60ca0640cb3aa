/*
 * Keeps score and inventory limits, and counts looted items into the backpack.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// Found through FindObjectOfType on first use and cached; while none exists it stays null and
    /// searches again.
    /// </summary>
    public static GameController Instance => _instance == null ? _instance = FindObjectOfType<GameController>() : _instance;
    private static GameController _instance;

    public int scores;
    public PlayerData playerData = new PlayerData();

    public void LootTheItem(ItemType type)
    {
        var items = InventoryBackpack.Instance.itemsDictionary;
        if (!items.ContainsKey(type))
        {
            // A type not held yet takes one more place.
            items[type] = 0;
            playerData.InventorySize++;
        }
        items[type]++;
    }
}

[System.Serializable]
public class PlayerData
{
    public int InventorySize, InventoryMaxSize;
}
