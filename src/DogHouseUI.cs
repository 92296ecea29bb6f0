/*
 * Plays the doghouse click sound and action animation on click, and exposes a chicken sound that
 * other callers can trigger.
 */
using UnityEngine;
using System.Collections.Generic;

public class DogHouseUI : MonoBehaviour 
{
    [SerializeField] bool gold;
    [SerializeField] Animator animator;
    GameObject shit;
    List<GameObject> shitPool = new List<GameObject>();

    public void Click()
    {
        // Clicks are ignored unless base layer 0 is in Idle, so repeated clicks don't queue extra
        // action triggers.
        if (!animator.GetCurrentAnimatorStateInfo(0).IsName("Idle")) return;

        SFX.DoghouseClick();
        animator.SetTrigger("action");
    }

    public void ChickenSound()
    {
        SFX.Chicken();
    }
}
