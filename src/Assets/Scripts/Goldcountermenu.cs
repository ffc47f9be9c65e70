using UnityEngine;

public class Goldcountermenu : MonoBehaviour
	{

		public int gold;
		public TextMesh goldtext;
	
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
		// Read every frame so the label follows saved gold; a missing key reads 0.
		gold = PlayerPrefs.GetInt("gold");
		goldtext.text = ": " + gold.ToString();
		}


	}
