/*
 * One shared strength value, starting at 100, that Breaking lowers by the given amount with no
 * lower bound.
 */
using UnityEngine;

public class WeaponsStrenght : MonoBehaviour
{
    public static WeaponsStrenght Instance => _instance == null ? _instance = FindObjectOfType<WeaponsStrenght>() : _instance;
    private static WeaponsStrenght _instance;

    public float strength = 100;

    public void Breaking(float amount)
    {
        strength -= amount;
    }
}
