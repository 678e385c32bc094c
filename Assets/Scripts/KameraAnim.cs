/*
 * Lets number keys 1 to 7 move the camera between preset views by playing a named Animator state
 * when the key is released.
 */
using UnityEngine;

public class KameraAnim : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Only the first released key in this else-if chain is handled per frame; the object must
        // carry an Animator.
        if (Input.GetKeyUp(KeyCode.Alpha1)) {
            GetComponent<Animator>().Play("KameraAnimKoridor1Git");
        }
        else if (Input.GetKeyUp(KeyCode.Alpha2)) {
            GetComponent<Animator>().Play("KameraAnimKoridor2Git");
        }
        else if (Input.GetKeyUp(KeyCode.Alpha3)) {
            GetComponent<Animator>().Play("KameraAnimKoridorKolon1Git");
        }
        else if (Input.GetKeyUp(KeyCode.Alpha4)) {
            GetComponent<Animator>().Play("KameraAnimMorg1Git");
        }
        else if (Input.GetKeyUp(KeyCode.Alpha5)) {
            GetComponent<Animator>().Play("KameraAnimKitaplik1Git");
        }
        else if (Input.GetKeyUp(KeyCode.Alpha6))
        {
            GetComponent<Animator>().Play("KameraAnimKitap1Git");
        }
        else if (Input.GetKeyUp(KeyCode.Alpha7))
        {
            GetComponent<Animator>().Play("KameraAnimResim1Git");
        }
    }
}
