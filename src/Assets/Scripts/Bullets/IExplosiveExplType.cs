/*
 * Exposes a readable and settable Global.TypeExplosion value for an explosive object.
 */
using UnityEngine;

namespace ExplosionNew 
{
	public interface IExplosiveExplType {
		Global.TypeExplosion ExplosiveType { get; set; }
		
	}
}
