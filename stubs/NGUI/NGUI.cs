// Stand-in for the NGUI UI toolkit: the widgets, click events and localization that the game's
// scripts call, over the Unity stand-in. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
	public Font trueTypeFont;
	public Material material;
	public FontStyle fontStyle;
	public int fontSize = 20;
}

public class UISprite : MonoBehaviour { }

public class UITexture : MonoBehaviour {
	public Texture mainTexture;
}

public class UIScrollBar : MonoBehaviour {
	public float value;
}

public class UIGrid : MonoBehaviour {
	public float cellHeight = 200;

	// The children by name, one under the other
	public void Reposition() {
		Transform[] children = Enumerable.Range(0, transform.childCount).Select(transform.GetChild).OrderBy(t => t.gameObject.name, StringComparer.Ordinal).ToArray();
		for (int i = 0; i < children.Length; i++) children[i].localPosition = new Vector3(0, -i * cellHeight);
	}
}

// A click is the OnClick message sent to the clicked object
public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate(GameObject go);
	public VoidDelegate onClick;

	void OnClick() { if (onClick != null) onClick(gameObject); }

	public static UIEventListener Get(GameObject go) { return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>(); }
}

public static class NGUITools {
	// A clone of the prefab under the parent, active
	public static GameObject AddChild(GameObject parent, GameObject prefab) {
		GameObject child = prefab.Clone(parent.transform);
		child.SetActive(true);
		return child;
	}

	// Detaches at once, so the parent's childCount drops
	public static void Destroy(GameObject go) { go.transform.Detach(); }
}

public static class Localization {
	static string mLanguage;
	static Dictionary<string, string> mDictionary = new Dictionary<string, string>();

	// Loads that language's column of Resources/Localization.txt, then sends OnLocalize to every active object
	public static string language {
		get { return mLanguage; }
		set {
			mLanguage = value;
			string[][] rows = File.ReadAllLines(Path.Combine(Application.dataPath, "Resources", "Localization.txt")).Select(line => line.Split(',')).ToArray();
			int column = Array.IndexOf(rows[0], value);
			mDictionary = rows.Skip(1).Where(row => column > 0 && column < row.Length).ToDictionary(row => row[0], row => row[column]);
			foreach (Transform root in Scene.roots.ToArray()) root.gameObject.BroadcastMessage("OnLocalize");
		}
	}

	public static string Get(string key) { return mDictionary.TryGetValue(key, out string value) ? value : key; }
}
