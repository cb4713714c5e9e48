/*
 * Drives the end of a parking run. When Car blue_1 to Car blue_4 collides with this object, the
 * car is hidden and a dummy shown, a level-specific marker may appear, and a two-shot camera
 * sequence plays. Each sequence hands the main camera from VehicleCameraController to
 * SmoothFollow, tweens the truckCam1 then truckCam2 objects, and after ten seconds returns control
 * while storing a SelectedPlayer value and resetting checkpoints. The fourth car plays the shots
 * without handing back control and raises the success dialog 25 seconds later. Coroutines are
 * started by string name, so the method names must stay as written.
 */
using UnityEngine;
using System.Collections;
using EVP;

public class Parking : MonoBehaviour
{

    private int SelectedPlayer;
    /// <summary>
    /// Targets passed to SmoothFollow.CameraSwitch: cam11 for the first shot of every sequence,
    /// cam22 for the second.
    /// </summary>
    public Transform cam11;
    public Transform cam22;
    /// <summary>
    /// Shown when Car blue_1, Car blue_2 and Car blue_3 park, in that order; the second shots find
    /// their walking civilians by tag, not through these fields.
    /// </summary>
    public GameObject civilian2;
    public GameObject civilian3;
    public GameObject civilian4;
    public GameObject box1;
    private Animator anim;
    public AudioClip craneSound;
	public GameObject endcamera;
	public GameObject collider1;
	public GameObject collider2;
    /// <summary>
    /// dummy1 to dummy4 are activated in place of Car blue_1 to Car blue_4 when each car is hidden
    /// on collision.
    /// </summary>
    public GameObject dummy1;
	public GameObject dummy2;
	public GameObject dummy3;
	public GameObject dummy4;
    /// <summary>
    /// Per-car, per-level markers: P2 goes with Car blue_1, P3 with Car blue_2 and P4 with Car
    /// blue_3, and the L number is the level. All start hidden and at most one is shown per
    /// collision; Car blue_4 shows none.
    /// </summary>
    public GameObject P2_L1;
    public GameObject P3_L1;
    public GameObject P4_L1;
    public GameObject P2_L2;
    public GameObject P3_L2;
    public GameObject P4_L2;
    public GameObject P2_L3;
    public GameObject P3_L3;
    public GameObject P4_L3;
	public GameObject P2_L4;
	public GameObject P3_L4;
	public GameObject P4_L4;
	public GameObject P2_L5;
	public GameObject P3_L5;
	public GameObject P4_L5;
	public GameObject P2_L6;
	public GameObject P3_L6;
	public GameObject P4_L6;
    public GameObject P2_L7;
    public GameObject P3_L7;
    public GameObject P4_L7;
    public GameObject P2_L8;
    public GameObject P3_L8;
    public GameObject P4_L8;
    public GameObject Enterbotton;

