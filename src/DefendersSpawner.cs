/*
 * Only stores a DefendPoint reference and runs no code itself.
 */
using UnityEngine;

public class DefendersSpawner : MonoBehaviour
{
    public DefendPoint defPoint;
}
