using UnityEngine;

/// <summary>
/// Keeps its block hidden from the first frame until delay seconds of frame time have passed since
/// the scene started, then shows it. BlockGenerator sets delay when it places the block; a delay of
/// 0 shows at once.
/// </summary>
public class DelayShow : MonoBehaviour {

	public float delay;

	private float timer;

	void Start () {
		GetComponent<Renderer>().enabled = false;
	}

	void Update () {
		timer += Time.deltaTime;
		if(timer >= delay){
			GetComponent<Renderer>().enabled = true;
		}
	}
}
