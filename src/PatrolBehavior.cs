using UnityEngine;

/// <summary>
/// Flies its object from waypoint to waypoint in a loop, facing where it goes.
/// </summary>
public class PatrolBehavior : MonoBehaviour
{
	public Transform[] waypoints;
	public float speed = 4;
	int index;

	void Update()
	{
		Vector3 target = waypoints[index].position;
		transform.LookAt(target);
		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
		if (transform.position == target)
		{
			index = (index + 1) % waypoints.Length;
		}
	}

	public void moveNextPoint()
	{
		index = (index + 1) % waypoints.Length;
		transform.LookAt(waypoints[index]);
	}
}
