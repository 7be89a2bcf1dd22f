// The game's scenes, built from its real scripts with every field that a script reads set, as the
// engine would load them from scene files (which are not shipped: the builders stand in for them).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    static bool menusMade;

    public static void Register()
    {
        Engine.RegisterScene(GameConstants.menusScene, Menus);
        Engine.RegisterScene("City", City);
        Engine.RegisterScene("Multimedia", Multimedia);
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null, float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y, z);
        if (tag != null) g.tag = tag;
        g.SetActive(active);
        return g;
    }

    static T Add<T>(GameObject parent, string name) where T : Component => Obj(name, parent).AddComponent<T>();

    static UILabel Label(GameObject parent, string name) => Add<UILabel>(parent, name);

    static GameObject Button(GameObject parent, string name, params EventDelegate[] handlers)
    {
        var b = Add<UIButton>(parent, name);
        b.onClick.AddRange(handlers);
        return b.gameObject;
    }

    static EventDelegate On(MonoBehaviour target, string method, params object[] args) => new EventDelegate(target, method, args);
    static EventDelegate Show(GameObject panel) => On(panel.GetComponent<EnableDisable>(), "Enable");
    static EventDelegate Hide(GameObject panel) => On(panel.GetComponent<EnableDisable>(), "Disable");

    static GameObject Panel(GameObject parent, string name)
    {
        var p = Obj(name, parent, false);
        p.AddComponent<EnableDisable>();
        return p;
    }

    static void Menus()
    {
        if (!menusMade)
        {
            menusMade = true;
            Managers();
            AllMenus();
        }
        Obj("MenuScene").AddComponent<MenuScene>();
        var promote = Obj("CrossPromote", x: 0, y: -3, z: 5);
        promote.AddComponent<CrossPromoteManager>();
        promote.AddComponent<Renderer>().enabled = false;
        promote.AddComponent<BoxCollider>().enabled = false;
    }

    static void Managers()
    {
        var managers = Obj("Managers");
        var sound = managers.AddComponent<SoundManager>();
        sound.BackgroundSource = Add<AudioSource>(managers, "BackgroundSource");
        sound.GameEffectsScource = Add<AudioSource>(managers, "GameEffectsScource");
        sound.MenuBackgroundSound = new AudioClip("MenuBackgroundSound");
        sound.GameBackgroundSound = new AudioClip("GameBackgroundSound");
        sound.ButtonPressSound = new AudioClip("ButtonPressSound");
        sound.Coinsound = new AudioClip("Coinsound");
        sound.LevelCompleteSound = new AudioClip("LevelCompleteSound");
        sound.LevelFailSound = new AudioClip("LevelFailSound");
        managers.AddComponent<UserData>();
        managers.AddComponent<GameManager>();
        managers.AddComponent<AdsManager>();
        managers.AddComponent<InappManager>();
        managers.AddComponent<MetaData>();
        managers.AddComponent<GooglePlayServicesManager>().GIFT_ICON = new Texture2D(64, 64);
        managers.AddComponent<PushNotificationManager>();
        managers.AddComponent<TapdaqManager>();
    }

    static void AllMenus()
    {
        var root = Obj("AllMenus");
        var menus = root.AddComponent<AllMenus>();
        var main = menus.mainmenu = Panel(root, "MainMenu");
        var vehicle = menus.vehiclemenu = Panel(root, "VehicleMenu");
        var episode = menus.episodemenu = Panel(root, "EpisodeMenu");
        var level = menus.levelmenu = Panel(root, "LevelMenu");
        var loading = menus.loading = Panel(root, "Loading");
        var gameplay = menus.gameplayui = Panel(root, "GameplayUI");
        var pause = menus.pausemenu = Panel(root, "PauseMenu");
        var fail = menus.levelfail = Panel(root, "LevelFail");
        var complete = menus.levelcomplete = Panel(root, "LevelComplete");
        var popup = menus.PopupMsg = Panel(root, "PopupMsg");
        var rate = menus.RatePopup = Panel(root, "RatePopup");
        var confirm = menus.ConfirmationMessage = Panel(root, "ConfirmationMessage");
        var shop = Panel(root, "Shop");

        var mainData = main.AddComponent<MainMenuData>();
        var mainListener = main.AddComponent<MainMenuListner>();
        mainData.coinsLbl = Label(main, "coinsLbl");
        mainData.SoundON = Obj("SoundON", main);
        mainData.SoundOFF = Obj("SoundOFF", main);
        mainData.TapDaqPopup = Obj("TapDaqPopup", main);
        mainData.TapDaqAd = Add<UI2DSprite>(mainData.TapDaqPopup, "TapDaqAd");
        Button(mainData.TapDaqPopup, "CancelTapDaq", On(mainListener, "CancelTapDaq"));
        Button(main, "Play", On(mainListener, "Play"), Hide(main), Show(vehicle));
        Button(main, "Sound", On(mainListener, "Sound"));
        Button(main, "LeaderBoard", On(mainListener, "ShowLeaderBoard"));
        Button(main, "RemoveAd", On(mainListener, "RemoveAd"));
        Button(main, "MoreGames", On(mainListener, "MoreGames"));
        Button(main, "Shop", Show(shop));

        var vehicleData = vehicle.AddComponent<VehicleSelectionData>();
        var vehicleListener = vehicle.AddComponent<VehicleSelectionListener>();
        vehicleData.vehicles = Enumerable.Range(1, 5).Select(i => Obj("Vehicle" + i, vehicle)).ToArray();
        vehicleData.LockVehicle = Obj("LockVehicle", vehicle);
        vehicleData.coinsLbl = Label(vehicle, "coinsLbl");
        vehicleData.priceLbl = Label(vehicleData.LockVehicle, "priceLbl");
        vehicleData.NotEnoughtCoinMsg = Obj("NotEnoughtCoinMsg", vehicle, false);
        vehicleData.TapdaqAd = Add<UI2DSprite>(vehicle, "TapdaqAd");
        Button(vehicle, "Left", On(vehicleListener, "Left"));
        Button(vehicle, "Right", On(vehicleListener, "Right"));
        Button(vehicle, "Buy", On(vehicleListener, "BuyVehicle"));
        Button(vehicle, "Play", On(vehicleListener, "Play"));
        Button(vehicle, "Back", On(vehicleListener, "Back"), Hide(vehicle), Show(main));

        var episodeData = episode.AddComponent<EpisodeMenuData>();
        var episodeListener = episode.AddComponent<EpisodeMenuListener>();
        episodeData.coinsLbl = Label(episode, "coinsLbl");
        episodeData.episode1unlockedlevel = Label(episode, "episode1unlockedlevel");
        episodeData.episode2unlockedlevel = Label(episode, "episode2unlockedlevel");
        episodeData.episode2PriceLbl = Label(episode, "episode2PriceLbl");
        episodeData.episode2Lock = Obj("episode2Lock", episode);
        Button(episode, "Episode1", On(episodeListener, "Episode1"));
        Button(episode, "Episode2", On(episodeListener, "Episode2"));
        Button(episode, "Back", On(episodeListener, "Back"), Hide(episode), Show(vehicle));

        level.AddComponent<LevelMenuData>().coinsLbl = Label(level, "coinsLbl");
        var levelListener = level.AddComponent<LevelMenuListener>();
        for (int i = 0; i < 8; i++)
        {
            var b = Button(level, "Level" + (i + 1));
            var levelButton = b.AddComponent<LevelButton>();
            levelButton.LevelNo = i;
            levelButton.LockIcon = Obj("LockIcon", b);
            b.GetComponent<UIButton>().onClick.Add(On(levelButton, "PlayLevel"));
        }
        Button(level, "Back", On(levelListener, "Back"), Hide(level), Show(episode));

        loading.AddComponent<LoadingScene>().progressBar = Add<UISlider>(loading, "progressBar");

        gameplay.tag = "GamePlayUI";
        var gameplayData = gameplay.AddComponent<GameplayData>();
        var gameplayListener = gameplay.AddComponent<GameplayUIListener>();
        var driving = gameplay.AddComponent<DrivingInput>();
        gameplayData.buttonsControl = Obj("ButtonsControl", gameplay);
        gameplayData.steeringControl = Obj("SteeringControl", gameplay);
        gameplayData.tiltControl = Obj("TiltControl", gameplay);
        gameplayData.tiltControl.AddComponent<TiltControl>();
        gameplayData.timeLbl = Label(gameplay, "timeLbl");
        gameplayData.hitLbl = Label(gameplay, "hitLbl");
        Button(gameplay, "Pause", On(gameplayListener, "pause"), Hide(gameplay), Show(pause));
        Button(gameplay, "Camera", On(gameplayListener, "changeCamera"));
        Button(gameplay, "Attack", On(driving, "OnAttackClick"));
        foreach (var handler in new[] { "OnAccelPress", "OnAccelRelease", "OnReversePress", "OnOnReverseRelease", "OnHandBrakePress",
                     "OnHandBrakeRelease", "OnLeftPress", "OnLeftRelease", "OnRightPress", "OnRightRelease", "OnAttackPress" })
            Button(gameplay, handler.Replace("OnOn", "On").Substring(2), On(driving, handler));

        var pauseData = pause.AddComponent<PauseMenuData>();
        var pauseListener = pause.AddComponent<PauseMenuListener>();
        pauseData.SoundON = Obj("SoundON", pause);
        pauseData.SoundOFF = Obj("SoundOFF", pause);
        Button(pause, "Resume", On(pauseListener, "Resume"), Hide(pause), Show(gameplay));
        Button(pause, "Restart", On(pauseListener, "Restart"));
        Button(pause, "Home", On(pauseListener, "Home"));
        pauseData.ButtonsControl = Button(pause, "Buttons", On(pauseListener, "ButtonsSelected")).AddComponent<UISprite>();
        pauseData.SteeringControl = Button(pause, "Steering", On(pauseListener, "SteeringSelected")).AddComponent<UISprite>();
        pauseData.Tilt_Control = Button(pause, "Tilt", On(pauseListener, "TiltSelected")).AddComponent<UISprite>();
        Button(pause, "Sound", On(pauseListener, "Sound"));

        var failData = fail.AddComponent<LevelFailData>();
        var failListener = fail.AddComponent<LevelFailListener>();
        failData.levelBonusLbl = Label(fail, "levelBonusLbl");
        failData.timeBonusLbl = Label(fail, "timeBonusLbl");
        failData.totalLbl = Label(fail, "totalLbl");
        Button(fail, "Continue", On(failListener, "Continue"));
        Button(fail, "Restart", On(failListener, "Restart"));

        var completeData = complete.AddComponent<LevelCompleteData>();
        var completeListener = complete.AddComponent<LevelCompleteListener>();
        completeData.levelBonusLbl = Label(complete, "levelBonusLbl");
        completeData.timeBonusLbl = Label(complete, "timeBonusLbl");
        completeData.totalLbl = Label(complete, "totalLbl");
        Button(complete, "Continue", On(completeListener, "Continue"));

        var popupMessage = popup.AddComponent<PopupMessage>();
        popupMessage.messageLbl = Label(popup, "messageLbl");
        Button(popup, "Ok", On(popupMessage, "Ok"));

        var rateMessage = rate.AddComponent<RateMessage>();
        rateMessage.step1 = Obj("step1", rate);
        rateMessage.step2 = Obj("step2", rate);
        Button(rateMessage.step1, "YES", On(rateMessage, "YES"));
        Button(rateMessage.step1, "NO", On(rateMessage, "NO"));
        Button(rateMessage.step2, "RateUs", On(rateMessage, "RateUs"));
        Button(rateMessage.step2, "Later", On(rateMessage, "Later"));

        var confirmMessage = confirm.AddComponent<ConfirmMessage>();
        confirmMessage.messageLbl = Label(confirm, "messageLbl");
        Button(confirm, "Yes", On(confirmMessage, "Yes"));
        Button(confirm, "No", On(confirmMessage, "No"));

        var shopListener = shop.AddComponent<ShopMenuListner>();
        shopListener.totalCoins = Label(shop, "totalCoins");
        for (int i = 0; i < 5; i++)
        {
            var package = Button(shop, "Buy" + (i + 1), On(shopListener, "PurchaseCoins", i.ToString()));
            shopListener.packagePrices[i] = Label(package, "price");
            shopListener.packageAmount[i] = Label(package, "amount");
        }
        Button(shop, "Hide", On(shopListener, "HideShop"), Hide(shop));
    }

    static void City()
    {
        var startManager = Obj("GameStartManager").AddComponent<GameStartManager>();
        startManager.vehicles = Enumerable.Range(1, 5).Select(Player).ToArray();
        Obj("Road", tag: "Road", y: -0.5f).AddComponent<BoxCollider>();
        var enabler = Obj("Episodes").AddComponent<EpisodeLevelsEnabler>();
        enabler.gamestartManager = startManager;
        enabler.levels = new[] { Episode(0), Episode(1) };

        var camera = Obj("Main Camera", tag: "MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<EVP.VehicleCameraController>();

        var mapCamera = Obj("MapCamera", y: 100);
        var map = mapCamera.AddComponent<Camera>();
        map.orthographic = true;
        map.orthographicSize = 20;
        map.aspect = 1;
        mapCamera.AddComponent<MapHandler>().isCamera = true;
        Obj("PlayerMarker", y: 50).AddComponent<MapHandler>().isPlayer = true;
        var parkingMarker = Obj("ParkingMarker", y: 50).AddComponent<MapHandler>();
        parkingMarker.TargetTag = "parking";
        parkingMarker.mapCamera = map;

        Obj("Joystick", tag: "Joystick").AddComponent<EasyMobileJoystick>();
        Obj("JoystickPanel", tag: "joystickPanel");
        var destroyer = Obj("Destroyer", y: 10);
        destroyer.AddComponent<Destoyer>();
        destroyer.AddComponent<BoxCollider2D>().isTrigger = true;
        var coin = Obj("CoinPopup", y: 2);
        var fade = coin.AddComponent<Fade>();
        fade.fadeOutTexture = coin.AddComponent<SpriteRenderer>();
        coin.AddComponent<BoxCollider2D>();
    }

    /// <summary>A player prefab: the lion the player drives, held outside the scene.</summary>
    static GameObject Player(int number)
    {
        var player = new GameObject("Lion" + number) { tag = "Player" };
        player.AddComponent<PlayerController>();
        player.AddComponent<GameplayPlayer>().Audio = Obj("Audio", player);
        player.AddComponent<Rigidbody>();
        player.AddComponent<Animator>();
        player.AddComponent<EVP.RigidbodyPause>();
        player.AddComponent<BoxCollider>();
        Obj("EmptyBody", player, y: 1);
        return Engine.Prefab(player);
    }

    static LevelsContainer Episode(int episode)
    {
        var container = Obj("Episode" + (episode + 1), active: false, z: 1000 * episode).AddComponent<LevelsContainer>();
        for (int i = 0; i < 8; i++)
        {
            var level = Obj("Level" + (i + 1), container.gameObject, false, x: 200 * i);
            var data = level.AddComponent<LevelData>();
            data.VehicleStartPosition = Obj("StartPoint", level).transform;

            var parking = Obj("Parking", level, tag: "parking", z: 40);
            parking.AddComponent<ParkingLot>();
            parking.AddComponent<BoxCollider>().isTrigger = true;
            parking.AddComponent<FadeMaterial>().mat = parking.AddComponent<Renderer>().material;

            var pedestrian = Obj("Pedestrian", level, z: 15);
            pedestrian.transform.localEulerAngles = new Vector3(0, 180, 0);
            pedestrian.AddComponent<RuningManController>();
            pedestrian.AddComponent<Animator>();
            pedestrian.AddComponent<Rigidbody>();
            pedestrian.AddComponent<BoxCollider>();

            Obj("Hurdle", level, x: 5, z: 5).AddComponent<HurdlesCollision>().gameObject.AddComponent<BoxCollider>();
            Obj("Hydrint", level, x: -5, z: 5).AddComponent<BoxCollider>();
            var flying = Obj("Barrel", level, tag: "FlyingProp", x: 5, z: 10);
            flying.AddComponent<BoxCollider>();
            flying.AddComponent<Rigidbody>();
            var prey = Obj("Deer", level, tag: "eat", x: -5, z: 10);
            prey.AddComponent<Animator>();
            prey.AddComponent<BoxCollider>();
            prey.AddComponent<Rigidbody>();
            Obj("Cone", level, x: 0, z: 25).AddComponent<BoxCollider>();
            Obj("Building", level, x: 10, z: 15).AddComponent<BoxCollider>();
        }
        container.levels = container.GetComponentsInChildren();
        return container;
    }

    static void Multimedia()
    {
        var controller = Obj("Multimedia").AddComponent<MultimediaSceneController>();
        controller.SampleImage = Add<Image>(controller.gameObject, "SampleImage");
        controller.SampleTexture = new Texture2D(256, 256);
    }

    static LevelData[] GetComponentsInChildren(this LevelsContainer container) =>
        Enumerable.Range(0, container.transform.childCount).Select(i => container.transform.GetChild(i).GetComponent<LevelData>()).ToArray();
}
