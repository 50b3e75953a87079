// Stand-in for the engine's standard first-person input script: the scripts only switch it on and
// off, so it does nothing itself.
using UnityEngine;

public class FPSInputController : MonoBehaviour { }
