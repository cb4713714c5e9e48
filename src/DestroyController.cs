/*
 * Destroys itself on its first collision or after five seconds. While BulletFire's slow motion is
 * on, it either hands the view to the hit target's action camera or ends slow motion.
 */
using UnityEngine;
using System.Collections;

public class DestroyController : MonoBehaviour
{
    public GameObject Expolision;
    public GameObject BigExplosion;
    public static bool endSlowMotion;
    public static bool canPlayerAttack;

    // Use this for initialization
    void Start()
    {
        // These flags are static, so each new instance resets them for every other instance too.
        endSlowMotion = false;
        canPlayerAttack = false;
        StartCoroutine(SelfDestruct(5.0f));
    }

    // Update is called once per frame
    void Update()
    {
    }

    void FixedUpdate()
    {


    }

    void OnCollisionEnter(Collision col)
    {
        canPlayerAttack = true;
        // In slow motion, a hit on an opponent or gangester switches to that target's ActionCamera
        // child and passes it to the player's BulletFirePoint. A hit on a Missile, Bullet or
        // untagged object restores normal time, with a 0.02 fixed step, and brings back the main
        // camera and UI. Any other tag only destroys this object.
        if (BulletFire.slowMotionActive)
        {
            if (col.gameObject.tag == "opponent" || col.gameObject.tag == "gangester")
            {
                Debug.Log("Slow Motion");
                Camera localCam = col.gameObject.transform.FindChild("ActionCamera").GetComponent<Camera>();
                localCam.enabled = true;
                GameObject.FindWithTag("Player").transform.FindChild("BulletFirePoint").gameObject.SendMessage("AssignGameObject", localCam);
                col.gameObject.transform.FindChild("ActionCamera").GetComponent<Camera>().enabled = true;
                if(col.gameObject.tag=="opponent")
                 col.gameObject.transform.FindChild("Explosion").gameObject.SetActive(true);
                endSlowMotion = true;
            }
            if (col.gameObject.tag == "Missile" || col.gameObject.tag == "Untagged" || col.gameObject.tag == "Bullet")
            {
                endSlowMotion = true;
                Time.timeScale = 1.0F;
                Time.fixedDeltaTime = 0.02f;
                BulletFire.slowMotionActive = false;
                GameObject.Find("Main Camera").GetComponent<Camera>().enabled = true;
                GameObject.Find("Main Camera").GetComponent<GameDialogs>().ShowUI();
            }
        }
        else
        {
            if (col.gameObject.tag == "opponent" || col.gameObject.tag == "Player" || col.gameObject.tag == "Bullet" || col.gameObject.tag == "Missile" || col.gameObject.tag == "gangester")
            {
                // Outside slow motion, the explosion appears at the first contact point and is
                // removed after one second.
                GameObject exp1 = (GameObject)Instantiate(Expolision, col.contacts[0].point, Quaternion.identity);
                Debug.Log("");
                Destroy(exp1, 1.0f);
            }
        }
        // This runs for every tag, so any collision ends this object before SelfDestruct fires.
        Destroy(gameObject, 0);

    }

    IEnumerator SelfDestruct(float delay)
    {

        yield return new WaitForSeconds(delay);

        Destroy(gameObject);

    }
}
