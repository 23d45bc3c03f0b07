using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's scene is one static scene, so tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The scene as the example builds and runs it, once for all tests.</summary>
public class Scene {
	/// <summary>
	/// Filled by Program.Run with the time of the first frame in which each block's Renderer was
	/// enabled. It only has entries for blocks under root containers found after the first frame.
	/// </summary>
	public readonly Dictionary<Renderer, float> shownAt = new Dictionary<Renderer, float>();
	/// <summary>
	/// Root objects whose names end in _Container, in the order they were made, so same-named
	/// containers such as the gardens can be told apart by index.
	/// </summary>
	public readonly List<GameObject> containers;

	/// <summary>
	/// Build must come before Run, because Run's first frame starts the generator, and only that
	/// makes the containers.
	/// </summary>
	public Scene(){
		Program.Build();
		containers = Program.Run(shownAt);
	}

	/// <summary>
	/// Returns an empty array when no container has that name, so a [0] index on the result fails
	/// the test rather than passing.
	/// </summary>
	public GameObject[] Named(string name){
		return containers.Where(container => container.name == name).ToArray();
	}

	/// <summary>
	/// Takes every Renderer under the container, depth first, and casts its world position to int,
	/// which truncates toward zero. Duplicate blocks stay in the list, so Distinct can be used to
	/// detect them.
	/// </summary>
	public static List<(string name, int x, int y, int z)> Cells(GameObject container){
		return container.GetComponentsInChildren<Renderer>().Select(block => {
			Vector3 p = block.gameObject.transform.position;
			return (block.gameObject.name, (int)p.x, (int)p.y, (int)p.z);
		}).ToList();
	}

	/// <summary>
	/// Returns an empty array when the cell is empty, which lets tests assert openings such as
	/// doorways.
	/// </summary>
	public static string[] At(GameObject container, int x, int y, int z){
		return Cells(container).Where(c => c.x == x && c.y == y && c.z == z).Select(c => c.name).ToArray();
	}
}

/// <summary>
/// IClassFixture gives every test in this class the same Scene instance, so the build and run
/// happen once.
/// </summary>
public class SceneTests : IClassFixture<Scene> {
	readonly Scene scene;

	public SceneTests(Scene scene){
		this.scene = scene;
	}

	/// <summary>
	/// Immediate children only, in the order they were parented.
	/// </summary>
	static string[] ChildNames(GameObject container){
		return Enumerable.Range(0, container.transform.childCount).Select(i => container.transform.GetChild(i).gameObject.name).ToArray();
	}

	[Fact]
	public void LandIsASandDiscUnderRadius56(){
		var land = Scene.Cells(scene.Named("Land_Container")[0]);
		// Distinct removes repeated name-and-cell tuples, so this count also checks that no two
		// blocks share a cell.
		Assert.Equal(9841, land.Distinct().Count());
		Assert.All(land, c => Assert.True(c.name == "sand" && c.y == 0 && c.x * c.x + c.z * c.z < 56 * 56));
		Assert.Contains(("sand", 55, 0, 0), land);
		Assert.Contains(("sand", 0, 0, -55), land);
	}

	[Fact]
	public void TowerStandsAtItsOffsetWithDoorwayAndTop(){
		GameObject tower = scene.Named("Tower_Container")[0];
		Assert.Equal(new[]{ "Tower_Base_Container", "Tower_Main_1_Container", "Tower_Main_2_Container", "Tower_Platform_Container",
			"Tower_Room_Container", "Tower_Roof_Container", "Tower_Top_Container", "Tower_Fill_Top_Container" }, ChildNames(tower));
		Assert.Empty(Scene.At(tower, 11, 1, 15));
		Assert.Empty(Scene.At(tower, 11, 2, 15));
		Assert.Equal(new[]{ "quartz_pillar" }, Scene.At(tower, 11, 3, 15));
		Assert.Equal(new[]{ "nether_brick_fence" }, Scene.At(tower, 8, 40, 15));
		Assert.Equal(40, Scene.Cells(tower).Max(c => c.y));
		// Each corner stair of the spire's cap turns as the corner stairs of its quarter at y 25.
		Quaternion Turn(int x, int y, int z) => tower.GetComponentsInChildren<Transform>().Single(t => t.gameObject.name == "nether_brick_stair_corner" && (t.position.x, t.position.y, t.position.z) == (x, y, z)).rotation;
		foreach(int sx in new[]{ -1, 1 }){
			foreach(int sz in new[]{ -1, 1 }){
				// For sx = 1 and sz = -1, the stair at (12, 25, 12) must have the same rotation as
				// the one at (9, 34, 14).
				Assert.Equal(Turn(8 + 4 * sx, 25, 15 + 3 * sz), Turn(8 + sx, 34, 15 + sz));
			}
		}
	}

