/*
 * xUnit tests drive the game with the command lines Game.Run accepts, then check InvTest's slots,
 * the controls of the last OnGUI pass and the scene. The constructor runs before each test, so
 * every test starts from a fresh build and one first frame. Put writes slots directly to stage a
 * case without picking anything up.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static: one test at a time, each on a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobsTests {
	/// <summary>
	/// Points in GUI space, origin at the top left, for the first two hotbar slots and the first
	/// two bag slots.
	/// </summary>
	const string Hotbar0 = "577 1038", Hotbar1 = "673 1038", Bag0 = "577 259", Bag1 = "673 259";
	InvTest inv;

	public JobsTests() {
		Game.Build();
		Host.Frame();
		inv = Game.inv;
	}

	static void Run(params string[] lines) {
		foreach(string line in lines)
			Assert.True(Game.Run(line), line);
	}

	static void Put(InvTest.Itam slot, string name, int num, Items.ItemType type = Items.ItemType.item) {
		slot.name = name;
		slot.num = num;
		slot.myType = type;
	}

	static string[] Shown(string kind) {
		return Host.drawn.Where(d => d.kind == kind).Select(d => d.content).ToArray();
	}

	[Fact]
	public void LoadsLevelsOnceAtStart() {
		// The constructor's frame and this one still leave just these two levels, so loading does
		// not repeat each frame.
		Run("");
		Assert.Equal(new[] { "1", "MoreStuff" }, Host.levels);
	}

	[Fact]
	public void HotbarShowsSlotsSelectionAndCountsAndIgnoresClicks() {
		// Two picks put two wood in slot 0 and key 2 selects slot 1; with the bag closed, the
		// hotbar click takes nothing.
		Run("key e", "key e", "key 2", "click " + Hotbar0);
		Assert.Equal(new[] { "sel", "selectedPanTexture" }.Concat(Enumerable.Repeat("sel", 7)), Host.drawn.Where(d => d.kind == "Button").Select(d => d.style));
		Assert.Equal("wood", Host.drawn[0].content);
		Assert.Equal(new[] { "2" }, Shown("Label"));
		Assert.Equal(2, inv.panel[0].num);
		Assert.Equal("", inv.selIt.name);
	}

	[Fact]
	public void BagOpensAndClosesAndShowsHeldStackOnlyWhileOpen() {
		Run("key e", "key i", "click " + Hotbar0);
		Assert.Equal(new[] { "Инвентарь" }, Shown("Box"));
		Assert.Equal(new[] { "wood" }, Shown("DrawTexture"));
		Run("key i");
		Assert.Empty(Shown("Box"));
		Assert.Empty(Shown("DrawTexture"));
		Assert.Equal("wood", inv.selIt.name);
	}

	[Fact]
	public void NumberKeySelectsSlotAndShowsItsWeaponEveryTwelfthFrame() {
		// Seven picks leave wood, stone and sword in slots 0 to 2, so key 3 selects the sword;
		// after a rename, twelve empty frames pass before the axe shows.
		for(int i = 0; i < 7; i++)
			Run("key e");
		Run("key 3");
		Assert.Equal(2, inv.selectedPan);
		Assert.Equal(new[] { "sword" }, Game.Weapons());
		inv.panel[2].name = "axe";
		for(int i = 0; i < 12; i++)
			Run("");
		Assert.Equal(new[] { "axe" }, Game.Weapons());
	}

	[Fact]
	public void PickUpTakesTheItemAheadIntoTheHotbar() {
		Run("key e");
		Assert.Equal(("wood", 1), (inv.panel[0].name, inv.panel[0].num));
		Assert.Equal(3, Game.WorldItems().Count(n => n == "wood"));
	}

	[Fact]
	public void PickUpStacksItemsButNotWeapons() {
		// The preset sword stays at 1 while the picked sword takes slot 3: weapons do not stack.
		Put(inv.panel[0], "sword", 1, Items.ItemType.weapon);
		for(int i = 0; i < 7; i++)
			Run("key e");
		Assert.Equal(("wood", 4), (inv.panel[1].name, inv.panel[1].num));
		Assert.Equal(("sword", 1), (inv.panel[3].name, inv.panel[3].num));
		Assert.Equal(1, inv.panel[0].num);
	}

	[Fact]
	public void PickUpSpillsToTheBagAndLeavesTheItemWhenAllIsFull() {
		foreach(InvTest.Itam slot in inv.panel)
			Put(slot, "rock", 1);
		// With the hotbar full, two picks stack wood in bag slot 0; once the bag is full too, the
		// third pick leaves its wood, so two of the four remain.
		Run("key e", "key e");
		Assert.Equal(("wood", 2), (inv.Inventor[0].name, inv.Inventor[0].num));
		foreach(InvTest.Itam slot in inv.Inventor)
			Put(slot, "rock", 1);
		Run("key e");
		Assert.Equal(2, Game.WorldItems().Count(n => n == "wood"));
		Assert.All(inv.panel.Concat(inv.Inventor), slot => Assert.Equal("rock", slot.name));
	}

	[Fact]
	public void PickUpIgnoresAnUntaggedObject() {
		// At z 12 the items, up to z 11, are behind the player and the wall at z 14 is ahead.
		Run("walk 0 0 12", "key e");
		Assert.Contains(Host.scene, g => g.name == "wall");
		Assert.All(inv.panel, slot => Assert.Equal("", slot.name));
	}

	[Fact]
	public void LeftClickMovesAStackFromHotbarToBag() {
		Run("key e", "key e", "key i", "click " + Hotbar0, "click " + Bag0);
		Assert.Equal(("wood", 2), (inv.Inventor[0].name, inv.Inventor[0].num));
		Assert.Equal("", inv.panel[0].name);
		Assert.Equal(0, inv.selIt.num);
	}

	[Fact]
	public void LeftClickMergesItemsButSwapsTwoWeaponsOfOneName() {
		Put(inv.panel[0], "wood", 2);
		Put(inv.Inventor[0], "wood", 1);
		Put(inv.panel[1], "sword", 1, Items.ItemType.weapon);
		Put(inv.Inventor[1], "sword", 1, Items.ItemType.weapon);
		// Wood 2 dropped on wood 1 merges to 3; the two swords instead trade places, leaving one
		// held.
		Run("key i", "click " + Hotbar0, "click " + Bag0);
		Assert.Equal(3, inv.Inventor[0].num);
		Run("click " + Hotbar1, "click " + Bag1);
		Assert.Equal(("sword", 1), (inv.Inventor[1].name, inv.Inventor[1].num));
		Assert.Equal(("sword", 1), (inv.selIt.name, inv.selIt.num));
	}

	[Fact]
	public void RightClickSplitsOneOffAndTakesTheLast() {
		Put(inv.panel[0], "wood", 2);
		Put(inv.Inventor[0], "stone", 1);
		// Right clicks on a two-stack take one, then the last; the left click sets both back
		// before the bag's single stone is taken whole.
		Run("key i", "rclick " + Hotbar0);
		Assert.Equal((1, 1), (inv.selIt.num, inv.panel[0].num));
		Run("rclick " + Hotbar0);
		Assert.Equal((2, ""), (inv.selIt.num, inv.panel[0].name));
		Run("click " + Hotbar0, "rclick " + Bag0);
		Assert.Equal(("stone", 1), (inv.selIt.name, inv.selIt.num));
		Assert.Equal("", inv.Inventor[0].name);
	}

	[Fact]
	public void CraftingListsRecipesTheBagHoldsAndCraftsOnlyWhereTheProductFits() {
		Put(inv.Inventor[0], "wood", 4);
		Put(inv.Inventor[1], "iron", 1);
		Put(inv.Inventor[2], "string", 1);
		// Four wood, iron and string allow planks and pickaxe but not bow, which needs a feather;
		// planks use three wood and land in empty bag slot 3.
		Run("key i", "click 1400 120");
		Assert.Equal(new[] { "Крафт" }, Shown("Box"));
		Assert.Equal(new[] { "planks", "wood", "wood", "wood", "pickaxe", "iron", "wood", "string" }, Shown("Button").Where(c => c != "").ToArray());
		Run("click 660 259");
		Assert.Equal(("planks", 1), (inv.Inventor[3].name, inv.Inventor[3].num));
		Assert.Equal((1, 1, 1), (inv.Inventor[0].num, inv.Inventor[1].num, inv.Inventor[2].num));
		Assert.Equal(new[] { "pickaxe", "iron", "wood", "string" }, Shown("Button").Where(c => c != "").ToArray());
		foreach(InvTest.Itam slot in inv.Inventor.Where(slot => slot.name == ""))
			Put(slot, "rock", 1);
		// With no empty bag slot left, this click must leave the pickaxe's ingredients alone.
		Run("click 660 259");
		Assert.Equal((1, 1, 1), (inv.Inventor[0].num, inv.Inventor[1].num, inv.Inventor[2].num));
		Assert.DoesNotContain(inv.Inventor, slot => slot.name == "pickaxe");
	}

	[Fact]
	public void UnitSplitOffInTheBagAfterAWeaponMergesBack() {
		Put(inv.panel[0], "sword", 1, Items.ItemType.weapon);
		Put(inv.Inventor[0], "wood", 3);
		// Take and return the sword, then split one wood off the bag stack and drop it back: three
		// again, nothing held.
		Run("key i", "click " + Hotbar0, "click " + Hotbar0, "rclick " + Bag0, "click " + Bag0);
		Assert.Equal(("wood", 3), (inv.Inventor[0].name, inv.Inventor[0].num));
		Assert.Equal("", inv.selIt.name);
	}

	[Fact]
	public void TeleportMovesThePlayerWithoutBouncingBack() {
		// Walking into the east zone sends the player to x -10 inside the west zone, and two more
		// frames do not send it back.
		Run("walk 10 0 0", "", "");
		Assert.Equal(-10, Game.player.transform.position.x);
		Run("walk 0 0 0", "walk -10 0 0");
		Assert.Equal(10, Game.player.transform.position.x);
	}

	[Fact]
	public void TeleportMovesOnlyThePlayer() {
		GameObject wall = Host.scene.Single(g => g.name == "wall");
		wall.transform.position = new Vector3(10, 0, 0);
		Run("");
		Assert.Equal(10, wall.transform.position.x);
	}
}
