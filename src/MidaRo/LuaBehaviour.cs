/*
 * A View subclass that adds nothing of its own.
 */
namespace MidaRo {
	public class LuaBehaviour : View {
	}
}