	[Fact]
	public void FountainHasBasinCoreAndWaterCap(){
		GameObject fountain = scene.Named("Fountain_Container")[0];
		Assert.Equal(new[]{ "Fountain_Base_Container", "Fountain_Core_Container", "Fountain_Platform_Container", "Fountain_Vertical_Water_Container" }, ChildNames(fountain));
		Assert.Equal(new[]{ "water" }, Scene.At(fountain, 13, 12, -37));
		Assert.Equal(12, Scene.Cells(fountain).Max(c => c.y));
		Assert.Equal(new[]{ "water" }, Scene.At(fountain, 19, 1, -37));
		Assert.Equal(new[]{ "nether_brick" }, Scene.At(fountain, 13, 1, -37));
	}

	[Fact]
	public void MansionHasThreeShrinkingStoreysDoorAndMiniTowers(){
		GameObject mansion = scene.Named("Mansion_Container")[0];
		Assert.Equal(12, mansion.transform.childCount);
		for(int k = 0; k < 3; k ++){
			// Children are grouped in threes for each storey, so storey k takes children 3k to
			// 3k+2, and the wall is at 3k+1.
			Assert.Equal(new[]{ "Mansion_Floor_Container", "Mansion_Wall_Container", "Mansion_Ceiling_Container" }, ChildNames(mansion).Skip(3 * k).Take(3));
			var wall = Scene.Cells(mansion.transform.GetChild(3 * k + 1).gameObject);
			// The width is counted in cells, max minus min plus one: 27, then 21, then 15 for k =
			// 0, 1, 2.
			Assert.Equal(27 - 6 * k, wall.Max(c => c.x) - wall.Min(c => c.x) + 1);
			Assert.Equal(51 - 6 * k, wall.Max(c => c.z) - wall.Min(c => c.z) + 1);
			// Each storey is 11 higher than the one below: walls span y 1..10, then 12..21, then
			// 23..32.
			Assert.Equal((1 + 11 * k, 10 + 11 * k), (wall.Min(c => c.y), wall.Max(c => c.y)));
		}
		// The door in the +x wall of the ground storey: a stair step, then an opening.
		Assert.Equal(new[]{ "nether_brick_stair" }, Scene.At(mansion, -2, 1, -15));
		Assert.Empty(Scene.At(mansion, -2, 2, -15));
		Assert.Equal(new[]{ "block_of_quartz" }, Scene.At(mansion, -2, 2, -30));
		int[] stages = { 6, 5, 4 }, towerZ = { -15, -2, -28 };
		for(int k = 0; k < 3; k ++){
			// The nine storey containers come first, so the mini towers are children 9 to 11.
			GameObject tower = mansion.transform.GetChild(9 + k).gameObject;
			Assert.Equal(stages[k], tower.transform.childCount);
			// OrderBy is stable, so when several blocks share the top y, the one last in
			// depth-first order is checked.
			var top = Scene.Cells(tower).OrderBy(c => c.y).Last();
			Assert.Equal(("nether_brick_fence", -15, towerZ[k]), (top.name, top.x, top.z));
		}
	}

	[Fact]
	public void RoadHas57RowsWithWallsAlternatingThreeAndTwo(){
		GameObject road = scene.Named("Road_Container")[0];
		Assert.Equal(57, road.transform.childCount);
		for(int k = 0; k < 57; k ++){
			var row = Scene.Cells(road.transform.GetChild(k).gameObject);
			// Row k has every block at x = 55 - k, from 55 at k = 0 down to -1 at k = 56.
			Assert.All(row, c => Assert.Equal(55 - k, c.x));
			Assert.Equal(k % 2 == 0 ? 3 : 2, row.Max(c => c.y));
			Assert.Equal(k % 2 == 0 ? 2 : 0, row.Count(c => c.name == "ice" && c.y == 3));
		}
	}

