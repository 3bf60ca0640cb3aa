/*
 * A tree or rock's health, loot and water flag; ChangeHealth adds its argument with no bound, so a
 * negative value lowers health.
 */
using UnityEngine;

public class TreeController : MonoBehaviour
{
    public Loot loot;
    public bool isWater;
    public float health;

    public void ChangeHealth(float change)
    {
        health += change;
    }
}

[System.Serializable]
public class Loot
{
    public Ingredient[] ingredients;
}

[System.Serializable]
public class Ingredient
{
    public ItemType type;
}
