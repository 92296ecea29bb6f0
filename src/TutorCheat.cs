/*
 * Receives pointer-down events on its object and does nothing with them.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TutorCheat : MonoBehaviour, IPointerDownHandler {
	public void OnPointerDown(PointerEventData data)
	{
	}
}