    // Use this for initialization
    void Start()
    {
        // Hides all 24 markers. Each call has its own try/catch so that an unassigned field, which
        // throws, skips only that marker instead of aborting the rest of Start.
        try { P2_L1.SetActive(false); }catch { }
        try { P3_L1.SetActive(false); }catch { }
        try { P4_L1.SetActive(false); }catch { }
        try { P2_L2.SetActive(false); }catch { }
        try { P3_L2.SetActive(false); }catch { }
        try { P4_L2.SetActive(false); }catch { }
        try { P2_L3.SetActive(false); }catch { }
        try { P3_L3.SetActive(false); }catch { }
        try { P4_L3.SetActive(false); }catch { }
        try { P2_L4.SetActive(false); }catch { }
        try { P3_L4.SetActive(false); }catch { }
        try { P4_L4.SetActive(false); }catch { }
        try { P2_L5.SetActive(false); }catch { }
        try { P3_L5.SetActive(false); }catch { }
        try { P4_L5.SetActive(false); }catch { }
        try { P2_L6.SetActive(false); }catch { }
        try { P3_L6.SetActive(false); }catch { }
        try { P4_L6.SetActive(false); }catch { }
        try { P2_L7.SetActive(false); }catch { }
        try { P3_L7.SetActive(false); }catch { }
        try { P4_L7.SetActive(false); }catch { }
        try { P2_L8.SetActive(false); }catch { }
        try { P3_L8.SetActive(false); }catch { }
        try { P4_L8.SetActive(false); }catch { }
    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// First shot for Car blue_1: starts the truckCam1 tween, moves the camera toward cam11, then
    /// after 5 seconds chains into the second shot. It relies on OnCollisionEnter having already
    /// disabled VehicleCameraController and enabled SmoothFollow.
    /// </summary>
    IEnumerator displayCarParkingCam1_Car1()
    {
		print("displayCarParkingCam1");
		GameObject.FindWithTag ("truckCam1").GetComponent<TweenPosition>().enabled = true;
		
		GameObject.FindWithTag ("MainCamera").GetComponent<SmoothFollow>().CameraSwitch(cam11,10,5);
        
        print("after 1");

		yield return new WaitForSeconds(5);
		// Started by string name, so renaming the target method breaks the chain without a compile
		// error.
		StartCoroutine ("displayCarParkingCam2_Car1");
    }

	/// <summary>
	/// Second shot for Car blue_1. After its 5-second wait it shows ads, starts the
	/// civilian2-tagged walk animation and gives the camera back to VehicleCameraController in
	/// SmoothFollow mode.
	/// </summary>
	IEnumerator displayCarParkingCam2_Car1(){
			
		GameObject.FindWithTag ("MainCamera").GetComponent<VehicleCameraController> ().enabled = false;
		GameObject.FindWithTag("truckCam2").GetComponent<TweenPosition>().enabled = true;
	
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow>().enabled  = true;
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow>().CameraSwitch(cam22,10,5);
	
		print("after displayCarParkingCam2");
		
		yield return new WaitForSeconds(5);
        // The two MoPubAds calls run only after the second shot has played for 5 seconds.
        MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
        MoPubAds.showBanner();
		GameObject.FindWithTag ("civilian2").GetComponent<Animator>().SetBool ("isWalking", true);
		// Both components are switched in the same frame, handing the camera back to the vehicle
		// controller.
		GameObject.FindWithTag ("MainCamera").GetComponent<VehicleCameraController> ().enabled = true;
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow>().enabled  = false;

		// Stores 1 after Car blue_1, 2 after Car blue_2 and 3 after Car blue_3; Car blue_4 stores
		// 0 directly in OnCollisionEnter.
		PlayerPrefs.SetInt ("SelectedPlayer", 1);
		// The static checkpoint counter is reset to 0 before updatecheckpoint is called on the
		// main camera's CheckpointController.
		CheckpointController.currentcheckpoint = 0;
		// Mode and fixed target are set in the same frame as control returns, before
		// updatecheckpoint runs.
		GameObject.FindWithTag ("MainCamera").GetComponent<VehicleCameraController> ().mode = VehicleCameraController.Mode.SmoothFollow;
		GameObject.FindWithTag ("MainCamera").GetComponent<VehicleCameraController> ().targetFixedPosition = null;
		GameObject.FindWithTag ("MainCamera").GetComponent<CheckpointController> ().updatecheckpoint();
	}
	/// <summary>
	/// First shot for Car blue_2. It disables VehicleCameraController itself and calls
	/// ResetToBeginning on the truckCam1 tween, so the tween replays from its start even if it
	/// already ran for an earlier car.
	/// </summary>
	IEnumerator displayCarParkingCam1_Car2()
	{
		print("displayCarParkingCam1");
		
		GameObject.FindWithTag ("MainCamera").GetComponent <VehicleCameraController>().enabled = false;
		
		// Reset comes before enabling the tween so it begins from its start position rather than
		// its finished state.
		GameObject.FindWithTag("truckCam1").GetComponent<TweenPosition>().ResetToBeginning();
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow>().enabled  = true;
		GameObject.FindWithTag ("truckCam1").GetComponent<TweenPosition>().enabled = true;
		GameObject.FindWithTag ("MainCamera").GetComponent<SmoothFollow>().CameraSwitch(cam11,10,5);
		
		print("after 1");
		
		yield return new WaitForSeconds(5);
		StartCoroutine ("displayCarParkingCam2_Car2");
	}
	
	/// <summary>
	/// Second shot for Car blue_2: same steps as the Car blue_1 version, but resets the truckCam2
	/// tween first, animates the civilian3-tagged object and stores 2.
	/// </summary>
	IEnumerator displayCarParkingCam2_Car2(){
		
		GameObject.FindWithTag ("MainCamera").GetComponent <VehicleCameraController> ().enabled = false;
		GameObject.FindWithTag ("truckCam2").GetComponent<TweenPosition>().ResetToBeginning();
		GameObject.FindWithTag("truckCam2").GetComponent<TweenPosition>().enabled = true;
		
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow>().enabled  = true;
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow>().CameraSwitch(cam22,10,5);
		
		print("after displayCarParkingCam2");
		
		yield return new WaitForSeconds(5);
        MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
        MoPubAds.showBanner();
		GameObject.FindWithTag ("civilian3").GetComponent<Animator>().SetBool ("isWalking", true);
		

		GameObject.FindWithTag ("MainCamera").GetComponent <VehicleCameraController> ().enabled = true;
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow>().enabled  = false;
		
		

		PlayerPrefs.SetInt ("SelectedPlayer", 2);
		CheckpointController.currentcheckpoint = 0;
		GameObject.FindWithTag ("MainCamera").GetComponent<VehicleCameraController> ().mode = VehicleCameraController.Mode.SmoothFollow;
		GameObject.FindWithTag ("MainCamera").GetComponent<VehicleCameraController> ().targetFixedPosition = null;
		GameObject.FindWithTag ("MainCamera").GetComponent<CheckpointController> ().updatecheckpoint();
	}
	/// <summary>
	/// First shot for Car blue_3, matching the Car blue_2 version apart from the second shot it
	/// chains into.
	/// </summary>
	IEnumerator displayCarParkingCam1_Car3()
	{
		print("displayCarParkingCam1");
		
		GameObject.FindWithTag ("MainCamera").GetComponent <VehicleCameraController>().enabled = false;
		
		GameObject.FindWithTag("truckCam1").GetComponent<TweenPosition>().ResetToBeginning();
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow>().enabled  = true;
		GameObject.FindWithTag ("truckCam1").GetComponent<TweenPosition>().enabled = true;
		GameObject.FindWithTag ("MainCamera").GetComponent<SmoothFollow>().CameraSwitch(cam11,10,5);
		
		print("after 1");
		
		yield return new WaitForSeconds(5);
		StartCoroutine ("displayCarParkingCam2_Car3");
	}
	
	/// <summary>
	/// Second shot for Car blue_3: animates the civilian4-tagged object and stores SelectedPlayer
	/// 3.
	/// </summary>
	IEnumerator displayCarParkingCam2_Car3(){
		
		GameObject.FindWithTag ("MainCamera").GetComponent <VehicleCameraController> ().enabled = false;
		GameObject.FindWithTag ("truckCam2").GetComponent<TweenPosition>().ResetToBeginning();
		GameObject.FindWithTag("truckCam2").GetComponent<TweenPosition>().enabled = true;
		
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow>().enabled  = true;
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow>().CameraSwitch(cam22,10,5);
		
		print("after displayCarParkingCam2");
		
		yield return new WaitForSeconds(5);
        MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
        MoPubAds.showBanner();
		GameObject.FindWithTag ("civilian4").GetComponent<Animator>().SetBool ("isWalking", true);
		
		
		GameObject.FindWithTag ("MainCamera").GetComponent <VehicleCameraController> ().enabled = true;
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow>().enabled  = false;
		
		
		
		PlayerPrefs.SetInt ("SelectedPlayer", 3);
		CheckpointController.currentcheckpoint = 0;
		GameObject.FindWithTag ("MainCamera").GetComponent<VehicleCameraController> ().mode = VehicleCameraController.Mode.SmoothFollow;
		GameObject.FindWithTag ("MainCamera").GetComponent<VehicleCameraController> ().targetFixedPosition = null;
		GameObject.FindWithTag ("MainCamera").GetComponent<CheckpointController> ().updatecheckpoint();
	}

	/// <summary>
	/// First shot for Car blue_4, the same steps as the Car blue_2 and Car blue_3 first shots,
	/// chaining into displaysecondcam.
	/// </summary>
	IEnumerator displayfirstcam(){
		print("displayfirstcam");
		
		GameObject.FindWithTag ("MainCamera").GetComponent <VehicleCameraController>().enabled = false;
		
		GameObject.FindWithTag("truckCam1").GetComponent<TweenPosition>().ResetToBeginning();
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow>().enabled  = true;
		GameObject.FindWithTag ("truckCam1").GetComponent<TweenPosition>().enabled = true;
		GameObject.FindWithTag ("MainCamera").GetComponent<SmoothFollow>().CameraSwitch(cam11,10,5);
		
		print("after 1");
		
		yield return new WaitForSeconds(5);
		// Started by name like the other chains; the name must match the method exactly.
		StartCoroutine ("displaysecondcam");
	}
	/// <summary>
	/// Final shot for Car blue_4. After its 5-second wait it ends without re-enabling
	/// VehicleCameraController, so SmoothFollow stays in control of the camera.
	/// </summary>
	IEnumerator displaysecondcam(){
		
		GameObject.FindWithTag ("MainCamera").GetComponent <VehicleCameraController> ().enabled = false;
		GameObject.FindWithTag ("truckCam2").GetComponent<TweenPosition>().ResetToBeginning();
		GameObject.FindWithTag("truckCam2").GetComponent<TweenPosition>().enabled = true;
		
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow>().enabled  = true;
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow>().CameraSwitch(cam22,10,5);
		
		print("after 2");
		
		yield return new WaitForSeconds(5);
        
	}
	/// <summary>
	/// Each recognised car name runs one branch; any other collider only produces the debug prints.
	/// Every branch clears the dialog UI and hides the car first, stops the car's Rigidbody, and
	/// starts the camera sequence last.
	/// </summary>
	void OnCollisionEnter(Collision car)
    {
		print ("hello");
        print("loaded levl Our:" + Application.loadedLevel);
        print("carNAME:" + car.gameObject.name);
        print("car name new:" + car.collider.name);



        if (car.gameObject.name == "Car blue_1"){
			
			// Needs a MainCamera-tagged object with GameDialogs; without it this call throws and
			// the rest of the branch is skipped.
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ClearUI();
			
            // The car is deactivated at once, yet its Rigidbody is still reached below through
            // car.gameObject, since GetComponent also works on inactive objects.
            car.gameObject.SetActive (false);
            dummy1.SetActive(true);
            civilian2.SetActive (true);
            // AddDelay only waits 3 seconds and ends; StartCoroutine does not block, so the
            // following lines run in this same frame.
            StartCoroutine ("AddDelay");
            print(car.gameObject.name);

            


            print(car.gameObject.name);
            // The build index picks this level's object. Index 3 shows P2_L1 and index 10 shows
            // P2_L8, so the suffix is the index minus 2.
            if (Application.loadedLevel == 3)
            {
                try { 
                P2_L1.SetActive(true);
            }
                catch
            {
            }
        }
            if (Application.loadedLevel == 4)
            {
                print("car1:" + car.gameObject.name);
                try { 
                P2_L2.SetActive(true);
            }
                catch
                {
                }
            }
            if (Application.loadedLevel == 5)
            {
                try { 
                P2_L3.SetActive(true);
            }
                catch
                {
                }
            }

            if (Application.loadedLevel == 6)
			{
				print("car1:" + car.gameObject.name);
				try { 
					P2_L4.SetActive(true);
				}
				catch
				{
				}
			}
			// For this level and the next, an exception while showing the marker is printed
			// instead of silently ignored.
			if (Application.loadedLevel == 7)
			{
				print("car1 on level6:" + car.gameObject.name);
				try { 
					print("car1 on level6:" + car.gameObject.name);
					P2_L5.SetActive(true);
				}
				catch
				{
					print("exception raised:yes");
				}
			}
			if (Application.loadedLevel == 8)
			{
				print("car1 on level6:" + car.gameObject.name);
				try { 
					print("car1 on level6:" + car.gameObject.name);
					P2_L6.SetActive(true);
				}
				catch
				{
					print("exception raised:yes");
				}
			}
			if (Application.loadedLevel == 9)
			{
				try { 
					P2_L7.SetActive(true);
				}
				catch
				{
				}
			}
			if (Application.loadedLevel == 10)
			{
				try { 
					P2_L8.SetActive(true);
				}
				catch
				{
				}
			}
			// Hands the main camera from the vehicle controller to SmoothFollow before the
			// sequence starts; the Car blue_1 first shot depends on this, as it does not disable
			// the controller itself.
			GameObject.FindWithTag("MainCamera").GetComponent<VehicleCameraController>().enabled = false;
			GameObject.FindWithTag("MainCamera").GetComponent <SmoothFollow>().enabled  = true;
			// Velocity is zeroed and isKinematic set to false, leaving the stopped body under
			// physics.
			car.gameObject.GetComponent<Rigidbody>().velocity = new Vector3 (0, 0, 0);
			car.gameObject.GetComponent<Rigidbody>().isKinematic = false;
            
            
            // The sequence starts last, so the dummy, marker and camera switch are already in
            // place for the first shot.
            StartCoroutine ("displayCarParkingCam1_Car1");
        }
        // Same flow as Car blue_1 with dummy2, civilian3 and the P3 markers, plus a
        // selectoffvehicle call before the sequence.
        if (car.gameObject.name == "Car blue_2")
        {
			
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ClearUI();
			
            car.gameObject.SetActive (false);
            dummy2.SetActive(true);
            civilian3.SetActive (true);
            StartCoroutine ("AddDelay");
            if (Application.loadedLevel == 3)
            {
                try { 
                P3_L1.SetActive(true);
            }
                catch
                {
                }
            }

            if (Application.loadedLevel == 4)
            {
                try { 
                P3_L2.SetActive(true);
            }
                catch
                {
                }
            }

            if (Application.loadedLevel == 5)
            {
                try { 
                P3_L3.SetActive(true);
            }
                catch
                {
                }
            }

            if (Application.loadedLevel == 6)
			{
				try { 
					P3_L4.SetActive(true);
				}
				catch
				{
				}
			}
			if (Application.loadedLevel == 7)
			{
				try { 
					P3_L5.SetActive(true);
				}
				catch
				{
				}
			}
			if (Application.loadedLevel == 8)
			{
				try { 
					P3_L6.SetActive(true);
				}
				catch
				{
				}
			}
			if (Application.loadedLevel == 9)
			{
				try { 
					P3_L7.SetActive(true);
				}
				catch
				{
				}
			}
			if (Application.loadedLevel == 10)
			{
				try { 
					P3_L8.SetActive(true);
				}
				catch
				{
				}
			}
			GameObject.FindWithTag("MainCamera").GetComponent<VehicleCameraController>().enabled = false;
			GameObject.FindWithTag("MainCamera").GetComponent <SmoothFollow>().enabled  = true;
			car.gameObject.GetComponent<Rigidbody>().velocity = new Vector3 (0, 0, 0);
			car.gameObject.GetComponent<Rigidbody>().isKinematic = false;

            // Needs an object tagged VManager with a VehicleManager; otherwise this throws and the
            // camera sequence below never starts.
            GameObject.FindWithTag ("VManager").GetComponent <VehicleManager> ().selectoffvehicle ();
			StartCoroutine ("displayCarParkingCam1_Car2");
        }
        // Same flow for Car blue_3 with dummy3, civilian4 and the P4 markers.
        if (car.gameObject.name == "Car blue_3")
        {
			
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ClearUI();
			
            car.gameObject.SetActive (false);
            dummy3.SetActive(true);
            civilian4.SetActive (true);
            StartCoroutine ("AddDelay");
            if (Application.loadedLevel == 3)
            {
                try { 
                P4_L1.SetActive(true);
            }
                catch
                {
                }
            }

            if (Application.loadedLevel == 4)
            {
                try { 
                P4_L2.SetActive(true);
            }
                catch
                {
                }
            }

            if (Application.loadedLevel == 5)
            {
                try { 
                P4_L3.SetActive(true);
            }
                catch
                {
                }
            }

            if (Application.loadedLevel == 6)
			{
				try { 
					P4_L4.SetActive(true);
				}
				catch
				{
				}
			}
			if (Application.loadedLevel == 7)
			{
				try { 
					P4_L5.SetActive(true);
				}
				catch
				{
				}
			}
			if (Application.loadedLevel == 8)
			{
				try { 
					P4_L6.SetActive(true);
				}
				catch
				{
				}
			}
			if (Application.loadedLevel == 9)
			{
				try { 
					P4_L7.SetActive(true);
				}
				catch
				{
				}
			}
			if (Application.loadedLevel == 10)
			{
				try { 
					P4_L8.SetActive(true);
				}
				catch
				{
				}
			}
			GameObject.FindWithTag("MainCamera").GetComponent<VehicleCameraController>().enabled = false;
			GameObject.FindWithTag("MainCamera").GetComponent <SmoothFollow>().enabled  = true;
			car.gameObject.GetComponent<Rigidbody>().velocity = new Vector3 (0, 0, 0);
			car.gameObject.GetComponent<Rigidbody>().isKinematic = false;

			GameObject.FindWithTag ("VManager").GetComponent <VehicleManager> ().selectoffvehicle ();
			StartCoroutine ("displayCarParkingCam1_Car3");
        }
        // Last car: no marker or civilian is shown. It sets both player prefs to 0, plays the Car
        // blue_4 shots and schedules the success dialog.
        if (car.gameObject.name == "Car blue_4")
        {
			
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().ClearUI();
			print("robin");
            car.gameObject.SetActive (false);
            dummy4.SetActive(true);
            // delay5seconds waits 3 seconds and then ends; like AddDelay it does not hold up this
            // handler.
            StartCoroutine ("delay5seconds");
			GameObject.FindWithTag("MainCamera").GetComponent<VehicleCameraController>().enabled = false;
			GameObject.FindWithTag("MainCamera").GetComponent <SmoothFollow>().enabled  = true;
			car.gameObject.GetComponent<Rigidbody>().velocity = new Vector3 (0, 0, 0);
			car.gameObject.GetComponent<Rigidbody>().isKinematic = false;

			GameObject.FindWithTag ("VManager").GetComponent <VehicleManager> ().selectoffvehicle ();
			// PreviousPlayer and SelectedPlayer are both written as 0 here, while the other cars
			// write only SelectedPlayer, from their second shot.
			PlayerPrefs.SetInt("PreviousPlayer", 0);
			PlayerPrefs.SetInt ("SelectedPlayer", 0);
			StartCoroutine ("displayfirstcam");
			// Runs alongside the shots; its 25-second wait starts now, so the dialog comes 15
			// seconds after the two 5-second shots end.
			StartCoroutine ("success");
        }
        }
		
		/// <summary>
		/// Waits 3 seconds and ends, with no effect on other code.
		/// </summary>
		IEnumerator delay5seconds(){
			yield return new WaitForSeconds(3);
		}
		IEnumerator AddDelay(){
			yield return new WaitForSeconds(3);
		}
		IEnumerator success(){
			
			// Counted from the Car blue_4 collision, not from the end of the camera shots.
			yield return new WaitForSeconds(25);
			// Needs GameDialogs on the MainCamera-tagged object when the 25 seconds are up, or
			// this throws.
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
		}
}
