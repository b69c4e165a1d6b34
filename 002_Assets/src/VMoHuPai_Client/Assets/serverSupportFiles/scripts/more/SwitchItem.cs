using UnityEngine;

namespace TelroNor
{
public class SwitchItem : MonoBehaviour {
	public GameObject openBtn;
	public GameObject closeBtn;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Exactly one of the two objects is visible at a time.
	/// </summary>
	public void setIsOn(bool bOn)
	{
		openBtn.SetActive (bOn);
		closeBtn.SetActive (!bOn);
	}
}
}
