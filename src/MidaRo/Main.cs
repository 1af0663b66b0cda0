/*
 * Starts the application facade when this component starts.
 */
using UnityEngine;

namespace MidaRo {
    public class Main : MonoBehaviour {
        void Start() {
            AppFacade.Instance.StartUp();
        }
    }
}
