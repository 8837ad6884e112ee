/*
 * Removes its own GameObject on the first frame its attached ParticleSystem is no longer alive.
 */
using UnityEngine;

public class HDParticle : MonoBehaviour
{
    /// <summary>
    /// Clear this to keep the object after its particles finish.
    /// </summary>
    public bool audoDestory = true;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (this.audoDestory == true)
        {
            ParticleSystem particle = this.GetComponent<ParticleSystem>();
            if (particle.IsAlive() == false)
            {
                UnityEngine.Object.Destroy(this.gameObject);
            }
        } 
	}
}
