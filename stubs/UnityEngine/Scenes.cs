// Stand-in for Unity's scene management: single-mode loads, applied at the end of the frame by UnityHost.Frame.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		/// The scenes in the build.
		static readonly string[] scenes = { "Logo", "Update", "Login", "Home", "FightMineLevel", "FightPvpRank" };
		internal static string active = "";

		public static Scene GetActiveScene() => new Scene { name = active };

		public static void LoadScene(string sceneName)
		{
			if (System.Array.IndexOf(scenes, sceneName) >= 0) UnityHost.sceneToLoad = sceneName;
			else Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
		}
	}
}
