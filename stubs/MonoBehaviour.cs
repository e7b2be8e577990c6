// Stand-in for Unity's MonoBehaviour, the base of every script: Unity is not on this machine.
namespace UnityEngine;

public class MonoBehaviour : Component {
}
