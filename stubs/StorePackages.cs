// Stand-in for the store packages that the scripts use (car controller, waypoint mover, road marker),
// which are not rebuilt: their called members only. The host sets what their physics would.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour { public float speed; }
public class RCCDashboardInputs : MonoBehaviour { public int Gear; }

public class hoMove : MonoBehaviour {
	public Vector3 velocity;
	bool paused;
	public void Pause () { paused = true; }
	public void Resume () { paused = false; }

	void Update () {
		if (!paused)
			transform.position += velocity * Time.deltaTime;
	}
}

public class MarkerScript : MonoBehaviour { public ObjectScript objectScript; }
public class ObjectScript { public int materialType; public float surfaceOpacity; }
