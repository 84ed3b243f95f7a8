namespace Vuforia
{
  /// <summary>
  /// A MonoBehaviour representing the background plane in the scene.
  /// </summary>
  public class BackgroundPlaneBehaviour : BackgroundPlaneAbstractBehaviour
  {
  }
}
