// Stand-in for the fight scenes and pool prefabs Unity would load: the FightMineLevel and FightPvpRank scenes' root objects,
// the fight pools, and the blank pool items, with just the components and named children the scripts look up.
using System.Reflection;
using HedgehogTeam.EasyTouch;
using PathologicalGames;
using Spine.Unity;
using UnityEngine;

namespace UnityPlayer
{
	static class Scenes
	{
		static readonly string[] fightPools = { "role", "effect", "light", "tile", "brick", "brickAppend", "brickRemain", "brickBack", "operation", "ui", "background" };
		static readonly string[] rolePrefabs = { "hero", "monster", "boss" };

		public static void HookUp()
		{
			UnityHost.onLoadScene -= OnLoadScene;
			UnityHost.onLoadScene += OnLoadScene;
			SpawnPool.onCreatePrefab = OnCreatePrefab;
			FightPools();
		}

		static void OnLoadScene(string scene)
		{
			if (scene == "FightMineLevel")
			{
				MineLevel();
			}
			else if (scene == "FightPvpRank")
			{
				PvpRank();
			}
		}

		// The pools the fightPool/rolePool bundles would hold, made at boot and kept across scenes.
		static void FightPools()
		{
			foreach (string name in fightPools)
			{
				if (!PoolManager.Pools.ContainsKey(name))
				{
					GameObject pool = new GameObject(name);
					Object.DontDestroyOnLoad(pool);
					pool.AddComponent<SpawnPool>();
				}
			}
		}

		static Transform Child(Transform parent, string name)
		{
			Transform t = new GameObject(name).transform;
			t.SetParent(parent);
			return t;
		}

		static void MineLevel()
		{
			GameObject camera = FightCamera().gameObject;
			SFRenderer render = camera.AddComponent<SFRenderer>();
			FightMineLevelCamera fightCamera = camera.AddComponent<FightMineLevelCamera>();
			camera.AddComponent<FightRoleDeadCamera>();
			new GameObject("EasyTouch").AddComponent<EasyTouch>();

			GameObject root = new GameObject("FightMineLevel");
			root.SetActive(false);
			FightMineLevel level = root.AddComponent<FightMineLevel>();
			level.fightCamera = fightCamera;
			level.cameraRender = render;
			level.tileRoot = Child(root.transform, "tileRoot");
			Transform roleTrans = Child(root.transform, "role");
			FightMineLevelRole role = roleTrans.gameObject.AddComponent<FightMineLevelRole>();
			role.roleRoot = Child(roleTrans, "roleRoot");
			role.splinePath = roleTrans.gameObject.AddComponent<FightSplineMove>();
			role.spline = Child(roleTrans, "spline").gameObject.AddComponent<BaseSpline>();
			role.fightHit = Hit(roleTrans);
			level.role = role;
			level.operation = Child(root.transform, "operation").gameObject.AddComponent<FightMineLevelOperation>();
			root.SetActive(true);
		}

		static Camera FightCamera()
		{
			GameObject camera = new GameObject("camera");
			camera.tag = "MainCamera";
			// the scene's camera sees the roles at its own depth
			Camera c = camera.AddComponent<Camera>();
			c.nearClipPlane = -10;
			return c;
		}

