/*
 * Builds a block scene from prefabs when the component starts: a sand disc ringed by a border, a
 * clipped lake, a tall tower with a spire, a tiered fountain, a three-storey walled building
 * topped by small towers, a winding road, trees and gardens. Every block goes through the class's
 * own Instantiate, which adds the shared global_offset to a local position and gives each
 * DelayShow component a rising delay taken from stackTime. Start therefore sets global_offset,
 * speed and stackTime before each generator call. Several generators move global_offset
 * themselves, and the building also shrinks length_x and length_z, so the call order in Start
 * matters. Each generator parents its blocks under a new empty container GameObject.
 */
using UnityEngine;

public class BlockGenerator : MonoBehaviour {

	/// <summary>
	/// Prefabs cloned by the generators below; every one a generator uses must be set before Start
	/// runs, since each placement clones it directly.
	/// </summary>
	public GameObject grass_block, polished_andesite_block, cobblestone_stair, cobblestone_slab, quartz_pillar, dark_oak_wood_plank, dark_oak_wood_branch, spruce_log, spruce_oak_wood_plank;
	public GameObject block_of_quartz, block_of_quartz_slab, nether_brick, nether_brick_stair, nether_brick_stair_corner, nether_brick_stair_one, nether_brick_fence;
	public GameObject glass, water, water_slab, ice, light_blue_block;
	public GameObject stone_brick_slab, leaf;
	public GameObject groundSand, sand;

	/// <summary>
	/// Tree prefabs picked by index in generateGarden; Start asks for indices 0 to 3, so the array
	/// needs at least four entries or generateGarden throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] trees;

	/// <summary>
	/// Building footprint in blocks: in the mansion generators length_z spans the x axis and
	/// length_x the z axis, each halved by integer division (51 / 2 = 25). generateMansion shrinks
	/// both per storey and never restores them, so a later call would start from the last values.
	/// </summary>
	private int length_x = 51, length_z = 27;

	/// <summary>
	/// When false, every placed block gets a delay of 0, though stackTime still advances.
	/// </summary>
	private bool animated = true;
	/// <summary>
	/// Divisor for each delay step in Instantiate; a larger value packs blocks closer together in
	/// time. Start and generateMansion change it between sections.
	/// </summary>
	private float speed = 1f;

	/// <summary>
	/// Running delay handed to the next DelayShow component. Instantiate only ever increases it;
	/// Start and generateMansion reset or rewind it so that sections begin at chosen times or
	/// overlap.
	/// </summary>
	private float stackTime;

	/// <summary>
	/// Origin added to every local position passed to Instantiate. Generators place blocks in
	/// coordinates local to it, and several (road, trees, mansion, mini towers) shift it as they
	/// go.
	/// </summary>
	private Vector3 global_offset;
	/// <summary>
	/// Post height of the previous road row, flipped between 3 and 2 by generateRoad_Row. It starts
	/// at 0, so the first row gets 3.
	/// </summary>
	private int road_row_height;

	/// <summary>
	/// Unqualified Instantiate calls in this class resolve to this method, so every block is offset
	/// by global_offset and timed. stackTime is advanced by Time.deltaTime / speed before each
	/// DelayShow reads it, so at speed 5 each step is a fifth of the step at speed 1. Returns the
	/// new root so the caller can parent it.
	/// </summary>
	GameObject Instantiate(GameObject obj, Vector3 vec3, Quaternion rotate){
		GameObject aBlock = Object.Instantiate(obj, vec3 + global_offset, rotate) as GameObject;
		DelayShow d = aBlock.GetComponent<DelayShow>();
		// A DelayShow on the root takes a single step, and children are not visited.
		if(d){
			stackTime += Time.deltaTime / speed;
			d.delay = animated ? stackTime : 0;
		}else{
			// Without one on the root, each DelayShow in the children gets its own step, so a
			// composite prefab advances stackTime once per component.
			DelayShow[] allDelayBlock = aBlock.GetComponentsInChildren<DelayShow>();
			for(int i = 0; i < allDelayBlock.Length; i ++){
				stackTime += Time.deltaTime / speed;
				allDelayBlock[i].delay = animated ? stackTime : 0;
			}
		}
		return aBlock;
	}

	// Use this for initialization
	void Start () {
		// The sections below run in this order, each with its own offset, speed and start delay.
		// Generators that move global_offset, length_x or length_z rely on the values set here
		// just before them.
		global_offset = Vector3.zero;

		stackTime = 0;

		//land
		speed = 5;
		generateLand();

		//tower 
		speed = 1;
		global_offset = new Vector3(8, 0, 15);
		// The tower's delays start at 38.5 no matter where the land's delays ended.
		stackTime = 40 - 1.5f;
		generateTower();

		//fountain
		global_offset = new Vector3(13, 0, -37);
		// stackTime is not reset, so the fountain's delays continue from the tower's last one.
		speed = 1.2f;
		generateFountain();

		speed = 1;

		//mansion
		global_offset = new Vector3(-15, 0, -15);
		// Mansion and road both start at 72, so their blocks appear side by side in time.
		// generateMansion itself switches speed to 5 for the storeys and back to 1 for the mini
		// towers.
		float mansion = 72;
		stackTime = mansion;
		generateMansion();

		//road
		global_offset = new Vector3(55, 0, 0);
		// Rewinding to the mansion's start makes the road build alongside the mansion;
		// generateRoad then walks global_offset away from this point row by row.
		stackTime = mansion;
		generateRoad();

		//trees
		global_offset = new Vector3(29, 0, 30);
		// Trees and gardens carry on from wherever the road's stackTime ended. generateTrees
		// leaves global_offset moved, and the next assignment overwrites it.
		generateTrees();

		//garden
		global_offset = new Vector3(42, 0, -18);
		// Each garden sits at its own offset and uses a different trees index.
		generateGarden(0);
		global_offset = new Vector3(27, 0, -18);
		generateGarden(2);
		global_offset = new Vector3(34, 0, -4);
		generateGarden(1);
		global_offset = new Vector3(34, 0, -32);
		generateGarden(3);

		// Same offset as the mansion, with speed 10, so these blocks follow in quick succession.
		global_offset = new Vector3(-15, 0, -15);
		speed = 10;
		generate19();

		//border
		global_offset = Vector3.zero;
		// Offset back to zero so the border ring lines up with the land disc; both are centred on
		// the world origin.
		speed = 3;
		generateBorder();

		// The lake and its rim use this offset but clip against the land disc at the origin. The
		// rim is built first, so its delays come before the water's. The two never overlap, since
		// one is a ring and the other the disc inside it.
		global_offset = new Vector3(-40, 0, 70);
		speed = 2;
		generateLakeBorder();
		generateLake();
		speed = 1;

	}

	/// <summary>
	/// Places nether brick in the plane x = 0 over y 2 to 6 and z -2 to 2: full columns at z = -2
	/// and z = 2, z = 0 at every height except y 3, and z = 1 only at y 2, 4 and 6.
	/// </summary>
	void generate19(){
		GameObject Number_Container = new GameObject("Number_Container");

		for(int j = 0; j < 5; j ++){
			Instantiate(nether_brick, new Vector3(0, 2 + j, -2), Quaternion.identity).transform.parent = Number_Container.transform;
			Instantiate(nether_brick, new Vector3(0, 2 + j, 2), Quaternion.identity).transform.parent = Number_Container.transform;
			if(j != 1){
				Instantiate(nether_brick, new Vector3(0, 2 + j, 0), Quaternion.identity).transform.parent = Number_Container.transform;
				if(j != 3){
					Instantiate(nether_brick, new Vector3(0, 2 + j, 1), Quaternion.identity).transform.parent = Number_Container.transform;
				}
			}
		}

	}

	/// <summary>
	/// Fills the ring 56² ≤ i² + j² &lt; 57² with sand at y 0 and nether brick above it at y 1. The
	/// ring begins where generateLand stops (i² + j² &lt; 56²); for example, (40, 40) gives 3200,
	/// which is inside the ring but outside the land.
	/// </summary>
	void generateBorder(){
		GameObject Border_Container = new GameObject("Border_Container");
		for(int i = -56; i <= 56; i++){
			for(int j = -56; j <= 56; j ++){
				if((i * i + j * j < 57 * 57) && (i * i + j * j >= 56 * 56)){
					GameObject aBlock = Instantiate(groundSand, new Vector3(i, 0, j), Quaternion.identity);
					aBlock.transform.parent = Border_Container.transform;

					GameObject ABlock = Instantiate(nether_brick, new Vector3(i, 1, j), Quaternion.identity);
					ABlock.transform.parent = Border_Container.transform;
				}
			}
		}
	}


	/// <summary>
	/// Places water at y 1 where the local point is within radius 55 of the lake centre and the
	/// world point (local plus the integer part of global_offset) is within the land radius 56.
	/// With offset (-40, 0, 70), local (30, -40) gives 2500 &lt; 3025 and world (-10, 30) gives
	/// 1000 &lt; 3136, so it gets water. Local (0, 0) maps to world (-40, 70), which gives 6500, so
	/// it stays dry.
	/// </summary>
	void generateLake(){
		GameObject LakeContainer = new GameObject("Lake_Container");
		int x, z;
		for(int i = -55; i <= 55; i++){
			for(int j = -55; j <= 55; j ++){
				// The cast truncates toward zero; Start passes whole-number offsets here, so
				// nothing is rounded.
				x = i + (int)global_offset.x;
				z = j + (int)global_offset.z;

				if((x * x + z * z < 56 * 56) && (i * i + j * j < 55 * 55)){
					GameObject aBlock = Instantiate(water, new Vector3(i, 1, j), Quaternion.identity);
					aBlock.transform.parent = LakeContainer.transform;
				}
			}
		}

	}

	/// <summary>
	/// Uses the same land clipping as generateLake, but fills the local ring 55² ≤ i² + j² &lt; 56²
	/// with nether brick at y 1, just outside the water disc.
	/// </summary>
	void generateLakeBorder(){
		GameObject LakeContainer = new GameObject("Lake_Border_Container");
		int x, z;
		for(int i = -55; i <= 55; i++){
			for(int j = -55; j <= 55; j ++){
				x = i + (int)global_offset.x;
				z = j + (int)global_offset.z;

				if((x * x + z * z < 56 * 56) && (i * i + j * j < 56 * 56) && (i * i + j * j >= 55 * 55)){
					GameObject aBlock = Instantiate(nether_brick, new Vector3(i, 1, j), Quaternion.identity);
					aBlock.transform.parent = LakeContainer.transform;
				}
			}
		}
	}

