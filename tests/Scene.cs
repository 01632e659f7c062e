using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from a clean engine and builds its scene as the host would.
public abstract class Scene {
	protected Scene () { Engine.Reset (); }

	protected static GameObject Make (string name, bool active = true) {
		var gameObject = new GameObject (name);
		gameObject.SetActive (active);
		return gameObject;
	}

	protected static void Frames (int count) {
		while (count-- > 0)
			Engine.Step (0.1f);
	}

	protected static GameObject Touch (GameObject target, string tag, string message = "OnTriggerEnter") {
		var other = Make (tag);
		other.tag = tag;
		target.SendMessage (message, message == "OnTriggerEnter" ? other.AddComponent<Collider> () : new Collision { gameObject = other });
		return other;
	}
}
