/*
 * Platform AI whose Show turns its selection projector on only while SelectionManager reports this
 * GameObject as selected. If no projector is assigned, Show does nothing.
 */
using UnityEngine;

public class PlatformAI : BaseAI, ISelectProjector {

	public Projector selectProjector;

	public void Show () {
		if (selectProjector != null) {
			if (SelectionManager.IsSelected(gameObject))
				selectProjector.enabled = true;
			else
				selectProjector.enabled = false;
		}
	}
}
