/*
 * A named message with an untyped body, as views receive it.
 */
namespace ProtoMsg {
	public interface IMessage {
		string Name { get; }
		object Body { get; }
	}
}
