// The host's part in place of the scene files, which are not here: each level's objects, their scripts and
// the inspector fields those scripts read. Textures are blank placeholders that carry only a name.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Engine.Scenes["loading"] = () => Script<Loading>("Loading").time = 2;
		Engine.Scenes["menu"] = Menu;
		Engine.Scenes["SelectPlayer"] = SelectPlayer;
		Engine.Scenes["Shop1"] = Shop;
		Engine.Scenes["testes"] = Testes;
	}

	static T Script<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static T Gui<T>(string name, float x, float y, float width, float height) where T : GUIElement, new()
	{
		T element = Script<T>(name);
		element.pixelInset = new Rect(x, y, width, height);
		element.transform.localScale = new Vector3(0, 0, 0);
		if (element is GUITexture texture) texture.texture = Blank(name);
		return element;
	}

	static GUITexture Button(string name, float x, float y, float width = 100, float height = 80)
	{
		return Gui<GUITexture>(name, x, y, width, height);
	}

	static Texture2D Blank(string name)
	{
		return new Texture2D { name = name };
	}

	static void Menu()
	{
		Menu menu = Script<Menu>("Menu");
		string[] tabs = { "Facebook", "YouTube", "Twitter" };
		for (int n = 1; n <= 3; n++)
		{
			GUITexture tab = Button(tabs[n - 1] + "Tab", 620, 1100 - n * 100);
			GUITexture link = Button(tabs[n - 1] + "Link", 10, 1100 - n * 100);
			link.transform.position = new Vector3(-0.155f, 0, 0);
			menu.MoverGuiB[n] = link.gameObject;
			GUITexture[] buttons = n == 1 ? menu.Facebook : n == 2 ? menu.YouTube : menu.Twitter;
			buttons[1] = tab;
			buttons[2] = link;
		}
		menu.Speed = 5;
		menu.Close = Button("Close", 620, 1180);
		menu.Mission = Button("Mission", 260, 600, 200);
		menu.Sound = menu.gameObject.AddComponent<AudioSource>();

		Menu2 menu2 = Script<Menu2>("Menu2");
		menu2.ButtonWeapons = Button("Weapons", 40, 200);
		menu2.MoveWeaponBox = Button("WeaponBox", 0, 320, 200, 300).gameObject;
		menu2.MoveWeaponBox.transform.position = new Vector3(1, 0, 0);
		menu2.limitposMax = 0.7f;
		menu2.limitposMin = 1;
		menu2.ButtonPlus = Button("Plus", 160, 200);
		menu2.MoveObject[0] = Button("PlusPanel", 0, 0, 0, 0).gameObject;
		menu2.MoveObject[0].transform.position = new Vector3(0.5f, 0.5f, 0);
		menu2.limitSizeMax = 1;
		menu2.limitSizeMin = 0;
		menu2.ButtonNinjas = Button("Ninjas", 280, 200);
		menu2.ButtonPlay = Button("Play", 400, 200);
		menu2.ButtonClose = Button("Exit", 520, 200);
		menu2.Sound = menu2.gameObject.AddComponent<AudioSource>();
		menu2.speed = 2;

		Social social = Script<Social>("Social");
		social.youtubeicon = Button("YouTubeIcon", 40, 40);
		social.facebookicon = Button("FacebookIcon", 160, 40);
		social.twittericon = Button("TwitterIcon", 280, 40);
		social.aladoicon = Button("StoreIcon", 400, 40);

		Script<Score>("Score").Highinimigosmortoscontador = Gui<GUIText>("BestScore", 260, 1100, 200, 60);
	}

	// The model shown on the select screens: it can be grabbed and turned.
	static GameObject Preview(int character)
	{
		GameObject preview = Engine.Prefab("Preview" + character);
		preview.tag = "Player";
		preview.AddComponent<SphereCollider>();
		preview.AddComponent<AnimationSelectPlayer>().rotTime = 5;
		return preview;
	}

	static GameObject Target(string name)
	{
		GameObject target = new GameObject(name);
		target.transform.position = new Vector3(0, -4, 0);
		return target;
	}

	static GUITexture Portrait(int n, float x, float y, float size, Texture2D[] locked, Texture2D[] open)
	{
		locked[n] = Blank("locked" + n);
		open[n] = Blank("open" + n);
		return Button("Portrait" + n, x, y, size, size);
	}

	static void ShopButtons()
	{
		ShopButtons buttons = Script<ShopButtons>("ShopButtons");
		buttons.Play = Button("ShopPlay", 560, 40, 120);
		buttons.Back = Button("Back", 40, 40, 120);
	}

	static void SelectPlayer()
	{
		SelectP select = Script<SelectP>("SelectP");
		SelectAppearP appear = Script<SelectAppearP>("SelectAppearP");
		for (int n = 1; n <= 9; n++)
		{
			select.Player[n] = Portrait(n, 60 + (n - 1) % 3 * 220, 900 - (n - 1) / 3 * 220, 180, select.Texturafechado, select.TexturaAberto);
			select.PlayerPrice[n] = Gui<GUIText>("Price" + n, 60, 140, 300, 40);
			select.PlayerPrice[n].text = (n * 100).ToString();
			select.PlayerPrice[n].active = false;
			select.PlayerClass[n] = Gui<GUITexture>("Class" + n, 60, 90, 300, 40);
			appear.buttons[n - 1] = select.Player[n];
			appear.SelecCharacter[n - 1] = Preview(n);
		}
		select.Sound = select.gameObject.AddComponent<AudioSource>();
		appear.explosion = Engine.Prefab("Explosion");
		appear.target = Target("Target");
		appear.target1 = Target("Target1");
		appear.cooldown = 1;

		MenuCharacter list = Script<MenuCharacter>("MenuCharacter");
		list.area = Gui<GUITexture>("ScrollArea", 450, 130, 250, 250);
		list.maxi = 9;
		list.icon = new Texture2D[9];
		for (int n = 0; n < 9; n++) list.icon[n] = Blank("icon" + (n + 1));
		list.size = 300;
		ShopButtons();
	}

	static void Shop()
	{
		PlayerUnlock unlock = Script<PlayerUnlock>("PlayerUnlock");
		for (int n = 2; n <= 9; n++)
		{
			unlock.Players[n] = Gui<GUIText>("ShopPrice" + n, 540, 1150 - (n - 2) * 70, 160, 50);
			unlock.PlayerPrice[n] = n * 100;
			unlock.Players[n].text = unlock.PlayerPrice[n].ToString();
		}
		unlock.SoundUnlock = unlock.gameObject.AddComponent<AudioSource>();

		SelectUnlockP portraits = Script<SelectUnlockP>("SelectUnlockP");
		SlectApper apper = Script<SlectApper>("SlectApper");
		apper.buttons[0] = Button("Portrait0", 40, 560, 140, 140);
		apper.SelecCharacter[0] = Preview(0);
		for (int n = 1; n <= 6; n++)
		{
			portraits.Player[n] = Portrait(n, 40 + (n - 1) % 3 * 160, 1000 - (n - 1) / 3 * 260, 140, portraits.Texturafechado, portraits.TexturaAberto);
			apper.buttons[n] = portraits.Player[n];
			apper.SelecCharacter[n] = Preview(n);
		}
		apper.explosion = Engine.Prefab("Explosion");
		apper.target = Target("Target");
		apper.target1 = Target("Target1");
		apper.cooldown = 1;
		ShopButtons();
	}

	static GameObject Character<T>() where T : MonoBehaviour, new()
	{
		GameObject character = Engine.Prefab(typeof(T).Name);
		character.tag = "Player";
		character.AddComponent<SphereCollider>();
		typeof(T).GetField("energia").SetValue(character.AddComponent<T>(), 100f);
		return character;
	}

	static void Testes()
	{
		GameObject trunks = Character<Trunks>();
		Script<SpawnPlayers>("SpawnPlayers").Player = new[] { trunks, trunks, Character<Zero>(), Character<Shida>(), Character<Hasu>(),
			Character<Yume>(), Character<Kura>(), Character<Koga>(), Character<Sawai>(), Character<Tensai>() };

		Barraenergia bar = Script<Barraenergia>("Barraenergia");
		bar.d = 100;
		bar.texture = Blank("EnergyBar");
		bar.h = 0.02f;

		GameObject heart = Engine.Prefab("Heart");
		HeartTexture full = heart.AddComponent<HeartTexture>();
		full.HeartGUI = heart.AddComponent<GUITexture>();
		full.HeartGUI.pixelInset = new Rect(0, 0, 32, 32);
		heart.transform.localScale = new Vector3(0, 0, 0);
		full.acl[0] = Blank("HeartEmpty");
		full.acl[1] = Blank("HeartFull");
		full.cheio = 1;
		HeartSystem hearts = Script<HeartSystem>("HeartSystem");
		hearts.Hearts = heart;
		hearts.MaxHeart = 3;
		hearts.MaxVida = 3;

		Script<Score1>("Score1").inimigosmortoscontador = Gui<GUIText>("KillCount", 600, 1200, 100, 40);
		Fade fade = Script<Fade>("Fade");
		fade.guia = Gui<GUITexture>("FadeScreen", 0, 0, 720, 1280);
		fade.fadeTim = 1;
		Script<Ignore>("Ignore");

		GameOver gameOver = Script<GameOver>("GameOver");
		gameOver.tim = 1;
		gameOver.gameoverObj = new GameObject("GameOverScreen") { active = false };
		int shown = Engine.Objects.Count;
		GameOverResult result = gameOver.gameoverObj.AddComponent<GameOverResult>();
		result.resulttext = Gui<GUIText>("ResultText", 260, 800, 200, 60);
		result.NewRecord = Gui<GUITexture>("NewRecord", 260, 880, 200, 60);
		GameOverRecordResult record = gameOver.gameoverObj.AddComponent<GameOverRecordResult>();
		record.inimigosmortoscontador = Gui<GUIText>("KillsText", 260, 720, 200, 60);
		record.Highinimigosmortoscontador = Gui<GUIText>("BestText", 260, 640, 200, 60);
		GameOverButtons buttons = gameOver.gameoverObj.AddComponent<GameOverButtons>();
		buttons.menu = Button("MenuButton", 160, 400, 160);
		buttons.play = Button("PlayButton", 400, 400, 160);
		// The labels and buttons made since stand under GameOverScreen, shown when the round ends.
		foreach (GameObject g in Engine.Objects.Skip(shown)) g.transform.parent = gameOver.gameoverObj.transform;
	}
}
