/*
 * Start reads the keys once: holding 1 takes BridgeBuilder's Animator, 2 takes FenceBuilder's,
 * both give FenceBuilder's, and neither leaves anim null.
 */
using UnityEngine;

public class StopCarScript : MonoBehaviour {
    public GameObject BridgeBuilder;
    public GameObject FenceBuilder;
    Animator anim;
    

    // Use this for initialization
    void Start () {

        if (Input.GetKey(KeyCode.Alpha1))
            anim = BridgeBuilder.GetComponent<Animator>();
        if(Input.GetKey(KeyCode.Alpha2))
            anim = FenceBuilder.GetComponent<Animator>();
    }


}
