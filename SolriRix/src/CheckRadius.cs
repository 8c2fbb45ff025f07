/*
 * Holds a radius that defaults to 1 and can be edited per object in the Unity inspector.
 */
using UnityEngine;

public class CheckRadius : MonoBehaviour
{
    public float f_Radius = 1;
}
