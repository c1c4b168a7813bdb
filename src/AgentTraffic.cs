using UnityEngine;

/// <summary>
/// Walks its object along the nodes of a PathTraffic while enabled: it faces the node it heads for,
/// moves toward it at speed in scaled time, so a pause stops it, goes on to the next node once
/// close, and stops at the last one.
/// </summary>
public class AgentTraffic : MonoBehaviour {
	public PathTraffic path;
	public float speed = 3f;
	int node;

	void Update () {
		if (node >= path.nodes.Length)
			return;
		Vector3 toNode = path.GetNodePos (node) - transform.position;
		if (toNode.magnitude < 0.1f) {
			node++;
			return;
		}
		transform.rotation = Quaternion.LookRotation (toNode);
		transform.position = transform.position + Vector3.ClampMagnitude (toNode, speed * Time.deltaTime);
	}
}
