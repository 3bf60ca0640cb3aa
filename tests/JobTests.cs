/*
 * Checks each job against the shared Scene: the player's joystick movement, jumping and water, the
 * following camera, the bot's health bar, melee hits on bots and trees, and the shop's display,
 * buying and exit. The tests set fields, send messages by name and call Scene.Step for one physics
 * step and one frame. Most reset what they read first, because positions, health, axes, scores and
 * the inventory carry over between tests.
 */
using System;
using System.IO;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;
using static Scene;

// One class over the example's one scene, so the tests run one after another.
public class JobTests
{
    static float Speed => Player.anim.GetFloat("Speed_f");

    static void Axes(float horizontal, float vertical)
    {
        CrossPlatformInputManager.SetAxis("Horizontal", horizontal);
        CrossPlatformInputManager.SetAxis("Vertical", vertical);
    }

    /// <summary>
    /// Re-enables the trigger and clears swingDone, both of which a landed hit changes, so each
    /// call starts a fresh swing with the first weapon.
    /// </summary>
    static Weapon Swing(Component target)
    {
        Melee.meleeTrigger.enabled = true;
        var weapon = Melee.weapons[0];
        weapon.swingDone = false;
        Melee.gameObject.SendMessage("OnTriggerEnter", target.GetComponent<Collider>());
        return weapon;
    }

    [Fact]
    public void JoystickMovesTurnsAndAnimatesThePlayer()
    {
        Axes(1, 1);
        var player = Player.transform;
        player.position = Vector3.zero;
        Step();
        Assert.Equal((-0.1f, 0.1f), (player.position.x, player.position.z));
        // For LookRotation(-1, 0, 1), Atan2(-1, 1) is -π/4 and half of that is -π/8, giving about
        // (0, -0.383, 0, 0.924).
        Assert.Equal(Quaternion.LookRotation(new Vector3(-1, 0, 1)), player.rotation);
        Assert.Equal(2, Speed);
    }

    [Fact]
    public void JumpRisesWhileTheTimerLastsThenFalls()
    {
        Axes(0, 0);
        var player = Player.transform;
        player.position = Vector3.zero;
        for (int i = 0; i < 50; i++) Step();
        Player.jump();
        Step();
        // The first step after the jump raises y by exactly 0.2.
        Assert.Equal(0.2f, player.position.y);
        for (int i = 0; i < 30; i++) Step();
        var y = player.position.y;
        Step();
        // Thirty steps later the player must be falling, by 0.001 to 0.02 in one step.
        Assert.InRange(y - player.position.y, 0.001f, 0.02f);
    }

    [Fact]
    public void WaterSlowsThePlayerUntilItLeaves()
    {
        Axes(0, 1);
        var player = Player.gameObject;
        player.SendMessage("OnTriggerEnter", Water);
        Step();
        // 0.3 × 0.3 = 0.09 with only the vertical axis pushed.
        Assert.Equal(0.3f * 0.3f, Speed);
        player.SendMessage("OnTriggerExit", Water);
        // Another trigger after leaving the water must not slow the player again.
        player.SendMessage("OnTriggerEnter", Bot.GetComponent<Collider>());
        Step();
        Assert.Equal(1, Speed);
    }

    [Fact]
    public void CameraFollowsThePlayer()
    {
        Step();
        Assert.Equal(Player.transform.position + new Vector3(-5, 8, 0), Scene.Camera.transform.position);
    }

    [Fact]
    public void HealthBarShowsTheBotsHealthWhileVisible()
    {
        var bar = HealthBar;
        var renderer = bar.GetComponent<Renderer>();
        renderer.isVisible = true;
        Bot.HealthCurrent = 30;
        Scene.Camera.transform.rotation = Quaternion.LookRotation(new Vector3(1, 0, 0));
        Step();
        // 30 of 100 health gives Percent 0.3, an indicator x scale of 0.3 and a back x scale of
        // 0.7.
        Assert.Equal((0.3f, 0.3f, 1 - 0.3f), (bar.Percent, bar.BarIndicatorTransform.localScale.x, bar.BarBackTransform.localScale.x));
        Assert.Equal(Scene.Camera.transform.rotation, bar.transform.rotation);
        renderer.isVisible = false;
        Bot.HealthCurrent = 60;
        Step();
        // While hidden, the bar keeps the old 0.3 although health is now 60.
        Assert.Equal(0.3f, bar.Percent);
    }

