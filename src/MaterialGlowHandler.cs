/*
 * Swaps the assigned renderer between a normal and a glow material, which is used to highlight
 * pressed buttons.
 */
using UnityEngine;

public class MaterialGlowHandler : MonoBehaviour {
	public Material normalMat;
	public Material glowMat;
	public Renderer thisRender;

	void Start () {
	
	}
	public void SetNormalMat(){
		thisRender.material=normalMat;
	}
	public void SetGlowMat(){
		thisRender.material=glowMat;
	}
	void Update () {
	
	}
}
