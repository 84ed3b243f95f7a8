// Stand-in for the Vuforia AR SDK: the abstract bases of the AR camera's behaviours in src/Vuforia.
// Tracking needs a camera and the SDK, so here they are plain behaviours that do nothing.
using UnityEngine;

namespace Vuforia
{
    public abstract class BackgroundPlaneAbstractBehaviour : MonoBehaviour { }

    public abstract class CloudRecoAbstractBehaviour : MonoBehaviour { }

    public abstract class CylinderTargetAbstractBehaviour : MonoBehaviour { }
}
