/*
 * Makes one BonusObject lazily available: reading Instance creates a new GameObject with this
 * component when none exists. Destroying the object or quitting clears the reference.
 */
using UnityEngine;

public class SingleBonusObject : BonusObject
{
    private static SingleBonusObject inst = null;

    public static SingleBonusObject Instance {
        get {
            if (inst == null)
            {
                var go = new GameObject();
                inst = go.AddComponent<SingleBonusObject>();
            }
            return inst;
        }
        private set {
            // Assigning a new object while one is held only logs an error and keeps the old one.
            // Assigning null always clears the reference.
            if(inst != null && value != null) Debug.LogError("There's the " + inst.GetType() + " already!");
            else inst = value;
        }
    }

    protected virtual void OnDestroy()
    {
        Instance = null;
    }

    protected virtual void OnApplicationQuit()
    {
        // After this clears the reference, reading Instance creates a fresh object.
        Instance = null;
    }
}
