/*
 * Holds an item's names, description, preview texture and pose. Initialize fetches the description
 * by the lowercased shown name through the scene's Translator, and match tests a keyword
 * case-insensitively against four name fields.
 */
using UnityEngine;

public class Info : MonoBehaviour {

	public string name, category, subcategory, shownName;
	public string description;
	public Texture lowRender;
	public Vector3 position, orientation;

	private Translator translator;

	public void Initialize(){

		translator = GameObject.Find("Translator").GetComponent<Translator> ();
		description = translator.getTranslation (shownName.ToLower(), "text");

	}

	public bool match(string keyword){

		return name.ToLower().Contains(keyword.ToLower()) || category.ToLower().Contains(keyword.ToLower()) ||
				subcategory.ToLower().Contains(keyword.ToLower()) || shownName.ToLower().Contains(keyword.ToLower()); 



	}
}
