// Plays the engine's part and prints what each job did.
using static System.Console;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using static Scene;

// Reading Player first runs Scene's static constructor, which builds every object and sends Awake
// and then Start to all of them before anything below.
var anim = Player.anim;
// The axes stay set in the input dictionary, so later Steps keep pushing the player until they are
// changed.
CrossPlatformInputManager.SetAxis("Horizontal", 1);
CrossPlatformInputManager.SetAxis("Vertical", 1);
Step();
// Speed_f must already have been set by a Step, because the Animator here throws on a name that
// was never set.
WriteLine($"move: position {Player.transform.position}, facing {Player.transform.rotation}, Speed_f {anim.GetFloat("Speed_f")}, camera {Scene.Camera.transform.position}");
Player.jump();
Step();
WriteLine($"jump: position {Player.transform.position}");
// SendMessage hands the water collider to OnTriggerEnter on each player component that defines it,
// as physics would on contact.
Player.gameObject.SendMessage("OnTriggerEnter", Water);
Step();
// Write, not WriteLine, so the out-of-water speed printed next lands on the same line.
Write($"water: Speed_f {anim.GetFloat("Speed_f")}");
Player.gameObject.SendMessage("OnTriggerExit", Water);
Step();
WriteLine($", out of it {anim.GetFloat("Speed_f")}");

Melee.gameObject.SendMessage("OnTriggerEnter", Bot.GetComponent<Collider>());
Step();
WriteLine($"hit bot: health {Bot.HealthCurrent}, bar Percent {HealthBar.Percent}");
// The bot hit leaves the trigger disabled, as MeleeHitOnAnAnimalDamagesItAndEndsTheSwing asserts,
// so it is switched back on before the tree is hit.
Melee.meleeTrigger.enabled = true;
Melee.gameObject.SendMessage("OnTriggerEnter", Tree.GetComponent<Collider>());
WriteLine($"hit tree: health {Tree.health}, weapon strength {WeaponsStrenght.Instance.strength}");

WriteLine($"shop: {Shop.txtRes.text} {Shop.txtCount.text} for {Shop.txtCost.text}");
// Enough for one 50-score purchase of Stone x3, with room for one item type because
// InventoryMaxSize is 1.
Game.scores = 100;
Shop.BuyR();
WriteLine($"buy: scores {Game.scores}, inventory {string.Join(", ", InventoryBackpack.Instance.itemsDictionary)}");
Shop.itemt = ItemType.Wood;
Shop.BuyR();
Write($"buy Wood: journal '{Shop.Journal.text}'");
Shop.exit();
WriteLine($", after exit '{Shop.Journal.text}'");

// The scene's objects with their inspector values, awoken and started.
public static class Scene
{
    /// <summary>
    /// Set once by the static constructor; the example and the tests share these objects, so each
    /// run sees the state that earlier code left behind.
    /// </summary>
    public static GameController Game;
    public static playerControl Player;
    public static FollowIzometr Camera;
    public static BotController Bot;
    public static BotHealthBar HealthBar;
    public static WeaponController Melee;
    public static TreeController Tree;
    public static Collider Water;
    public static BuyRes Shop;

    static Scene()
    {
        Game = new GameObject("GameController").AddComponent<GameController>();
        Game.playerData.InventoryMaxSize = 1;
        new GameObject("InventoryBackpack").AddComponent<InventoryBackpack>();
        new GameObject("ItemsSetup").AddComponent<ItemsSetup>();
        new GameObject("WeaponsStrenght").AddComponent<WeaponsStrenght>();
        new GameObject("LANRIDORFlurry").AddComponent<LANRIDORFlurry>();

        var player = new GameObject("Player");
        player.AddComponent<CharacterController>();
        Player = player.AddComponent<playerControl>();
        Player.anim = player.AddComponent<Animator>();

        // Tagged MainCamera so that Camera.main finds it.
        var camera = New("Camera", "MainCamera");
        camera.AddComponent<UnityEngine.Camera>();
        Camera = camera.AddComponent<FollowIzometr>();
        (Camera.transformtomove, Camera.height, Camera.distance) = (player.transform, 5, 8);

        var bot = New("Bot", "Animal");
        Bot = bot.AddComponent<BotController>();
        Bot.HealthMax = Bot.HealthCurrent = 100;
        bot.AddComponent<Collider>();
        var bar = New("HealthBar", parent: bot.transform);
        HealthBar = bar.AddComponent<BotHealthBar>();
        bar.AddComponent<Renderer>().isVisible = true;
        HealthBar.BarIndicatorTransform = New("Indicator", parent: bar.transform).transform;
        HealthBar.BarBackTransform = New("Back", parent: bar.transform).transform;

        var weapon = New("Weapon", parent: player.transform);
        Melee = weapon.AddComponent<WeaponController>();
        Melee.meleeTrigger = weapon.AddComponent<Collider>();
        Melee.weapons = new[] { new Weapon { damage = 20, baseDamage = 10, ResourcesCoafW = 1.5f, ResourcesCoafS = 0.5f } };
        weapon.AddComponent<WeaponTrigger>();

        var tree = New("Tree", "Tree");
        Tree = tree.AddComponent<TreeController>();
        Tree.loot = new Loot { ingredients = new[] { new Ingredient { type = ItemType.Wood } } };
        Tree.health = 100;
        tree.AddComponent<Collider>();
        Water = New("Water", "Water").AddComponent<Collider>();

        var shop = new GameObject("Shop");
        Shop = shop.AddComponent<BuyRes>();
        // The Image and the four Text components share one object, so they are wired by field;
        // GetComponent<Text> would only return the first Text.
        Shop.gc = Game;
        Shop.imgRes = shop.AddComponent<Image>();
        Shop.txtRes = shop.AddComponent<Text>();
        Shop.txtCount = shop.AddComponent<Text>();
        Shop.txtCost = shop.AddComponent<Text>();
        Shop.Journal = shop.AddComponent<Text>();
        (Shop.sp, Shop.itemt, Shop.count, Shop.cost, Shop.txt) = (new Sprite(), ItemType.Stone, 3, 50, "Stone x3");

        Send("Awake");
        Send("Start");
    }

    /// <summary>
    /// The nested initializer sets parent on the transform that the GameObject constructor already
    /// created, since that field is readonly.
    /// </summary>
    static GameObject New(string name, string tag = "Untagged", Transform parent = null) =>
        new GameObject(name) { tag = tag, transform = { parent = parent } };

    /// <summary>
    /// Walks GameObject.All in creation order; creating a GameObject inside a sent method would
    /// change the list during ForEach and throw.
    /// </summary>
    static void Send(string methodName) => GameObject.All.ForEach(g => g.SendMessage(methodName));

    // One physics step, then one frame.
    public static void Step()
    {
        // FixedUpdate reaches every object before any Update, and Time.deltaTime stays 0.02 for
        // both.
        Send("FixedUpdate");
        Send("Update");
    }
}
