/*
 * Each frame turns the object to face the current target on the horizontal plane only. If that
 * target is missing, it moves to the next array entry instead. When no targets are assigned, Awake
 * supplies the object tagged Player.
 */
using UnityEngine;

public class LookAtTarget : MonoBehaviour
{

    public Transform[] target;
    private int index = 0;

    void Update()
    {
        if (!target[index])
        {

            index = (index+1) % target.Length;
 
        }
        else
        {
            // The target's height is replaced with this object's own y, so only yaw changes.
            // Mapping -Vector3.forward onto the direction turns the object's back toward the
            // target.
            transform.rotation = Quaternion.FromToRotation(-Vector3.forward,
                (new Vector3(target[index].position.x, transform.position.y, target[index].position.z) - transform.position).normalized);
        }
    }

    void Awake()
    {
        
        if (target.Length <= 0)
        {
            this.target = new Transform[1];
            target[0] = GameObject.FindGameObjectWithTag("Player").transform;
        }
    }

}
