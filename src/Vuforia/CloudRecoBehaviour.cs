namespace Vuforia
{
  /// <summary>
  /// A MonoBehaviour that allows configuring a Cloud Reco target in the scene.
  /// </summary>
  public class CloudRecoBehaviour : CloudRecoAbstractBehaviour
  {
  }
}