		static FightHit Hit(Transform parent)
		{
			FightHit hit = Child(parent, "fightHit").gameObject.AddComponent<FightHit>();
			// the scene's curves start above 0, or a move along them never starts
			hit.comeCurve = new AnimationCurve(new Keyframe(0, 0.5f), new Keyframe(1, 1));
			hit.backCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 0.3f));
			return hit;
		}

		// The arena: a straight path the two groups stand on, face to face.
		static void PvpRank()
		{
			GameObject root = new GameObject("FightPvpRank");
			root.SetActive(false);
			FightPvpRank fight = root.AddComponent<FightPvpRank>();
			fight.fightCamera = FightCamera().gameObject.AddComponent<FightPvpRankCamera>();
			fight.backgroundRoot = Child(root.transform, "backgroundRoot");
			Transform roleTrans = Child(root.transform, "role");
			FightPvpRankRole role = roleTrans.gameObject.AddComponent<FightPvpRankRole>();
			role.roleRoot = Child(roleTrans, "roleRoot");
			role.splinePath = roleTrans.gameObject.AddComponent<FightSplineMove>();
			role.spline = Child(roleTrans, "spline").gameObject.AddComponent<BaseSpline>();
			for (int x = -6; x <= 6; x += 12)
			{
				Transform node = Child(role.spline.transform, "node" + x);
				node.position = new Vector3(x, -1, 0);
				role.spline.splineNodesArray.Add(node.gameObject.AddComponent<SplineNode>());
			}
			role.spline.UpdateSpline();
			role.fightHit = Hit(roleTrans);
			fight.role = role;
			root.SetActive(true);
		}

		// A blank pool item: the components its scripts need, by the prefab's name.
		static void OnCreatePrefab(string name, GameObject go)
		{
			if (name == "tile" || name == "tileTop")
			{
				FightMineLevelTile tile = go.AddComponent<FightMineLevelTile>();
				tile.splineNode = Child(go.transform, "node").gameObject.AddComponent<SplineNode>();
				tile.shakeTrans = Child(go.transform, "shake");
				tile.beHit = new ShakePositionTween();
				tile.dead = new ShakePositionTween();
				go.AddComponent<BoxCollider>();
			}
			else if (System.Array.IndexOf(rolePrefabs, name) >= 0)
			{
				FightRoleItem item = go.AddComponent<FightRoleItem>();
				item.rotateRoot = Child(go.transform, "rotateRoot");
				GameObject skeleton = Child(item.rotateRoot, "skeleton").gameObject;
				item.skAnim = skeleton.AddComponent<SkeletonAnimation>();
				item.skAnim.AnimationName = item.animatorName[(int)RoleAnimation.wait];
				item.skAnim.loop = true;
				item.meshRenderer = skeleton.AddComponent<MeshRenderer>();
				item.effectRoot = Child(go.transform, "effectRoot");
				item.hudNumberTrans = Child(go.transform, "hudNumber");
				item.hudLifeBarTrans = Child(go.transform, "hudLifeBar");
				item.bossIconTrans = Child(go.transform, "bossIcon");
			}
			else if (name == "background_pvp")
			{
				FightPvpRankBackground back = go.AddComponent<FightPvpRankBackground>();
				typeof(FightPvpRankBackground).GetField("spriteRenderer", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(back, go.AddComponent<SpriteRenderer>());
				typeof(FightPvpRankBackground).GetField("effectTrans", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(back, new System.Collections.Generic.List<Transform> { Child(go.transform, "effect") });
			}
			else if (name.StartsWith("brick"))
			{
				FightMineLevelTileSprite sprite = go.AddComponent<FightMineLevelTileSprite>();
				typeof(FightMineLevelTileSprite).GetField("spriteRenderer", BindingFlags.Instance | BindingFlags.NonPublic)
					.SetValue(sprite, go.AddComponent<SpriteRenderer>());
			}
		}

		// touch <x> <y> | touch <object>: a tap (down, up) through EasyTouch's events; false if there is no such point.
		public static bool Touch(string args)
		{
			string[] xy = args.Split(' ');
			float x, y;
			var inv = System.Globalization.CultureInfo.InvariantCulture;
			if (xy.Length == 2 && float.TryParse(xy[0], System.Globalization.NumberStyles.Float, inv, out x) && float.TryParse(xy[1], System.Globalization.NumberStyles.Float, inv, out y))
			{
				EasyTouch.FireTouch(new Vector2(x, y));
				return true;
			}
			GameObject go = GameObject.Find(args);
			if (go == null || Camera.main == null)
			{
				return false;
			}
			EasyTouch.FireTouch(Camera.main.WorldToScreenPoint(go.transform.position));
			return true;
		}
	}
}
