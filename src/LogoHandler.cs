using UnityEngine;

public class LogoHandler : MonoBehaviour
{
	public int depth = 9;
	public float padding;
	public int rank = 5;
	public float realWidthLogo;
	public float realHeightLogo;
	/** ESTA VARIABLE DETERMINA EL TAMAÑO DEL LOGO A PARTIR DEL CUAL ES REALIZADO EL CALCULO, 
	 * POR EJEMPLO UN 6 SERA EL RESULTADO DE DIVIDIR EL ALTO DE LA PANTALLA ENTRE 6
	 */
	public float logoScale;
	
	public Texture2D logoTexture;
	
	public GUIStyle logoStyle;
	public CreditsHandler credits;
	
	private ObjectController controller;
	private Rect logoRect;

	private void Start()
	{
		controller = GameObject.Find("ImageTarget").GetComponent<ObjectController>();
		// Logo height is the screen height divided by logoScale; the width keeps the art's aspect
		// ratio.
		float logoHeight 	= Screen.height / logoScale;
		float logoWidth 	= logoHeight * realWidthLogo / realHeightLogo;

		logoRect = new Rect (padding, 0f, logoWidth, logoHeight);
	}
	
	private void OnGUI()
	{
		GUI.depth = depth;
		GUI.DrawTexture(logoRect, logoTexture, ScaleMode.ScaleToFit);
		// An invisible button over the logo makes it tappable; rank is set only when a credits
		// panel has been assigned.
		if(GUI.Button(logoRect, "", logoStyle)){
			if(credits != null){
				credits.Show();
				controller.setRank(rank);
			}
			Debug.Log("Credits Show fired");
		}
	}
}
