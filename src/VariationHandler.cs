/*
 * Cycles through the variations, wrapping at both ends, and applies the selected one. With three
 * variations, applyNext from 2 goes to 0 and applyPrevious from 0 goes to 2. applyAtIndex uses its
 * index as given.
 */
using UnityEngine;
using System.Collections.Generic;

public class VariationHandler : MonoBehaviour {

	public List<Variation> variations;

	private int current = 0;


	public void applyNext(){
		current++;
		if(current == variations.Count){
			current = 0;
		}
		variations [current].apply ();

	}

	public void applyPrevious(){
		current--;
		if(current == -1){
			current = variations.Count - 1;
		}
		variations [current].apply ();

	}

	public Variation getCurrent(){
		return variations [current];
	}

	public List<Variation> getVariations(){
		return variations;
	}

	public void applyAtIndex(int index){
		current = index;
		variations [current].apply ();
	}
}
