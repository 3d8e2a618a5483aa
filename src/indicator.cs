using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each call flips blinking. When blinking is true, the "Mi" objects are shown and the "0i" objects
/// hidden.
/// </summary>
public class indicator : MonoBehaviour {
	bool blinking;
	public GameObject other1;
	public GameObject m;
	public GameObject mi;
	public GameObject oi;
	//doubledecker
	public GameObject doubledeckerMi;
	public GameObject doubledecker0i;


	public GameObject PLayerMi;
	public GameObject Player0i;


	public GameObject GreenBusMi;
	public GameObject GreenBus0i;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void indi () {
		blinking=!blinking;
		if (blinking == true) {
			m.GetComponent<Animator>().enabled = true;
			other1.GetComponent<Animator>().enabled =false;
			other1.GetComponent<Image>().enabled =true;
			mi.SetActive(true);
		    doubledeckerMi.SetActive(true);
		    PLayerMi.SetActive(true);
		    GreenBusMi.SetActive(true);
			oi.SetActive(false);
		  doubledecker0i.SetActive(false);
		    Player0i.SetActive(false);
		    GreenBus0i.SetActive (false);
		}
		
		// When blinking is false, only the "Mi" objects and m's animation are switched off. The
		// "0i" objects are left as they were.
		if (blinking == false) {

			mi.SetActive(false);
			doubledeckerMi.SetActive(false);
			PLayerMi.SetActive(false);
			GreenBusMi.SetActive(false);
			m.GetComponent<Animator>().enabled = false;
			m.GetComponent<Image>().enabled =true;
		}

	}
}
