/*
 * Shows a full-screen loading overlay that fades Img's alpha in and runs a callback once it is
 * fully opaque. After Reverse, it fades back out, runs a second callback and destroys itself. Show
 * builds the overlay from an asset, Init supplies the callbacks, and Update drives each fade frame
 * by frame.
 */
using System;
using MidaRo;
using UnityEngine;
using UnityEngine.UI;

public class SceneLoadingPanel: View {
	public Image Img;
	public GameObject loadingBg;

	private Action m_ShowCallback;
	private Action m_HideCallback;
	private float m_SmoothSpeed = 2f;
	private bool m_IsBegin = true;
	private bool m_IsShow = true;

	/// <summary>
	/// Returns null when the prefab cannot be loaded, so callers must check the result before
	/// calling Init.
	/// </summary>
	public static SceneLoadingPanel Show() {
		ResourceManager manager = AppFacade.Instance.GetManager<ResourceManager>("ResourceManager");
		PanelManager panelMgr = AppFacade.Instance.GetManager<PanelManager>("PanelManager");

		GameObject prefab = manager.LoadAsset<GameObject>("SceneLoading", "SceneLoadingPanel");
		if (prefab == null) {
			return null;
		}
		GameObject go = Instantiate(prefab);
		go.name = "SceneLoadingPanel";
		panelMgr.SetLayer(go.transform, 4);

		return go.GetComponent<SceneLoadingPanel>();
	}

	public void Init(Action show, Action hide) {
		m_IsShow = true;
		loadingBg.SetActive (false);
		m_ShowCallback = show;
		m_HideCallback = hide;
	}

	public void Reverse() {
		loadingBg.SetActive (false);
		m_IsShow = !m_IsShow;
		m_IsBegin = true;
	}
	public void IOSLoadingBgHandle(){
		loadingBg.SetActive (false);
	}

	void Update() {
		if (!m_IsBegin) {
			return;
		}
		Color color = Img.color;
		if (m_IsShow) {
			// At a speed of 2 per second, a fade from 0 to 1 takes about half a second.
			color.a += m_SmoothSpeed * Time.deltaTime;
			if (color.a >= 0.9 && m_ShowCallback !=null) {
				loadingBg.SetActive (true);
			}
		} else {
			color.a -= m_SmoothSpeed * Time.deltaTime;
		}
		if (color.a >= 1f && m_IsShow) {
			color.a = 1f;
			m_IsBegin = false;
			if (m_ShowCallback != null) {
				m_ShowCallback();
			}
		} else if (!m_IsShow && color.a <= 0f) {
			color.a = 0f;
			m_IsBegin = false;
			if (m_HideCallback != null) {
				m_HideCallback();
			}
			Destroy(gameObject);
		}
		Img.color = color;
	}
}
