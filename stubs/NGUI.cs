// Stand-in for the NGUI plug-in: the widgets keep their text, sprite and colour (nothing is drawn),
// UIGrid lays its children out, and Localization keeps the chosen language.
using System;
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
	public Color color = new Color(1, 1, 1, 1);
}

public class UISprite : MonoBehaviour {
	public string spriteName;
	public Color color = new Color(1, 1, 1, 1);
}

public class UIGrid : MonoBehaviour {
	public float cellHeight = 200;

	/// <summary>
	/// Once enabled, lays the children out downwards in name order, one cell apart.
	/// </summary>
	void Start () {
		Transform[] rows = transform.children.OrderBy(t => t.gameObject.name, StringComparer.Ordinal).ToArray();
		for(int i = 0; i < rows.Length; i++){
			rows[i].localPosition = new Vector3(0, -i * cellHeight, 0);
		}
	}
}

public class Localization {
	static Localization mInstance;

	public static Localization instance {
		get { return mInstance ?? (mInstance = new Localization()); }
	}

	public string currentLanguage { get; set; }
}
