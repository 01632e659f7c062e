using UnityEngine;

public class SurfaceScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Material cac;
		// The parent must carry a MarkerScript with objectScript set; materialType 0 picks the
		// opaque material, any other value picks the alpha one.
		if (transform.parent.GetComponent<MarkerScript>().objectScript.materialType == 0) {
			cac = (Material) Instantiate (Resources.Load ("surfaceMaterial", typeof(Material)));
		} else {
			cac = (Material) Instantiate (Resources.Load ("surfaceAlphaMaterial", typeof(Material)));
		}
		
		Color cacColor = cac.color;
		cacColor.a = transform.parent.GetComponent<MarkerScript>().objectScript.surfaceOpacity;
		cac.color = cacColor;
		// Instantiating first gives each surface its own material copy, so the opacity set here
		// does not change the shared asset.
		gameObject.GetComponent<MeshRenderer>().sharedMaterial = cac;
	}
}
