/*
 * Base for components that take facade messages: OnMessage does nothing until overridden, and the
 * helpers register or remove views on the shared AppFacade.
 */
using System.Collections.Generic;
using ProtoMsg;
using UnityEngine;

namespace MidaRo {
	public class View : MonoBehaviour {
		public virtual void OnMessage(IMessage message) {
		}

		protected void RegisterMessage(View view, List<string> messages) {
			AppFacade.Instance.RegisterMessage(view, messages);
		}

		protected void RemoveMessage(View view, List<string> messages) {
			AppFacade.Instance.RemoveMessage(view, messages);
		}
	}
}
