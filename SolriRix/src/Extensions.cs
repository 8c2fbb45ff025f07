/*
 * Extension methods for Unity Transform, GameObject and Animation. They cover single-axis setters
 * and getters for position and Euler angles, a local reset, component checks, default-clip speed,
 * and layer assignment that can spread over a hierarchy. Each method acts at once on the object
 * passed in and keeps no state.
 */
using UnityEngine;

public static class Extensions
{
    public static void SetPosition(this Transform t, Vector3 newPos)
    {
        t.position = newPos;
    }

    /// <summary>
    /// Vector3 is a struct and position returns a copy, so one axis cannot be assigned in place.
    /// Each single-axis setter reads the whole vector, builds a new one with one component
    /// replaced, and writes it back.
    /// </summary>
    public static void SetPositionX(this Transform t, float newX)
    {
        t.position = new Vector3(newX, t.position.y, t.position.z);
    }

    public static void SetPositionY(this Transform t, float newY)
    {
        t.position = new Vector3(t.position.x, newY, t.position.z);
    }

    public static void SetPositionZ(this Transform t, float newZ)
    {
        t.position = new Vector3(t.position.x, t.position.y, newZ);
    }

    public static void SetLocalPositionX(this Transform t, float newX)
    {
        t.localPosition = new Vector3(newX, t.localPosition.y, t.localPosition.z);
    }

    public static void SetLocalPositionY(this Transform t, float newY)
    {
        t.localPosition = new Vector3(t.localPosition.x, newY, t.localPosition.z);
    }

    public static void SetEulerAnglesX(this Transform t, float newX)
    {
        t.eulerAngles = new Vector3(newX, t.eulerAngles.y, t.eulerAngles.z);
    }

    public static void SetEulerAnglesY(this Transform t, float newY)
    {
        t.eulerAngles = new Vector3(t.eulerAngles.x, newY, t.eulerAngles.z);
    }

    public static void SetEulerAnglesZ(this Transform t, float newZ)
    {
        t.eulerAngles = new Vector3(t.eulerAngles.x, t.eulerAngles.y, newZ);
    }

    /// <summary>
    /// Works in local space, so the object lands on its parent's origin with zero local rotation
    /// and unit scale. The parent's own transform is left as it is.
    /// </summary>
    public static void Reset(this Transform t)
    {
        t.localPosition = Vector3.zero;
        t.localEulerAngles = Vector3.zero;
        t.localScale = Vector3.one;
    }

    public static float GetPositionX(this Transform t)
    {
        return t.position.x;
    }

    public static float GetPositionY(this Transform t)
    {
        return t.position.y;
    }

    public static float GetPositionZ(this Transform t)
    {
        return t.position.z;
    }

    public static bool HasRigidbody(this GameObject gobj)
    {
        return gobj.GetComponent<Rigidbody>() != null;
    }

    public static bool HasAnimation(this GameObject gobj)
    {
        return gobj.GetComponent<Animation>() != null;
    }

    public static void SetSpeed(this Animation anim, float newSpeed)
    {
        // Only the state of the default clip (anim.clip) changes speed; other clips keep theirs,
        // and a default clip must be assigned.
        AnimationState animState = anim[anim.clip.name];
        animState.speed = newSpeed;
    }

    /// <summary>
    /// Sets the new layer to the GameObject
    /// </summary>
    public static void SetLayer(this GameObject go, int layer, bool includeChild = false, bool includeInactive = true)
    {
        if (includeChild)
        {
            // GetComponentsInChildren also returns the root's own Transform, so this branch sets
            // go's layer too. includeInactive decides whether disabled descendants are included.
            Transform[] ts = go.transform.GetComponentsInChildren<Transform>(includeInactive);
            for (int i = 0, imax = ts.Length; i < imax; ++i)
            {
                ts[i].gameObject.layer = layer;
            }
        }
        else
        {
            go.layer = layer;
        }
    }

    /// <summary>
    /// Sets the new layer to the GameObject
    /// </summary>
    public static void SetLayer(this GameObject go, string layerName, bool includeChild = false, bool includeInactive = true)
    {
        // NameToLayer returns -1 for a name with no defined layer, and that value is forwarded
        // unchanged.
        int layer = LayerMask.NameToLayer(layerName);
        SetLayer(go, layer, includeChild, includeInactive);
    }
}
