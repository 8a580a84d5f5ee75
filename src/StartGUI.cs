/*
 * Draws the start screen with immediate-mode GUI: a background, a panel kept at a 693:918 aspect,
 * and two invisible buttons over it. One loads the main menu and the other quits, and each plays
 * the click sound first.
 */
using UnityEngine;

public class StartGUI : MonoBehaviour {
	
	public GUISkin skin;
	public AudioSource source;
	
	// Use this for initialization
	void Start () {
		if (GoogleAnalyticsV3.instance) {
            GoogleAnalyticsV3.instance.LogScreen("Start");
        }
		
		ApplicationStatic.Init();
	
	}
	
	void OnGUI () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			source.Stop();
			source.Play();
			Application.Quit();
		}
		
		float w = Screen.width > 481f ? Screen.width : 481f;
		float h = Screen.height > 638f ? Screen.height : 638f;
		
		float buttonX = 0f;
		float ofsX = 0f;
		
		// In landscape the panel fills the screen height and is centred; for example, 1280x720
		// gives w of about 543.5 and ofsX of about 368.
		if (Screen.width > Screen.height) {
			h = Screen.height;
			w = h * 693f/918f;
			ofsX = System.Math.Abs(Screen.width / 2 - (w / 2f));
			buttonX = ofsX;
			buttonX += Screen.width * 10f / 320;
		} else {
			w = Screen.width;
			h = w * 918f/693f;
			buttonX = Screen.width * 10f / 320;
			ofsX = Screen.width / 2 - (w / 2f);
		}

		
		GUI.skin = skin;
		GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles[0]);
		
		GUI.Box(new Rect(ofsX, 0, w, h), Resources.Load<Texture2D>("start-buttons"), skin.customStyles[1]);
		
		
		// Button rects scale with h, so they stay aligned with the start-buttons texture at any
		// resolution.
		if (GUI.Button(new Rect(buttonX, h * 0.335f, h * 0.632f, h * 0.209f), string.Empty))
		{
			source.Stop();
			source.Play();
			
			Application.LoadLevel("Main menu");
		}
		else if (GUI.Button(new Rect(buttonX, h * 0.64f, h * 0.632f, h * 0.276f), string.Empty))
		{
			source.Stop();
			source.Play();
			
			Application.Quit();
		}
	}
}
