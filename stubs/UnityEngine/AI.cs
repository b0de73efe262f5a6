// Stand-in for the Unity engine's navigation (UnityEngine.AI): no navmesh; each frame the engine
// moves an enabled agent with updatePosition straight toward the destination it was given, at 3.5
// units a second.
namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public bool updatePosition = true, updateRotation = true;
		internal Vector3? destination;

		public bool SetDestination (Vector3 target)
		{
			destination = target;
			return true;
		}
	}
}
