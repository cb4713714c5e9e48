/*
 * On trigger entry, anything but a Boundary collider spawns an explosion here and destroys this
 * object; a Player collider is also destroyed, with its own explosion.
 */
using UnityEngine;


public class DestroyByContact : MonoBehaviour
{
	 public GameObject Explosions;
	 public GameObject PlayerExplosions;
	 
	
	void OnTriggerEnter (Collider other){
		
		print ("hello");
		print("other.tag="+other.tag);
		if (other.tag == "Boundary")
        {
            return;
        }
		Instantiate(Explosions, transform.position, transform.rotation);
		if (other.tag == "Player"){
			print(other.name);
			Instantiate(PlayerExplosions,other.transform.position,other.transform.rotation);
			Destroy (other.gameObject);
			}
			Destroy (gameObject);
		}
	}
