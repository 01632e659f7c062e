/*
 * Gives this mesh its own copy of an opaque or alpha surface material, chosen by the parent
 * marker's materialType, with alpha taken from its surfaceOpacity.
 */
using UnityEngine;

public class SurfaceScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Material material;
		if (transform.parent.GetComponent<MarkerScript>().objectScript.materialType == 0) {
			// Instantiate copies the loaded asset, so changing its color leaves the shared
			// resource unchanged.
			material = (Material) Instantiate (Resources.Load ("surfaceMaterial", typeof(Material)));
		} else {
			material = (Material) Instantiate (Resources.Load ("surfaceAlphaMaterial", typeof(Material)));
		}
		
		Color color = material.color;
		color.a = transform.parent.GetComponent<MarkerScript>().objectScript.surfaceOpacity;
		material.color = color;
		gameObject.GetComponent<MeshRenderer>().sharedMaterial = material;
	}
}