	/// <summary>
	/// Builds a 13 by 13 base at y 1 with nether brick where |i| or |j| is 6 and quartz inside,
	/// then a 9 by 9 grass bed at y 2, then the chosen tree prefab at the bed's centre. The tree
	/// shares (0, 2, 0) with a grass block. tree_id must be a valid index into trees.
	/// </summary>
	void generateGarden(int tree_id){
		GameObject Garden_Container = new GameObject("Garden_Container");

		for(int i = -6; i <= 6; i ++){
			for(int j = -6; j <= 6; j ++){
				GameObject ABlock = block_of_quartz;
				if(Mathf.Abs(i) == 6 || Mathf.Abs(j) == 6){
					ABlock = nether_brick;
				}

				GameObject Block = Instantiate(ABlock, new Vector3(i, 1, j), Quaternion.identity);
				Block.transform.parent = Garden_Container.transform;
			}
		}



		for(int i = -4; i <= 4; i ++){
			for(int j = -4; j <= 4; j ++){
				GameObject Block = Instantiate(grass_block, new Vector3(i, 2, j), Quaternion.identity);
				Block.transform.parent = Garden_Container.transform;
			}
		}

		GameObject Tree = Instantiate(trees[tree_id], new Vector3(0, 2, 0), Quaternion.identity);
		Tree.transform.parent = Garden_Container.transform;
	}


	/// <summary>
	/// Places six small trees under one container. Each shift is taken from start_pos rather than
	/// from the previous tree, and global_offset is left at the last tree's position.
	/// </summary>
	void generateTrees(){
		GameObject TreeContainer = new GameObject("Trees_Container");

		Vector3 start_pos = global_offset;

		GameObject T;

		T = generateTree_Small(15); T.transform.parent = TreeContainer.transform;
		global_offset = start_pos + new Vector3(12, 0, -5); 
		T = generateTree_Small(11); T.transform.parent = TreeContainer.transform;
		global_offset = start_pos + new Vector3(-10, 0, 8); 
		T = generateTree_Small(9); T.transform.parent = TreeContainer.transform;
		global_offset = start_pos + new Vector3(1, 0, -10); 
		T = generateTree_Small(10); T.transform.parent = TreeContainer.transform;
		global_offset = start_pos + new Vector3(-13, 0, -3); 
		T = generateTree_Small(10); T.transform.parent = TreeContainer.transform;
		global_offset = start_pos + new Vector3(3, 0, 9);
		T = generateTree_Small(10); T.transform.parent = TreeContainer.transform;
	}

	/// <summary>
	/// Builds a trunk of tree_height - 1 logs from y 1 upward, a leaf crown on its top five log
	/// levels, and a 7 by 7 grass patch edged with nether brick around the first log. A single leaf
	/// caps the trunk at y = tree_height. Returns the container for the caller to parent.
	/// </summary>
	GameObject generateTree_Small(int tree_height){
		GameObject Tree_Small_Container = new GameObject("Tree_Small_Container");

		//Fill
		int[] Plain_Layers_Fill = new int[]{3, 3, 2, 1, 1};

		//Cut
		int cutHeight = tree_height - (Plain_Layers_Fill.Length + 1);
		// cutHeight is tree_height - 6, so fillIndex = i - cutHeight runs from 0 to 4 over the
		// last five steps and never leaves the five-entry table. For height 10, cutHeight is 4,
		// and the logs at i 4 to 8 get crown radii 3, 3, 2, 1, 1.
		for(int i = 0; i < tree_height - 1; i ++){
			GameObject MainBlock = Instantiate(spruce_log, new Vector3(0, 1 + i, 0), Quaternion.identity);
			MainBlock.transform.parent = Tree_Small_Container.transform;

			if(i >= cutHeight){
				int fillIndex = i - cutHeight;

				int fillRange = Plain_Layers_Fill[fillIndex];

				for(int j = -fillRange; j <= fillRange; j ++){
					for(int k = -fillRange; k <= fillRange; k ++){
						// A layer whose radius repeats the one below is cut to a diamond (|j| +
						// |k| ≤ radius); otherwise it is a full square. fillIndex == 0 is tested
						// first, so index -1 is never read. For height 10 this gives a 7 by 7
						// square at i 4, a radius-3 diamond at i 5, squares of 5 and 3 at i 6 and
						// 7, and a plus of four leaves at i 8.
						if(fillIndex == 0 || Plain_Layers_Fill[fillIndex] != Plain_Layers_Fill[fillIndex - 1] || Mathf.Abs(j) + Mathf.Abs(k) <= fillRange){
							// The centre column already holds the log.
							if(j != 0 || k != 0){
								GameObject LeafBlock = Instantiate(leaf, new Vector3(j, 1 + i, k), Quaternion.identity);
								LeafBlock.transform.parent = Tree_Small_Container.transform;
							}
						}
					}
				}
			}else if(i == 0){
				// As an else-if, this patch only appears when cutHeight is above 0, that is for
				// tree_height of at least 7; every call in generateTrees meets this.
				for(int j = -3; j <= 3; j ++){
					for(int k = -3; k <= 3; k ++){
						if(j != 0 || k != 0){
							GameObject ABlock = grass_block;
							if(Mathf.Abs(j) == 3 || Mathf.Abs(k) == 3){
								ABlock = nether_brick;
							}
							GameObject Block = Instantiate(ABlock, new Vector3(j, 1 + i, k), Quaternion.identity);
							Block.transform.parent = Tree_Small_Container.transform;
						}
					}
				}
			}
		}

		// The cap sits one above the top log, since the logs end at y = tree_height - 1.
		GameObject Leaf = Instantiate(leaf, new Vector3(0, tree_height, 0), Quaternion.identity);
		Leaf.transform.parent = Tree_Small_Container.transform;

		return Tree_Small_Container;
	}


	//road
	void generateRoad(){
		GameObject Road_Container = new GameObject("Road_Container");

		// These route tables are read in step with path_left. path_left and path_direction are
		// movement codes for handleDirection, path_height gives each row's width toward -z, and
		// path_right its width toward +z. The loop runs over path_left's length, so the other
		// three arrays must be at least as long.
		int[] path_left = new int[]{ 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1,1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1,1, 1, 1, 1, 1, 1, 1, 1};
		int[] path_direction = new int[]{2, 2, 0, 4, 2, 2, 0, 2, 0, 2, 0, 2, 2, 0, 2, 2, 4, 0, 2, 0, 2, 2, 4, 0, 0, 0, 0, 0, 4, 4, 4, 4, 0, 4, 4, 4, 0, 4, 4, 4, 4, 4, 4, 4, 4, 0, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4};
		int[] path_height = new int[] { 2, 2, 3, 2, 2, 2, 3, 3, 3, 3, 2, 2, 3, 2, 2, 3, 2, 2, 2, 2, 4, 5, 3, 3, 3, 4, 5, 6, 5, 5, 5, 5, 5, 5, 5, 5, 6, 5, 5, 5, 5, 5, 5, 5, 5, 6, 6, 6, 6, 6, 6, 5, 5, 5, 5, 5 };
		int[] path_right = new int[] { 2, 1, 2, 4, 3, 2, 2, 2, 3, 3, 4, 4, 3, 4, 4, 4, 5, 5, 4, 3, 2, 1, 2, 2, 2, 2, 3, 3, 3, 4, 4, 4, 3, 4, 5, 5, 4, 4, 4, 4, 4, 5, 5, 5, 5, 4, 4, 4, 4, 4, 4, 5, 5, 5, 5, 5 }; 

		// The first row, with two slabs on each side, sits at the offset from Start before any
		// move.
		generateRoad_Row(2, 2).transform.parent = Road_Container.transform;

		// Each step first moves by path_left (every entry is 1, one block toward -x), then by
		// path_direction (0 stays put; 2 and 4 shift the centre one block in +z or -z). So the
		// road advances one block in -x per row while its centre drifts sideways.
		for(int i = 0; i < path_left.Length; i ++){
			handleDirection(path_left[i]);
			handleDirection(path_direction[i]);
			generateRoad_Row(path_height[i], path_right[i]).transform.parent = Road_Container.transform;
		}
	}

	/// <summary>
	/// Moves global_offset one block: 1 is -x, 2 is +z, 3 is +x, 4 is -z. Any other code, including
	/// 0, leaves it unchanged.
	/// </summary>
	void handleDirection(int dir){
		if(dir == 1){
			global_offset += new Vector3(-1, 0, 0);
		}else if(dir == 2){
			global_offset += new Vector3(0, 0, 1);
		}else if(dir == 3){
			global_offset += new Vector3(1, 0, 0);
		}else if(dir == 4){
			global_offset += new Vector3(0, 0, -1);
		}
	}

	/// <summary>
	/// Lays one road cross-section in the plane x = 0 of the current offset. A centre slab, left
	/// slabs toward -z and right slabs toward +z all sit at y 1, with a post just past each end.
	/// Posts alternate between 3 and 2 blocks tall from row to row, and only the 3-tall posts get
	/// ice on top (i == 2). For left 2 and right 2, slabs cover z -2 to 2 and the posts stand at z
	/// -3 and 3.
	/// </summary>
	GameObject generateRoad_Row(int left, int right){
		GameObject Road_Row_Container = new GameObject("Road_Row_Container");

		// Flips the shared height; any value other than 3, including the initial 0, becomes 3.
		if(road_row_height != 3) road_row_height = 3;
		else road_row_height = 2;

		GameObject CentralStoneSlab = Instantiate(stone_brick_slab, new Vector3(0, 1, 0), Quaternion.identity);
		CentralStoneSlab.transform.parent = Road_Row_Container.transform;

		for(int i = 1; i <= left; i ++){
			GameObject StoneSlab = Instantiate(stone_brick_slab, new Vector3(0, 1, -i), Quaternion.identity);
			StoneSlab.transform.parent = Road_Row_Container.transform;
		}

		for(int i = 1; i <= right; i ++){
			GameObject StoneSlab = Instantiate(stone_brick_slab, new Vector3(0, 1, i), Quaternion.identity);
			StoneSlab.transform.parent = Road_Row_Container.transform;
		}

		for(int i = 0; i < road_row_height; i ++){
			GameObject aBlock = quartz_pillar;
			if(i == 2){
				aBlock = ice;
			}

			GameObject LeftBlock = Instantiate(aBlock, new Vector3(0, 1 + i, -left - 1), Quaternion.identity);
			LeftBlock.transform.parent = Road_Row_Container.transform;

			GameObject RightBlock = Instantiate(aBlock, new Vector3(0, 1 + i, right + 1), Quaternion.identity);
			RightBlock.transform.parent = Road_Row_Container.transform;
		}

		return Road_Row_Container;
	}

