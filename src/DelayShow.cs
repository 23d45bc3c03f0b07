using UnityEngine;

/// <summary>
/// Keeps its block hidden from the first frame until delay seconds of frame time have passed since
/// the scene started, then shows it. BlockGenerator sets delay when it places the block; a delay of
/// 0 shows at once.
/// </summary>
public class DelayShow : MonoBehaviour {

	public float delay;

	private float timer;
	private Renderer block;

	void Start () {
		block = GetComponent<Renderer>();
		block.enabled = false;
	}

	void Update () {
		timer += Time.deltaTime;
		if(timer >= delay){
			block.enabled = true;
		}
	}
}
