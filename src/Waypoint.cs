/*
 * Empty marker component that Pathway finds among its children.
 */
using UnityEngine;

public class Waypoint : MonoBehaviour
{

}
