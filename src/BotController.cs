/*
 * Bot health; GetHit subtracts damage but never goes below zero.
 */
using UnityEngine;

public class BotController : MonoBehaviour
{
    public float HealthCurrent, HealthMax;

    public void GetHit(float damage)
    {
        HealthCurrent = System.Math.Max(HealthCurrent - damage, 0f);
    }
}
