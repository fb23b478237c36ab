/*
 * Collects a coin when a collider tagged "Player" touches its trigger while FPSWalker.grounded is
 * true. It spawns the score particle prefab at the coin's position and rotation, destroys the coin
 * and sends "CoinScore" to the player. OnTriggerEnter covers contact while grounded, and
 * OnTriggerStay repeats the same steps for a player who lands later inside the trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinDestroy_Script : MonoBehaviour
{
    public GameObject scoreParticleEmitr;
    private int startTime;
    public virtual void OnTriggerEnter(Collider other)
    {
        if (FPSWalker.grounded && other.gameObject.tag == "Player")
        {
            UnityEngine.Object.Instantiate(this.scoreParticleEmitr, this.transform.position, this.transform.rotation);
            UnityEngine.Object.Destroy(this.gameObject);
            // DontRequireReceiver lets a player object without a CoinScore handler pass silently.
            other.gameObject.SendMessage("CoinScore", SendMessageOptions.DontRequireReceiver);
        }
    }
    public virtual void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            this.startTime = (int)UnityEngine.Time.time;
            // The int cast truncates game time, so this path waits until 4 seconds after start:
            // Time.time 3.9 gives 3 and is skipped, while 4.2 gives 4 and collects.
            if (!(this.startTime < 4f) && FPSWalker.grounded)
            {
                ResetTimer();
                UnityEngine.Object.Instantiate(this.scoreParticleEmitr, this.transform.position, this.transform.rotation);
                UnityEngine.Object.Destroy(this.gameObject);
                other.gameObject.SendMessage("CoinScore", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            ResetTimer();
        }
    }
    public virtual void ResetTimer()
    {
    }
    public virtual void Main()
    {
    }
}
