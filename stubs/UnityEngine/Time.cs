// Stand-in for Unity's Time: Engine.Step sets deltaTime.
namespace UnityEngine {
	public static class Time {
		public static float deltaTime;
	}
}
