/*
 * Handles melee hits: when this trigger touches an object tagged "Animal" or "Tree", it wears the
 * weapon by 0.5, applies damage to the bot or health loss to the tree, then disables the melee
 * trigger and marks the current weapon's swing as done. Every weapon stat comes from
 * weaponController.weapons, indexed by currentWeaponId.
 */
using UnityEngine;

public class WeaponTrigger : MonoBehaviour
{
    public WeaponController weaponController;
    // Use this for initialization
    void Start()
    {
        // The parent lookup runs only when no controller was assigned beforehand.
        if (weaponController == null)
        {
            weaponController = GetComponentInParent<WeaponController>();
        }
    }

    void Update()
    {
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Animal")
        {
            WeaponsStrenght.Instance.Breaking(0.5f);
            weaponController.meleeTrigger.enabled = false;
            // Deal damage
            BotController botController = other.GetComponent<BotController>();
            if (botController != null)
            {
                // Damage is random between half and full weapon damage; for example, damage 20
                // gives a value from 10 to 20.
                float damage = Random.Range(weaponController.weapons[weaponController.currentWeaponId].damage / 2f, weaponController.weapons[weaponController.currentWeaponId].damage);
                botController.GetHit(damage);
            }
            weaponController.meleeTrigger.enabled = false;
            weaponController.weapons[weaponController.currentWeaponId].swingDone = true;
        }
        else if (other.tag == "Tree")
        {
            TreeController treeController = other.GetComponentInParent<TreeController>();
            WeaponsStrenght.Instance.Breaking(0.5f);
            // Only the first wood or stone-like ingredient counts, and the break makes the tree's
            // health change at most once per hit.
            for (int i = 0; i < treeController.loot.ingredients.Length; i++)
            {
                if (treeController.loot.ingredients[i].type == ItemType.Wood)
                {
                    // Trees flagged isWater take no health loss, but the weapon still wears.
                    if (!treeController.isWater)
                    {
                        // For example, baseDamage 10 with ResourcesCoafW 1.5 calls
                        // ChangeHealth(-15).
                        treeController.ChangeHealth(-weaponController.weapons[weaponController.currentWeaponId].baseDamage * weaponController.weapons[weaponController.currentWeaponId].ResourcesCoafW);
                        break;
                    }
                }
                else if (treeController.loot.ingredients[i].type == ItemType.Stone || treeController.loot.ingredients[i].type == ItemType.Iron || treeController.loot.ingredients[i].type == ItemType.Charcoal || treeController.loot.ingredients[i].type == ItemType.Flint)
                {
                    if (!treeController.isWater)
                    {
                        treeController.ChangeHealth(-weaponController.weapons[weaponController.currentWeaponId].baseDamage * weaponController.weapons[weaponController.currentWeaponId].ResourcesCoafS);
                        break;
                    }
                }
            }

            // The swing ends even when no ingredient matched.
            weaponController.meleeTrigger.enabled = false;
            weaponController.weapons[weaponController.currentWeaponId].swingDone = true;
        }
    }
}
