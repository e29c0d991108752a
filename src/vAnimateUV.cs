/*
 * Scrolls the renderer's main texture offset every frame at speed units per second, accumulating
 * from zero.
 */
using UnityEngine;

public class vAnimateUV : MonoBehaviour {

	public Vector2 speed;
	public Renderer _renderer;

	private Vector2 offSet;

	void Update(){
		//Scroll main texture based on time

		offSet.x += speed.x * Time.deltaTime;
		offSet.y += speed.y * Time.deltaTime;

		_renderer.material.SetTextureOffset("_MainTex",offSet);

	}
}