	//mansion
	void generateMansion(){
		// Builds three storeys, each a floor, ten rows of wall and a ceiling raised 11 above the
		// storey's offset. The footprint narrows from 51 by 27 to 45 by 21 to 39 by 15, and only
		// the ground storey has a door. After the third ceiling, global_offset is 33 above where
		// it started, and the three mini towers are placed from there at z shifts of 0, +13 and
		// -13.
		GameObject Mansion_Container = new GameObject("Mansion_Container");
		//layer1
		speed = 5;

		//floor
		generateMansion_Floor().transform.parent = Mansion_Container.transform;

		//wall
		generateMansion_Wall(true, 6, 15).transform.parent = Mansion_Container.transform;

		//ceiling
		global_offset += new Vector3(0, 11, 0);
		// The offset was just raised by 11, so this ceiling lies at y 11 over walls spanning y 1
		// to 10. The next floor, placed at local y 1, ends up at y 12.
		generateMansion_Ceiling().transform.parent = Mansion_Container.transform;

		//layer2
		length_x = 45; length_z = 21;

		//floor
		generateMansion_Floor().transform.parent = Mansion_Container.transform;

		//wall
		generateMansion_Wall(false, 6, 9).transform.parent = Mansion_Container.transform;

		//ceiling
		global_offset += new Vector3(0, 11, 0);
		generateMansion_Ceiling().transform.parent = Mansion_Container.transform;

		//layer3
		length_x = 39; length_z = 15;

		//floor
		generateMansion_Floor().transform.parent = Mansion_Container.transform;

		//wall
		generateMansion_Wall(false, 0, 9).transform.parent = Mansion_Container.transform;

		//ceiling
		global_offset += new Vector3(0, 11, 0);
		generateMansion_Ceiling().transform.parent = Mansion_Container.transform;

		// Storeys are laid at speed 5; the towers use 1, so each of their blocks takes a longer
		// step.
		speed = 1;

		// Saved so that each mini tower restarts from the same delay, and the three grow at the
		// same time instead of one after another.
		float stackBack = stackTime;
		//add towers
		generatemansion_MiniTower(3).transform.parent = Mansion_Container.transform;
		stackTime = stackBack;
		// generatemansion_MiniTower restores global_offset before returning, so these shifts add
		// up from the top of the mansion: 0, then +13, then +13 - 26 = -13 in z.
		global_offset += new Vector3(0, 0, 13);
		generatemansion_MiniTower(2).transform.parent = Mansion_Container.transform;
		stackTime = stackBack;
		global_offset += new Vector3(0, 0, -26);
		generatemansion_MiniTower(1).transform.parent = Mansion_Container.transform;
	}

	/// <summary>
	/// Stacks tower parts above the roof. Layer 3 gives a room, a platform and a second room; layer
	/// 2 gives a platform and a room; layer 1 gives just a room. Each then gets a roof, top and
	/// filled top. When called from generateMansion, the downward shift makes the lowest part start
	/// at y 34, just above the ceiling at 33. For layers 3 and 1, 33 - 19 = 14, plus the room's 20,
	/// gives 34. For layer 2, 33 - 22 + 6 + 17 gives 34. The offset is restored at the end.
	/// </summary>
	GameObject generatemansion_MiniTower(int layer){
		Vector3 start_pos = global_offset;
		GameObject Mansion_MiniTower_Container = new GameObject("Mansion_MiniTower_Container");
		if(layer == 3){
			global_offset += new Vector3(0, -19, 0);
		}else if(layer == 2){
			global_offset += new Vector3(0, -22, 0);
		}else if(layer == 1){
			global_offset += new Vector3(0, -19, 0);
		}else{
			global_offset += new Vector3(0, -22, 0);	
		}

		// Parts are added from the bottom up. The +6 in the layer-2 branch also lifts every later
		// part, so for layer 3 the second room sits six above the first.
		if(layer >= 3){
			generateTower_Room().transform.parent = Mansion_MiniTower_Container.transform;
		}
		if(layer >= 2){
			global_offset += new Vector3(0, 6, 0);
			generateTower_Platform().transform.parent = Mansion_MiniTower_Container.transform;
		}
		if(layer >= 1){
			generateTower_Room().transform.parent = Mansion_MiniTower_Container.transform;
		}
		generateTower_Roof().transform.parent = Mansion_MiniTower_Container.transform;
		generateTower_Top().transform.parent = Mansion_MiniTower_Container.transform;
		generateTower_Fill_Top().transform.parent = Mansion_MiniTower_Container.transform;
		global_offset = start_pos;
		return Mansion_MiniTower_Container;
	}

	/// <summary>
	/// Fills the inside of the footprint with quartz at local y 0. For 51 by 27 that covers x -12
	/// to 12 and z -24 to 24, stopping one block short of the wall lines at x ±13 and z ±25.
	/// </summary>
	GameObject generateMansion_Ceiling(){
		GameObject Mansion_Ceiling_Container = new GameObject("Mansion_Ceiling_Container");
		//full ceiling
		for(int i = -length_z / 2 + 1; i < length_z / 2; i ++){
			for(int j = -length_x / 2 + 1; j < length_x / 2; j ++){
				GameObject aBlock = Instantiate(block_of_quartz, new Vector3(i, 0, j), Quaternion.identity);
				aBlock.transform.parent = Mansion_Ceiling_Container.transform;
			}
		}
		return Mansion_Ceiling_Container;
	}

	/// <summary>
	/// Builds ten rows (y 1 to 10) of four walls. The front and back walls at z = ∓length_x/2 run
	/// along x; the left and right walls at x = ∓length_z/2 run along z between them. Pillars fall
	/// on every multiple of 6, and nether brick marks the corners. window_side centres the front
	/// and back glass at |x| = window_side, and window_front_back centres the side glass at |z| =
	/// window_front_back. door cuts an arched opening into the +x wall.
	/// </summary>
	GameObject generateMansion_Wall(bool door, int window_side, int window_front_back){
		GameObject Mansion_Wall_Container = new GameObject("Mansion_Wall_Container");
		//mansion border walls
		int[] doorData_Right = new int[]{5, 5, 5, 5, 4, 4, 3, 2};
		int[] doorData_Left = new int[]{4, 4, 4, 4, 3, 3, 2, -1};
		int doorDataSize = doorData_Right.Length;

		for(int i = 0; i < 10; i ++){
			GameObject ABlock;
			for(int j = -length_z / 2; j < length_z / 2 + 1; j ++){
				//front_back_wall
				if(Mathf.Abs(j) == length_z/2){
					ABlock = nether_brick;
				}else if(j % 6 == 0){
					ABlock = quartz_pillar;
				}else if(i == 2 && Mathf.Abs(j) >= window_side - 1 && Mathf.Abs(j) <= window_side + 1){
					ABlock = glass;
				}else if(i >= 3 && i <= 4 && Mathf.Abs(j) >= window_side - 2 && Mathf.Abs(j) <= window_side + 2){
					ABlock = glass;
				}else if(i == 6 && Mathf.Abs(j) >= window_side - 2 && Mathf.Abs(j) <= window_side + 2){
					ABlock = glass;
				}else if(i == 7 && Mathf.Abs(j) >= window_side - 1 && Mathf.Abs(j) <= window_side + 1){
					ABlock = glass;
				}else{
					ABlock = block_of_quartz;
				}
				// The front and back walls run from -length_z/2 to length_z/2 inclusive, so they
				// also cover the corner columns that the side loop skips.
				GameObject FrontBlock = Instantiate(ABlock, new Vector3(j, 1 + i, -length_x / 2), Quaternion.identity);
				FrontBlock.transform.parent = Mansion_Wall_Container.transform;

				GameObject BackBlock = Instantiate(ABlock, new Vector3(j, 1 + i, length_x / 2), Quaternion.identity);
				BackBlock.transform.parent = Mansion_Wall_Container.transform;
			}

			for(int j = -length_x / 2 + 1; j < length_x / 2; j ++){
				//left_right_wall

				if(j % 6 == 0){
					ABlock = quartz_pillar;
				}else if(i >= 2 && i <= 6 && Mathf.Abs(j) >= window_front_back - 2 && Mathf.Abs(j) <= window_front_back + 2){
					ABlock = glass;
				}else if(i == 7 && Mathf.Abs(j) >= window_front_back - 1 && Mathf.Abs(j) <= window_front_back + 1){
					ABlock = glass;
				}else{
					ABlock = block_of_quartz;
				}

				GameObject LeftBlock = Instantiate(ABlock, new Vector3(-length_z / 2, 1 + i, j), Quaternion.identity);
				LeftBlock.transform.parent = Mansion_Wall_Container.transform;
				// Only rows below doorDataSize can hold the door; rows 8 and 9 of the +x wall are
				// always full.
				if(door && i < doorDataSize){
					if(Mathf.Abs(j) > doorData_Right[i]){
						GameObject RightBlock = Instantiate(ABlock, new Vector3(length_z / 2, 1 + i, j), Quaternion.identity);
						RightBlock.transform.parent = Mansion_Wall_Container.transform;
					}else{
						// Stairs appear only on row 0, across |z| ≤ 4.
						if(i == 0 && Mathf.Abs(j)-1 < doorData_Left[i]){
							GameObject RightStairSlab = Instantiate(nether_brick_stair, new Vector3(length_z / 2, 1 + i, j), Quaternion.identity);
							RightStairSlab.transform.parent = Mansion_Wall_Container.transform;
						}

						if(Mathf.Abs(j) > doorData_Left[i]){
							GameObject RightDoorBlock = Instantiate(nether_brick, new Vector3(length_z / 2, 1 + i, j), Quaternion.identity);
							RightDoorBlock.transform.parent = Mansion_Wall_Container.transform;
						}
					}
				}else{
					GameObject RightBlock = Instantiate(ABlock, new Vector3(length_z / 2, 1 + i, j), Quaternion.identity);
					RightBlock.transform.parent = Mansion_Wall_Container.transform;
				}
			}

		}
		return Mansion_Wall_Container;
	}

