/*
 * apply gives the renderer of each components[i] the material materials[i], so the lists must line
 * up by index; extra materials go unused.
 */
using UnityEngine;
using System.Collections.Generic;

public class Variation : MonoBehaviour {

	public List<GameObject> components;
	public List<Material> materials;
	public string code;

	public Texture highRender;
	public string URL;


	public void apply(){
		
		for(int i = 0; i < components.Count; i++){
			components[i].GetComponent<Renderer> ().material = materials [i];
		}


	}
}
