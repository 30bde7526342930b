// Stand-in for the gyroscope aim controller: the gyroscope is a device this machine lacks, so this
// plain component does nothing; FPSInputController only turns it on and off.
using UnityEngine;

public class GyroController : MonoBehaviour { }
