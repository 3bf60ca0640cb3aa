/*
 * Holds the melee trigger, the weapons with their per-hit values and swing flag, and the index of
 * the weapon in use.
 */
using UnityEngine;

public class WeaponController : MonoBehaviour
{
    public Collider meleeTrigger;
    public Weapon[] weapons;
    public int currentWeaponId;
}

[System.Serializable]
public class Weapon
{
    public float damage, baseDamage, ResourcesCoafW, ResourcesCoafS;
    public bool swingDone;
}
