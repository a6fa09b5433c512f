using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's scene and PlayerPrefs are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a clean scene: no objects, empty PlayerPrefs, no ad ready.</summary>
public abstract class SceneTest {
	protected SceneTest() => StandIn.NewScene();

	protected static GameObject Obj(string name = "GO", bool active = true) {
		var go = new GameObject(name);
		go.SetActive(active);
		return go;
	}

	protected static T Add<T>(bool active = true) where T : Component, new() => Obj(typeof(T).Name, active).AddComponent<T>();

	protected static Text NewText() => Add<Text>();

	protected static void Run(float seconds) => StandIn.Run(seconds, 0.1f);

	protected static string TextureName(GameObject mesh, int material, string property) =>
		mesh.GetComponent<Renderer>().materials[material].GetTexture(property)?.name;

	protected static Color HairColor(GameObject hair) => hair.GetComponent<Renderer>().materials[0].GetColor("_Color");

	protected static void SetStats(string prefix, float value) {
		foreach (string stat in new[] { "Power", "Health", "Defense", "Stamina", "Speed" }) PlayerPrefs.SetFloat(prefix + stat, value);
	}
}