	/// <summary>
	/// Tiles the inside of the footprint with an 8 by 8 pattern. Adding 100 keeps both coordinates
	/// positive, so % 8 gives 0 to 7. With a = new_i % 8 and b = new_j % 8, cells on either
	/// diagonal (b == a or b == 8 - a) are nether brick. Example: i 0, j 0 gives a 4, b 4, which is
	/// on a diagonal; i 1, j 5 gives a 5, b 1, which is below both diagonals and becomes quartz.
	/// </summary>
	GameObject generateMansion_Floor(){
		GameObject Mansion_Floor_Container = new GameObject("Mansion_Floor_Container");


		GameObject aBlock;
		int new_i, new_j;
		int fillRange = 8;
		for(int i = -length_z / 2 + 1; i < length_z / 2; i ++){
			for(int j = -length_x / 2 + 1; j < length_x / 2; j ++){
				new_i = i + 100;
				new_j = j + 100;
				// |a - 8| equals 8 - a for a in 0 to 7. At a = 0 it is 8, which b never reaches,
				// so that column only has the b == a diagonal.
				if(Mathf.Abs(new_i % fillRange - fillRange) == new_j % fillRange){
					aBlock = nether_brick;
				}else if(new_i % fillRange == new_j % fillRange){
					aBlock = nether_brick;
				}else if(new_i % fillRange < new_j % fillRange && Mathf.Abs(new_i % fillRange - fillRange) < new_j % fillRange){
					aBlock = block_of_quartz;
				}else if(new_i % fillRange > new_j % fillRange && Mathf.Abs(new_i % fillRange - fillRange) < new_j % fillRange){
					aBlock = light_blue_block;
				}else if(new_i % fillRange > new_j % fillRange && Mathf.Abs(new_i % fillRange - fillRange) > new_j % fillRange){
					aBlock = block_of_quartz;
				}else{
					aBlock = light_blue_block;
				}

				GameObject Block = Instantiate(aBlock, new Vector3(i, 1, j), Quaternion.identity);
				Block.transform.parent = Mansion_Floor_Container.transform;
			}
		}
		return Mansion_Floor_Container;
	}

	//Fountain
	void generateFountain(){
		// The four parts share the fountain's offset. In this order the base's delays come first
		// and the falling water's come last.
		GameObject FountainContainer = new GameObject("Fountain_Container");
		generateFountain_Base().transform.parent = FountainContainer.transform;
		generateFountain_Core().transform.parent = FountainContainer.transform;
		generateFountain_Platform().transform.parent = FountainContainer.transform;
		generateFountain_Vertical_Water().transform.parent = FountainContainer.transform;
	}

	/// <summary>
	/// Places water above the fence at y 12. Four columns beside the central brick stack run from y
	/// 11 down to 9 and end in an upside-down water slab at y 8. Eight short falls, three blocks
	/// each from y 4 down to 2, sit at x ±5 with z ±1 and at z ±5 with x ±1.
	/// </summary>
	GameObject generateFountain_Vertical_Water(){
		GameObject Fountain_Vertical_Water_Container = new GameObject("Fountain_Vertical_Water_Container");

		GameObject WaterTop = Instantiate(water, new Vector3(0, 12, 0), Quaternion.identity);
		WaterTop.transform.parent = Fountain_Vertical_Water_Container.transform;

		for(int i = 0; i < 4; i ++){
			for(int j = -1; j <= 1; j ++){
				for(int k = -1; k <= 1; k ++){
					// Taking j == 0 or k == 0, but not both, picks the four side cells of the 3 by
					// 3 and leaves the centre for the brick column.
					if(j == 0 || k == 0){
						if(j != 0 || k != 0){
							if(i != 3){
								GameObject WaterMain = Instantiate(water, new Vector3(j, 11 - i, k), Quaternion.identity);
								WaterMain.transform.parent = Fountain_Vertical_Water_Container.transform;
							}else{
								GameObject WaterSlab = Instantiate(water_slab, new Vector3(j, 11 - i, k), Quaternion.Euler(new Vector3(180, 0, 0)));
								WaterSlab.transform.parent = Fountain_Vertical_Water_Container.transform;

							}
						}
					}
				}
			}
		}

		int[] xList = new int[]{5, 5, -5, -5, -1, 1, -1, 1};
		int[] zList = new int[]{-1, 1, -1, 1, 5, 5, -5, -5};

		for(int i = 0; i < xList.Length; i ++){
			for(int j = 0; j < 3; j++){
				GameObject WaterSide = Instantiate(water, new Vector3(xList[i], 4 - j, zList[i]), Quaternion.identity);
				WaterSide.transform.parent = Fountain_Vertical_Water_Container.transform;
			}
		}

		return Fountain_Vertical_Water_Container;
	}

	/// <summary>
	/// Lays a ring of flipped quartz slabs at y 4, capped with water slabs at y 5, where 3 ≤ |i| +
	/// |j| ≤ 6 inside the 9 by 9 square. Corners beyond 6 and the centre below 3 stay empty. A rim
	/// of stairs and slabs is then added just outside the ring.
	/// </summary>
	GameObject generateFountain_Platform(){
		GameObject Fountain_Platform_Container = new GameObject("Fountain_Platform_Container");

		for(int i = -4; i <= 4; i ++){
			for(int j = -4; j <= 4; j ++){
				int dis = Mathf.Abs(i) + Mathf.Abs(j);
				if(dis <= 6 && dis >= 3){
					GameObject Slab = Instantiate(block_of_quartz_slab, new Vector3(i, 4, j), Quaternion.Euler(new Vector3(180, 0, 0)));
					Slab.transform.parent = Fountain_Platform_Container.transform;

					GameObject Water = Instantiate(water_slab, new Vector3(i, 5, j), Quaternion.identity);
					Water.transform.parent = Fountain_Platform_Container.transform;
				}
			}
		}

		// The three arrays are read with one shared index. rotationList gives yaw in quarter
		// turns: 0 on the +x side, 2 on -x, 3 on +z and 1 on -z, each stair flipped by the 180
		// roll about x. None of these cells falls in the slab ring; for example, (4, -3) has |x| +
		// |z| = 7.
		int[] xyList = new int[]{ 4, 5, 5, 5, 4, -4, -5, -5, -5, -4, -3, -2, 0, 2, 3, -3, -2, 0, 2, 3};
		int[] zList = new int[]{-3, -2, 0, 2, 3, -3, -2, 0, 2, 3, 4, 5,  5, 5, 4, -4, -5, -5, -5, -4};
		int[] rotationList = new int[]{0, 0, 0, 0, 0, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 1, 1, 1, 1, 1};
		for(int i = 0; i < xyList.Length; i ++){
			GameObject NetherBrickStair = Instantiate(nether_brick_stair, new Vector3(xyList[i], 4, zList[i]), Quaternion.Euler(new Vector3(180, 90 * rotationList[i] , 0)));
			NetherBrickStair.transform.parent = Fountain_Platform_Container.transform;

			GameObject QuartzSlab = Instantiate(block_of_quartz_slab, new Vector3(xyList[i], 5, zList[i]), Quaternion.identity);
			QuartzSlab.transform.parent = Fountain_Platform_Container.transform;
		}



		return Fountain_Platform_Container;
	}

	/// <summary>
	/// Builds the central column from y 2 to 11 as 3 by 3 layers around a nether brick core. Every
	/// stair is flipped upside down and yawed by rotationMap. Edge cells (one of i, j zero) also
	/// reach out to (2i, 2j) on several layers. Corner cells are skipped on y 3 and 6 and form a
	/// basin at y 7 and 8. A brick stack and a fence finish the top at y 8 to 11.
	/// </summary>
	GameObject generateFountain_Core(){
		GameObject Fountain_Core_Container = new GameObject("Fountain_Core_Container");

		// The row is i + 1 and the column is j + 1; for example, cell (1, 1) reads [2, 2] = 3, a
		// 270 degree yaw.
		int[,] rotationMap = new int[,]{ { 1, 2, 2}, { 1, 0, 3}, { 0, 0, 3} };

		for(int i = -1; i <= 1; i ++){
			for(int j = -1; j <= 1; j ++){
				if(i == 0 && j == 0){
					GameObject Floor2 = Instantiate(nether_brick, new Vector3(i, 2, j), Quaternion.identity);
					Floor2.transform.parent = Fountain_Core_Container.transform;
				}else if(Mathf.Abs(i) + Mathf.Abs(j) == 2){
					GameObject Floor1 = Instantiate(nether_brick_stair_one, new Vector3(i, 2, j), Quaternion.Euler(new Vector3(180, 90 * rotationMap[i + 1, j + 1] , 0)));
					Floor1.transform.parent = Fountain_Core_Container.transform;
				}else{
					GameObject Floor2 = Instantiate(nether_brick_stair, new Vector3(i, 2, j), Quaternion.Euler(new Vector3(180, 90 * rotationMap[i + 1, j + 1] , 0)));
					Floor2.transform.parent = Fountain_Core_Container.transform;
				}
			}
		}



		for(int i = -1; i <= 1; i ++){
			for(int j = -1; j <= 1; j ++){
				if(i == 0 && j == 0){
					GameObject Floor2 = Instantiate(nether_brick, new Vector3(i, 3, j), Quaternion.identity);
					Floor2.transform.parent = Fountain_Core_Container.transform;
				}else{
					if(Mathf.Abs(i) + Mathf.Abs(j) != 2){
						GameObject Floor2 = Instantiate(block_of_quartz_slab, new Vector3(i, 3, j), Quaternion.Euler(new Vector3(180, 0, 0)));
						Floor2.transform.parent = Fountain_Core_Container.transform;

						// The second stair steps one cell further out along the same axis; edge
						// (1, 0) gets (2, 3, 0).
						GameObject Floor1 = Instantiate(nether_brick_stair, new Vector3(i + i, 3, j + j), Quaternion.Euler(new Vector3(180, 90 * rotationMap[i + 1, j + 1] , 0)));
						Floor1.transform.parent = Fountain_Core_Container.transform;
					}
				}
			}
		}

		for(int i = -1; i <= 1; i ++){
			for(int j = -1; j <= 1; j ++){
				if(i == 0 && j == 0){
					GameObject Floor2 = Instantiate(nether_brick, new Vector3(i, 4, j), Quaternion.identity);
					Floor2.transform.parent = Fountain_Core_Container.transform;
				}else{
					if(Mathf.Abs(i) + Mathf.Abs(j) != 2){
						GameObject Floor2 = Instantiate(nether_brick_stair, new Vector3(i, 4, j), Quaternion.Euler(new Vector3(180, 90 * rotationMap[i + 1, j + 1] , 0)));
						Floor2.transform.parent = Fountain_Core_Container.transform;

						GameObject Floor1 = Instantiate(nether_brick_stair, new Vector3(i + i, 4, j + j), Quaternion.Euler(new Vector3(180, 90 * rotationMap[i + 1, j + 1] , 0)));
						Floor1.transform.parent = Fountain_Core_Container.transform;
					}else{
						GameObject Floor0 = Instantiate(block_of_quartz, new Vector3(i, 4, j), Quaternion.identity);
						Floor0.transform.parent = Fountain_Core_Container.transform;
					}
				}
			}
		}


		for(int i = -1; i <= 1; i ++){
			for(int j = -1; j <= 1; j ++){
				GameObject Floor1 = Instantiate(nether_brick, new Vector3(i, 5, j), Quaternion.identity);
				Floor1.transform.parent = Fountain_Core_Container.transform;
			}
		}

		for(int i = -1; i <= 1; i ++){
			for(int j = -1; j <= 1; j ++){
				if(i == 0 && j == 0){
					GameObject Floor2 = Instantiate(nether_brick, new Vector3(i, 6, j), Quaternion.identity);
					Floor2.transform.parent = Fountain_Core_Container.transform;
				}else{
					if(Mathf.Abs(i) + Mathf.Abs(j) != 2){
						GameObject Floor2 = Instantiate(nether_brick_stair, new Vector3(i, 6, j), Quaternion.Euler(new Vector3(180, 90 * rotationMap[i + 1, j + 1] , 0)));
						Floor2.transform.parent = Fountain_Core_Container.transform;
					}
				}
			}
		}

		for(int i = -1; i <= 1; i ++){
			for(int j = -1; j <= 1; j ++){
				if(i == 0 && j == 0){
					GameObject Floor2 = Instantiate(nether_brick, new Vector3(i, 7, j), Quaternion.identity);
					Floor2.transform.parent = Fountain_Core_Container.transform;
				}else{
					if(Mathf.Abs(i) + Mathf.Abs(j) != 2){
						GameObject Floor2 = Instantiate(block_of_quartz_slab, new Vector3(i, 7, j), Quaternion.Euler(new Vector3(180, 0, 0)));
						Floor2.transform.parent = Fountain_Core_Container.transform;

						GameObject Floor1 = Instantiate(water_slab, new Vector3(i, 8, j), Quaternion.identity);
						Floor1.transform.parent = Fountain_Core_Container.transform;

					}else{
						GameObject Floor0 = Instantiate(block_of_quartz, new Vector3(i, 7, j), Quaternion.Euler(new Vector3(180, 0, 0)));
						Floor0.transform.parent = Fountain_Core_Container.transform;

						GameObject Floor1 = Instantiate(water_slab, new Vector3(i, 8, j), Quaternion.identity);
						Floor1.transform.parent = Fountain_Core_Container.transform;

						GameObject Floor2;
						// Each corner adds stairs at (2i, j) and (i, 2j). On the same-sign
						// diagonal (i + j = ±2), the (2i, j) stair turns a further 90 degrees; on
						// opposite-sign corners, the (i, 2j) stair turns instead. For (1, 1),
						// rotationMap gives 3, so the first stair gets yaw 360 and the second 270.
						if(Mathf.Abs(i+j) == 2){
							Floor2 = Instantiate(nether_brick_stair, new Vector3(i + i, 7, j), Quaternion.Euler(new Vector3(180, 90 + 90 * rotationMap[i + 1, j + 1] , 0)));
						}else{
							Floor2 = Instantiate(nether_brick_stair, new Vector3(i + i, 7, j), Quaternion.Euler(new Vector3(180, 90 * rotationMap[i + 1, j + 1] , 0)));
						}
						Floor2.transform.parent = Fountain_Core_Container.transform;

						GameObject Floor3;
						if(i + j == 0){
							Floor3 = Instantiate(nether_brick_stair, new Vector3(i, 7, j + j), Quaternion.Euler(new Vector3(180, 90 + 90 * rotationMap[i + 1, j + 1] , 0)));
						}else{
							Floor3 = Instantiate(nether_brick_stair, new Vector3(i, 7, j + j), Quaternion.Euler(new Vector3(180, 90 * rotationMap[i + 1, j + 1] , 0)));
						}
						Floor3.transform.parent = Fountain_Core_Container.transform;


						GameObject Floor4 = Instantiate(block_of_quartz_slab, new Vector3(i + i, 8, j), Quaternion.identity);
						Floor4.transform.parent = Fountain_Core_Container.transform;

						GameObject Floor5 = Instantiate(block_of_quartz_slab, new Vector3(i, 8, j + j), Quaternion.identity);
						Floor5.transform.parent = Fountain_Core_Container.transform;
					}
				}
			}
		}

		// Brick runs through the basin at y 8 to 10, under the fence at y 11 and the water block
		// at y 12 from generateFountain_Vertical_Water.
		for(int j = 0; j < 3; j ++){
			GameObject Floor2 = Instantiate(nether_brick, new Vector3(0, 8 + j, 0), Quaternion.identity);
			Floor2.transform.parent = Fountain_Core_Container.transform;
		}
		GameObject Flower = Instantiate(nether_brick_fence, new Vector3(0, 11, 0), Quaternion.identity);
		Flower.transform.parent = Fountain_Core_Container.transform;




		return Fountain_Core_Container;
	}

