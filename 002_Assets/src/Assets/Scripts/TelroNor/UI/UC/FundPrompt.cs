/*
 * Deactivates its own GameObject on any pointer click on it; Start and Update are empty.
 */
using UnityEngine;

public class FundPrompt : MonoBehaviour,UnityEngine.EventSystems.IPointerClickHandler{

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void OnPointerClick (UnityEngine.EventSystems.PointerEventData eventData)  {
		this.gameObject.SetActive(false);
	}
}
