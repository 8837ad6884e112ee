/*
 * Base component for table rows: Identify returns the runtime class name, which serves as the pool
 * key, and SetHeight is an empty hook that layout calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class HDTableViewCell : MonoBehaviour {
	public virtual string Identify()
	{
		var type = this.GetType();
		return type.Name;
	}

	public virtual void SetHeight(float height)
	{

	}

	public bool IsActive
	{
		get
		{
			return this.gameObject.activeInHierarchy;
		}
	}
	public void SetActive(bool active)
	{
		gameObject.SetActive(active);
	}

	public void Destroy()
	{
		Object.Destroy(this.gameObject);
	}
}
