/*
 * Sets name and body once, at construction; AppFacade makes one per delivery.
 */
namespace ProtoMsg {
	public class Message : IMessage {
		public string Name { get; private set; }
		public object Body { get; private set; }

		public Message(string name, object body) {
			Name = name;
			Body = body;
		}
	}
}
