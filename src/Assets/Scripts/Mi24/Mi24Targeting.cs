/*
 * Counts AttackerAI units inside this trigger. Each frame it raises at most one event: the in-zone
 * event while the count is above zero, the out-zone event otherwise.
 */
using UnityEngine;

public class Mi24Targeting : MonoBehaviour
{
	public delegate void TargetingContainer();
	public event TargetingContainer OnTargetsInFireZone;
	public event TargetingContainer OnTargetsOutFireZone;

	public int countEnemy = 0;

	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
		if(countEnemy > 0 && OnTargetsInFireZone != null)
		{
			OnTargetsInFireZone();
		}
		if (countEnemy < 1 && OnTargetsOutFireZone != null) 
		{
			OnTargetsOutFireZone();
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject == null)
		{
			return;
		}
		
		// The is test is false when no BaseAI component is found, so other colliders are ignored.
		if(other.gameObject.GetComponent<BaseAI>() is AttackerAI)
		{
			countEnemy++;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject == null)
		{
			return;
		}
		
		if(other.gameObject.GetComponent<BaseAI>() is AttackerAI)
		{
			countEnemy--;
		}
	}
}
