using UnityEngine;

/// <summary>
/// What the collection screen's scene holds, made by the host: the row prefab, the shared popup, the
/// screen with its list, completion label and ending button, the home UI and the wipe.
/// </summary>
public class CollectionScene {
	public ZukanManager manager;
	public ZukanSubWindow popup;
	public GameObject home;

	public static CollectionScene Build () {
		GameObject row = Host.Prefab("heroListRow");
		ZukanListSet rowSet = row.AddComponent<ZukanListSet>();
		rowSet.spriteObj = Part<UISprite>(row, "sprite");
		rowSet.numLabel = Part<UILabel>(row, "number");
		rowSet.numName = Part<UILabel>(row, "name");

		GameObject popupObj = new GameObject("heroListSubWIndow");
		ZukanSubWindow popup = popupObj.AddComponent<ZukanSubWindow>();
		popup.charaSprite = Part<UISprite>(popupObj, "sprite");
		popup.nameLabel = Part<UILabel>(popupObj, "name");
		popup.catchLabel = Part<UILabel>(popupObj, "catch");
		popup.textLabel = Part<UILabel>(popupObj, "text");
		popup.sonogoLabel = Part<UILabel>(popupObj, "sonogo");
		popupObj.AddComponent<Animation>().clip = "popupOpen";

		GameObject screen = new GameObject("zukan");
		ZukanManager manager = screen.AddComponent<ZukanManager>();
		manager.listObj = row;
		manager.gridObj = Part<UIGrid>(screen, "list");
		manager.gridObj.enabled = false;
		manager.listRootObj = manager.gridObj.gameObject;
		manager.completeLabel = Part<UILabel>(screen, "complete");
		manager.endingButton = Part<UISprite>(screen, "endingButton").gameObject;
		manager.uiHome = new GameObject("home");
		manager.wipeAnim = new GameObject("wipe").AddComponent<Animation>();
		manager.wipeInAnimName = "wipeIn";
		manager.wipeOutAnimName = "wipeOut";
		return new CollectionScene { manager = manager, popup = popup, home = manager.uiHome };
	}

	/// <summary>
	/// A child object of parent holding a T.
	/// </summary>
	static T Part<T> (GameObject parent, string name) where T : Component, new() {
		GameObject part = new GameObject(name);
		part.transform.parent = parent.transform;
		return part.AddComponent<T>();
	}

	/// <summary>
	/// The row of that index as the screen shows it, once ZukanManager has named it.
	/// </summary>
	public static ZukanListSet Row (int index) {
		return GameObject.Find(index.ToString("00")).GetComponent<ZukanListSet>();
	}
}