	/// <summary>
	/// Lays the basin at y 1: an outer rim of quartz slabs, a ring of quartz blocks just inside it,
	/// and water filling |i|, |j| ≤ 7 with |i| + |j| ≤ 10 around a 3 by 3 brick centre.
	/// </summary>
	GameObject generateFountain_Base(){
		GameObject Fountain_Base_Container = new GameObject("Fountain_Base_Container");

		int[] xyList = new int[]{9, 9, 9, 9, 9, -9, -9, -9, -9, -9, -2, -1, 0, 1, 2, -2, -1, 0, 1, 2};
		int[] zList = new int[]{-2, -1, 0, 1, 2, -2, -1, 0, 1, 2, 9, 9, 9, 9, 9, -9, -9, -9, -9, -9};
		for(int i = 0; i < xyList.Length; i ++){
			GameObject Slab1 = Instantiate(block_of_quartz_slab, new Vector3(xyList[i], 1, zList[i]), Quaternion.identity);
			Slab1.transform.parent = Fountain_Base_Container.transform;
		}

		int[] xyList2 = new int[]{8, 8, 8, 8, -8, -8, -8, -8, -4, -3, 3, 4, -4, -3, 3, 4, 7, 7, -7, -7, 5, 5, -5, -5, 6, 6, -6, -6};
		int[] zList2 = new int[]{-4, -3, 3, 4, -4, -3, 3, 4, 8, 8, 8, 8, -8, -8, -8, -8, -5, 5, -5, 5, -7, 7, -7, 7, 6, -6, 6, -6 };
		for(int i = 0; i < xyList2.Length; i ++){
			GameObject Slab2 = Instantiate(block_of_quartz_slab, new Vector3(xyList2[i], 1, zList2[i]), Quaternion.identity);
			Slab2.transform.parent = Fountain_Base_Container.transform;
		}


		int[] xyList3 = new int[]{8, 8, 8, 8, 8, -8, -8, -8, -8, -8, -2, -1, 0, 1, 2, -2, -1, 0, 1, 2};
		int[] zList3 = new int[]{-2, -1, 0, 1, 2, -2, -1, 0, 1, 2, 8, 8, 8, 8, 8, -8, -8, -8, -8, -8};
		for(int i = 0; i < xyList3.Length; i ++){
			GameObject Block1 = Instantiate(block_of_quartz, new Vector3(xyList3[i], 1, zList3[i]), Quaternion.identity);
			Block1.transform.parent = Fountain_Base_Container.transform;
		}

		int[] xyList4 = new int[]{7, 7, 7, 7, -7, -7, -7, -7, -4, -3, 3, 4, -4, -3, 3, 4, 6, 6, -6, -6, 5, 5, -5, -5};
		int[] zList4 = new int[]{-4, -3, 3, 4, -4, -3, 3, 4, 7, 7, 7, 7, -7, -7, -7, -7, -5, 5, -5, 5, -6, 6, -6, 6 };
		for(int i = 0; i < xyList4.Length; i ++){
			GameObject Block2 = Instantiate(block_of_quartz, new Vector3(xyList4[i], 1, zList4[i]), Quaternion.identity);
			Block2.transform.parent = Fountain_Base_Container.transform;
		}

		for(int i = -7; i <= 7; i ++){
			for(int j = -7; j <= 7; j ++){
				int dis = Mathf.Abs(i) + Mathf.Abs(j);
				if(dis <= 10){
					if(Mathf.Abs(i) <= 1 && Mathf.Abs(j) <= 1){
						GameObject Central = Instantiate(nether_brick, new Vector3(i, 1, j), Quaternion.identity);
						Central.transform.parent = Fountain_Base_Container.transform;
					}else{
						// Skips (±7, ±3) and (±3, ±7), the only cells with a 7 and a sum of 10;
						// the quartz blocks from xyList4 already occupy them.
						if((Mathf.Abs(i) == 7 || Mathf.Abs(j) == 7) && dis > 9){
							
						}else{
						GameObject Water = Instantiate(water, new Vector3(i, 1, j), Quaternion.identity);
						Water.transform.parent = Fountain_Base_Container.transform;
						}
					}
				}
			}
		}

		return Fountain_Base_Container;
	}

	//tower
	void generateTower(){
		// Parts are stacked at fixed heights relative to global_offset: base y 1 to 5, shaft y 1
		// to 14, ring y 15 and 16, platform y 17 to 19, room y 20 to 22, roof y 23 and 24, and
		// spire and fill from y 25 up. The call order sets the delays from bottom to top.
		GameObject TowerContainer = new GameObject("Tower_Container");
		generateTower_Base().transform.parent = TowerContainer.transform;
		generateTower_Main_1().transform.parent = TowerContainer.transform;
		generateTower_Main_2().transform.parent = TowerContainer.transform;
		generateTower_Platform().transform.parent = TowerContainer.transform;
		generateTower_Room().transform.parent = TowerContainer.transform;
		generateTower_Roof().transform.parent = TowerContainer.transform;
		generateTower_Top().transform.parent = TowerContainer.transform;
		generateTower_Fill_Top().transform.parent = TowerContainer.transform;
	}