	[Fact]
	public void SixTreesHaveTheirTrunkHeights(){
		GameObject trees = scene.Named("Trees_Container")[0];
		int[] heights = { 15, 11, 9, 10, 10, 10 }, x = { 29, 41, 19, 30, 16, 32 }, z = { 30, 25, 38, 20, 27, 39 };
		Assert.Equal(6, trees.transform.childCount);
		for(int k = 0; k < 6; k ++){
			var tree = Scene.Cells(trees.transform.GetChild(k).gameObject);
			var logs = tree.Where(c => c.name == "spruce_log").ToList();
			// A tree of height h has h - 1 log blocks, and a leaf is checked at y = h, e.g. 14
			// logs and a leaf at y 15 for the first tree.
			Assert.Equal(heights[k] - 1, logs.Count);
			Assert.All(logs, c => Assert.Equal((x[k], z[k]), (c.x, c.z)));
			Assert.Equal(new[]{ "leaf" }, Scene.At(trees.transform.GetChild(k).gameObject, x[k], heights[k], z[k]));
		}
	}

	[Fact]
	public void GardensHoldTheirTrees(){
		GameObject[] gardens = scene.Named("Garden_Container");
		string[] trees = { "tree0", "tree2", "tree1", "tree3" };
		int[] x = { 42, 27, 34, 34 }, z = { -18, -18, -4, -32 };
		for(int k = 0; k < 4; k ++){
			// The tree is the last child of each garden, placed after the garden's other blocks.
			Transform tree = gardens[k].transform.GetChild(gardens[k].transform.childCount - 1);
			Assert.Equal(trees[k], tree.gameObject.name);
			Assert.Equal((x[k], 2f, z[k]), (tree.position.x, tree.position.y, tree.position.z));
			Assert.Equal(new[]{ "grass_block" }, Scene.At(gardens[k], x[k] + 4, 2, z[k] - 4));
			Assert.Equal(new[]{ "nether_brick" }, Scene.At(gardens[k], x[k] - 6, 1, z[k]));
		}
	}

	[Fact]
	public void NineteenIsSeventeenBricksAtTheMansion(){
		var figure = Scene.Cells(scene.Named("Number_Container")[0]);
		Assert.Equal(17, figure.Distinct().Count());
		Assert.All(figure, c => Assert.True(c.name == "nether_brick" && c.x == -15 && c.y >= 2 && c.y <= 6 && c.z >= -17 && c.z <= -13));
		Assert.DoesNotContain(figure, c => c.z == -16 || (c.y == 3 && c.z >= -15 && c.z <= -14) || (c.y == 5 && c.z == -14));
	}

	[Fact]
	public void BorderIsARingOfSandUnderBrick(){
		var border = Scene.Cells(scene.Named("Border_Container")[0]);
		var sand = border.Where(c => c.name == "groundSand" && c.y == 0).Select(c => (c.x, c.z)).ToList();
		var brick = border.Where(c => c.name == "nether_brick" && c.y == 1).Select(c => (c.x, c.z)).ToList();
		Assert.Equal(border.Count, sand.Count + brick.Count);
		Assert.Equal(sand, brick);
		Assert.All(sand, c => Assert.True(c.x * c.x + c.z * c.z >= 56 * 56 && c.x * c.x + c.z * c.z < 57 * 57));
		Assert.Contains((56, 0), sand);
	}

