/*
 * Holds one public Transform reference and runs no code of its own.
 */
using UnityEngine;

public class DamageTaker_hero : MonoBehaviour
{
    public Transform healthBar;
}