	/// <summary>
	/// Fills the spire's core from y 25 to 34 with shrinking rings of nether brick, stairs and
	/// corner stairs, stepping in from radius 4 toward the centre.
	/// </summary>
	GameObject generateTower_Fill_Top(){
		GameObject Tower_Fill_Top_Container = new GameObject("Tower_Fill_Top_Container");

		int[] xyList = new int[]{4, 4, 4, 4, 4, -4, -4, -4, -4, -4, -2, -1, 0, 1, 2, -2, -1, 0, 1, 2};
		int[] zList = new int[]{-2, -1, 0, 1, 2, -2, -1, 0, 1, 2, 4, 4, 4, 4, 4, -4, -4, -4, -4, -4};

		for(int i = 0; i < xyList.Length; i ++){
			GameObject fillBlock = Instantiate(nether_brick, new Vector3(xyList[i], 25, zList[i]), Quaternion.identity);
			fillBlock.transform.parent = Tower_Fill_Top_Container.transform;
		}

		int[] base_x = new int[]{3, 3, -3, -3};
		int[] base_z = new int[]{3, -3, 3, -3};
		int[] rotation = new int[]{0, 1, 3, 2};
		for(int i = 0; i < base_x.Length; i ++){
			GameObject fillBlock = Instantiate(nether_brick, new Vector3(base_x[i], 25, base_z[i]), Quaternion.identity);
			fillBlock.transform.parent = Tower_Fill_Top_Container.transform;

			// base_x / 3 is ±1, so the two corner stairs sit one step outward from (±3, ±3), one
			// along x and one along z.
			GameObject fillStairCorner_1 = Instantiate(nether_brick_stair_corner, new Vector3(base_x[i] + base_x[i]/3, 25, base_z[i]), Quaternion.Euler(0, 90*rotation[i], 0));
			fillStairCorner_1.transform.parent = Tower_Fill_Top_Container.transform;

			GameObject fillStairCorner_2 = Instantiate(nether_brick_stair_corner, new Vector3(base_x[i], 25, base_z[i] + base_z[i]/3), Quaternion.Euler(0, 90*rotation[i], 0));
			fillStairCorner_2.transform.parent = Tower_Fill_Top_Container.transform;
		}


		int[] xyList1 = new int[]{4, 4, -4, -4, -1, 1, -1, 1, 3, 3, -3, -3, -2, 2, -2, 2, 3, 3, -3, -3, -1, 1, -1, 1 };
		int[] zList1 = new int[]{-1, 1, -1, 1, 4, 4, -4, -4, 2, -2, 2, -2, 3, 3, -3, -3, -1, 1, -1, 1, 3, 3, -3, -3};
		// -1 marks a plain nether brick; any other value is the stair's yaw in quarter turns.
		int[] rotationList1 = new int[]{-1, -1, -1, -1, -1, -1, -1, -1, 0, 0, 2, 2, 3, 3, 1, 1, -1, -1, -1, -1, -1, -1, -1, -1};
		for(int i = 0; i < xyList1.Length; i ++){
			if(rotationList1[i] == -1){
				GameObject fillStair = Instantiate(nether_brick, new Vector3(xyList1[i], 26, zList1[i]), Quaternion.identity);
				fillStair.transform.parent = Tower_Fill_Top_Container.transform;
			}else{
				GameObject fillStair = Instantiate(nether_brick_stair, new Vector3(xyList1[i], 26, zList1[i]), Quaternion.Euler(0, 90*rotationList1[i], 0));
				fillStair.transform.parent = Tower_Fill_Top_Container.transform;
			}
		}



		// Cells marked -1 get two bricks at y 27 and 28; the others get a brick at 27 and a stair
		// at 28.
		int[] xyList2 = new int[]{3, 3, -3, -3, -1, 1, -1, 1, 2, 2, -2, -2};
		int[] zList2 = new int[]{-1, 1, -1, 1, 3, 3, -3, -3, 2, -2, 2, -2};
		int[] rotationList2 = new int[]{0, 0, 2, 2, 3, 3, 1, 1, -1, -1, -1, -1};
		for(int i = 0; i < xyList2.Length; i ++){
			if(rotationList2[i] == -1){
				GameObject fillBlock = Instantiate(nether_brick, new Vector3(xyList2[i], 27, zList2[i]), Quaternion.identity);
				fillBlock.transform.parent = Tower_Fill_Top_Container.transform;

				GameObject fillBlock1 = Instantiate(nether_brick, new Vector3(xyList2[i], 28, zList2[i]), Quaternion.identity);
				fillBlock1.transform.parent = Tower_Fill_Top_Container.transform;

			}else{
				GameObject fillBlock = Instantiate(nether_brick, new Vector3(xyList2[i], 27, zList2[i]), Quaternion.identity);
				fillBlock.transform.parent = Tower_Fill_Top_Container.transform;
				

				GameObject fillStair = Instantiate(nether_brick_stair, new Vector3(xyList2[i], 28, zList2[i]), Quaternion.Euler(0, 90*rotationList2[i], 0));
				fillStair.transform.parent = Tower_Fill_Top_Container.transform;
			}
		}


		// Each cell stacks bricks at y 28 to 30 with a stair at y 31.
		int[] xyList3 = new int[]{2, 2, -2, -2, -1, 1, -1, 1 };
		int[] zList3 = new int[]{-1, 1, -1, 1, 2, 2, -2, -2 };
		int[] rotationList3 = new int[]{0, 0, 2, 2, 3, 3, 1, 1 };
		for(int i = 0; i < xyList3.Length; i ++){
			for(int j = 0; j < 3; j ++){
				GameObject fillBlock = Instantiate(nether_brick, new Vector3(xyList3[i], 28 + j, zList3[i]), Quaternion.identity);
				fillBlock.transform.parent = Tower_Fill_Top_Container.transform;
			}
			GameObject fillStair = Instantiate(nether_brick_stair, new Vector3(xyList3[i], 31, zList3[i]), Quaternion.Euler(0, 90*rotationList3[i], 0));
			fillStair.transform.parent = Tower_Fill_Top_Container.transform;
		}

		// Builds corner columns at (±1, ±1) from y 31 to 33, each with a corner stair at 34.
		int[] base_x1 = new int[]{1, 1, -1, -1};
		int[] base_z1 = new int[]{1, -1, 1, -1};
		int[] rotation1 = new int[]{0, 1, 3, 2};
		for(int i = 0; i < base_x1.Length; i ++){
			for(int j = 0; j < 3; j ++){
				GameObject fillBlock = Instantiate(nether_brick, new Vector3(base_x1[i],  31 + j, base_z1[i]), Quaternion.identity);
				fillBlock.transform.parent = Tower_Fill_Top_Container.transform;
			}
			GameObject fillStairCorner_1 = Instantiate(nether_brick_stair_corner, new Vector3(base_x1[i], 34, base_z1[i]), Quaternion.Euler(0, 90*rotation1[i], 0));
			fillStairCorner_1.transform.parent = Tower_Fill_Top_Container.transform;

		}


		return Tower_Fill_Top_Container;
	}

	/// <summary>
	/// Draws four ridges on the axes, starting at radius 5 and y 25, using instruction as a small
	/// program: 0 lays bricks on all four and climbs one, 1 lays stairs without climbing, and -1
	/// moves all four one step inward. Traced, radius 5 uses y 25 to 26, radius 4 y 26 to 28, 3 y
	/// 28 to 30, 2 y 30 to 33 and 1 y 33 to 36. The centre then gets bricks at 36 to 38 and a fence
	/// at 39 and 40.
	/// </summary>
	GameObject generateTower_Top(){
		GameObject Tower_Top_Container = new GameObject("Tower_Top_Container");

		int[] base_x = new int[]{5, -5, 0, 0};
		int[] base_z = new int[]{0, 0, 5, -5};
		int[] orientation = new int[]{0, 2, 3, 1};

		//height 25

		int[] instruction = new int[] {0, 1, -1, 0, 0, 1, -1, 0, 0, 1, -1, 0, 0, 0, 1, -1, 0, 0, 0, 1};
		int currentHeight = 25;

		for(int i = 0; i < instruction.Length; i ++){
			if(instruction[i] != -1){
				for(int j = 0; j < base_x.Length; j ++){
					if(instruction[i] == 0){
						GameObject Block = Instantiate(nether_brick, new Vector3(base_x[j], currentHeight, base_z[j]), Quaternion.identity);
						Block.transform.parent = Tower_Top_Container.transform;
					}else{
						GameObject Stair = Instantiate(nether_brick_stair, new Vector3(base_x[j], currentHeight, base_z[j]),
							Quaternion.Euler(0, 90 * orientation[j], 0));
						Stair.transform.parent = Tower_Top_Container.transform;
					}
				}

				if(instruction[i] == 0) currentHeight += 1;
			}else{
				for(int j = 0; j < base_x.Length; j ++){
					// Subtracting the sign moves a coordinate one step toward 0; zero coordinates
					// are skipped to avoid dividing by zero.
					if(base_x[j] != 0) base_x[j] -= base_x[j]/Mathf.Abs(base_x[j]);
					if(base_z[j] != 0) base_z[j] -= base_z[j]/Mathf.Abs(base_z[j]);
				}
			}
		}

		for(int i = 0; i < 3; i ++){
			GameObject Block = Instantiate(nether_brick, new Vector3(0, currentHeight, 0), Quaternion.identity);
			Block.transform.parent = Tower_Top_Container.transform;
			currentHeight ++;
		}

		for(int i = 0; i < 2; i ++){
			GameObject Block = Instantiate(nether_brick_fence, new Vector3(0, currentHeight, 0), Quaternion.identity);
			Block.transform.parent = Tower_Top_Container.transform;
			currentHeight ++;
		}

		return Tower_Top_Container;
	}

