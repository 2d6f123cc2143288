// The scenes in the build order, each with just the objects and fields that its scripts read or look
// up by name, set as the scene in the editor would set them. Nothing is drawn.
using System.Linq;
using UnityEngine;

static partial class Scenes
{
	/// <summary>
	/// Engine.Load builds the scene at an index by this name, and the run starts with index 0.
	/// Indices 3 to 5 all build the driving scene.
	/// </summary>
	public static readonly string[] Names = { "MainMenu", "Tracks", "Store", "Jungle", "Snow", "City Test scaled" };

	public static void Build (string name)
	{
		switch (name)
		{
		case "MainMenu":
			MainMenu();
			break;
		case "Tracks":
			Tracks();
			break;
		case "Store":
			Store();
			break;
		// Jungle, Snow, "City Test scaled" and any unknown name all get the driving scene.
		default:
			Driving();
			break;
		}
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		// The object is attached to the parent before its active flag is set.
		if (parent != null)
			g.transform.Attach(parent.transform);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Makes the object with Make and returns its new component.
	/// </summary>
	static T Add<T> (string name, GameObject parent = null, bool active = true) where T : Component, new()
	{
		return Make(name, parent, active).AddComponent<T>();
	}

	static GameObject At (GameObject g, float x, float y, float z)
	{
		// Sets the local position, that is, the position relative to the parent.
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static UILabel Label (string name, GameObject parent, string text = "")
	{
		UILabel label = Add<UILabel>(name, parent);
		label.text = text;
		return label;
	}

	// A clip, material or animation, known by its name.
	static T Asset<T> (string name) where T : Object, new()
	{
		// The asset is a bare object with only a name.
		return new T { name = name };
	}

	static void MainCamera ()
	{
		Add<Camera>("Main Camera").gameObject.tag = "MainCamera";
	}

	static Notification Notice (GameObject parent)
	{
		// The notice starts hidden and holds a "Text" label.
		Notification notice = Add<Notification>("Notification", parent, false);
		notice.MyLabel = Label("Text", notice.gameObject);
		return notice;
	}

	static void MainMenu ()
	{
		MainCamera();
		Main main = Add<Main>("Main");
		main.Adds = Make("Adds", main.gameObject);
		// The Moregame button starts hidden. Adds is an empty child.
		main.Moregame = Add<UIButton>("Moregame", main.gameObject, false).gameObject;
		CustomMenuManager menu = Add<CustomMenuManager>("CustomMenuManager");
		menu.L = Label("Label", menu.gameObject, "Play");
		Add<ApplovinAds>("ApplovinAds");
	}

	static void Store ()
	{
		MainCamera();
		StoreMenu store = Add<StoreMenu>("StoreMenu");
		GameObject s = store.gameObject;
		store.RaceBtn = Add<UIButton>("Race", s);
		store.BuyBtn = Add<UIButton>("Buy", s);
		Make("Locked", store.RaceBtn.gameObject);
		Make("Locked", store.BuyBtn.gameObject);
		// The only car on display, named "1", costs 1000 and has four materials: Red, Blue, Black
		// and White.
		ShowRoomDisplay car = Add<ShowRoomDisplay>("1", s);
		car.MyPrice = 1000;
		car.MyTexts = new[] { "Red", "Blue", "Black", "White" }.Select(Asset<Material>).ToArray();
		GameObject body = Make("Body", car.gameObject);
		Add<MeshRenderer>("Hood", body);
		Add<MeshRenderer>("Doors", body);
		Add<MeshRenderer>("wheels", body).material = Asset<Material>("Tyre");
		store.CarsToDisplay = new[] { car.gameObject };
		store.MainSound = Asset<AudioClip>("Theme");
		store.Notify = Notice(s);
		store.PriceTag = Make("PriceTag", s);
		store.Price = Label("Price", s);
		store.TotalPrice = Label("TotalCash", s);
		store.Loading = Make("Loading", s, false);
	}

	static void Tracks ()
	{
		MainCamera();
		TracksManager tracks = Add<TracksManager>("TracksManager");
		GameObject t = tracks.gameObject;
		tracks.Loading = Make("Loading", t, false);
		tracks.MainPanel = Make("MainPanel", t);
		tracks.LockLevel2 = Make("LockLevel2", tracks.MainPanel);
		tracks.Notif = Notice(t);
		// Each mission panel starts hidden, with Next shown and Prev hidden.
		tracks.MissionsPanel1 = Make("MissionsPanel1", t, false);
		tracks.T1Missions = Cards("Missions1", tracks.MissionsPanel1);
		tracks.NT1 = Make("Next", tracks.MissionsPanel1);
		tracks.PT1 = Make("Prev", tracks.MissionsPanel1, false);
		tracks.MissionsPanel2 = Make("MissionsPanel2", t, false);
		tracks.T2Missions = Cards("Missions2", tracks.MissionsPanel2);
		tracks.NT2 = Make("Next", tracks.MissionsPanel2);
		tracks.PT2 = Make("Prev", tracks.MissionsPanel2, false);
	}

	// Five mission cards: the first is open, the rest locked until ButtonLock lets them go.
	static GameObject[] Cards (string name, GameObject panel)
	{
		GameObject parent = Make(name, panel);
		return Enumerable.Range(1, 5).Select(i =>
		{
			// Card 1 is a plain object with an enabled button. Cards 2 to 5 carry ButtonLock, a
			// disabled button and a "Lock" child. The array keeps the cards in name order, 1 to 5.
			GameObject card = i == 1 ? Make("1", parent) : Add<ButtonLock>("" + i, parent).gameObject;
			card.AddComponent<UIButton>().enabled = i == 1;
			if (i > 1)
				Make("Lock", card);
			return card;
		}).ToArray();
	}
}