    [Fact]
    public void MeleeHitOnAnAnimalDamagesItAndEndsTheSwing()
    {
        Bot.HealthCurrent = 100;
        var strength = WeaponsStrenght.Instance.strength;
        Assert.True(Swing(Bot).swingDone);
        Assert.InRange(Bot.HealthCurrent, 80, 90);
        Assert.False(Melee.meleeTrigger.enabled);
        Assert.Equal(strength - 0.5f, WeaponsStrenght.Instance.strength);
        Bot.HealthCurrent = 5;
        Swing(Bot);
        // GetHit clamps at zero, so 5 minus any damage ends at 0.
        Assert.Equal(0, Bot.HealthCurrent);
    }

    [Theory]
    [InlineData(ItemType.Wood, false, 85)]
    [InlineData(ItemType.Flint, false, 95)]
    [InlineData(ItemType.Wood, true, 100)]
    public void MeleeHitOnATreeOrRockTakesHealthOnceByResource(ItemType type, bool isWater, float health)
    {
        // Wood is appended after the tested type, so the expected health also shows that a hit
        // takes health once, not once per ingredient: Wood gives 100 → 85, Flint gives 95, and
        // isWater leaves 100.
        Tree.loot.ingredients = new[] { new Ingredient { type = type }, new Ingredient { type = ItemType.Wood } };
        Tree.isWater = isWater;
        Tree.health = 100;
        Assert.True(Swing(Tree).swingDone);
        Assert.Equal(health, Tree.health);
    }

    [Fact]
    public void ShopItemShowsItsNameCountAndCost()
    {
        Shop.itemt = ItemType.Stone;
        Shop.Journal.text = "old";
        Shop.gameObject.SendMessage("Awake");
        // Awake fills the texts from itemt Stone, count 3 and cost 50, and empties the journal.
        Assert.Equal(("Stone", "x3", "50", ""), (Shop.txtRes.text, Shop.txtCount.text, Shop.txtCost.text, Shop.Journal.text));
        Assert.Same(Shop.sp, Shop.imgRes.sprite);
    }

    [Fact]
    public void BuyingNeedsScoresAndRoomThenAddsTheItemsAndChargesOnce()
    {
        var items = InventoryBackpack.Instance.itemsDictionary;
        items.Clear();
        Shop.itemt = ItemType.Stone;
        Game.playerData.InventoryMaxSize = 1;
        Game.playerData.InventorySize = 0;
        Game.scores = 10;
        Shop.BuyR();
        Assert.Empty(items);
        Game.scores = 100;
        Game.playerData.InventorySize = 1;
        Shop.BuyR();
        Assert.Equal(("Cant Buy. Inventory is Full", 100), (Shop.Journal.text, Game.scores));
        Assert.Empty(items);
        Game.playerData.InventorySize = 0;
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        Shop.BuyR();
        Console.SetOut(console);
        // Three Stone, one place taken, and 100 − 50 = 50 scores left.
        Assert.Equal((3, 1, 50), (items[ItemType.Stone], Game.playerData.InventorySize, Game.scores));
        Assert.Contains("Buy Item = Stone x3", output.ToString());
        // A type already held needs no room.
        Shop.BuyR();
        // 3 + 3 = 6 Stone and 50 − 50 = 0 scores.
        Assert.Equal((6, 0), (items[ItemType.Stone], Game.scores));
    }

    [Fact]
    public void ExitClearsTheJournal()
    {
        Shop.Journal.text = "Cant Buy. Inventory is Full";
        Shop.exit();
        Assert.Empty(Shop.Journal.text);
    }
}