	/// <summary>
	/// Builds two layers. At y 23 there is quartz at radius 5 and a brim at radius 6, where side
	/// cells with |x| + |z| ≤ 7 get a brick plus an outward stair and the others a lone stair. At y
	/// 24 the same scheme runs at radius 5 with a limit of 6. For example, (6, 0) gets a brick
	/// there and a stair at (7, 0), while (6, 3) gets only a stair.
	/// </summary>
	GameObject generateTower_Roof(){
		GameObject Tower_Roof_Container = new GameObject("Tower_Roof_Container");

		//below part
		//x = 5
		int[] xRange1 = new int[]{5, 5, 5, 5, 5, 5, 5, -5, -5, -5, -5, -5, -5, -5, -3, -2, -1, 0, 1, 2, 3, -3, -2, -1, 0, 1,2, 3, 4, 4, -4, -4};
		int[] zRange1 = new int[]{-3, -2, -1, 0, 1, 2, 3, -3, -2, -1, 0, 1, 2, 3, 5, 5, 5, 5, 5, 5, 5, -5, -5, -5, -5, -5,-5, -5, 4, -4, 4, -4};
		for(int i = 0; i < xRange1.Length; i ++){
			GameObject Block = Instantiate(block_of_quartz, new Vector3(xRange1[i], 23, zRange1[i]), Quaternion.identity);
			Block.transform.parent = Tower_Roof_Container.transform;
		}

		//above part
		int[] xRange2 = new int[]{6, 6, 6, 6, 6, 6, 6, -6, -6, -6, -6, -6, -6, -6, -3, -2, -1, 0, 1, 2, 3, -3, -2, -1, 0, 1,2, 3, 4, 5, 4, 5, -5, -4, -4, -5};
		int[] zRange2 = new int[]{-3, -2, -1, 0, 1, 2, 3, -3, -2, -1, 0, 1, 2, 3, 6, 6, 6, 6, 6, 6, 6, -6, -6, -6, -6, -6,-6, -6,  5, 4, -5, -4, 4, 5, -5, -4 };


		int[] rotationMap = new int[] {0, 0, 0, 0, 0, 0, 0, 2, 2, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 3, 3, 1, 1, 1, 1, 1,1, 1, 0, 0, 1, 1, 3, 3, 2, 2 };
		for(int i = 0; i < xRange2.Length; i ++){
			// Entries from index 28 on are the diagonal cells, which get corner stairs whatever
			// their distance.
			if(i >= 28){
				GameObject Block = Instantiate(nether_brick_stair_corner, new Vector3(xRange2[i], 23, zRange2[i]), 
					Quaternion.Euler(new Vector3(0,90 * rotationMap[i], 0)));
				Block.transform.parent = Tower_Roof_Container.transform;
			}else if(Mathf.Abs(xRange2[i]) + Mathf.Abs(zRange2[i]) <= 7){
				GameObject Block = Instantiate(nether_brick, new Vector3(xRange2[i], 23, zRange2[i]), Quaternion.identity);
				Block.transform.parent = Tower_Roof_Container.transform;

				// Integer division by 6 gives ±1 for a coordinate of ±6 and 0 for smaller ones, so
				// the stair moves one further out on that axis only; (1, 6) gets its stair at (1,
				// 7).
				GameObject Stair2 = Instantiate(nether_brick_stair, new Vector3(xRange2[i]+ xRange2[i]/6, 23, zRange2[i] + zRange2[i]/6), 
					Quaternion.Euler(new Vector3(0,90 * rotationMap[i], 0)));
				Stair2.transform.parent = Tower_Roof_Container.transform;
			}else{
				GameObject Stair1 = Instantiate(nether_brick_stair, new Vector3(xRange2[i], 23, zRange2[i]), 
					Quaternion.Euler(new Vector3(0,90 * rotationMap[i], 0)));
				Stair1.transform.parent = Tower_Roof_Container.transform;
			}
		}


		//above

		int[] xRange4 = new int[]{5, 5, 5, 5, 5, 5, 5, -5, -5, -5, -5, -5, -5, -5, -3, -2, -1, 0, 1, 2, 3, -3, -2, -1, 0, 1,2, 3, 4, 4, -4, -4};
		int[] zRange4 = new int[]{-3, -2, -1, 0, 1, 2, 3, -3, -2, -1, 0, 1, 2, 3, 5, 5, 5, 5, 5, 5, 5, -5, -5, -5, -5, -5,-5, -5, 4, -4, 4, -4 };

		int[] rotationMap1 = new int[] {0, 0, 0, 0, 0, 0, 0, 2, 2, 2, 2, 2, 2, 2,3, 3, 3, 3, 3, 3, 3, 1, 1, 1, 1, 1,1, 1, 0, 1, 3, 2};

		for(int i = 0; i < xRange4.Length; i ++){
			if(i >= 28){
				GameObject Block = Instantiate(nether_brick_stair_corner, new Vector3(xRange4[i], 24, zRange4[i]), 
					Quaternion.Euler(new Vector3(0,90 * rotationMap1[i], 0)));
				Block.transform.parent = Tower_Roof_Container.transform;
			}else if(Mathf.Abs(xRange4[i]) + Mathf.Abs(zRange4[i]) <= 6){
				GameObject Block = Instantiate(nether_brick, new Vector3(xRange4[i], 24, zRange4[i]), Quaternion.identity);
				Block.transform.parent = Tower_Roof_Container.transform;

				GameObject Stair2 = Instantiate(nether_brick_stair, new Vector3(xRange4[i]+ xRange4[i]/5, 24, zRange4[i] + zRange4[i]/5), 
					Quaternion.Euler(new Vector3(0,90 * rotationMap1[i], 0)));
				Stair2.transform.parent = Tower_Roof_Container.transform;
			}else{
				GameObject Stair1 = Instantiate(nether_brick_stair, new Vector3(xRange4[i], 24, zRange4[i]), 
					Quaternion.Euler(new Vector3(0,90 * rotationMap1[i], 0)));
				Stair1.transform.parent = Tower_Roof_Container.transform;
			}
		}


		return Tower_Roof_Container;
	}

	/// <summary>
	/// Builds walls on the 32-cell ring at radius 5 (sides up to 3 off the axis, plus (±4, ±4)),
	/// three blocks tall at y 20 to 22. Cells with |x| + |z| ≤ 6, the middle three of each side,
	/// are glass; the rest are quartz.
	/// </summary>
	GameObject generateTower_Room(){
		GameObject Tower_Room_Container = new GameObject("Tower_Room_Container");
		//width 12
		//drawing + glass
		int[] xRange = new int[]{5, 5, 5, 5, 5, 5, 5, -5, -5, -5, -5, -5, -5, -5, -3, -2, -1, 0, 1, 2, 3, -3, -2, -1, 0, 1,2, 3, 4, 4, -4, -4};
		int[] zRange = new int[]{-3, -2, -1, 0, 1, 2, 3, -3, -2, -1, 0, 1, 2, 3, 5, 5, 5, 5, 5, 5, 5, -5, -5, -5, -5, -5,-5, -5, 4, -4, 4, -4};

		for(int i = 0; i < xRange.Length; i ++){
			GameObject aBlock = block_of_quartz;
			if(Mathf.Abs(xRange[i]) + Mathf.Abs(zRange[i]) <= 6){
				aBlock = glass;
			}

			for(int j = 0; j < 3; j ++){
				GameObject Block = Instantiate(aBlock, new Vector3(xRange[i], 17 + j + 3, zRange[i]), Quaternion.identity);
				Block.transform.parent = Tower_Room_Container.transform;
			}
		}
		return Tower_Room_Container;
	}

	/// <summary>
	/// Builds a wooden deck at y 17 with a rail at 18 and dark trim at 19, row by row along z. Row
	/// i has planks from x -layer[i] to layer[i] and a log at ±(layer[i] + 1), and rows after 0 are
	/// mirrored to -i. Rows narrower than 4 push the dark trim one further out. For example, row 3
	/// (layer 3) has planks at x -3 to 3, logs at ±4 and trim at ±5.
	/// </summary>
	GameObject generateTower_Platform(){
		GameObject Tower_Platform_Container = new GameObject("Tower_Platform_Container");
		//width 12

		int[] layer = new int[]{4, 4, 4, 3, 2};

		//center bridge
		int layerP = layer.Length;
		for(int i = 0; i < layerP; i ++){
			GameObject Block = Instantiate(spruce_oak_wood_plank, new Vector3(0, 17, i), Quaternion.identity);
			Block.transform.parent = Tower_Platform_Container.transform;

			for(int j = 1; j < layer[i] + 1; j ++){
				GameObject BlockL = Instantiate(spruce_oak_wood_plank, new Vector3(j, 17, i), Quaternion.identity);
				GameObject BlockR = Instantiate(spruce_oak_wood_plank, new Vector3(-j, 17, i), Quaternion.identity);

				BlockL.transform.parent = Tower_Platform_Container.transform;
				BlockR.transform.parent = Tower_Platform_Container.transform;
			}


			GameObject LeftLog = Instantiate(spruce_log, new Vector3(layer[i] + 1, 17, i), Quaternion.identity);
			GameObject RightLog = Instantiate(spruce_log, new Vector3(-layer[i] - 1, 17, i), Quaternion.identity);

			LeftLog.transform.parent = Tower_Platform_Container.transform;
			RightLog.transform.parent = Tower_Platform_Container.transform;


			GameObject SpruceL1 = Instantiate(spruce_oak_wood_plank, new Vector3(layer[i] + 1, 18, i), Quaternion.identity);
			GameObject SpruceR1 = Instantiate(spruce_oak_wood_plank, new Vector3(-layer[i] - 1, 18, i), Quaternion.identity);

			SpruceL1.transform.parent = Tower_Platform_Container.transform;
			SpruceR1.transform.parent = Tower_Platform_Container.transform;

			int extraStep = 0;
			if(layer[i] != 4) extraStep = 1;
			GameObject DarkL1 = Instantiate(dark_oak_wood_plank, new Vector3(layer[i] + 1 + extraStep, 19, i), Quaternion.identity);
			GameObject DarkR1 = Instantiate(dark_oak_wood_plank, new Vector3(-layer[i] - 1 - extraStep, 19, i), Quaternion.identity);

			DarkL1.transform.parent = Tower_Platform_Container.transform;
			DarkR1.transform.parent = Tower_Platform_Container.transform;

			if(i > 0){
				GameObject Block1 = Instantiate(spruce_oak_wood_plank, new Vector3(0, 17, -i), Quaternion.identity);
				Block1.transform.parent = Tower_Platform_Container.transform;

				for(int j = 1; j < layer[i] + 1; j ++){
					GameObject BlockL = Instantiate(spruce_oak_wood_plank, new Vector3(j, 17, -i), Quaternion.identity);
					GameObject BlockR = Instantiate(spruce_oak_wood_plank, new Vector3(-j, 17, -i), Quaternion.identity);

					BlockL.transform.parent = Tower_Platform_Container.transform;
					BlockR.transform.parent = Tower_Platform_Container.transform;
				}


				// Logs on the mirrored side are rolled 90 degrees about z, unlike those on the +z
				// side.
				GameObject LeftLog1 = Instantiate(spruce_log, new Vector3(layer[i] + 1, 17, -i), Quaternion.Euler(new Vector3(0,0,90)));
				GameObject RightLog1 = Instantiate(spruce_log, new Vector3(-layer[i] - 1, 17, -i), Quaternion.Euler(new Vector3(0,0,90)));

				LeftLog1.transform.parent = Tower_Platform_Container.transform;
				RightLog1.transform.parent = Tower_Platform_Container.transform;


				GameObject SpruceL2 = Instantiate(spruce_oak_wood_plank, new Vector3(layer[i] + 1, 18, -i), Quaternion.identity);
				GameObject SpruceR2 = Instantiate(spruce_oak_wood_plank, new Vector3(-layer[i] - 1, 18, -i), Quaternion.identity);

				SpruceL2.transform.parent = Tower_Platform_Container.transform;
				SpruceR2.transform.parent = Tower_Platform_Container.transform;


				extraStep = 0;
				if(layer[i] != 4) extraStep = 1;
				GameObject DarkL2 = Instantiate(dark_oak_wood_plank, new Vector3(layer[i] + 1 + extraStep, 19, -i), Quaternion.identity);
				GameObject DarkR2 = Instantiate(dark_oak_wood_plank, new Vector3(-layer[i] - 1 - extraStep, 19, -i), Quaternion.identity);

				DarkL2.transform.parent = Tower_Platform_Container.transform;
				DarkR2.transform.parent = Tower_Platform_Container.transform;
			}
		}


		// Adds end caps at z ±5 across x -2 to 2. -layerP / 2 is integer division and gives -2,
		// while layerP * 0.5 is 2.5, so i stops at 2. The single trim blocks placed afterward at x
		// ±3 widen the top row.
		for(int i = -layerP / 2; i < layerP * 0.5; i ++){
			GameObject LogUp = Instantiate(spruce_log, new Vector3(i, 17, layerP), Quaternion.Euler(new Vector3(0,0,90)));
			GameObject LogDown = Instantiate(spruce_log, new Vector3(i, 17, -layerP), Quaternion.Euler(new Vector3(0,0,90)));

			LogUp.transform.parent = Tower_Platform_Container.transform;
			LogDown.transform.parent = Tower_Platform_Container.transform;


			GameObject SpruceU1 = Instantiate(spruce_oak_wood_plank, new Vector3(i, 18, layerP), Quaternion.identity);
			GameObject SpruceD1 = Instantiate(spruce_oak_wood_plank, new Vector3(i, 18, -layerP), Quaternion.identity);

			SpruceU1.transform.parent = Tower_Platform_Container.transform;
			SpruceD1.transform.parent = Tower_Platform_Container.transform;



			GameObject DarkU2 = Instantiate(dark_oak_wood_plank, new Vector3(i, 19, layerP), Quaternion.identity);
			GameObject DarkD2 = Instantiate(dark_oak_wood_plank, new Vector3(i, 19, -layerP), Quaternion.identity);

			DarkU2.transform.parent = Tower_Platform_Container.transform;
			DarkD2.transform.parent = Tower_Platform_Container.transform;
		}

		GameObject DarkU = Instantiate(dark_oak_wood_plank, new Vector3(3, 19, layerP), Quaternion.identity);
		GameObject DarkD = Instantiate(dark_oak_wood_plank, new Vector3(3, 19, -layerP), Quaternion.identity);

		GameObject DarkU1 = Instantiate(dark_oak_wood_plank, new Vector3(-3, 19, layerP), Quaternion.identity);
		GameObject DarkD1 = Instantiate(dark_oak_wood_plank, new Vector3(-3, 19, -layerP), Quaternion.identity);

		DarkU.transform.parent = Tower_Platform_Container.transform;
		DarkD.transform.parent = Tower_Platform_Container.transform;

		DarkU1.transform.parent = Tower_Platform_Container.transform;
		DarkD1.transform.parent = Tower_Platform_Container.transform;



		return Tower_Platform_Container;
	}

