namespace Vuforia
{
  /// <summary>
  /// A MonoBehaviour representing a Cylinder Target in the scene.
  /// </summary>
  public class CylinderTargetBehaviour : CylinderTargetAbstractBehaviour
  {
  }
}
