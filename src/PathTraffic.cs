/*
 * Returns a waypoint's world position by its index in nodes.
 */
using UnityEngine;

public class PathTraffic : MonoBehaviour {
public Transform[] nodes;

	public Vector3 GetNodePos(int id)
		{
		return nodes [id].position;
		}
}
