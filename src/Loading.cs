/*
 * Fills a progress image over time and shows it as a percentage label, then loads scene 1 once the
 * fill is full; Start also requests two native ads.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour {
	public Image FillImage;
	public float WaitforTime;
	public bool LoadingImage;
	public Text Fill;
	float value;
	// Use this for initialization
	void Start () 
	{
		 FillImage.fillAmount=0;
		AdsManager.Instance.ShownativeaddLargeTopLeft();
		AdsManager.Instance.ShownativeaddsmallTopRight();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// value is read before the increment, so the label lags one frame; at 0.13 per second the
		// fill takes about 7.7 seconds.
		value=FillImage.fillAmount;
FillImage.fillAmount+=0.13f*Time.deltaTime;

		value=value*100;
		Fill.text = value.ToString("00")+"%";


		
		if (value >= 100) {
			Application.LoadLevel(1);
		}
	}



}
