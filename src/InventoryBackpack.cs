/*
 * Holds the backpack as a count per item type, shared through a lazily found, cached instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class InventoryBackpack : MonoBehaviour
{
    public static InventoryBackpack Instance => _instance == null ? _instance = FindObjectOfType<InventoryBackpack>() : _instance;
    private static InventoryBackpack _instance;

    public Dictionary<ItemType, int> itemsDictionary = new Dictionary<ItemType, int>();
}
