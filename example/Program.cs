using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part for BlockGenerator and no more: a scene with blank placeholder prefabs
/// and the generator, then frames of 1/60 s until every block that Start made is shown.
/// </summary>
public static class Program {

	public const float FrameTime = 1f / 60;

	/// <summary>
	/// A new scene: one placeholder prefab for each public GameObject field, four tree prefabs of
	/// three child blocks each, and a BlockGenerator that holds them.
	/// </summary>
	public static BlockGenerator Build(){
		Engine.Clear();
		BlockGenerator generator = new GameObject("BlockGenerator").AddComponent<BlockGenerator>();
		foreach(FieldInfo field in typeof(BlockGenerator).GetFields()){
			if(field.FieldType == typeof(GameObject)) field.SetValue(generator, Block(field.Name));
		}
		generator.trees = new GameObject[4];
		for(int i = 0; i < generator.trees.Length; i ++){
			generator.trees[i] = new GameObject("tree" + i);
			for(int j = 0; j < 3; j ++){
				GameObject part = Block("tree" + i + "_block");
				part.transform.position = new Vector3(0, j, 0);
				part.transform.parent = generator.trees[i].transform;
			}
		}
		return generator;
	}

	static GameObject Block(string name){
		GameObject block = new GameObject(name);
		block.AddComponent<Renderer>();
		block.AddComponent<DelayShow>();
		return block;
	}

	/// <summary>
	/// Runs frames until every block is shown, noting in shownAt the frame time at which each
	/// block's Renderer was first seen on. Returns the root containers that Start made, in order.
	/// </summary>
	public static List<GameObject> Run(Dictionary<Renderer, float> shownAt){
		float time = FrameTime;
		Engine.Frame(FrameTime);
		List<GameObject> containers = new List<GameObject>();
		List<Renderer> hidden = new List<Renderer>();
		foreach(Transform root in UnityEngine.Object.FindObjectsOfType<Transform>()){
			if(!root.parent && root.gameObject.name.EndsWith("_Container")){
				containers.Add(root.gameObject);
				hidden.AddRange(root.gameObject.GetComponentsInChildren<Renderer>());
			}
		}
		while(true){
			hidden.RemoveAll(block => {
				if(block.enabled) shownAt[block] = time;
				return block.enabled;
			});
			if(hidden.Count == 0) return containers;
			Engine.Frame(FrameTime);
			time += FrameTime;
		}
	}

	static void Main () {
		Build();
		Dictionary<Renderer, float> shownAt = new Dictionary<Renderer, float>();
		List<GameObject> containers = Run(shownAt);
		int total = 0;
		float last = 0;
		foreach(GameObject container in containers){
			Renderer[] blocks = container.GetComponentsInChildren<Renderer>();
			Vector3 min = blocks[0].gameObject.transform.position, max = min;
			float first = float.MaxValue, end = 0;
			foreach(Renderer block in blocks){
				Vector3 p = block.gameObject.transform.position;
				min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
				max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
				first = Math.Min(first, shownAt[block]);
				end = Math.Max(end, shownAt[block]);
			}
			total += blocks.Length;
			last = Math.Max(last, end);
			Console.WriteLine($"{container.name}: {blocks.Length} blocks, x {min.x}..{max.x}, y {min.y}..{max.y}, z {min.z}..{max.z}, shown from {first:0.000} s to {end:0.000} s");
		}
		Console.WriteLine($"{total} blocks, all shown at {last:0.000} s");
	}
}