	[Fact]
	public void LakeAndRimStayOnTheIslandAndDoNotOverlap(){
		var water = Scene.Cells(scene.Named("Lake_Container")[0]);
		var rim = Scene.Cells(scene.Named("Lake_Border_Container")[0]);
		Func<(string name, int x, int y, int z), int> island = c => c.x * c.x + c.z * c.z;
		Func<(string name, int x, int y, int z), int> lake = c => (c.x + 40) * (c.x + 40) + (c.z - 70) * (c.z - 70);
		Assert.All(water, c => Assert.True(c.name == "water" && c.y == 1 && island(c) < 56 * 56 && lake(c) < 55 * 55));
		Assert.All(rim, c => Assert.True(c.name == "nether_brick" && c.y == 1 && island(c) < 56 * 56 && lake(c) >= 55 * 55 && lake(c) < 56 * 56));
		Assert.Empty(water.Select(c => (c.x, c.z)).Intersect(rim.Select(c => (c.x, c.z))));
		Assert.Equal(1581, water.Count);
		Assert.Equal(92, rim.Count);
	}

	[Fact]
	public void EachBlockShowsOnceItsDelayHasPassed(){
		foreach(var shown in scene.shownAt){
			float delay = shown.Key.GetComponent<DelayShow>().delay;
			// A block with delay 0 is hidden by Start and shown by Update in the same first frame,
			// so it is recorded at 1/60 s. The 0.001 s slack covers rounding in the summed frame
			// times.
			Assert.InRange(shown.Value, delay, delay + Program.FrameTime + 0.001f);
		}
		Func<string, float> from = name => scene.Named(name)[0].GetComponentsInChildren<Renderer>().Min(block => scene.shownAt[block]);
		Assert.InRange(from("Land_Container"), 0, Program.FrameTime);
		Assert.InRange(from("Tower_Container"), 38.5f, 38.5f + 2 * Program.FrameTime);
		Assert.InRange(from("Mansion_Container"), 72f, 72f + 2 * Program.FrameTime);
		// The mansion and road start showing in the same frame.
		Assert.Equal(from("Mansion_Container"), from("Road_Container"));
		float towerEnd = scene.Named("Tower_Container")[0].GetComponentsInChildren<Renderer>().Max(block => scene.shownAt[block]);
		// The fountain starts within one frame after the tower's last block is shown.
		Assert.InRange(from("Fountain_Container") - towerEnd, 0, Program.FrameTime);
	}

	[Fact]
	public void TreePrefabChildrenAreStaggeredOneStepApart(){
		foreach(GameObject garden in scene.Named("Garden_Container")){
			Transform tree = garden.transform.GetChild(garden.transform.childCount - 1);
			DelayShow[] parts = tree.gameObject.GetComponentsInChildren<DelayShow>();
			Assert.Equal(3, parts.Length);
			for(int i = 1; i < parts.Length; i ++){
				// The last argument compares to three decimal places, which absorbs float rounding
				// in the delays.
				Assert.Equal(Program.FrameTime, parts[i].delay - parts[i - 1].delay, 3);
			}
		}
	}

	/// <summary>
	/// Builds a second scene in which the leaf prefab has a Renderer but no DelayShow. Instantiate
	/// copies every component except the Transform, so the copied leaves have no DelayShow either.
	/// </summary>
	[Fact]
	public void PrefabWithoutDelayShowShowsAtOnceAndAddsNoTime(){
		float gardenFrom = scene.Named("Garden_Container")[0].GetComponentsInChildren<DelayShow>().Min(d => d.delay);
		BlockGenerator generator = Program.Build();
		generator.leaf = new GameObject("leaf");
		generator.leaf.AddComponent<Renderer>();
		// One frame runs the generator's Start and places all blocks; the delays set there are
		// what this test reads.
		Engine.Frame(Program.FrameTime);
		GameObject trees = GameObject.Find("Trees_Container");
		Renderer[] leaves = trees.GetComponentsInChildren<Renderer>().Where(block => block.gameObject.name == "leaf").ToArray();
		// Renderer is enabled by default, and with no DelayShow nothing hides it.
		Assert.All(leaves, leaf => Assert.True(leaf.enabled && !leaf.GetComponent<DelayShow>()));
		float from = GameObject.Find("Garden_Container").GetComponentsInChildren<DelayShow>().Min(d => d.delay);
		// The gardens' earliest delay moves earlier by exactly one frame for each leaf, e.g. 40
		// leaves would give a shift of 40/60 s.
		Assert.Equal(leaves.Length, (int)Math.Round((gardenFrom - from) / Program.FrameTime));
	}
}
