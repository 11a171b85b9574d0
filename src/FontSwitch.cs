/*
 * Sets this text mesh's font and text once in Awake: a saved "font" of 0, also the value when
 * nothing is saved, picks the English pair, and any other value picks the Chinese pair.
 */
using UnityEngine;

public class FontSwitch : MonoBehaviour {

	private tk2dTextMesh text;

	public tk2dFontData chineseDate;
	public tk2dFontData englishDate;
	public string chinese;
	public string english;





	// Use this for initialization
	void Awake () {


		text = GetComponent<tk2dTextMesh>();


	
	int font = PlayerPrefs.GetInt ("font");



		if (font == 0) {
						text.font = englishDate;
						text.text = english;
				} else {
			text.font = chineseDate;
			text.text = chinese;
				}


	}

	void Start () {
	
	}
	
	void Update () {

	
	}
}