	/// <summary>
	/// Caps the shaft at y 15 and 16 on the 20-cell ring where |x| or |z| is 3, excluding corners:
	/// dark planks below and quartz pillars above. Dark branches sit one further out at (±4, ±1)
	/// and (±1, ±4), yawed by side.
	/// </summary>
	GameObject generateTower_Main_2(){
		GameObject Tower_Main_2_Container = new GameObject("Tower_Main_2_Container");

		int[] xyList = new int[]{3, 3, 3, 3, 3, -3, -3, -3, -3, -3, -2, -1, 0, 1, 2, -2, -1, 0, 1, 2};
		int[] zList = new int[]{-2, -1, 0, 1, 2, -2, -1, 0, 1, 2, 3, 3, 3, 3, 3, -3, -3, -3, -3, -3};

		for(int i = 0; i < xyList.Length; i ++){
			GameObject HorizentalBlock = Instantiate(dark_oak_wood_plank, new Vector3(xyList[i], 15, zList[i]), Quaternion.identity);
			GameObject VerticalBlock = Instantiate(quartz_pillar, new Vector3(xyList[i], 16, zList[i]), Quaternion.identity);

			HorizentalBlock.transform.parent = Tower_Main_2_Container.transform;
			VerticalBlock.transform.parent = Tower_Main_2_Container.transform;
		}

		int[] xyList1 = new int[]{4, 4, -4, -4, -1, 1, -1, 1};
		int[] zList1 = new int[]{-1, 1, -1, 1, 4, 4, -4, -4};
		int[] rotationList = new int[]{0, 0, 2, 2, 3, 3, 1, 1};
		for(int i = 0; i < xyList1.Length; i ++){
			GameObject DarkBranch = Instantiate(dark_oak_wood_branch, new Vector3(xyList1[i], 15, zList1[i]), Quaternion.Euler(new Vector3(0, 90 * rotationList[i], 0)));
			DarkBranch.transform.parent = Tower_Main_2_Container.transform;
		}

		return Tower_Main_2_Container;
	}
	/// <summary>
	/// Builds the shaft walls. The 20-cell ring at radius 3 rises from y 1 to 6; a narrower 16-cell
	/// ring (sides within 1 of the axis, plus (±2, ±2)) continues from y 7 to 14.
	/// </summary>
	GameObject generateTower_Main_1(){
		GameObject Tower_Main_1_Container = new GameObject("Tower_Main_1_Container");

		int[] xyList = new int[]{3, 3, 3, 3, 3, -3, -3, -3, -3, -3, -2, -1, 0, 1, 2, -2, -1, 0, 1, 2 }; 
		int[] zList = new int[]{-2, -1, 0, 1, 2, -2, -1, 0, 1, 2, 3, 3, 3, 3, 3, -3, -3, -3, -3, -3};

		int height1 = 6;
		for(int i = 0; i < xyList.Length; i ++){
			for(int j = 0; j < height1; j++){
				// Leaves (3, y 1 to 2, 0) empty, a two-high gap behind the framed opening that
				// generateTower_Base builds at x 4, z -1 to 1.
				if(j > 1 || xyList[i] != 3 || zList[i] != 0){
					GameObject VerticalBlock = Instantiate(quartz_pillar, new Vector3(xyList[i], 1 + j, zList[i]), Quaternion.identity);
					VerticalBlock.transform.parent = Tower_Main_1_Container.transform;
				}
			}
		}

		int[] xyList1 = new int[]{3, 3, 3, -3, -3, -3, -1, 0, 1, -1, 0, 1, 2, 2, -2, -2}; 
		int[] zList1 = new int[]{-1, 0, 1, -1, 0, 1, 3, 3, 3, -3, -3, -3, 2, -2, 2, -2}; 

		int height2 = 8;
		for(int i = 0; i < xyList1.Length; i ++){
			for(int j = 0; j < height2; j++){
				GameObject VerticalBlock = Instantiate(quartz_pillar, new Vector3(xyList1[i], 1 + height1 + j, zList1[i]), Quaternion.identity);
				VerticalBlock.transform.parent = Tower_Main_1_Container.transform;
			}
		}
		return Tower_Main_1_Container;
	}

	/// <summary>
	/// Builds a skirt of 24 cells, each a stack of layer[i] polished andesite from y 1, finished
	/// according to pieceList. A value of 0 or more is a cobblestone stair with that yaw in quarter
	/// turns, and -1 is a cobblestone slab. -2 is a three-high quartz pillar with nether brick
	/// beside it at x + 1. -3 is a lintel at y 3 under three stairs at y 4. Entries 0 to 4, on the
	/// +x side, use these to frame the entrance.
	/// </summary>
	GameObject generateTower_Base(){
		GameObject Tower_Base_Container = new GameObject("Tower_Base_Container");
		int[] xyList = new int[]{4, 4, 4, 4, 4, -4, -4, -4, -4, -4, -2, -1, 0, 1, 2, -2, -1, 0, 1, 2, 3, 3, -3, -3};
		int[] zList = new int[]{-2, -1, 0, 1, 2, -2, -1, 0, 1, 2, 4, 4, 4, 4, 4, -4, -4, -4, -4, -4, 3, -3, 3, -3};


		//2
		int[] layer = new int[]{3, 0, 0, 0, 3, 3, 2, 1, 2, 3, 3, 2, 1, 2, 3, 3, 2, 1, 2, 3, 4, 4, 4, 4};
		for(int i = 0; i < xyList.Length; i ++){
			for(int j = 0; j < layer[i]; j ++){
				GameObject PolishedAndesite = Instantiate(polished_andesite_block, new Vector3(xyList[i], 1 + j, zList[i]), Quaternion.identity);
				PolishedAndesite.transform.parent = Tower_Base_Container.transform;
			}
		}

		int[] pieceList = new int[]{0, -2, -3, -2, 0, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 1, 1, 1, 1, 1, -1, -1, -1, -1};
		//cobblestone_stone
		for(int i = 0; i < xyList.Length; i ++){
			if(pieceList[i] == -1){
				GameObject CobblestoneSlab = Instantiate(cobblestone_slab, new Vector3(xyList[i], 1 + layer[i], zList[i]), Quaternion.identity);
				CobblestoneSlab.transform.parent = Tower_Base_Container.transform;
			}else if(pieceList[i] == -2){
				for(int j = 0; j < 2; j ++){
					GameObject aBlock;
					if(j % 2 == 0) aBlock = quartz_pillar;
					else aBlock = nether_brick;
					for(int k = 0; k < 3; k ++){
						GameObject ColumnBlock = Instantiate(aBlock, new Vector3(xyList[i] + j, 1 + k, zList[i]), Quaternion.identity);
						ColumnBlock.transform.parent = Tower_Base_Container.transform;
					}
				}
			}else if(pieceList[i] == -3){
				for(int j = -1; j <= 1; j ++){
					GameObject LayerStair = Instantiate(nether_brick_stair, new Vector3(xyList[i], 4, zList[i] + j), Quaternion.identity);
					LayerStair.transform.parent = Tower_Base_Container.transform;
				}
				for(int j = 0; j < 2; j ++){
					GameObject aBlock;
					if(j % 2 == 0) aBlock = quartz_pillar;
					else aBlock = nether_brick;
					GameObject ColumnBlock = Instantiate(aBlock, new Vector3(xyList[i] + j, 3, zList[i]), Quaternion.identity);
					ColumnBlock.transform.parent = Tower_Base_Container.transform;
				}
			}

			// The stair sits directly on the andesite stack at y 1 + layer[i]; for example, (4, 2)
			// has 3 andesite blocks and a stair at y 4.
			if(pieceList[i] >= 0){
				GameObject CobblestonStair = Instantiate(cobblestone_stair, new Vector3(xyList[i], 1 + layer[i], zList[i]), 
					Quaternion.Euler(new Vector3(0, pieceList[i] * 90, 0)));
				CobblestonStair.transform.parent = Tower_Base_Container.transform;
			}

		}
		return Tower_Base_Container;
	}

	//land
	void generateLand(){
		// Lays a sand disc at y 0 on every cell with i² + j² < 56², centred on the current offset,
		// which Start sets to zero. generateBorder rings it from radius 56 outward.
		GameObject Land_Container = new GameObject("Land_Container");
		for(int i = -56; i <= 56; i++){
			for(int j = -56; j <= 56; j ++){

				if(i*i+j*j < 56*56){
					GameObject aBlock = Instantiate(sand, new Vector3(i, 0, j), Quaternion.identity);
					aBlock.transform.parent = Land_Container.transform;
				}
			}
		}
	}


}
