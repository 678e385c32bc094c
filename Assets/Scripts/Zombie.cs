/*
 * Holds a GameOver BoxCollider reference; Start and Update do nothing.
 */
using UnityEngine;

public class Zombie : MonoBehaviour {

    public BoxCollider GameOver;
	void Start () {
        
	}
	
	void Update () {
        
    }
  
}
