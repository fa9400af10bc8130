/*
 * Multi-gun shot position contract: initialize positions, then apply preferred or default ones.
 */
using UnityEngine;

namespace Shoot {
	public interface IMultiGunsShoting {
		void InitializeShotPos();
		void PreferenceShotPos();
		void PreferenceDefShotPos();
	}
}
