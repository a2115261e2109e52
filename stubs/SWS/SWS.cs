// Stand-in for SWS (Simple Waypoint System): the paths by name and their waypoints, filled by the start (player/).
using System.Collections.Generic;
using UnityEngine;
namespace SWS
{
	public class WaypointManager
	{
		public static readonly Dictionary<string, PathManager> Paths = new Dictionary<string, PathManager>();
	}
	public class PathManager : MonoBehaviour
	{
		public Transform[] waypoints;
	}
}
