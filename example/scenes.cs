// The game's scenes as Unity would load them, built from code for the stand-in engine (stubs/UnityEngine):
// the objects, names, tags, children, layers and field links that the scripts look up. Sprites, fonts and
// materials are blank placeholders. Each camera sees 5 units each way from its centre; the second camera
// (othercam, at x = 100) sees the arrows and the coins-plus icon, apart from what the main camera sees.
using System;
using System.Linq;
using UnityEngine;

public static class scenes {

	public static void register(){
		if (Engine.scenes.Count == 0)
			Engine.scenes.AddRange(new (string, Action)[] { ("menu", menu), ("bettingscenee", betting), ("SlotsMachine", slots), ("ExitScene", exit), ("buy coins scene", coins), ("generic options scene", options), ("main store scene", store), ("generic items scene", items) });
	}

	static Sprite blank(string name){
		return new Sprite { name = name };
	}

	static GameObject make(string name, float x, float y, Transform parent = null){
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	static SpriteRenderer sprite(string name, float x, float y){
		SpriteRenderer s = make(name, x, y).AddComponent<SpriteRenderer>();
		s.sprite = blank(name);
		return s;
	}

	static TextMesh text(string name, float x, float y){
		return make(name, x, y).AddComponent<TextMesh>();
	}

	// A button as Playbutton finds it: a sprite with a 2D collider, tagged with what it does.
	static SpriteRenderer button(string tag, float x, float y){
		SpriteRenderer s = sprite(tag, x, y);
		s.gameObject.tag = tag;
		s.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(2, 1);
		return s;
	}

	static Camera camera(string name, float x, float y = 0){
		GameObject g = make(name, x, y);
		g.transform.position = new Vector3(x, y, -10);
		return g.AddComponent<Camera>();
	}

	static void maincamera(float y = 0){
		camera("Main Camera", 0, y).gameObject.tag = "MainCamera";
	}

	// Fills a script's public field by name, as Unity fills it from the scene.
	static void set(Component script, string field, object value){
		script.GetType().GetField(field).SetValue(script, value);
	}

	// The second camera with its arrows, whose sprites are the controller's ticks, and the coins-plus icon.
	static void hud(Component controller){
		set(controller, "othercam", camera("othercam", 100));
		SpriteRenderer left = sprite("back-arrow", 96, -4), right = sprite("next-arrow", 104, -4);
		foreach (SpriteRenderer s in new[] { left, right, sprite("coins-plus-icon", 104, 4) })
			s.gameObject.AddComponent<BoxCollider>();
		set(controller, "lefttick", left);
		set(controller, "righttick", right);
		set(controller, "lefttick_sprite", left.sprite);
		set(controller, "righttick_sprite", right.sprite);
		set(controller, "cross_sprite", blank("cross"));
	}

	// The coin count, seen by the second camera.
	static Transform coinsshown(){
		TextMesh t = text("coins", 100, 4);
		t.gameObject.AddComponent<showcoins>();
		return t.transform;
	}

	// The shop's children whose heights place each kind of element, and its per-item placeholders.
	static void shop(Component shop, bool buttons, int count){
		if (buttons){
			make("imageplace", 0, 1.5f, shop.transform);
			make("buyplace", 0, -2.5f, shop.transform);
			set(shop, "buy_button", blank("buy button"));
		}
		make("tex_place1", 0, -0.5f, shop.transform);
		make("tex_place2", 0, -1.3f, shop.transform);
		set(shop, "totalNoOfSprites", count);
		set(shop, "alltheimages", Enumerable.Range(0, count).Select(i => blank("image" + i)).ToArray());
		set(shop, "font_size", 40);
		set(shop, "char_font", new Font { name = "font" });
		set(shop, "font_mat", new Material { name = "font material" });
	}

	static void menu(){
		maincamera();
		make("Playbutton", 0, 0).AddComponent<Playbutton>();
		button("play", 0, 1);
		button("buy", 0, -1);
	}

	static void betting(){
		maincamera();
		make("Playbutton", 0, 0).AddComponent<Playbutton>();
		bettingscene b = make("bettingscene", 0, 0).AddComponent<bettingscene>();
		b.totalcoins = text("totalcoins", 0, 3);
		b.button = button("$10", -3, 0);
		b.button1 = button("$50", 0, 0);
		b.button2 = button("$100", 3, 0);
		button("menu", -2, -3);
		button("buy", 2, -3);
	}

	// Three reels at x = -2.82, 0 and 2.82, each dragged as a 2D body on layer 8, with two strips of the 17
	// fruits that scroll down and wrap between y = -37 and 37. The strips always fill y = 0 to 37, so the
	// camera and the pay lines, one fruit high, stand at its middle.
	static void slots(){
		float c = 18.5f;
		maincamera(c);
		Type[] scroll = { typeof(scrolling), typeof(scrolling1), typeof(scrolling2) };
		Type[] fruit = { typeof(FruiteScript), typeof(FruiteScript1), typeof(FruiteScript2) };
		float[] xs = { -2.82f, 0, 2.82f };
		Sprite[] fruits = Enumerable.Range(1, 17).Select(i => blank("fruit" + i)).ToArray();
		TextMesh[] countdown = new TextMesh[3];
		GameObject[] line = new GameObject[3];
		for (int k = 0; k < 3; k++){
			countdown[k] = text("countdown" + (k + 1), xs[k], c - 4);
			GameObject reel = make("reel" + (k + 1), xs[k], 0);
			reel.layer = 8;
			reel.AddComponent<Rigidbody2D>();
			reel.AddComponent<BoxCollider2D>().size = new Vector2(2.6f, 80);
			reel.AddComponent<DragRigidBody2D>().position = xs[k];
			reel.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
			reel.AddComponent<colliderdisable>().timerr = countdown[k];
			for (int s = 0; s < 2; s++){
				GameObject strip = make("strip", xs[k], 37 * s, reel.transform);
				strip.transform.position = new Vector3(xs[k], 37 * s, -0.1f);
				strip.AddComponent(scroll[k]);
				for (int i = 0; i < 17; i++){
					GameObject f = make(fruits[i].name, 0, 0, strip.transform);
					f.transform.localPosition = new Vector3(0, i * 37f / 17, 0);
					f.tag = "" + (i + 1);
					f.AddComponent<SphereCollider>();
					f.AddComponent<SpriteRenderer>().sprite = fruits[i];
					f.AddComponent(fruit[k]);
				}
			}
			line[k] = make("payline" + (k + 1), xs[k], c);
			line[k].AddComponent<BoxCollider>();
		}
		TextMesh check = text("timercheck", 0, c);
		numberchecking n = line[0].AddComponent<numberchecking>();
		n.timerr1 = countdown[0];
		n.timerrcheck = check;
		numberchecking1 n1 = line[1].AddComponent<numberchecking1>();
		n1.timerr1 = countdown[1];
		n1.timerrcheck = check;
		numberchecking2 n2 = line[2].AddComponent<numberchecking2>();
		n2.timerr1 = countdown[2];
		n2.timerr2 = countdown[0];
		n2.timerr3 = countdown[1];
		n2.timerrcheck = check;
		n2.maintimertext = text("maintimer", 0, c + 4.5f);
		n2.scorer = text("score", -3.5f, c + 4.5f);
		n2.scorer.gameObject.AddComponent<SortingLayerExposer>();
		n2.totalcoins = text("totalcoins", 3.5f, c + 4.5f);
		SpriteRenderer target = sprite("target", 0, c + 3.2f);
		target.gameObject.AddComponent<spritearray>().sprites = fruits;
		sprite("lights", 0, c - 4.7f).gameObject.AddComponent<LightsScript>();
		sprite("background", 0, c).gameObject.AddComponent<CircleBG>();
	}

	static void exit(){
		maincamera();
		make("finalscore", 0, 0).AddComponent<finalscore>().score = text("score", 0, 1);
		make("Playbutton", 0, 0).AddComponent<Playbutton>();
		button("menu", 0, -2);
	}

	static void coins(){
		maincamera();
		CoinSceneController controller = make("controller", 0, 0).AddComponent<CoinSceneController>();
		hud(controller);
		AllTheCoinsScreenCallbacks callbacks = make("callbacks", 0, 0).AddComponent<AllTheCoinsScreenCallbacks>();
		callbacks.globalcoins = coinsshown();
		controller.allthefunccallbacks = callbacks.transform;
		make("WearKit", 0, 0).AddComponent<WearKit>();
		CreateCoinsScript packs = make("packs", 0, 0).AddComponent<CreateCoinsScript>();
		shop(packs, true, 3);
		packs.allthetext1 = new[] { 100, 500, 1000 };
		packs.allthetext2 = new[] { 0.99f, 3.99f, 6.99f };
		packs.alltheitem_ids = new[] { "coins_100", "coins_500", "coins_1000" };
		packs.option_controller = controller.transform;
	}

	static void options(){
		maincamera();
		genericoptionscenecontroller controller = make("controller", 0, 0).AddComponent<genericoptionscenecontroller>();
		hud(controller);
		controller.allthefunccallbacks = make("callbacks", 0, 0).AddComponent<allthegenericoptionscallback>().transform;
		createoptionsscript options = make("options", 0, 0).AddComponent<createoptionsscript>();
		shop(options, false, 3);
		options.allthetext1 = new[] { "Coins", "Themes", "Sounds" };
		options.allthetext2 = new[] { "More coins", "New reels", "On" };
		options.option_controller = controller.transform;
	}

	static void store(){
		maincamera();
		mainstorecontroller controller = make("controller", 0, 0).AddComponent<mainstorecontroller>();
		hud(controller);
		controller.func_callbacks = make("callbacks", 0, 0).AddComponent<allthefunctioncallbacks>().transform;
		sprite("store", 0, 0).gameObject.AddComponent<BoxCollider>().size = new Vector3(4, 4, 1);
		sprite("settings", 10, 0).gameObject.AddComponent<BoxCollider>().size = new Vector3(4, 4, 1);
		sprite("announcement", 20, 0).gameObject.AddComponent<BoxCollider>().size = new Vector3(4, 4, 1);
	}

	static void items(){
		maincamera();
		genericItemsSceneController controller = make("controller", 0, 0).AddComponent<genericItemsSceneController>();
		hud(controller);
		AllTheGenericItemsCallback callbacks = make("callbacks", 0, 0).AddComponent<AllTheGenericItemsCallback>();
		callbacks.globalcoins = coinsshown();
		controller.allthefunccallbacks = callbacks.transform;
		createGenericItemsScript items = make("items", 0, 0).AddComponent<createGenericItemsScript>();
		shop(items, true, 3);
		items.allthetext1 = new[] { "Hat", "Shield", "Potion" };
		items.allthetext2 = new[] { 50, 20, 100 };
		items.canbuyagain = new[] { false, true, false };
		items.option_controller = controller.transform;
	}
}
