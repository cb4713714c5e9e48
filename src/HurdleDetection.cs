/*
 * Tracks the player vehicle's health and reacts to its collisions. OnCollisionEnter steadies the
 * rigidbody on every contact, fails the level on the water object, adds 50 to the saved and
 * in-game "Dolar" counts on pickups, and passes missile or bullet hits to Hit. Hit lowers health,
 * mirrors it in the health bar, and on the hit that reaches zero sets the static isDead flag,
 * shows the fire and explosion children and opens the failure dialog two seconds later. The four
 * paid refills spend saved "Cash" to restore health and resume play.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HurdleDetection : MonoBehaviour {
	public Image healthBar;
	/// <summary>
	/// Health counts down from maxHealth and the bar shows health / maxHealth, so with the default
	/// damage of 5 one hit leaves 95 and a fill of 0.95, and twenty hits reach zero.
	/// </summary>
	private float health=100.0f;
	private float maxHealth=100.0f;
    public float theDamage = 5.0f;
    /// <summary>
    /// Static so other scripts can read it without a reference; Start clears it whenever this
    /// component starts.
    /// </summary>
    public static bool isDead;
    public AudioClip crashS;

    void Start()
    {
        isDead = false;
        healthBar.fillAmount = 1.0f;
    }
	// Update is called once per frame
	void Update () {

	}
	void OnControllerColliderHit(ControllerColliderHit hit){
		Debug.Log(hit.gameObject.name);
		if(hit.gameObject.tag=="ENV"){
		}

	}
	public  void OnCollisionEnter ( Collision col  ) {

        // Every collision of a body with a Rigidbody goes through ResetPhysics, not only the
        // damaging ones.
        if (gameObject.GetComponent<Rigidbody>())
				ResetPhysics() ;
		if(col.gameObject.name=="Daylight Water"){
			GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Failed();
		}
        if (col.gameObject.name == "Dolar")
        {
            // The saved value and GameController's static are raised by the same 50 so they stay
            // in step; deactivating the pickup stops it from paying twice.
            PlayerPrefs.SetInt("Dolar", PlayerPrefs.GetInt("Dolar") + 50);
            GameController.Dolar += 50;
            col.gameObject.SetActive(false);
        }
        if (col.gameObject.tag == "Missile" || col.gameObject.tag == "Bullet")
        {
            Hit(theDamage);
        }
		else
		{
		}

        Debug.Log("Hit");
    }
	public  void ResetPhysics ()
	 			{
	
		// disable physics during translation and Reset the car orientation (180 degree errors sometimes)
		transform.GetComponent<Rigidbody>().isKinematic = true;
		 // Keeps only the yaw, levelling pitch and roll while the body is kinematic.
		 transform.eulerAngles = new Vector3(0,transform.eulerAngles.y,0) ;
					// Physics is switched back on after 0.1 s by ResetDelay.
					StartCoroutine( ResetDelay( .1f ) ) ;
	
	}
	IEnumerator ResetDelay( float timeDelay )
	{
		yield return new WaitForSeconds(timeDelay);
		transform.GetComponent<Rigidbody>().isKinematic = false;
	}
    public void OnRefreshBtn()
    {
        // Lifts the vehicle 3 units straight up without changing its rotation.
        transform.position = new Vector3(transform.position.x, transform.position.y + 3.0f, transform.position.z);
    }

    public void Hit(float damage)
    {
        health = health - damage;
        healthBar.fillAmount = health / maxHealth;
        GetComponent<AudioSource>().PlayOneShot(crashS);
        // Uses <= because damage can push health below zero. Only the hit that crosses zero wrecks
        // the car, so later hits do not run it again.
        if (health <= 0 && health + damage > 0)
        {
            isDead = true;
            GetComponent<AudioSource>().enabled = false;
            transform.FindChild("Fire").gameObject.SetActive(true);
            transform.FindChild("Explosion").gameObject.SetActive(true);
            GetComponent<Rigidbody>().useGravity = true;
            GameObject.Find("Main Camera").GetComponent<GameDialogs>().ClearUI();
            // The two-second wait lets the fire and explosion play before the failure dialog
            // appears.
            StartCoroutine("GameFinish", 2.0f);
            GameObject.FindWithTag("Player").GetComponent<AudioSource>().enabled = false;
        }
    }

    IEnumerator GameFinish(float delay)
    {
        yield return new WaitForSeconds(delay);
        GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Failed();
    }

    public void _25Health()
    {
        // Each refill first checks the saved balance and does nothing if it is short; on success
        // it deducts the price, sets health and bar to the same level, resumes through the dialog
        // and restores Time.timeScale to 1.
        if (PlayerPrefs.GetInt("Cash") >= 70)
        {
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 70);
            healthBar.fillAmount = 0.25f;
            health = 25.0f;
            GameObject.Find("Main Camera").GetComponent<GameDialogs>().GameResume();
            Time.timeScale = 1;
        }
    }
    public void _50Health()
    {
        if (PlayerPrefs.GetInt("Cash") >= 100)
        {
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 100);
            healthBar.fillAmount = 0.50f;
            health = 50.0f;
            GameObject.Find("Main Camera").GetComponent<GameDialogs>().GameResume();
            Time.timeScale = 1;
        }
    }
    public void _75Health()
    {
        if (PlayerPrefs.GetInt("Cash") >= 150)
        {
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 150);
            healthBar.fillAmount = 0.75f;
            health = 75.0f;
            GameObject.Find("Main Camera").GetComponent<GameDialogs>().GameResume();
            Time.timeScale = 1;
        }
    }
    public void _1Health()
    {
        if (PlayerPrefs.GetInt("Cash") >= 200)
        {
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 200);
            healthBar.fillAmount = 1.0f;
            // Uses maxHealth so that health / maxHealth matches the 1.0 fill set just above.
            health = maxHealth;
            GameObject.Find("Main Camera").GetComponent<GameDialogs>().GameResume();
            Time.timeScale = 1;
        }
    }
}
