// Stand-in for the Unity engine: loading scene 0 through the builder that the host registered.
namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// Ends the frame, destroys every object and builds the scene again.
		public static void LoadScene (int sceneBuildIndex) { EngineHost.LoadScene(); }
	}
}
