/*
 * Represents one button in the in-app ad list. The order, name and description setters store a
 * value and write it to the child UILabels at indices 0, 1 and 2. This means the prefab's label
 * order decides which text lands where. Setting appIcon starts a coroutine that loads the icon
 * from a local cache or downloads it and caches it. appURL is only stored, for the click handler.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class MyInAppAdButtonManager : MonoBehaviour {
	private string _order;
	private string _icon;
	private string _name;
	private string _description;
	private string _url;
	
	public string appOrder {
		set {
			_order = value;
			// GetComponentsInChildren returns labels in hierarchy order, so index 0 is the first
			// label under this object.
			gameObject.GetComponentsInChildren<UILabel>()[0].text = _order;
		} get {
			return _order;
		}
	}
	
	public string appIcon {
		set {
			_icon = value;
			// StartCoroutine only runs while this GameObject is active.
			StartCoroutine(ChangeIcon());	
		} get {
			return _icon;
		}
	}
	
	IEnumerator ChangeIcon() {		
		// Check if file image is downloaded, then no need to request web
		string localFilePath = Application.persistentDataPath + "/" + _icon;
		if(File.Exists(localFilePath)) {
            WWW texture_iconWWW = new WWW("file:///" + Application.persistentDataPath + "/" + _icon);
            yield return texture_iconWWW;
            UITexture texture_icon = gameObject.GetComponentInChildren<UITexture>();
            texture_icon.mainTexture = texture_iconWWW.texture;
        } else {
			string iconURL = "http://publisher.example/icons/" + _icon;
            WWW texture_iconWWW = new WWW(iconURL);
            yield return texture_iconWWW;
            UITexture texture_icon = gameObject.GetComponentInChildren<UITexture>();
            texture_icon.mainTexture = texture_iconWWW.texture;

            if (texture_iconWWW.error == null) {
                File.WriteAllBytes(localFilePath, texture_iconWWW.bytes);
            }
        }
        yield return null;	
	}
	
	public string appName {
		set {
			_name = value;
			gameObject.GetComponentsInChildren<UILabel>()[1].text = _name;
		} get {
			return _name;
		}
	}
	
	public string appDescription {
		set {
			_description = value;
			gameObject.GetComponentsInChildren<UILabel>()[2].text = _description;
		} get {
			return _description;
		}
	}

	public string appURL {
		set {
			_url = value;
		} get {
			return _url;
		}
	}
}
