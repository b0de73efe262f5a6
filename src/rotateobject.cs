using UnityEngine;

public class rotateobject : MonoBehaviour {
	private float x;
	private float y;
	public bool invertX; 
	public bool invertY; 
	public Camera maincamera;
	private bool fire = false;
	private Rect myRect;
	private Rect myRect1;
	private Event e;
	private Event e1;
	private float speed = 30f;
	private float speed1 = 25f;
	public float sensitivityX = 5F;
	public float sensitivityY = 5F;

	void Update()
	{
		
	
		// Both rects are in GUI coordinates, where y grows downward, so subtracting the height
		// puts them at the bottom of the screen. myRect is one fiftieth of each screen side at the
		// bottom-left; on a 1000x700 screen it is 20x14 at (0, 686).
		float featuresWidth = Screen.width / 50f;
		float featuresHeight = Screen.height / 50f;
		myRect = new Rect(0, Screen.height - featuresHeight , featuresWidth, featuresHeight);
		
		//to disable mouse function if mouse hits the button
		float featuresWidth1 = Screen.width / 5f;
		float featuresHeight1 = Screen.height / 3.5f;
		// On the same 1000x700 screen this bottom-right area is 200 wide and 700/3.5 = 200 high,
		// starting at (800, 500).
		myRect1 = new Rect(Screen.width - featuresWidth1, Screen.height - featuresHeight1, featuresWidth1, featuresHeight1);
		
		if (Input.touchCount > 0)
		{
			//single touch to rotate the camera
			if (Input.GetTouch(0).phase == TouchPhase.Moved && !myRect.Contains(e.mousePosition) && !myRect1.Contains(e1.mousePosition))
			{
				Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;
                  	
				if (maincamera.fieldOfView == 30 || maincamera.fieldOfView==15)
				{
				 	speed = 30;
				 	speed1 = 25;
				}
				else 
				{
					speed = 30;
					speed1 = 25;
				}
		
				// Scaling by the smoothed frame time makes the turn depend on elapsed time as well
				// as pixels dragged: 10 px at 0.016 s gives 0.16, and 0.16 × speed 30 gives 4.8
				// degrees of yaw.
				deltaPosition.y = deltaPosition.y * Time.smoothDeltaTime;
                deltaPosition.x = deltaPosition.x * Time.smoothDeltaTime;
              
              		  // Vertical drag pitches the object and horizontal drag yaws it. Rotate works
              		  // in local space by default.
              		  transform.Rotate(-deltaPosition.y * speed1 , deltaPosition.x * speed, 0);
                
				
			}
		}
		
		// While the first finger is held or moving, dragging a second finger also rotates. If the
		// first block also ran this frame, both rotations are applied.
		if (Input.touchCount > 1)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                if (Input.GetTouch(1).phase == TouchPhase.Moved)
                {
                    Vector2 deltaPosition = Input.GetTouch(1).deltaPosition;
                  	
					if (maincamera.fieldOfView == 30 || maincamera.fieldOfView==15)
					{
					 	speed = 30;
					 	speed1 = 25;
					}
					else 
					{
						speed = 30;
						speed1 = 25;
					}
                    deltaPosition.y = deltaPosition.y * Time.smoothDeltaTime;
                    deltaPosition.x = deltaPosition.x * Time.smoothDeltaTime;
                  
                  		transform.Rotate(-deltaPosition.y * speed1 , deltaPosition.x * speed, 0);
                    
                }
             }
		}
	}
	
	void OnGUI()
    {
		// Event.current is only set during OnGUI; Update reads the last event kept here.
		e=Event.current;
		e1 = Event.current;
    }
}
