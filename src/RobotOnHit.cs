using UnityEngine;

/// <summary>
/// Sits on the car's front trigger box and picks the robot by the exact name of the object it
/// touches.
/// </summary>
public class RobotOnHit : MonoBehaviour {

	//Variable to hold mobile control panel object.                   
	
	public GameObject MobileInputControlPanel;

    public GameObject car1,car2,car3,robot1,robot2,robot3;

    /// <summary>
    /// When the box collider placed in front of the car touches one of the robot colliders,
    /// the matching robot is hidden and the matching car object is shown in its place.
    /// Example of make a object appear look like destroyed.
    /// </summary>
	void OnTriggerEnter (Collider robot){
		print ("touch");
				print (robot.gameObject.name);
                if (robot.gameObject.name == "Collider1")
                {
                    print(Application.loadedLevel);

                        print("Name:" +gameObject);
                        print("Entered");
                     
                        car1.SetActive(true);
                        
                        robot1.gameObject.SetActive(false);

                        // Only in build index 10 does this trigger destroy itself. Destroy waits
                        // until the end of the frame, so the lines below still run.
                        if (Application.loadedLevel == 10)
                        {
                            print("inside if");
                            Destroy(gameObject);
                        }
                        
                        
                        
                }

                if (robot.gameObject.name == "Collider2")
                {
                    print(Application.loadedLevel);
                    print("Name:" + gameObject);
                    
                    car2.SetActive(true);
                    robot2.gameObject.SetActive(false);

                    if (Application.loadedLevel == 9)
                    {
                        print("inside if");
                        Destroy(gameObject);
                    }
                }

                if (robot.gameObject.name == "Collider3")
                {
                    print(Application.loadedLevel);
                    print("Name:" + gameObject);
                    
                    car3.SetActive(true);
                    robot3.gameObject.SetActive(false);

                    if (Application.loadedLevel == 8)
                    {
                        print("inside if");
                        Destroy(gameObject);
                    }
                }
                
                // Runs for every trigger contact, including names that match none of the three.
                MobileInputControlPanel.SetActive(true);

                // Hiding the touched collider stops it from firing again.
                robot.gameObject.SetActive (false);

	}
}
